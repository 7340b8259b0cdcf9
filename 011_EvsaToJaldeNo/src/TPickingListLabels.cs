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

		/// <summary>A label of the detail band bound to a member of the row (a TTempPickingLabel), named after it so a saved layout holds it.</summary>
		internal static void AddLabel(DetailBand Band, string Member, int Left, int Top, int Width)
		{
			XRLabel Label = new XRLabel();
			Label.Name = Member;
			Label.Location = new System.Drawing.Point(Left, Top);
			Label.Size = new System.Drawing.Size(Width, 50);
			Label.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, Member, "") });
			Band.Controls.Add(Label);
		}

		private void InitializeComponent()
		{
			Detail.Height = 254;
			Detail.MultiColumn.ColumnWidth = 699F;
			Detail.MultiColumn.Direction = ColumnDirection.DownThenAcross;
			Detail.MultiColumn.Mode = MultiColumnMode.UseColumnWidth;
			AddLabel(Detail, "FullName", 20, 10, 640);
			AddLabel(Detail, "GroupNumber", 20, 60, 640);
			AddLabel(Detail, "StockDetails", 20, 110, 640);
			AddLabel(Detail, "ItemSize", 20, 160, 640);
			AddLabel(Detail, Units.frmMain.SystemDefaults.FormalWearHire ? "SuitLengths" : "Settings", 20, 200, 640);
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
			string Result = "HiredItem.allInstances->select((ItemMember.MemberHire.PickupDate >= '" + StartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture) +
				"') and (ItemMember.MemberHire.PickupDate <= '" + EndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture) + "'))->reject(HiredStockItem.ParentStock.NonStockItem)" +
				"->reject(HiredItemStatuses->exists(StatusName = 'PICKUP'))" +
				"->select(HiredStockItem.ParentStock.StockCategory.PrintPickingListLabels)";
			if (GroupNumber != null && GroupNumber.Length > 0)
				Result = Result + "->select(ItemMember.MemberHire.GroupNumber = '" + GroupNumber.Replace("'", "") + "')";
			return Result;
		}

		/// <summary>Adds a TTempPickingLabel for each item to be collected to the list; the count of items.</summary>
		internal static int CollectItems(TLabelsBase Report, IList Into, DateTime StartDate, DateTime EndDate, string GroupNumber)
		{
			Report.PSHandle.Expression = ItemsToCollect(StartDate, EndDate, GroupNumber);
			Report.PSHandle.Execute();
			Report.ehRoot.Enabled = true;
			IElementCollection Items = Report.ehRoot.Element.GetAsCollection();
			foreach (IObject Element in Items)
			{
				TTempPickingLabel Label = new TTempPickingLabel();
				Label.EcoClone((CoreClassesUnit.HiredItem)Element.AsObject);
				Into.Add(Label);
			}
			return Items.Count;
		}

		/// <summary>Fills the labels: the blank ones before the chosen start, then one per item.</summary>
		public void PrepareData()
		{
			Labels.Clear();
			for (int Blank = TBarcodeStartDialog.BlankLabels(Owner); Blank > 0; Blank--)
				Labels.Add(new TTempPickingLabel());
			OKToPrint = CollectItems(this, Labels, StartDate, EndDate, GroupNumber) > 0;
		}
	}
}
