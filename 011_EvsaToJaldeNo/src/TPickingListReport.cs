/*
 * Prepares a picking-list report of hired items for a pickup date range. The constructor adjusts
 * the designer bindings for the country's date format and for formal wear hire. ExecuteExpression
 * must run before printing: it builds and runs the item filter on PSHandle, then either enables
 * ehRoot, the report's data source, or blocks printing. GroupFooter1_BeforePrint decides whether
 * the settings line prints.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Printing;
	using Elrevia.Delphi;
	using Elrevia.Eco;

    using CoreClassesUnit;

	public partial class TPickingListReport : TReportDatesBase
	{
        internal string FGroupNumber;
        public TPickingListReport ()
        {
            InitializeComponent ();
        }

        public TPickingListReport (IHireEcoSpace aEcoSpace) : 
            base (aEcoSpace)
		{
			InitializeComponent ();
            FGroupNumber = "";

            // Replaces the designer's fixed dd/MM/yyyy bindings with the country's format; Clear
            // comes first so each label keeps a single Text binding.
            if(EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.NonAustralianDateFormat)
            {
			    xrPickupDate.DataBindings.Clear();
			    xrPickupDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {new DevExpress.XtraReports.UI.XRBinding("Text", ehRoot, "PickupDate", "{0:" + EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat + "}")});
			    xrReturnDate.DataBindings.Clear();
			    xrReturnDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {new DevExpress.XtraReports.UI.XRBinding("Text", ehRoot, "ReturnDate", "{0:" + EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat + "}")});
            }
            
            // Formal wear hire shows suit sleeve and leg lengths in the settings line instead of
            // skier or boarder settings.
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FormalWearHire)
            {
                xrlSettings.DataBindings.Clear ();
                xrlSettings.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[]{ new DevExpress.XtraReports.UI.XRBinding ("Text", ehRoot, "SuitLengths", "")});
            }
	    }


        [Browsable (false)]
        public string GroupNumber
        {
            get { return FGroupNumber; }
            set { FGroupNumber = value; }
        }

        public override void ExecuteExpression ()
        {
            XRTitleLabel.Text = XRTitleLabel.Text + FStartDate.ToString ("d") + "-" + FEndDate.ToString ("d");

            // Invariant culture keeps the OCL literal in MM/dd/yyyy whatever the machine locale,
            // and 00:00 to 23:59 spans both end days in full.
            string strBeginningOfDay = FStartDate.ToString ("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
            string strEndOfDay = FEndDate.ToString ("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);

            PSHandle.Expression = "HiredItem.allInstances->select((ItemMember.MemberHire.PickupDate >= '" + strBeginningOfDay + "') and (ItemMember.MemberHire.PickupDate <= '" + strEndOfDay + "'))->reject(HiredStockItem.ParentStock.NonStockItem)"
                + "->reject(HiredItemStatuses->exists(StatusName = '" + "PICKUP" + "'))"
                + "->select(HiredStockItem.ParentStock.StockCategory.PrintPickingListReport)";
            // An empty group number adds no filter; quotes are stripped so the value cannot close
            // the OCL string literal.
            if (FGroupNumber.Length > 0) PSHandle.Expression = PSHandle.Expression + "->select(ItemMember.MemberHire.GroupNumber = '" + FGroupNumber.Replace ("'", "") + "')";
            PSHandle.Execute ();

            // With no matches, OKToPrint is cleared and ehRoot stays disabled.
            if (PSHandle.Element.GetAsCollection ().Count == 0)
            {
                EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("There Are No Items to Be Collected for the Date Range");
                this.OKToPrint = false;
            }
            else ehRoot.Enabled = true;
        }

        /// <summary>
        /// The footer is cancelled only while PSHandle's result is empty and the current Settings
        /// or SuitLengths text is empty.
        /// </summary>
        private void GroupFooter1_BeforePrint ( object sender, PrintEventArgs e )
        {
            if ( PSHandle.Element.GetAsCollection ().Count == 0 )
            {
                if (!EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FormalWearHire && GetCurrentColumnValue("Settings").ToString().Length == 0) e.Cancel = true;
                if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FormalWearHire && GetCurrentColumnValue("SuitLengths").ToString().Length == 0) e.Cancel = true;
            }
        }
	}
}
