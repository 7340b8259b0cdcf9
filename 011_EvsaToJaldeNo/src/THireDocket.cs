/*
 * Declares, as private fields, the controls of a DevExpress XtraReports report that derives from
 * TDocketBase: text labels, lines, panels, one picture box, four report bands and four Elrevia
 * ExpressionHandle objects. No methods are declared here, so no data or control path runs through
 * these lines. Each field starts as null and stays null until a member of THireDocket assigns it.
 * Because every field is private, only THireDocket's own members can read or change them;
 * TDocketBase and outside callers cannot reach them directly.
 */
namespace EvsaTo.JaldeNo {
    using Elrevia.Delphi;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Elrevia.Eco.Handles;
    using DevExpress.XtraReports.UI;
    
    
    [TUnitNameAttribute("EvsaTo.JaldeNo.HireDocket")]
    public partial class THireDocket : TDocketBase {
        
        /// <summary>
        /// A System.ComponentModel.Container disposes every component added to it when it is itself
        /// disposed; while this field is null, nothing is disposed through it.
        /// </summary>
        private System.ComponentModel.Container Components;
        
        /// <summary>
        /// Numbered names such as XRLabel1 mean nothing to the code: these are ordinary XRLabel
        /// controls like the descriptively named ones, and the number implies no order of printing
        /// or of filling.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel XRLabel1;
        
        /// <summary>
        /// The only XRPictureBox here, and so the only field that draws an image rather than text
        /// or lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox HireDocketLogo;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel2;
        
        private DevExpress.XtraReports.UI.XRLabel xrABNValue;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel4;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel5;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel6;
        
        private DevExpress.XtraReports.UI.XRLabel xrABNLabel;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel8;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel9;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel10;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel11;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel12;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel13;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel14;
        
        private DevExpress.XtraReports.UI.XRLabel xrBookingDate;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel16;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel17;
        
        private DevExpress.XtraReports.UI.XRLabel xrPickupDate;
        
        private DevExpress.XtraReports.UI.XRLabel xrReturnDate;
        
        /// <summary>
        /// An XRLine draws a straight line and holds no text, so it can mark off part of a band but
        /// never shows a value.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine XRLine1;
        
        private DevExpress.XtraReports.UI.XRLine XRLine2;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel20;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel21;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel22;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel23;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel24;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel25;
        
        private DevExpress.XtraReports.UI.XRLine XRLine3;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel26;
        
        /// <summary>
        /// One of four ExpressionHandle fields, with ehPayments, ehBonds and ehComments; it is not
        /// an XtraReports control, and nothing declared here ties it to any band or label.
        /// </summary>
        private Elrevia.Eco.Handles.ExpressionHandle HiredItems;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel27;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel28;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel29;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel30;
        
        private DevExpress.XtraReports.UI.XRLabel xrItemPrice;
        
        private DevExpress.XtraReports.UI.XRLabel xrMemberPrice;
        
        private Elrevia.Eco.Handles.ExpressionHandle ehPayments;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel33;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel34;
        
        private DevExpress.XtraReports.UI.XRLabel XRBalanceAmount;
        
        private DevExpress.XtraReports.UI.XRLabel XRBalanceLabel;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel37;
        
        private DevExpress.XtraReports.UI.XRLine XRLine4;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel38;
        
        private DevExpress.XtraReports.UI.XRLine XRLine5;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel39;
        
        private DevExpress.XtraReports.UI.XRLine XRLine6;
        
        /// <summary>
        /// In XtraReports a ReportFooterBand prints once, after every detail row and group footer,
        /// so controls placed in it appear a single time at the end of the report.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel40;
        
        private DevExpress.XtraReports.UI.XRLine XRLine7;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel41;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel42;
        
        private DevExpress.XtraReports.UI.XRLabel XRLPaymentDate;
        
        private DevExpress.XtraReports.UI.XRLabel XRLTenderName;
        
        private DevExpress.XtraReports.UI.XRLabel XRLTenderAmount;
        
        /// <summary>
        /// A GroupFooterBand prints after the detail rows of each group, once per group, so
        /// controls in it repeat as many times as there are groups.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel46;
        
        private DevExpress.XtraReports.UI.XRLabel XRDINLabel;
        
        private DevExpress.XtraReports.UI.XRLine XRLine8;
        
        /// <summary>
        /// A GroupHeaderBand prints before the detail rows of each group, so with several groups
        /// its controls appear once at the head of each.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        
        private DevExpress.XtraReports.UI.XRLabel XRTotalLabel;
        
        private DevExpress.XtraReports.UI.XRLabel XRTotalAmount;
        
        private DevExpress.XtraReports.UI.XRLabel xrlSkierHeight;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel50;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel51;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel52;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel53;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel54;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel55;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel56;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel57;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel58;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel59;
        
        private DevExpress.XtraReports.UI.XRLine XRLine9;
        
        private Elrevia.Eco.Handles.ExpressionHandle ehBonds;
        
        private Elrevia.Eco.Handles.ExpressionHandle ehComments;
        
        /// <summary>
        /// An XRPanel contains other controls and moves them as one block; hiding a panel also
        /// hides every control placed inside it, so a single visibility setting can drop a whole
        /// section.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPanel XRTermsPanel;
        
        private DevExpress.XtraReports.UI.XRPanel XRTotalPanel;
        
        private DevExpress.XtraReports.UI.XRPanel XRPaymentPanel;
        
        private DevExpress.XtraReports.UI.XRPanel XRBondPanel;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel60;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel61;
        
        private DevExpress.XtraReports.UI.XRLine XRLine10;
        
        private DevExpress.XtraReports.UI.XRLabel xrlBondName;
        
        private DevExpress.XtraReports.UI.XRLabel xrlBondDetail;
        
        private DevExpress.XtraReports.UI.XRPanel XRCommentsPanel;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel64;
        
        private DevExpress.XtraReports.UI.XRLabel xrlCommentDate;
        
        private DevExpress.XtraReports.UI.XRLabel xrlCommentStaff;
        
        private DevExpress.XtraReports.UI.XRLabel XRLCommentDetail;
        
        private DevExpress.XtraReports.UI.XRLine XRPaymentBondLine;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel43;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel44;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel45;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel62;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel63;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel65;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel66;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel67;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel68;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel69;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel70;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel71;
        
        private DevExpress.XtraReports.UI.XRLabel XRMobileLabel;
        
        private DevExpress.XtraReports.UI.XRPanel XRHeaderPanel;
        
        private DevExpress.XtraReports.UI.XRPanel XRHirePanel;
        
        /// <summary>
        /// A ReportHeaderBand prints once, at the very start of the report and before any group
        /// header or detail row, so it suits content that must not repeat.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        
        private DevExpress.XtraReports.UI.XRPanel XRDINPanel;
        
        private DevExpress.XtraReports.UI.XRPanel XRBoarderPanel;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel73;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel74;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel75;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel76;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel77;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel78;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel79;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel80;
        
        private DevExpress.XtraReports.UI.XRLabel XRLabel81;
        
        private DevExpress.XtraReports.UI.XRLine XRLine11;
        
        private DevExpress.XtraReports.UI.XRLabel XRStateTaxLabel;
        
        private DevExpress.XtraReports.UI.XRLabel xrStateTaxAmount;
        
        private DevExpress.XtraReports.UI.XRLabel XRTotalIncTaxLabel;
        
        private DevExpress.XtraReports.UI.XRLabel XRTotalIncTaxAmount;
        
        private DevExpress.XtraReports.UI.XRPanel XRSuitPanel;
        
        /// <summary>
        /// Declared last, but the order of field declarations has no effect on layout: XtraReports
        /// places each control by the band or panel that holds it and by its position there.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel XRMeasurements;
    }
}
