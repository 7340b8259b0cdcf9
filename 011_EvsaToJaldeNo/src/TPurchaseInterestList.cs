/*
 * Builds a mail-merge CSV of customers who registered interest in buying items. btnPrepare_Click
 * turns the two date pickers into an OCL expression on PSHandle, runs it and reports the count. It
 * then calls CreateMergeFile, which reads PSHandle's result, so that result is the state the two
 * methods share. CreateMergeFile appends the rows to a user-chosen file and shows the file in
 * TRichTextDialog. ehRoot is rooted on PSHandle but is disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;

using Elrevia.Delphi;

using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
  [TUnitName("EvsaTo.JaldeNo.PurchaseInterestList")]
  public class TPurchaseInterestList : TEcoFrame
  {
    /// <summary>
    /// Its Expression is rebuilt on every Prepare click, and its executed Element is the customer
    /// set that CreateMergeFile writes.
    /// </summary>
    private Elrevia.Eco.Handles.OclPSHandle PSHandle;
    private System.Windows.Forms.SaveFileDialog SaveFileDialog1;

    private void InitializeComponent()
    {
      this.Label1 = new System.Windows.Forms.Label();
      this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
      this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
      this.Label4 = new System.Windows.Forms.Label();
      this.Button1 = new System.Windows.Forms.Button();
      this.PSHandle = new Elrevia.Eco.Handles.OclPSHandle();
      this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.SuspendLayout();
      // 
      // ehRoot
      // 
      this.ehRoot.Enabled = false;
      this.ehRoot.Expression = "self";
      this.ehRoot.RootHandle = this.PSHandle;
      // 
      // Label1
      // 
      this.Label1.Location = new System.Drawing.Point(32, 24);
      this.Label1.Name = "Label1";
      this.Label1.Size = new System.Drawing.Size(496, 40);
      this.Label1.TabIndex = 0;
      this.Label1.Text = "Prepare a Customer List (as a mail merge source) for a Mailout to all Customers W" +
          "ho Registered an Interest in Purchasing Particular Ex-Hire Items. ";
      // 
      // dtpStartDate
      // 
      this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpStartDate.Location = new System.Drawing.Point(200, 192);
      this.dtpStartDate.Name = "dtpStartDate";
      this.dtpStartDate.Size = new System.Drawing.Size(104, 20);
      this.dtpStartDate.TabIndex = 5;
      // 
      // dtpEndDate
      // 
      this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpEndDate.Location = new System.Drawing.Point(320, 192);
      this.dtpEndDate.Name = "dtpEndDate";
      this.dtpEndDate.Size = new System.Drawing.Size(104, 20);
      this.dtpEndDate.TabIndex = 6;
      // 
      // Label4
      // 
      this.Label4.Location = new System.Drawing.Point(56, 192);
      this.Label4.Name = "Label4";
      this.Label4.TabIndex = 9;
      this.Label4.Text = "Hire Date Range";
      // 
      // Button1
      // 
      this.Button1.Location = new System.Drawing.Point(200, 432);
      this.Button1.Name = "Button1";
      this.Button1.Size = new System.Drawing.Size(224, 23);
      this.Button1.TabIndex = 10;
      this.Button1.Text = "&Prepare";
      this.Button1.Click += new System.EventHandler(this.btnPrepare_Click);
      // 
      // PSHandle
      // 
      this.PSHandle.Expression = "Customer.AllInstances";
      this.PSHandle.RootHandle = this.rhRoot;
      // 
      // SaveFileDialog1
      // 
      this.SaveFileDialog1.DefaultExt = "csv";
      this.SaveFileDialog1.FileName = "MailList.csv";
      this.SaveFileDialog1.Filter = "CSV Files|*.csv";
      this.SaveFileDialog1.RestoreDirectory = true;
      // 
      // TPurchaseInterestList
      // 
      this.Controls.Add(this.Button1);
      this.Controls.Add(this.Label4);
      this.Controls.Add(this.dtpEndDate);
      this.Controls.Add(this.dtpStartDate);
      this.Controls.Add(this.Label1);
      this.Name = "TPurchaseInterestList";
      this.ResumeLayout(false);
    }

    internal void btnPrepare_Click(object sender, System.EventArgs e)
    {
      DateTime StartDate = dtpStartDate.Value;
      DateTime EndDate = dtpEndDate.Value;
      // The constructor's default start of 1 Jan 2005 leaves UseStart false, so only a later date
      // adds a lower bound.
      bool UseStart = (StartDate > new DateTime(2005, 1, 1));
      // An end date of today, the constructor default, leaves UseEnd false; only an earlier date
      // adds an upper bound.
      bool UseEnd = (EndDate < DateTime.Today.Date);
      // This order check runs even when neither bound is in use.
      if (StartDate > EndDate)
      {
        uUtilities.GraniteErrorBox("Hire Start Date Must Be Less Than End Date");
      }
      else
      {
        // Drops a customer only when Address1, Suburb and Postcode are all empty; any one filled
        // keeps the customer.
        PSHandle.Expression = "Customer.AllInstances->reject((Address1 = '') and (Suburb = '') and (Postcode = ''))";
        if (UseStart)
        {
          // Dates go into OCL as MM/dd/yyyy. For example, 3 Feb 2006 becomes '02/03/2006'.
          PSHandle.Expression +=
            "->Reject(e|e.GroupMember.MemberHire->select((PickupDate >= '" + StartDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')" +
            (UseEnd ? " and (PickupDate <= '" + EndDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')" : "") + ")->size = 0)";
        }
        else if (UseEnd)
        {
          // With only an end date, any hire on or before it keeps the customer; with both, the
          // start test above needs one hire inside the range.
          PSHandle.Expression +=
            "->Reject(f|f.GroupMember.MemberHire->select(PickupDate <= '" + EndDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')->size = 0)";
        }
        // Applied after the date filters, so the result holds only customers with at least one
        // purchase-interest item.
        PSHandle.Expression += "->Select(InterestedInPurchasing->size > 0)";
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        try
        {
          // The finally block restores the cursor even if Execute throws, and the count and file
          // steps are then skipped.
          PSHandle.Execute();
        }
        finally
        {
          this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        // A count of zero is shown like any other, and CreateMergeFile still runs.
        uUtilities.GraniteInfoBox("Number Of Customers Selected = " + PSHandle.Element.GetAsCollection().Count.ToString());
        CreateMergeFile();
      }
    }

    internal void CreateMergeFile()
    {
      // RestoreDirectory is set, so the process's current directory is put back after the dialog
      // closes.
      SaveFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath;
      // Any result other than Cancel goes on to write the file.
      if (this.SaveFileDialog1.ShowDialog() != DialogResult.Cancel)
      {
        // This is the collection executed by btnPrepare_Click, so this method depends on PSHandle
        // having run first.
        IElementCollection Elements = PSHandle.Element.GetAsCollection();
        StreamWriter MergeFile = File.AppendText(SaveFileDialog1.FileName); // use append incase user saves to same file twice.
        try
        {
          // Only the sixth header's label changes with the country setting; the data in that
          // column is always Customer.Postcode.
          if (frmMain.SystemDefaults.Country.UseZipCode())
          {
            MergeFile.WriteLine("\"FullName\",\"Address1\",\"Address2\",\"Suburb\",\"State\",\"ZIP Code\",\"Email\",\"CustomerNumber\",\"Stock\",\"Size\"");
          }
          else
          {
            MergeFile.WriteLine("\"FullName\",\"Address1\",\"Address2\",\"Suburb\",\"State\",\"Postcode\",\"Email\",\"CustomerNumber\",\"Stock\",\"Size\"");
          }
          for (int Count = 0; Count < Elements.Count; Count++)
          {
            CoreClassesUnit.Customer Customer = (CoreClassesUnit.Customer)Elements[Count].AsObject;
            // Writes one row per interest item, so a customer with three items gets three rows
            // that repeat the same customer fields.
            for (int Count1 = 0; Count1 < Customer.InterestedInPurchasing.Count; Count1++)
            {
              // FullName is FirstName, a space, then LastName, and every field is wrapped in
              // double quotes.
              MergeFile.WriteLine(
                "\"" + Customer.FirstName +
                " " + Customer.LastName +
                "\",\"" + Customer.Address1 +
                "\",\"" + Customer.Address2 +
                "\",\"" + Customer.Suburb +
                "\",\"" + Customer.State +
                "\",\"" + Customer.Postcode +
                "\",\"" + Customer.Email +
                "\",\"" + Customer.CustomerNumber +
                "\",\"" + Customer.InterestedInPurchasing[Count1].ParentStock.StockDescription +
                "\",\"" + Customer.InterestedInPurchasing[Count1].ItemSize +
                "\"");
            }
          }
          // The success message appears only when every write succeeded; Close in the finally
          // block releases the file either way.
          MergeFile.Flush();
          uUtilities.GraniteInfoBox("File \"" + SaveFileDialog1.FileName + " Created for Use in Word mail Merge or by a Mailing House. File Includes Header Record");
        }
        finally
        {
          MergeFile.Close();
        }
        // Opened after the writer is closed, so the dialog reads the complete file.
        TRichTextDialog RichTextDialog = new TRichTextDialog();
        RichTextDialog.Text = "Matching Customers";
        RichTextDialog.OutputTextFile = SaveFileDialog1.FileName;
        RichTextDialog.ShowDialog(this);
      }
    }

    public TPurchaseInterestList()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    public TPurchaseInterestList(IHireEcoSpace aEcoSpace) : 
      base(aEcoSpace)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // These defaults match the UseStart and UseEnd thresholds, so an untouched form applies no
      // date filter.
      dtpStartDate.Value = new DateTime(2005, 1, 1);
      dtpEndDate.Value = DateTime.Today.Date;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.DateTimePicker dtpStartDate;
    private System.Windows.Forms.DateTimePicker dtpEndDate;
    private System.Windows.Forms.Label Label4;
    private System.Windows.Forms.Button Button1;
    static TPurchaseInterestList()
    {
      // Makes sure the type initializer of the Units PurchaseInterestList type has run before this
      // frame is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.PurchaseInterestList).TypeHandle);
    }
  }
}
