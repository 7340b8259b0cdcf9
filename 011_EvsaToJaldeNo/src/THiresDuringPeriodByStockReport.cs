/*
 * Builds a report of hired items whose hire overlaps a chosen date range, grouped by stock code
 * with a per-group item count and price subtotal. ExecuteExpression first asks for a detail or
 * summary layout. For summary it hides the detail band and rearranges the captions and group
 * labels. It then formats the inherited start and end dates into strings, which
 * GetExpressionString splices into an OCL select over all hired items. PSHandle runs that query;
 * ehRoot, rooted on it, drops package stock, sorts by stock code and is then enabled as the
 * report's data source.
 */
using System.ComponentModel;
using System.Drawing;
using Elrevia.Eco.Handles;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo
{
  [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.HiresDuringPeriodByStockReport")]
  public partial class THiresDuringPeriodByStockReport: EvsaTo.JaldeNo.TReportDatesBase
  {
    #region Designer generated code
    
    protected XRLabel xrlGroupNumber;
    
    protected XRLabel xrlGroupName;
    
    protected XRLabel XRLabel4;
    
    protected XRLabel XRLStockcode;
    
    protected XRLabel XRLStockDescription;
    
    protected XRLabel XRLabel8;
    
    protected GroupHeaderBand GroupHeader1;
    
    protected XRLine xrHeaderLine;
    
    protected XRLabel xrlGroupNumberHeader;
    
    protected XRLabel xrlGroupNameHeader;
    
    protected XRLabel xrlMemberNameHeader;
    
    protected XRLabel xrlStockCodeHeader;
    
    protected XRLabel xrlStockDescriptionHeader;
    
    protected XRLabel xrlSizeHeader;
    
    protected internal XRLabel XRTitleLabel;
    
    protected System.ComponentModel.Container Components;
    
    protected override void Dispose(bool Disposing)
    {
      if (Disposing && Components != null)
        Components.Dispose();
      base.Dispose(Disposing);
    }
    #endregion

    /// <summary>
    /// Both constructors build the layout; this one passes the eco space on to the base report.
    /// </summary>
    public THiresDuringPeriodByStockReport():  base()
    {
      InitializeComponent();
    }
    
    public THiresDuringPeriodByStockReport(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace):  base( aEcoSpace)
    {
      InitializeComponent();
    }

    protected internal string FReportStartDateString;
    
    protected internal string FReportEndDateString;
    
    /// <summary>
    /// Records whether the summary layout was chosen in the last ExecuteExpression call.
    /// </summary>
    protected internal bool FIsSummaryReport;
    
    protected internal virtual string GetExpressionString()
    {
      // An item is kept when its pickup date or its return date falls in the range, or when the
      // hire starts before and ends after the range.
      return ("HiredItem.allInstances->select((("
        + ("ItemMember.MemberHire.PickupDate >= \'" 
        + (FReportStartDateString 
        + ("\') and (ItemMember.MemberHire.PickupDate <= \'" 
        + (FReportEndDateString 
        + "\')) or ((ItemMember.MemberHire.ReturnDate >= \'" + 
        (FReportStartDateString + ("\') and (ItemMember.MemberHire.ReturnDate <= \'" + (FReportEndDateString + "\')) or ((ItemMember.MemberHire.PickupDate < \'" + FReportStartDateString + "\') and (ItemMember.MemberHire.ReturnDate > \'" + FReportEndDateString + "\')))"))))))));
    }
    
    public override void ExecuteExpression()
    {
      // Cleared first so the flag is true only when the summary branch below runs.
      this.FIsSummaryReport = false;
      EvsaTo.JaldeNo.TOptionBox OptionBox = new EvsaTo.JaldeNo.TOptionBox("Report Format", "Show All Detail or Just Stock Summary", "Detail", "Summary");
      OptionBox.ShowDialog();
      // Button 2 is the second choice offered, "Summary".
      if (OptionBox.ButtonPressed == 2)
      {
        // Hiding the per-item band leaves one stock-code group header per stock, carrying the
        // count and subtotal summaries.
        Detail.Height = 0;
        Detail.Visible = false;
        PageHeader.Height = 150;
        xrlStockCodeHeader.Location = new System.Drawing.Point(64, 80);
        xrlStockDescriptionHeader.Location = new System.Drawing.Point(339, 80);
        xrlQtyHeader.Location = new System.Drawing.Point(1143, 80);
        XRLSubTotalHeader.Location = new System.Drawing.Point(1630, 80);
        // Puts the four summary column captions in the page header at one shared row height.
        PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        xrlStockCodeHeader,
                        xrlStockDescriptionHeader,
                        xrlQtyHeader,
                        XRLSubTotalHeader});
        // These captions label per-item columns that the summary layout no longer prints.
        GroupHeader1.Controls.Remove(xrlGroupNumberHeader);
        GroupHeader1.Controls.Remove(xrlGroupNameHeader);
        GroupHeader1.Controls.Remove(xrlMemberNameHeader);
        GroupHeader1.Controls.Remove(xrlSizeHeader);
        GroupHeader1.Controls.Remove(XRLpriceHeader);
        GroupHeader1.Controls.Remove(xrHeaderLine);
        // Moves the group's data labels to the top row so they fit the reduced 68-unit header
        // height.
        XRLStockcode.Location = new System.Drawing.Point(64, 0);
        XRLStockDescription.Location = new System.Drawing.Point(339, 0);
        XRLQty.Location = new System.Drawing.Point(1143, 0);
        XRLSubTotal.Location = new System.Drawing.Point(1630, 0);
        GroupHeader1.Height = 68;
        FIsSummaryReport = true;
      }
      this.XRTitleLabel.Text = (this.XRTitleLabel.Text + (FStartDate.ToString("d") + (" to " + FEndDate.ToString("d"))));
      // Invariant culture keeps the month/day/year order in the query independent of the user's
      // locale, and the 23:59 end time keeps hires on the last day in range.
      FReportStartDateString = FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
      FReportEndDateString = FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);
      // Must follow the two assignments above, because GetExpressionString reads those fields.
      PSHandle.Expression = GetExpressionString();
      PSHandle.Execute();
      // Because ehRoot is rooted on PSHandle, self here is the date-filtered list; sorting by
      // stock code matches GroupHeader1's grouping field.
      ehRoot.Expression = "self->reject(HiredStockItem.ParentStock->oclIsKindOf(Package))->orderby(HiredStockItem.ParentStock.StockCode)";
      // Enabled only after PSHandle has executed, so the report binds to the filtered result.
      ehRoot.Enabled = true;
    }

  }
  
}
