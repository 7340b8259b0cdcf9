// TPickingListLabels: a label for each item to be collected between StartDate and EndDate (of one
// group when GroupNumber is set): stock items of the categories that print picking list labels,
// not yet picked up. Each label is a TTempPickingLabel (member, group, item, settings or suit
// lengths). Before printing it asks where on the sheet to start (TBarcodeStartDialog) and leaves
// the labels before it blank. The picking list cards use the same items.
using System;
using System.Collections;
using DevExpress.XtraReports.UI;
using Elrevia.Eco.ObjectRepresentation;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.PickingListLabels")]
	public class TPickingListLabels : TLabelsBase
	{
		public DateTime StartDate = DateTime.Today;
		public DateTime EndDate = DateTime.Today;
		public string GroupNumber = "";
		internal ArrayList Labels = new ArrayList();
		public System.Windows.Forms.Form Owner;

		private void AddLabel(string Member, int Top)
		{
			XRLabel Label = new XRLabel();
			Label.Location = new System.Drawing.Point(20, Top);
			Label.Size = new System.Drawing.Size(640, 50);
			Label.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, Member, "") });
			Detail.Controls.Add(Label);
		}

		private void InitializeComponent()
		{
			Detail.Height = 254;
			Detail.MultiColumn.ColumnWidth = 699F;
			Detail.MultiColumn.Direction = ColumnDirection.DownThenAcross;
			Detail.MultiColumn.Mode = MultiColumnMode.UseColumnWidth;
			AddLabel("FullName", 10);
			AddLabel("GroupNumber", 60);
			AddLabel("StockDetails", 110);
			AddLabel("ItemSize", 160);
			AddLabel(Units.frmMain.SystemDefaults.FormalWearHire ? "SuitLengths" : "Settings", 200);
			PSHandle.RootHandle = rhRoot;
			ehRoot.RootHandle = PSHandle;
			ehRoot.Expression = "self->orderby(ItemMember.MemberHire.GroupNumber)";
			DataSource = Labels;
		}

		public TPickingListLabels() : base()
		{
			InitializeComponent();
		}

		public TPickingListLabels(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}

		/// <summary>Fills the labels for the dates and group set, then shows them.</summary>
		public new void ShowPreview()
		{
			PrepareData();
			base.ShowPreview();
		}

		/// <summary>The OCL of the items to be collected in the date range, as the picking list report
		/// selects them, for the categories flagged for labels.</summary>
		internal static string ItemsToCollect(DateTime StartDate, DateTime EndDate, string GroupNumber)
		{
			string Result = "HiredItem.allInstances->select((ItemMember.MemberHire.PickupDate >= '" + StartDate.ToString("MM/dd/yyyy 00:00") +
				"') and (ItemMember.MemberHire.PickupDate <= '" + EndDate.ToString("MM/dd/yyyy 23:59") + "'))->reject(HiredStockItem.ParentStock.NonStockItem)" +
				"->reject(HiredItemStatuses->exists(StatusName = 'PICKUP'))" +
				"->select(HiredStockItem.ParentStock.StockCategory.PrintPickingListLabels)";
			if (GroupNumber != null && GroupNumber.Length > 0)
				Result = Result + "->select(ItemMember.MemberHire.GroupNumber = '" + GroupNumber.Replace("'", "") + "')";
			return Result;
		}

		/// <summary>Fills the labels: the blank ones before the chosen start, then one per item.</summary>
		public void PrepareData()
		{
			Labels.Clear();
			TBarcodeStartDialog StartDialog = new TBarcodeStartDialog();
			if (StartDialog.ShowDialog(Owner) == System.Windows.Forms.DialogResult.OK)
				for (int Blank = 0; Blank < StartDialog.StartPosition; Blank++)
					Labels.Add(new TTempPickingLabel());
			PSHandle.Expression = ItemsToCollect(StartDate, EndDate, GroupNumber);
			PSHandle.Execute();
			ehRoot.Enabled = true;
			foreach (IObject Element in ehRoot.Element.GetAsCollection())
			{
				TTempPickingLabel Label = new TTempPickingLabel();
				Label.EcoClone((CoreClassesUnit.HiredItem)Element.AsObject);
				Labels.Add(Label);
			}
			OKToPrint = ehRoot.Element.GetAsCollection().Count > 0;
		}
	}
}
