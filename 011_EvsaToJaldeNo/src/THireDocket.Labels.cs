/*
 * Fills parts of the printed hire docket at run time: one row of labels per comment, a reworked
 * totals area when the country settings hide taxes, and a text form of a member bond. The first
 * comment goes into the design-time date, staff and detail labels. Each later comment gets copies
 * of those labels, with the same position, size and font. The comment and tax code read the
 * comment handle and the hire held in rhRoot, which the constructor taking a Hire sets.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using CoreClassesUnit;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using FinanceClassesUnit;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
public partial class THireDocket: TDocketBase
{
  internal void AddCommentLabels()
  {
    // The panel only grows past its designed height with three or more comments; four comments
    // make it four times the date label's height.
    if (ehComments.Element.GetAsCollection().Count > 2)
      XRCommentsPanel.Height = xrlCommentDate.Height * ehComments.Element.GetAsCollection().Count;
    
    for (int i = 0; i <= ehComments.Element.GetAsCollection().Count - 1; i++)
    {
      Comment osComment = (Comment) ehComments.Element.GetAsCollection()[i].AsObject;

      // Each later comment gets three new labels placed i rows down, named with the index so every
      // name stays distinct.
      if (i > 0)
      {
        int iTopPos = xrlCommentDate.Height * i;
        
        XRLabel xrlTempCommentDate = new XRLabel();
        xrlTempCommentDate.Dpi = 254.0F;
        xrlTempCommentDate.Location = new Point(xrlCommentDate.Location.X, iTopPos);
        // Substring(0, 10) keeps the first ten characters of the date text and throws if the text
        // is shorter.
        xrlTempCommentDate.Text = osComment.CommentDate.Substring(0, 10);
        xrlTempCommentDate.Size = xrlCommentDate.Size;
        xrlTempCommentDate.Font = xrlCommentDate.Font;
        xrlTempCommentDate.Name = "xrlCommentDate" + i.ToString();
        XRCommentsPanel.Controls.Add(xrlTempCommentDate);

        xrlTempCommentDate = new XRLabel();
        xrlTempCommentDate.Dpi = 254.0F;
        xrlTempCommentDate.Location = new Point(xrlCommentStaff.Location.X, iTopPos);
        xrlTempCommentDate.Size = xrlCommentStaff.Size;
        xrlTempCommentDate.Text = osComment.CommentStaff.FirstName;
        xrlTempCommentDate.Font = xrlCommentStaff.Font;
        xrlTempCommentDate.Name = "xrlCommentStaff" + i.ToString();
        XRCommentsPanel.Controls.Add(xrlTempCommentDate);

        xrlTempCommentDate = new XRLabel();
        xrlTempCommentDate.Dpi = 254.0F;
        xrlTempCommentDate.Location = new Point(XRLCommentDetail.Location.X, iTopPos);
        xrlTempCommentDate.Size = XRLCommentDetail.Size;
        xrlTempCommentDate.Text = osComment.Details;
        xrlTempCommentDate.Font = XRLCommentDetail.Font;
        xrlTempCommentDate.Name = "xrlCommentDetail" + i.ToString();
        XRCommentsPanel.Controls.Add(xrlTempCommentDate);
      }
      else
      {
        xrlCommentDate.Text = osComment.CommentDate.Substring(0, 10);
        xrlCommentStaff.Text = osComment.CommentStaff.FirstName;
        XRLCommentDetail.Text = osComment.Details;
      }
    }
  }

  internal void DisplayTaxLabels()
  {
    if (!frmMain.SystemDefaults.Country.ShowTaxes)
    {
    XRTotalPanel.Height = 178;
    XRTotalIncTaxLabel.Visible = false;
    XRTotalIncTaxAmount.Visible = false;
    // With the tax-inclusive row hidden, the balance row and terms panel move to fixed positions
    // and the totals panel shrinks to 178.
    XRBalanceLabel.Location = new Point(0, 108);
    XRBalanceAmount.Location = new Point(254, 108);
    XRTermsPanel.Location = new Point(21, 216);
    XRStateTaxLabel.Text = "GST Amount:";
    // Clearing the bindings lets the computed text set below stand instead of a bound value.
    xrStateTaxAmount.DataBindings.Clear();

    double amt1;
    // A TotalPrice of 110 shows as 10 in currency format; an infinite or NaN result throws
    // OverflowException instead.
    amt1 = (rhRoot.Element.AsObject as Hire).TotalPrice / 11;
    if (!Double.IsInfinity(amt1) && !Double.IsNaN(amt1))
    xrStateTaxAmount.Text = amt1.ToString("C");
    else
      throw new OverflowException();
    }
  }

  internal string GetBondDetails(MemberBond aBond)
  {
    string sBond = "";

    // Cash bonds show the amount. Card bonds show the card type and only the first and last four
    // digits of the decrypted number. Imprint bonds stay empty, and any other type shows
    // BondDetails.
    if (aBond.MemberBondType.IsCash)
      sBond = aBond.BondAmount.ToString("C");
    else
      if (aBond.MemberBondType.IsCreditCardNumber)
      if (aBond.CardDetails != null)
      {
        CryptoRC4.RC4Engine r = new CryptoRC4.RC4Engine();
        r.CryptedText = aBond.CardDetails.CardNumber;
        r.Decrypt();
        string sCCNumb = r.InClearText;
        // The decrypted number needs at least four characters, or Substring throws.
        sBond = aBond.CardDetails.CardType + " " + sCCNumb.Substring(0, 4) + " XXXX XXXX " + sCCNumb.Substring(sCCNumb.Length - 4, 4);
      }
      else
        sBond = "Credit Card (Number Deleted Upon Return)";
    else if (!aBond.MemberBondType.IsImprint)
      sBond = aBond.BondDetails;

    return sBond;
  }

  #region Constructors/destructors

  public THireDocket()
  {
    InitializeComponent();
  }

  public THireDocket(IHireEcoSpace aEcoSpace):
    base(aEcoSpace)
  {
    InitializeComponent();
  }

  public THireDocket(IHireEcoSpace aEcoSpace, Hire aHire):
    base(aEcoSpace)
  {
    rhRoot.SetElement(aHire.AsIObject());
    InitializeComponent();
  }

  #endregion
}

}
