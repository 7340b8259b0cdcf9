/*
 * Adjusts a DevExpress hire-docket report while it prints, hiding, moving and rebinding controls
 * according to system defaults and the current data. The report-level BeforePrint handler applies
 * header and country settings and replaces designer bindings with locale-specific formats. The
 * group-footer and label handlers suppress or rearrange content row by row. The report-footer
 * handler grows the payment, bond and comments panels with generated labels, then calls
 * MoveBottomPanels to stack the panels and size the footer. That order matters, because
 * MoveBottomPanels reads the panel heights and visibility flags that the earlier steps have just
 * set.
 */
namespace EvsaTo.JaldeNo
{
    using System.Drawing.Printing;

    public partial class THireDocket : TDocketBase
    {
        /// <summary>
        /// Chooses which settings panel, if any, the group footer shows for the current row, and
        /// sets the footer height to fit: 50 for one panel, 101 when the DIN and boarder panels are
        /// stacked. Setting e.Cancel suppresses the footer for that row entirely.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, PrintEventArgs e)
        {
            // In formal-wear mode only the suit panel can appear, because the DIN and boarder
            // panels are hidden first in this branch.
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FormalWearHire)
            {

                ((DevExpress.XtraReports.UI.XRControl)this.XRBoarderPanel).Visible = false;
                ((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Visible = false;
                // An empty SuitLengths value leaves nothing to show, so the footer is skipped.
                // Otherwise the suit panel takes the DIN panel's location and prints where the DIN
                // panel would have.
                if (((object)(this.GetCurrentColumnValue("SuitLengths"))).ToString().Length == 0)
                {
                    e.Cancel = true;
                }
                else
                {
                    ((DevExpress.XtraReports.UI.XRControl)this.XRSuitPanel).Visible = true;
                    ((DevExpress.XtraReports.UI.XRControl)this.XRSuitPanel).Location = ((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Location;
                    ((DevExpress.XtraReports.UI.XRControl)this.GroupFooter1).Height = 50;
                }
            }
            else
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRSuitPanel).Visible = false;
                // The two flags give four cases. Neither flag cancels the footer. Boarder only
                // puts the boarder panel in the DIN slot. DIN only shows the DIN panel. Both show
                // the DIN panel, place the boarder panel at Y equal to the DIN panel's height, and
                // set the footer to 101.
                if (!(bool)(this.GetCurrentColumnValue("HasDINSettings")))
                {
                    ((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Visible = false;
                    // Without DIN settings the boarder panel is the only candidate left, so if
                    // boarder settings are also absent the footer has nothing to print.
                    if (!(bool)(this.GetCurrentColumnValue("HasBoarderSettings")))
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        ((DevExpress.XtraReports.UI.XRControl)this.XRBoarderPanel).Visible = true;
                        ((DevExpress.XtraReports.UI.XRControl)this.XRBoarderPanel).Location = ((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Location;
                        ((DevExpress.XtraReports.UI.XRControl)this.GroupFooter1).Height = 50;
                    }
                }
                else if (!(bool)(this.GetCurrentColumnValue("HasBoarderSettings")))
                {
                    ((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Visible = true;
                    ((DevExpress.XtraReports.UI.XRControl)this.XRBoarderPanel).Visible = false;
                    ((DevExpress.XtraReports.UI.XRControl)this.XRBoarderPanel).Location = ((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Location;
                    ((DevExpress.XtraReports.UI.XRControl)this.GroupFooter1).Height = 50;
                }
                else
                {
                    ((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Visible = true;
                    ((DevExpress.XtraReports.UI.XRControl)this.XRBoarderPanel).Visible = true;
                    ((DevExpress.XtraReports.UI.XRControl)this.XRSuitPanel).Visible = false;
                    ((DevExpress.XtraReports.UI.XRControl)this.XRBoarderPanel).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRDINPanel).Height);
                    ((DevExpress.XtraReports.UI.XRControl)this.GroupFooter1).Height = 101;
                }
            }
        }
        /// <summary>
        /// The local b is always true, so this skips the label exactly when the HasPackageHeader
        /// column is true. The column is cast straight to bool, so it has to hold a boolean value.
        /// </summary>
        private void XRLabel31_BeforePrint(object sender, PrintEventArgs e)
        {
            bool b = true;
            if ((bool)(this.GetCurrentColumnValue("HasPackageHeader")) == b)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Builds the footer's totals area. Empty payment and bond panels are hidden, and non-empty
        /// ones are extended with generated labels. The separator is hidden when both lists are
        /// empty, and the comments panel is shown or hidden. The final MoveBottomPanels call then
        /// lays everything out from the settled sizes.
        /// </summary>
        private void ReportFooter_BeforePrint(object sender, PrintEventArgs e)
        {
            if (((ehPayments.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count == 0)
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Visible = false;
            }
            else
            {
                // AddPaymentLabels starts at the second payment because the panel's own labels
                // cover the first. With exactly one payment, no labels are added and the panel
                // keeps its designed height.
                if (((ehPayments.Element.GetAsCollection()
                            as System.Collections.ICollection)).Count > 1)
                {
                    AddPaymentLabels();
                }
            }
            // Bonds are handled differently from payments: AddBondLabels writes the first bond
            // into the existing bond labels itself, so it runs for any non-empty list, not only
            // for two or more.
            if (((ehBonds.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count == 0)
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRBondPanel).Visible = false;
            }
            else
            {
                AddBondLabels();
                // An extra layout pass runs here when bonds outnumber payments. MoveBottomPanels
                // recomputes every position from panel sizes, so the unconditional call at the end
                // replaces this result once the comments panel's visibility is known.
                if (((ehBonds.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count > ((ehPayments.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count)
                {
                    MoveBottomPanels();
                }
            }
            // With no payments and no bonds the separator is hidden. That flag also makes
            // MoveBottomPanels put the totals panel at the payment panel's Y instead of below the
            // line.
            if ((((ehBonds.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count == 0) 
                && (((ehPayments.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count == 0))
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentBondLine).Visible = false;
            }
            DisplayTaxLabels();
            // The comments panel's visibility has to be set before the final MoveBottomPanels
            // call, which places the terms panel under the comments panel only when that panel is
            // visible.
            if (((ehComments.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count == 0)
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRCommentsPanel).Visible = false;
            }
            else
            {
                AddCommentLabels();
            }
            // Final layout pass, run after every footer panel's height and visibility for this
            // print has been set.
            this.MoveBottomPanels();
        }
        /// <summary>
        /// Applies system-wide defaults on each print: optional removal of the agreement header,
        /// country-dependent labels, imperial skier heights, and replacement bindings for date and
        /// currency formats.
        /// </summary>
        private void THireDocket_BeforePrint(object sender, PrintEventArgs e)
        {
            // Without the agreement header, the hire panel moves into the header panel's spot and
            // the report header shrinks to the hire panel's height, leaving no blank gap. The top
            // margin is then AgreementHeaderHeight times ten, so a setting of 5 gives a margin
            // value of 50.
            if (!EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PrintAgreementHeader)
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRHeaderPanel).Visible = false;
                ((DevExpress.XtraReports.UI.XRControl)this.XRHirePanel).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRHeaderPanel).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRHeaderPanel).Location.Y);
                ((DevExpress.XtraReports.UI.XRControl)this.ReportHeader).Height = ((DevExpress.XtraReports.UI.XRControl)this.XRHirePanel).Height;
                base.Margins.Top = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AgreementHeaderHeight * 10;
            }
            // The ABN label and value stay visible only when SystemCountry is exactly "Australia".
            // The string comparison is ordinal and case-sensitive.
            if ((EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.SystemCountry) != "Australia")
            {
                ((DevExpress.XtraReports.UI.XRControl)this.xrABNLabel).Visible = false;
                ((DevExpress.XtraReports.UI.XRControl)this.xrABNValue).Visible = false;
            }
            // Only the caption text changes; the mobile field's own data binding stays as
            // designed.
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.CellNotMobile())
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRMobileLabel).Text = "Cell Phone";
            }
            // Each rebinding clears the control's existing bindings first, so the new binding is
            // the only one left driving Text. Here skier height switches to the
            // SkierHeightFeetInches field of HiredItems.
            if (!EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.UseMetric)
            {
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.xrlSkierHeight).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.xrlSkierHeight).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.HiredItems, "SkierHeightFeetInches", "")});
            }
            // The country's date pattern is wrapped into a format string: a DateFormat of
            // dd.MM.yyyy yields {0:dd.MM.yyyy}. Labels that AddPaymentLabels creates later do not
            // use these bindings; they format dates with ToString("d") under the current culture.
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.NonAustralianDateFormat)
            {
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.xrPickupDate).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.xrPickupDate).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.rhRoot, "PickupDate", "{0:" + (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat) + "}")});
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.xrReturnDate).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.xrReturnDate).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.rhRoot, "ReturnDate", "{0:" + (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat) + "}")});
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.xrBookingDate).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.xrBookingDate).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.rhRoot, "BookingDate", "{0:" + (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat) + "}")});
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.XRLPaymentDate).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.XRLPaymentDate).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.ehPayments, "PaymentDate", "{0:" + (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat) + "}")});
            }
            // For Japan, money fields are rebound to the custom format {0:¥0}, which prints a yen
            // sign with no decimals, so 1500 shows as ¥1500. Amounts in generated payment rows
            // still use ToString("C").
            if ((EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.CountryName) 
                == "Japan")
            {
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.XRLTenderAmount).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.XRLTenderAmount).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.ehPayments, "Amount", "{0:¥0}")});
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.XRTotalAmount).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.XRTotalAmount).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.rhRoot, "TotalPrice", "{0:¥0}")});
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.XRBalanceAmount).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.XRBalanceAmount).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.rhRoot, "TotalBalance", "{0:¥0}")});
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.xrItemPrice).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.xrItemPrice).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.HiredItems, "ActualPrice", "{0:¥0}")});
                ((System.Collections.CollectionBase)((DevExpress.XtraReports.UI.XRControl)this.xrMemberPrice).DataBindings).Clear();
                ((DevExpress.XtraReports.UI.XRControl)this.xrMemberPrice).DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", this.HiredItems, "MemberPrice", "{0:¥0}")});
            }
        }
        /// <summary>
        /// Disposes the Components container only when Disposing is true, then lets the base report
        /// release its own resources in both cases.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if ((Disposing) 
                && (this.Components != null))
            {
                this.Components.Dispose();
            }
            base.Dispose(Disposing);
        }
        /// <summary>
        /// Stacks the footer panels from their current positions and heights. The separator goes
        /// under the payment or bond panel, the totals panel under the separator, then the comments
        /// and terms panels, and the footer height is set to reach the lowest bottom edge. Each
        /// position is derived from other controls, not from its own previous value, so a later
        /// call replaces an earlier call's result.
        /// </summary>
        internal void MoveBottomPanels()
        {
            // When the separator is hidden, which ReportFooter_BeforePrint does only when both
            // lists are empty, the totals panel moves up to the payment panel's Y.
            if (((DevExpress.XtraReports.UI.XRControl)this.XRPaymentBondLine).Visible)
            {
                // The comparison uses heights only, not bottom edges, and a tie favours the
                // payment panel. With heights 120 and 80, the line goes at the payment panel's Y
                // plus 120.
                if (((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Height >= ((DevExpress.XtraReports.UI.XRControl)this.XRBondPanel).Height)
                {
                    ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentBondLine).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRPaymentBondLine).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Height);
                }
                else
                {
                    ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentBondLine).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRPaymentBondLine).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRBondPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRBondPanel).Height);
                }
                ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentBondLine).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentBondLine).Height);
            }
            else
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Location.Y);
            }
            // When comments are shown, the comments panel starts level with the totals panel and
            // the terms panel follows it. For example, totals at Y 300 with height 200 end at 500.
            // Comments at 300 with height 150 put terms at 450, and a terms height of 100 ends at
            // 550, so the footer becomes 550.
            if (((DevExpress.XtraReports.UI.XRControl)this.XRCommentsPanel).Visible)
            {
                ((DevExpress.XtraReports.UI.XRControl)this.XRCommentsPanel).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRCommentsPanel).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Location.Y);
                ((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRCommentsPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRCommentsPanel).Height);
                // The footer height is chosen by comparing the bottom edges of the terms and
                // totals panels.
                if (((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Height > ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Height)
                {
                    ((DevExpress.XtraReports.UI.XRControl)this.ReportFooter).Height = ((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Height;
                }
                else
                {
                    ((DevExpress.XtraReports.UI.XRControl)this.ReportFooter).Height = ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Height;
                }
            }
            else
            { 
                ((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Location.X, ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRTotalPanel).Height);
                ((DevExpress.XtraReports.UI.XRControl)this.ReportFooter).Height = ((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Location.Y + ((DevExpress.XtraReports.UI.XRControl)this.XRTermsPanel).Height;
            }
        }
        /// <summary>
        /// Adds one row of date, tender-name and amount labels to the payment panel for each
        /// payment after the first. Each label copies its X position, size and font from a template
        /// label, and rows are stacked by the date label's height. Each row grows the payment panel
        /// by one label height, which MoveBottomPanels later reads.
        /// </summary>
        internal void AddPaymentLabels()
        {
            int j = 1;
            int i = ((ehPayments.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count - 1;
            int index = j;
            // The guard matters because a do-while runs its body before its test: with zero or one
            // payment there is no element at index 1. After i++, the loop stops when index reaches
            // Count, so three payments produce rows for indexes 1 and 2.
            if (i >= index)
            {
                i++;
                do
                {
                    // Each element is cast to FinanceClassesUnit.Payment, so the collection is
                    // expected to hold only that type.
                    FinanceClassesUnit.Payment p = ((FinanceClassesUnit.Payment)((ehPayments.Element.GetAsCollection()[index].AsObject)));
                    // Row Y is the template's Y plus one label height per index. With the date
                    // label at Y 20 and height 50, payment index 2 lands at 120.
                    int npos = ((DevExpress.XtraReports.UI.XRControl)this.XRLPaymentDate).Location.Y + (((DevExpress.XtraReports.UI.XRControl)this.XRLPaymentDate).Height * index);
                    // Generated names carry the payment index, for example xrlPaymentDate2, so
                    // each label in the panel keeps a distinct name.
                    DevExpress.XtraReports.UI.XRLabel l = new DevExpress.XtraReports.UI.XRLabel();
                    ((DevExpress.XtraReports.UI.XRControl)l).Dpi = 254;
                    ((DevExpress.XtraReports.UI.XRControl)l).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRLPaymentDate).Location.X, npos);
                    ((DevExpress.XtraReports.UI.XRControl)l).Size = ((DevExpress.XtraReports.UI.XRControl)this.XRLPaymentDate).Size;
                    ((DevExpress.XtraReports.UI.XRControl)l).Text = (p.PaymentDate.ToString("d"));
                    ((DevExpress.XtraReports.UI.XRControl)l).Font = ((DevExpress.XtraReports.UI.XRControl)this.XRLPaymentDate).Font;
                    ((DevExpress.XtraReports.UI.XRControl)l).Name = ("xrlPaymentDate" + (index.ToString()));
                    ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Height = ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Height + ((DevExpress.XtraReports.UI.XRControl)l).Size.Height;
                    ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Controls.Add(l);
                    // The tender-name label shares the row's npos and leaves the panel height
                    // alone, because the date label already added this row's height.
                    l = new DevExpress.XtraReports.UI.XRLabel();
                    ((DevExpress.XtraReports.UI.XRControl)l).Dpi = 254;
                    ((DevExpress.XtraReports.UI.XRControl)l).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRLTenderName).Location.X, npos);
                    ((DevExpress.XtraReports.UI.XRControl)l).Size = ((DevExpress.XtraReports.UI.XRControl)this.XRLTenderName).Size;
                    ((DevExpress.XtraReports.UI.XRControl)l).Text = (p.PaymentTender.TenderName);
                    ((DevExpress.XtraReports.UI.XRControl)l).Font = ((DevExpress.XtraReports.UI.XRControl)this.XRLTenderName).Font;
                    ((DevExpress.XtraReports.UI.XRControl)l).Name = ("xrlTenderName" + (index.ToString()));
                    ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Controls.Add(l);
                    // The amount label also copies the template's text alignment, so generated
                    // amounts line up with the first row's amount.
                    l = new DevExpress.XtraReports.UI.XRLabel();
                    ((DevExpress.XtraReports.UI.XRControl)l).Dpi = 254;
                    ((DevExpress.XtraReports.UI.XRControl)l).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.XRLTenderAmount).Location.X, npos);
                    ((DevExpress.XtraReports.UI.XRControl)l).Size = ((DevExpress.XtraReports.UI.XRControl)this.XRLTenderAmount).Size;
                    ((DevExpress.XtraReports.UI.XRControl)l).Text = (p.Amount.ToString("C"));
                    ((DevExpress.XtraReports.UI.XRControl)l).Font = ((DevExpress.XtraReports.UI.XRControl)this.XRLTenderAmount).Font;
                    ((DevExpress.XtraReports.UI.XRControl)l).Name = ("xrlTenderAmount" + (index.ToString()));
                    ((DevExpress.XtraReports.UI.XRControl)l).TextAlignment = ((DevExpress.XtraReports.UI.XRControl)this.XRLTenderAmount).TextAlignment;
                    ((DevExpress.XtraReports.UI.XRControl)this.XRPaymentPanel).Controls.Add(l);
                    index++;
                    }
                while (index != i);
            }
        }
        /// <summary>
        /// Fills the bond panel with one row per bond. The first bond's name and details overwrite
        /// the Text of xrlBondName and xrlBondDetail. Each further bond gets a new pair of labels
        /// one template height lower and adds that height to the panel. A single bond therefore
        /// keeps the designed height, while three bonds add two rows.
        /// </summary>
        internal void AddBondLabels()
        {
            int j = 0;
            int i = ((ehBonds.Element.GetAsCollection()
                        as System.Collections.ICollection)).Count - 1;
            int npos;
            int index = j;
            // Because index starts at 0, the guard admits one or more bonds. After i++ the loop
            // ends when index reaches Count.
            if (i >= index)
            {
                i++;
                do
                {
                    // Each element is cast to FinanceClassesUnit.MemberBond, so the bond
                    // collection is expected to hold only that type.
                    FinanceClassesUnit.MemberBond p = ((FinanceClassesUnit.MemberBond)((ehBonds.Element.GetAsCollection()[index].AsObject)));
                    // npos is computed for every bond but used only for generated rows; index 0
                    // keeps the template labels where they are. With xrlBondName at Y 0 and height
                    // 40, bond 1 goes at 40 and bond 2 at 80.
                    npos = ((DevExpress.XtraReports.UI.XRControl)this.xrlBondName).Location.Y + (((DevExpress.XtraReports.UI.XRControl)this.xrlBondName).Height * index);
                    if (index == 0)
                    {
                        ((DevExpress.XtraReports.UI.XRControl)this.xrlBondName).Text = (p.MemberBondType.BondName);
                        ((DevExpress.XtraReports.UI.XRControl)this.xrlBondDetail).Text = (GetBondDetails(p));
                    }
                    else
                    {
                        // Names carry the bond index, for example xrlBondName1, so generated
                        // labels stay distinct within the bond panel.
                        DevExpress.XtraReports.UI.XRLabel l = new DevExpress.XtraReports.UI.XRLabel();
                        ((DevExpress.XtraReports.UI.XRControl)l).Dpi = 254;
                        ((DevExpress.XtraReports.UI.XRControl)l).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.xrlBondName).Location.X, npos);
                        ((DevExpress.XtraReports.UI.XRControl)l).Size = ((DevExpress.XtraReports.UI.XRControl)this.xrlBondName).Size;
                        ((DevExpress.XtraReports.UI.XRControl)l).Font = ((DevExpress.XtraReports.UI.XRControl)this.xrlBondName).Font;
                        ((DevExpress.XtraReports.UI.XRControl)l).Text = (p.MemberBondType.BondName);
                        ((DevExpress.XtraReports.UI.XRControl)l).Name = ("xrlBondName" + (index.ToString()));
                        ((DevExpress.XtraReports.UI.XRControl)this.XRBondPanel).Height = ((DevExpress.XtraReports.UI.XRControl)this.XRBondPanel).Height + ((DevExpress.XtraReports.UI.XRControl)l).Size.Height;
                        ((DevExpress.XtraReports.UI.XRControl)this.XRBondPanel).Controls.Add(l);
                        // The detail label shares the row's npos and does not grow the panel,
                        // because the name label already added this row's height.
                        l = new DevExpress.XtraReports.UI.XRLabel();
                        ((DevExpress.XtraReports.UI.XRControl)l).Dpi = 254;
                        ((DevExpress.XtraReports.UI.XRControl)l).Location = new System.Drawing.Point(((DevExpress.XtraReports.UI.XRControl)this.xrlBondDetail).Location.X, npos);
                        ((DevExpress.XtraReports.UI.XRControl)l).Size = ((DevExpress.XtraReports.UI.XRControl)this.xrlBondDetail).Size;
                        ((DevExpress.XtraReports.UI.XRControl)l).Font = ((DevExpress.XtraReports.UI.XRControl)this.xrlBondDetail).Font;
                        ((DevExpress.XtraReports.UI.XRControl)l).Text = (GetBondDetails(p));
                        ((DevExpress.XtraReports.UI.XRControl)l).Name = ("xrlBondDetail" + (index.ToString()));
                        ((DevExpress.XtraReports.UI.XRControl)this.XRBondPanel).Controls.Add(l);
                    }
                    index++;
                    }
                while (index != i);
            }
        }
    }
}
