/*
 * A date-range form for picking lists, with an optional group number, offers three outputs: a
 * report, labels and per-customer cards. Each button first checks that the end date is not before
 * the start date. It then builds its output object over the shared EcoSpace and copies in the
 * dates, plus the group number only when one was typed. Last, it opens a preview. Labels and cards
 * first load a saved .repx layout from the application directory when that file exists.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using System.ComponentModel;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo {
  public class TPickingList : TEcoFrame {

    #region InitializeComponent

    private System.Windows.Forms.DateTimePicker dtpStart;
    private System.Windows.Forms.DateTimePicker dtpEnd;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.Button btnReport;
    private System.Windows.Forms.Button btnLabels;
    private System.Windows.Forms.Button btnPickingListCard;
    private System.Windows.Forms.Label Label4;
    private System.Windows.Forms.TextBox txtGroupNumber;
    private System.Windows.Forms.Label Label5;


    private void InitializeComponent() {
      this.dtpStart = new System.Windows.Forms.DateTimePicker();
      this.dtpEnd = new System.Windows.Forms.DateTimePicker();
      this.Label1 = new System.Windows.Forms.Label();
      this.Label2 = new System.Windows.Forms.Label();
      this.Label3 = new System.Windows.Forms.Label();
      this.btnReport = new System.Windows.Forms.Button();
      this.btnLabels = new System.Windows.Forms.Button();
      this.btnPickingListCard = new System.Windows.Forms.Button();
      this.Label4 = new System.Windows.Forms.Label();
      this.txtGroupNumber = new System.Windows.Forms.TextBox();
      this.Label5 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // ehRoot
      // 
      this.ehRoot.Enabled = false;
      this.ehRoot.RootHandle = null;
      // 
      // dtpStart
      // 
      this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpStart.Location = new System.Drawing.Point(304, 80);
      this.dtpStart.Name = "dtpStart";
      this.dtpStart.Size = new System.Drawing.Size(88, 20);
      this.dtpStart.TabIndex = 8;
      // 
      // dtpEnd
      // 
      this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpEnd.Location = new System.Drawing.Point(304, 112);
      this.dtpEnd.Name = "dtpEnd";
      this.dtpEnd.Size = new System.Drawing.Size(88, 20);
      this.dtpEnd.TabIndex = 9;
      // 
      // Label1
      // 
      this.Label1.Location = new System.Drawing.Point(182, 80);
      this.Label1.Name = "Label1";
      this.Label1.TabIndex = 10;
      this.Label1.Text = "Pickup Start";
      // 
      // Label2
      // 
      this.Label2.Location = new System.Drawing.Point(184, 112);
      this.Label2.Name = "Label2";
      this.Label2.TabIndex = 11;
      this.Label2.Text = "Pickup End";
      // 
      // Label3
      // 
      this.Label3.Location = new System.Drawing.Point(62, 16);
      this.Label3.Name = "Label3";
      this.Label3.Size = new System.Drawing.Size(488, 48);
      this.Label3.TabIndex = 12;
      this.Label3.Text = "Prepare a List of All Items to be Collected in the Date Range.\r\nExcludes Items A" +
          "lready Collected and Items.\r\nOnly Includes Items Where the Parent Category Has " +
          "\"Picking List Labels\" Checked.";
      this.Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // btnReport
      // 
      this.btnReport.Location = new System.Drawing.Point(184, 200);
      this.btnReport.Name = "btnReport";
      this.btnReport.Size = new System.Drawing.Size(208, 23);
      this.btnReport.TabIndex = 13;
      this.btnReport.Text = "Picking List Report";
      this.ToolTip1.SetToolTip(this.btnReport, "All Hires, All Members, All Items on One Report");
      this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
      // 
      // btnLabels
      // 
      this.btnLabels.Location = new System.Drawing.Point(184, 240);
      this.btnLabels.Name = "btnLabels";
      this.btnLabels.Size = new System.Drawing.Size(208, 23);
      this.btnLabels.TabIndex = 14;
      this.btnLabels.Text = "Picking List Labels";
      this.ToolTip1.SetToolTip(this.btnLabels, "Individual Labels for Items Flagged to Print Labels");
      this.btnLabels.Click += new System.EventHandler(this.btnLabels_Click);
      // 
      // btnPickingListCard
      // 
      this.btnPickingListCard.Location = new System.Drawing.Point(184, 280);
      this.btnPickingListCard.Name = "btnPickingListCard";
      this.btnPickingListCard.Size = new System.Drawing.Size(208, 23);
      this.btnPickingListCard.TabIndex = 15;
      this.btnPickingListCard.Text = "Picking List Cards";
      this.ToolTip1.SetToolTip(this.btnPickingListCard, "One Card Per Customer, With All Stock Items Listed");
      this.btnPickingListCard.Click += new System.EventHandler(this.btnPickingListCard_Click);
      // 
      // Label4
      // 
      this.Label4.Location = new System.Drawing.Point(184, 144);
      this.Label4.Name = "Label4";
      this.Label4.TabIndex = 16;
      this.Label4.Text = "Group Number";
      // 
      // txtGroupNumber
      // 
      this.txtGroupNumber.Location = new System.Drawing.Point(304, 144);
      this.txtGroupNumber.Name = "txtGroupNumber";
      this.txtGroupNumber.TabIndex = 17;
      this.txtGroupNumber.Text = "";
      // 
      // Label5
      // 
      this.Label5.Location = new System.Drawing.Point(416, 144);
      this.Label5.Name = "Label5";
      this.Label5.Size = new System.Drawing.Size(120, 23);
      this.Label5.TabIndex = 18;
      this.Label5.Text = "(leave blank for all)";
      // 
      // TPickingList
      // 
      this.Controls.Add(this.Label5);
      this.Controls.Add(this.txtGroupNumber);
      this.Controls.Add(this.Label4);
      this.Controls.Add(this.btnPickingListCard);
      this.Controls.Add(this.btnLabels);
      this.Controls.Add(this.btnReport);
      this.Controls.Add(this.Label3);
      this.Controls.Add(this.Label2);
      this.Controls.Add(this.Label1);
      this.Controls.Add(this.dtpEnd);
      this.Controls.Add(this.dtpStart);
      this.Name = "TPickingList";
      this.ResumeLayout(false);

    }

    #endregion

    #region Event Methods

    private void btnReport_Click(System.Object sender, System.EventArgs e) {
      // The strict comparison lets equal dates through, so a one-day range such as start 10 Mar
      // and end 10 Mar is accepted.
      if (dtpEnd.Value < dtpStart.Value)
        uUtilities.GraniteErrorBox("End Date Must Be the Same or Later Than the Start Date");
      else {
        TPickingListReport aReport = new TPickingListReport(EcoSpace);
        aReport.FStartDate = dtpStart.Value;
        aReport.FEndDate = dtpEnd.Value;
        // An empty box sets nothing, so GroupNumber keeps whatever value the report already holds.
        if (txtGroupNumber.Text.Length > 0) aReport.GroupNumber = txtGroupNumber.Text;
        // ExecuteExpression has to run before OKToPrint is read, and the preview opens only when
        // the report says it is OK to print.
        aReport.ExecuteExpression();
        if (aReport.OKToPrint)
          aReport.ShowPreview();
      }
    }

    private void btnLabels_Click(System.Object sender, System.EventArgs e) {
      if (dtpEnd.Value < dtpStart.Value)
        uUtilities.GraniteErrorBox("End Date Must Be the Same or Later Than the Start Date");
      else {
        TPickingListLabels aLabel;
        // The layout path is the application directory plus the fixed file name. When the file is
        // absent, LoadState is skipped.
        string fileName = frmMain.Utility.AppInfo.DirectoryName + ("\\" + "TPickingListLabels.repx");
        aLabel = new TPickingListLabels(EcoSpace);
        if (System.IO.File.Exists(fileName)) aLabel.LoadState(fileName);
        aLabel.Owner = ParentForm;
        aLabel.StartDate = dtpStart.Value;
        aLabel.EndDate = dtpEnd.Value;
        if (txtGroupNumber.Text.Length > 0) aLabel.GroupNumber = txtGroupNumber.Text;
        // This path has no OKToPrint check, so the labels preview opens every time the dates are
        // valid.
        aLabel.ShowPreview();
      }
    }

    private void btnPickingListCard_Click(System.Object sender, System.EventArgs e) {
      if (dtpEnd.Value < dtpStart.Value)
        uUtilities.GraniteErrorBox("End Date Must Be the Same or Later Than the Start Date");
      else {
        TPickingListCards aListCard;
        string fileName = frmMain.Utility.AppInfo.DirectoryName + ("\\" + "TPickingListCards.repx");
        aListCard = new TPickingListCards(EcoSpace);
        if (System.IO.File.Exists(fileName)) aListCard.LoadState(fileName);
        aListCard.StartDate = dtpStart.Value;
        aListCard.EndDate = dtpEnd.Value;
        if (txtGroupNumber.Text.Length > 0) aListCard.GroupNumber = txtGroupNumber.Text;
        // PrepareData fills the card data that the OKToPrint check below depends on.
        aListCard.PrepareData();
        if (aListCard.OKToPrint)
          aListCard.ShowPreview();
      }
    }


    #endregion

    #region Constructors & Disposers

    public TPickingList()
      : base() {
      InitializeComponent();
    }

    /// <summary>
    /// Both pickers start at today, so an untouched form passes the date check as a single-day
    /// range.
    /// </summary>
    public TPickingList(IHireEcoSpace aEcoSpace)
      : base(aEcoSpace) {
      InitializeComponent();
      dtpStart.Value = DateTime.Today;
      dtpEnd.Value = DateTime.Today;
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}
