// TPickingListCards: a card for each item to be collected between StartDate and EndDate (of one
// group when GroupNumber is set), the items the picking list labels print, one card per item with
// the member, group, item and the member's settings or suit lengths. PrepareData finds the items;
// with none, OKToPrint is false and the caller shows nothing.
using System;
using System.Collections;
using DevExpress.XtraReports.UI;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.PickingListCards")]
	public class TPickingListCards : TLabelsBase
	{
		public DateTime StartDate = DateTime.Today;
		public DateTime EndDate = DateTime.Today;
		public string GroupNumber = "";
		internal ArrayList Cards = new ArrayList();

		private void InitializeComponent()
		{
			Detail.Height = 500;
			TPickingListLabels.AddLabel(Detail, "GroupNumber", 50, 20, 1400);
			TPickingListLabels.AddLabel(Detail, "GroupName", 50, 90, 1400);
			TPickingListLabels.AddLabel(Detail, "FullName", 50, 160, 1400);
			TPickingListLabels.AddLabel(Detail, "StockDetails", 50, 230, 1400);
			TPickingListLabels.AddLabel(Detail, "ItemSize", 50, 300, 1400);
			TPickingListLabels.AddLabel(Detail, Units.frmMain.SystemDefaults.FormalWearHire ? "SuitLengths" : "Settings", 50, 370, 1400);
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
			OKToPrint = TPickingListLabels.CollectItems(this, Cards, StartDate, EndDate, GroupNumber) > 0;
			if (!OKToPrint)
				Units.uUtilities.GraniteInfoBox("There Are No Items to Be Collected for the Date Range");
		}
	}
}
