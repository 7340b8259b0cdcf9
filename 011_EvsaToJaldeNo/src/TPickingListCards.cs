// TPickingListCards: a card for each item to be collected between StartDate and EndDate (of one
// group when GroupNumber is set), the items the picking list labels print, one card per item with
// the member, group, item and the member's settings or suit lengths. PrepareData finds the items;
// with none, OKToPrint is false and the caller shows nothing.
using System;
using System.Collections;
using DevExpress.XtraReports.UI;
using Elrevia.Eco.ObjectRepresentation;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.PickingListCards")]
	public class TPickingListCards : TLabelsBase
	{
		public DateTime StartDate = DateTime.Today;
		public DateTime EndDate = DateTime.Today;
		public string GroupNumber = "";
		internal ArrayList Cards = new ArrayList();

		private void AddLabel(string Member, int Top)
		{
			XRLabel Label = new XRLabel();
			Label.Location = new System.Drawing.Point(50, Top);
			Label.Size = new System.Drawing.Size(1400, 60);
			Label.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, Member, "") });
			Detail.Controls.Add(Label);
		}

		private void InitializeComponent()
		{
			Detail.Height = 500;
			AddLabel("GroupNumber", 20);
			AddLabel("GroupName", 90);
			AddLabel("FullName", 160);
			AddLabel("StockDetails", 230);
			AddLabel("ItemSize", 300);
			AddLabel(Units.frmMain.SystemDefaults.FormalWearHire ? "SuitLengths" : "Settings", 370);
			PSHandle.RootHandle = rhRoot;
			ehRoot.RootHandle = PSHandle;
			ehRoot.Expression = "self->orderby(ItemMember.MemberHire.GroupNumber)";
			DataSource = Cards;
		}

		public TPickingListCards() : base()
		{
			InitializeComponent();
		}

		public TPickingListCards(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}

		/// <summary>Fills the cards, one per item to be collected.</summary>
		public void PrepareData()
		{
			Cards.Clear();
			PSHandle.Expression = TPickingListLabels.ItemsToCollect(StartDate, EndDate, GroupNumber);
			PSHandle.Execute();
			ehRoot.Enabled = true;
			foreach (IObject Element in ehRoot.Element.GetAsCollection())
			{
				TTempPickingLabel Card = new TTempPickingLabel();
				Card.EcoClone((CoreClassesUnit.HiredItem)Element.AsObject);
				Cards.Add(Card);
			}
			OKToPrint = Cards.Count > 0;
			if (!OKToPrint)
				Units.uUtilities.GraniteInfoBox("There Are No Items to Be Collected for the Date Range");
		}
	}
}
