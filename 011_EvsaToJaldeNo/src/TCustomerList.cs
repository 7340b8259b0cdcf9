/*
 * Lets the user filter customers for a mailout and export the matches as mailing labels, a CSV
 * merge file or an email address list. The constructor sets default ranges. btnPrepare_Click
 * checks the ranges, then rebuilds the OCL expression on PSHandle by appending Reject and Select
 * clauses, one for each filter that differs from its default. It runs the query and passes control
 * to one of the three output methods. Each output method reads PSHandle's current result, so it
 * only has data after Execute has run. FCategoryList is shared between the category dialog and the
 * query builder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
    public class TCustomerList : TEcoFrame
    {
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TextBox txtPostcodeStart;
        private System.Windows.Forms.TextBox txtPostcodeEnd;
        private System.Windows.Forms.TextBox txtDollarsStart;
        private System.Windows.Forms.TextBox txtDollarsEnd;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label lblPostcode;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Button btnPrepare;
        private System.Windows.Forms.GroupBox gbOutput;
        private System.Windows.Forms.RadioButton rbLabels;
        private System.Windows.Forms.RadioButton rbMailMerge;
        /// <summary>
        /// The query handle whose result every output method reads; its Expression is replaced and
        /// rebuilt on each Prepare.
        /// </summary>
        private Elrevia.Eco.Handles.OclPSHandle PSHandle;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        private System.Windows.Forms.RadioButton rbEmailList;
        private System.Windows.Forms.GroupBox gbEmail;
        private System.Windows.Forms.GroupBox gbMobileNumbers;
        private System.Windows.Forms.RadioButton rbIncludeEmail;
        private System.Windows.Forms.RadioButton rbExcludeEmail;
        private System.Windows.Forms.RadioButton rbAllEmail;
        private System.Windows.Forms.RadioButton rbIncludeMobile;
        private System.Windows.Forms.RadioButton rbAllMobile;
        private System.Windows.Forms.RadioButton rbExcludeMobile;
        private System.Windows.Forms.CheckBox chbApplyCategoryFilter;

        /// <summary>
        /// Created only by the constructor, and only when the category add-on file exists. Each
        /// toggle of the checkbox replaces it with the dialog's list, and the Prepare click reads
        /// it to build the category Select clause.
        /// </summary>
        internal System.Collections.ArrayList FCategoryList;

        /// <summary>
        /// The default texts set here ("0000"/"9999" for postcodes, "0"/"9999" for dollars) are the
        /// exact values btnPrepare_Click compares against to decide whether to skip a filter.
        /// </summary>
        private void InitializeComponent()
        {
            Label1 = new System.Windows.Forms.Label();
            txtPostcodeStart = new System.Windows.Forms.TextBox();
            txtPostcodeEnd = new System.Windows.Forms.TextBox();
            txtDollarsStart = new System.Windows.Forms.TextBox();
            txtDollarsEnd = new System.Windows.Forms.TextBox();
            dtpStartDate = new System.Windows.Forms.DateTimePicker();
            dtpEndDate = new System.Windows.Forms.DateTimePicker();
            lblPostcode = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            btnPrepare = new System.Windows.Forms.Button();
            gbOutput = new System.Windows.Forms.GroupBox();
            rbEmailList = new System.Windows.Forms.RadioButton();
            rbMailMerge = new System.Windows.Forms.RadioButton();
            rbLabels = new System.Windows.Forms.RadioButton();
            PSHandle = new Elrevia.Eco.Handles.OclPSHandle();
            SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            gbEmail = new System.Windows.Forms.GroupBox();
            rbAllEmail = new System.Windows.Forms.RadioButton();
            rbExcludeEmail = new System.Windows.Forms.RadioButton();
            rbIncludeEmail = new System.Windows.Forms.RadioButton();
            gbMobileNumbers = new System.Windows.Forms.GroupBox();
            rbExcludeMobile = new System.Windows.Forms.RadioButton();
            rbAllMobile = new System.Windows.Forms.RadioButton();
            rbIncludeMobile = new System.Windows.Forms.RadioButton();
            chbApplyCategoryFilter = new System.Windows.Forms.CheckBox();
            gbOutput.SuspendLayout();
            gbEmail.SuspendLayout();
            gbMobileNumbers.SuspendLayout();
            SuspendLayout();
            //
            // ehRoot
            //
            ehRoot.Enabled = false;
            ehRoot.Expression = "self";
            ehRoot.RootHandle = PSHandle;
            //
            // Label1
            //
            Label1.Location = new System.Drawing.Point(32, 24);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(496, 40);
            Label1.TabIndex = 0;
            Label1.Text = "Prepare a Customer List for a Mailout. Enter Ranges to Filter Customer or Leave Defaults for All. Those Customers With Empty Address Fields Will Be Excluded.";
            //
            // txtPostcodeStart
            //
            txtPostcodeStart.Location = new System.Drawing.Point(200, 72);
            txtPostcodeStart.Name = "txtPostcodeStart";
            txtPostcodeStart.TabIndex = 1;
            txtPostcodeStart.Text = "0000";
            //
            // txtPostcodeEnd
            //
            txtPostcodeEnd.Location = new System.Drawing.Point(320, 72);
            txtPostcodeEnd.Name = "txtPostcodeEnd";
            txtPostcodeEnd.TabIndex = 2;
            txtPostcodeEnd.Text = "9999";
            //
            // txtDollarsStart
            //
            txtDollarsStart.Location = new System.Drawing.Point(200, 104);
            txtDollarsStart.Name = "txtDollarsStart";
            txtDollarsStart.TabIndex = 3;
            txtDollarsStart.Text = "0";
            //
            // txtDollarsEnd
            //
            txtDollarsEnd.Location = new System.Drawing.Point(320, 104);
            txtDollarsEnd.Name = "txtDollarsEnd";
            txtDollarsEnd.TabIndex = 4;
            txtDollarsEnd.Text = "9999";
            //
            // dtpStartDate
            //
            dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpStartDate.Location = new System.Drawing.Point(200, 136);
            dtpStartDate.Name = "dtpStartDate";
            dtpStartDate.Size = new System.Drawing.Size(104, 20);
            dtpStartDate.TabIndex = 5;
            //
            // dtpEndDate
            //
            dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpEndDate.Location = new System.Drawing.Point(320, 136);
            dtpEndDate.Name = "dtpEndDate";
            dtpEndDate.Size = new System.Drawing.Size(104, 20);
            dtpEndDate.TabIndex = 6;
            //
            // lblPostcode
            //
            lblPostcode.Location = new System.Drawing.Point(56, 72);
            lblPostcode.Name = "lblPostcode";
            lblPostcode.TabIndex = 7;
            lblPostcode.Text = "Postcode Range";
            //
            // Label3
            //
            Label3.Location = new System.Drawing.Point(56, 104);
            Label3.Name = "Label3";
            Label3.TabIndex = 8;
            Label3.Text = "$ Hired Range";
            //
            // Label4
            //
            Label4.Location = new System.Drawing.Point(56, 136);
            Label4.Name = "Label4";
            Label4.TabIndex = 9;
            Label4.Text = "Hire Date Range";
            //
            // btnPrepare
            //
            btnPrepare.Location = new System.Drawing.Point(208, 360);
            btnPrepare.Name = "btnPrepare";
            btnPrepare.Size = new System.Drawing.Size(192, 23);
            btnPrepare.TabIndex = 10;
            btnPrepare.Text = "&Prepare";
            btnPrepare.Click += new System.EventHandler(btnPrepare_Click);
            //
            // gbOutput
            //
            gbOutput.Controls.Add(rbEmailList);
            gbOutput.Controls.Add(rbMailMerge);
            gbOutput.Controls.Add(rbLabels);
            gbOutput.Location = new System.Drawing.Point(408, 232);
            gbOutput.Name = "gbOutput";
            gbOutput.Size = new System.Drawing.Size(192, 112);
            gbOutput.TabIndex = 11;
            gbOutput.TabStop = false;
            gbOutput.Text = "Output Type";
            //
            // rbEmailList
            //
            rbEmailList.Location = new System.Drawing.Point(8, 80);
            rbEmailList.Name = "rbEmailList";
            rbEmailList.Size = new System.Drawing.Size(136, 24);
            rbEmailList.TabIndex = 2;
            rbEmailList.Text = "Email Address List";
            ToolTip1.SetToolTip(rbEmailList, "A list of email address to paste into the BCC field of your email client");
            //
            // rbMailMerge
            //
            rbMailMerge.Location = new System.Drawing.Point(8, 48);
            rbMailMerge.Name = "rbMailMerge";
            rbMailMerge.Size = new System.Drawing.Size(152, 24);
            rbMailMerge.TabIndex = 1;
            rbMailMerge.Text = "Mail Merge Source (csv)";
            //
            // rbLabels
            //
            rbLabels.Checked = true;
            rbLabels.Location = new System.Drawing.Point(8, 16);
            rbLabels.Name = "rbLabels";
            rbLabels.TabIndex = 0;
            rbLabels.TabStop = true;
            rbLabels.Text = "Mailing Labels";
            //
            // PSHandle
            //
            PSHandle.Expression = "Customer.AllInstances";
            PSHandle.RootHandle = rhRoot;
            //
            // SaveFileDialog1
            //
            SaveFileDialog1.DefaultExt = "csv";
            SaveFileDialog1.FileName = "MailList.csv";
            SaveFileDialog1.Filter = "CSV Files|*.csv";
            SaveFileDialog1.RestoreDirectory = true;
            //
            // gbEmail
            //
            gbEmail.Controls.Add(rbAllEmail);
            gbEmail.Controls.Add(rbExcludeEmail);
            gbEmail.Controls.Add(rbIncludeEmail);
            gbEmail.Location = new System.Drawing.Point(8, 232);
            gbEmail.Name = "gbEmail";
            gbEmail.Size = new System.Drawing.Size(192, 112);
            gbEmail.TabIndex = 15;
            gbEmail.TabStop = false;
            gbEmail.Text = "Email Addresses";
            //
            // rbAllEmail
            //
            rbAllEmail.Checked = true;
            rbAllEmail.Location = new System.Drawing.Point(8, 80);
            rbAllEmail.Name = "rbAllEmail";
            rbAllEmail.Size = new System.Drawing.Size(176, 24);
            rbAllEmail.TabIndex = 2;
            rbAllEmail.TabStop = true;
            rbAllEmail.Text = "All";
            //
            // rbExcludeEmail
            //
            rbExcludeEmail.Location = new System.Drawing.Point(8, 48);
            rbExcludeEmail.Name = "rbExcludeEmail";
            rbExcludeEmail.Size = new System.Drawing.Size(176, 24);
            rbExcludeEmail.TabIndex = 1;
            rbExcludeEmail.Text = "Only without email address";
            //
            // rbIncludeEmail
            //
            rbIncludeEmail.Location = new System.Drawing.Point(8, 24);
            rbIncludeEmail.Name = "rbIncludeEmail";
            rbIncludeEmail.Size = new System.Drawing.Size(176, 24);
            rbIncludeEmail.TabIndex = 0;
            rbIncludeEmail.Text = "Only with email address";
            //
            // gbMobileNumbers
            //
            gbMobileNumbers.Controls.Add(rbExcludeMobile);
            gbMobileNumbers.Controls.Add(rbAllMobile);
            gbMobileNumbers.Controls.Add(rbIncludeMobile);
            gbMobileNumbers.Location = new System.Drawing.Point(208, 232);
            gbMobileNumbers.Name = "gbMobileNumbers";
            gbMobileNumbers.Size = new System.Drawing.Size(192, 112);
            gbMobileNumbers.TabIndex = 16;
            gbMobileNumbers.TabStop = false;
            gbMobileNumbers.Text = "Mobile Phone Numbers";
            //
            // rbExcludeMobile
            //
            rbExcludeMobile.Location = new System.Drawing.Point(8, 48);
            rbExcludeMobile.Name = "rbExcludeMobile";
            rbExcludeMobile.Size = new System.Drawing.Size(176, 24);
            rbExcludeMobile.TabIndex = 3;
            rbExcludeMobile.Text = "Only without mobile number";
            //
            // rbAllMobile
            //
            rbAllMobile.Checked = true;
            rbAllMobile.Location = new System.Drawing.Point(8, 80);
            rbAllMobile.Name = "rbAllMobile";
            rbAllMobile.Size = new System.Drawing.Size(176, 24);
            rbAllMobile.TabIndex = 2;
            rbAllMobile.TabStop = true;
            rbAllMobile.Text = "All ";
            //
            // rbIncludeMobile
            //
            rbIncludeMobile.Location = new System.Drawing.Point(8, 16);
            rbIncludeMobile.Name = "rbIncludeMobile";
            rbIncludeMobile.Size = new System.Drawing.Size(176, 24);
            rbIncludeMobile.TabIndex = 1;
            rbIncludeMobile.Text = "Only with mobile number";
            //
            // chbApplyCategoryFilter
            //
            chbApplyCategoryFilter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chbApplyCategoryFilter.Location = new System.Drawing.Point(56, 168);
            chbApplyCategoryFilter.Name = "chbApplyCategoryFilter";
            chbApplyCategoryFilter.Size = new System.Drawing.Size(160, 24);
            chbApplyCategoryFilter.TabIndex = 19;
            chbApplyCategoryFilter.Text = "Apply Category Filter";
            chbApplyCategoryFilter.Visible = false;
            chbApplyCategoryFilter.CheckedChanged += new System.EventHandler(chbApplyCategoryFilter_CheckedChanged);
            //
            // TCustomerList
            //
            Controls.Add(chbApplyCategoryFilter);
            Controls.Add(gbMobileNumbers);
            Controls.Add(gbEmail);
            Controls.Add(gbOutput);
            Controls.Add(btnPrepare);
            Controls.Add(Label4);
            Controls.Add(Label3);
            Controls.Add(lblPostcode);
            Controls.Add(dtpEndDate);
            Controls.Add(dtpStartDate);
            Controls.Add(txtDollarsEnd);
            Controls.Add(txtDollarsStart);
            Controls.Add(txtPostcodeEnd);
            Controls.Add(txtPostcodeStart);
            Controls.Add(Label1);
            Name = "TCustomerList";
            gbOutput.ResumeLayout(false);
            gbEmail.ResumeLayout(false);
            gbMobileNumbers.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only builds the controls; the date defaults, category check and ZIP relabelling in the
        /// other constructor are not applied.
        /// </summary>
        public TCustomerList()
        {
            InitializeComponent();
        }

        public TCustomerList(global::EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace)
            : base(aEcoSpace)
        {
            InitializeComponent();
            // Equals the bound that vDatesOk tests with a strict greater-than, so leaving this
            // date unchanged adds no start-date filter.
            dtpStartDate.Value = new DateTime(2005, 1, 1);
            // vEndDatesOk needs a date strictly before today, so this default also adds no
            // end-date filter.
            dtpEndDate.Value = DateTime.Today.Date;
            // The category checkbox is offered only when this file exists beside the application;
            // otherwise it stays hidden and FCategoryList stays null.
            string vFileName = Units.frmMain.Utility.AppInfo.DirectoryName + "\\" + @"CategoryMailing.dll";
            if (File.Exists(vFileName))
            {
                chbApplyCategoryFilter.Visible = true;
                FCategoryList = new ArrayList();
            }
            // Relabels the postcode and mobile controls for ZIP-code countries and widens the
            // default range to five digits.
            if (Units.frmMain.SystemDefaults.Country.UseZipCode())
            {
                lblPostcode.Text = "ZIP Code";
                txtPostcodeStart.Text = "00000";
                txtPostcodeEnd.Text = "99999";
                gbMobileNumbers.Text = "Cell Phone Numbers";
                rbIncludeMobile.Text = "Only with cell number";
                rbExcludeMobile.Text = "Only without cell number";
            }
        }

        #region Buttons

        private void btnPrepare_Click(System.Object sender, System.EventArgs e)
        {
            // Dollar bounds come from the text boxes through CurrencyToDouble; the 0 and 9999
            // defaults are later treated as "no limit".
            double vHiredDollarsStart = Units.uUtilities.CurrencyToDouble(txtDollarsStart.Text);
            double vHiredDollarsEnd = Units.uUtilities.CurrencyToDouble(txtDollarsEnd.Text);
            DateTime vStartDate = dtpStartDate.Value;
            DateTime vEndDate = dtpEndDate.Value;
            // Example: start at the constructor default gives false, so there is no start filter;
            // any later start date gives true. Likewise an end date of today gives false for
            // vEndDatesOk.
            bool vDatesOk = vStartDate > new DateTime(2005, 1, 1);
            bool vEndDatesOk = vEndDate < DateTime.Today.Date;
            // On either range error only a message box is shown; the query is not changed or run.
            if (vHiredDollarsStart > vHiredDollarsEnd)
                Units.uUtilities.GraniteErrorBox("Hired Dollars Minimum Must Be Less Than Maximum");
            else if (vStartDate > vEndDate)
                Units.uUtilities.GraniteErrorBox("Hire Start Date Must Be Less Than End Date");
            else
            {
                // Drops only customers whose Address1, Suburb and Postcode are all empty; a
                // customer with any one of them filled stays in.
                PSHandle.Expression = @"Customer.AllInstances->reject((Address1 = '') and (Suburb = '') and (Postcode = ''))";
                // A customer stays in if one hire has a pickup on or after the start date and,
                // when an end date is also set, on or before the end date. With only an end date,
                // any hire on or before it keeps the customer. Dates are written in month/day/year
                // order inside the OCL string.
                if (vDatesOk)
                    PSHandle.Expression += @"->Reject(e|e.GroupMember.MemberHire->select((PickupDate >= '" + vStartDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')" +
                        (vEndDatesOk ? " and (PickupDate <= '" + vEndDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')" : "") + ")->size = 0)";
                else if (vEndDatesOk)
                    PSHandle.Expression += @"->Reject(f|f.GroupMember.MemberHire->select(PickupDate <= '" + vEndDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')->size = 0)";
                // The test is on exact text, so a bound such as "00000" counts as set and adds a
                // string comparison on Postcode.
                if (txtPostcodeStart.Text != "0000")
                    PSHandle.Expression += @"->Reject(Postcode < '" + txtPostcodeStart.Text + "')";
                if (txtPostcodeEnd.Text != "9999")
                    PSHandle.Expression += @"->Reject(Postcode > '" + txtPostcodeEnd.Text + "')";
                // Removes a customer if any one of its group members totals less than the minimum,
                // where the total is item prices minus discounts. Example: with a minimum of 50, a
                // member totalling 40 removes the customer.
                if (vHiredDollarsStart > 0)
                    PSHandle.Expression += @"->Reject(c|c.GroupMember->select((MemberItems.ItemPrice->sum - MemberItems.Discount->Sum) < " + vHiredDollarsStart.ToString() + ")->size > 0)";
                // Same test against the maximum; the default 9999 adds nothing.
                if (vHiredDollarsEnd < 9999)
                    PSHandle.Expression += @"->Reject(c|c.GroupMember->select((MemberItems.ItemPrice->sum - MemberItems.Discount->Sum) > " + vHiredDollarsEnd.ToString() + ")->size > 0)";
                // Choosing the email list output always requires an email address, whatever the
                // email radio buttons say.
                if (rbEmailList.Checked || rbIncludeEmail.Checked)
                    PSHandle.Expression += @"->Reject(Email = '')";
                else if (rbExcludeEmail.Checked)
                    PSHandle.Expression += @"->Reject(Email <> '')";
                // Mobile choices work on their own, separate from the email ones; "All" adds no
                // clause.
                if (rbIncludeMobile.Checked)
                    PSHandle.Expression += @"->Reject(MobilePhone = '')";
                else if (rbExcludeMobile.Checked)
                    PSHandle.Expression += @"->Reject(MobilePhone <> '')";
                // For categories A and B this builds MemberItems->select((...CategoryName = 'A')
                // or (...CategoryName = 'B'))->size > 0)->size > 0. It keeps customers with at
                // least one group member who hired at least one item in a listed category.
                if (chbApplyCategoryFilter.Checked && FCategoryList.Count > 0)
                {
                    PSHandle.Expression += @"->Select(c|c.GroupMember->select(MemberItems->select((HiredStockItem.ParentStock.StockCategory.CategoryName = '" +
                        ((CoreClassesUnit.Category)(FCategoryList[0])).CategoryName + @"'";
                    for (int i = 1; i <= FCategoryList.Count - 1; i++) PSHandle.Expression +=
                        @") or (HiredStockItem.ParentStock.StockCategory.CategoryName = '" +
                        ((CoreClassesUnit.Category)(FCategoryList[i])).CategoryName + @"'";

                    // Closes the first category's parenthesis, the item select and the
                    // group-member select, and adds both size tests.
                    PSHandle.Expression += @"))->size > 0)->size > 0)";
                }
                // The finally block puts the cursor back even if Execute throws.
                Cursor = Cursors.WaitCursor;
                try
                {
                    PSHandle.Execute();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
                // Reports the count before any output is made, including when it is zero.
                Units.uUtilities.GraniteInfoBox("Number Of Customers Selected = " + PSHandle.Element.GetAsCollection().Count.ToString());
                // Mailing labels are the fallback when neither of the other two outputs is
                // checked.
                if (rbMailMerge.Checked)
                    CreateMergeFile();
                else if (rbEmailList.Checked)
                    CreateEmailList();
                else
                    CreateLabelFile();
            }
        }
        #endregion Buttons
        #region Form

        /// <summary>
        /// Runs on every toggle, unchecking included. It opens the dialog seeded with the current
        /// list, then adopts whatever list the dialog returns.
        /// </summary>
        private void chbApplyCategoryFilter_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            TCategoryCheckList vCategoryCheckList = new TCategoryCheckList(this.fEcoSpace, FCategoryList);
            vCategoryCheckList.ShowDialog(ParentForm);
            FCategoryList = vCategoryCheckList.CategoryList;
        }
        #endregion Form
        #region Methods
        /// <summary>
        /// Writes one quoted CSV row per selected customer after a header row, then shows the file.
        /// Nothing happens if the save dialog is cancelled.
        /// </summary>
        internal void CreateMergeFile()
        {
            SaveFileDialog1.InitialDirectory = Application.StartupPath;
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                CoreClassesUnit.Customer vCustomer;
                Elrevia.Eco.ObjectRepresentation.IElementCollection vCollection = PSHandle.Element.GetAsCollection();
                var vFile = new System.IO.StreamWriter(SaveFileDialog1.FileName);
                try
                {
                    try
                    {
                        // The header names for postcode and mobile follow the country's ZIP-code
                        // setting, matching the labels on the form.
                        if (Units.frmMain.SystemDefaults.Country.UseZipCode())
                            vFile.WriteLine(@"""FirstName"",""LastName"",""Address1"",""Address2"",""Suburb"",""State"",""ZIP Code"",""Email"",""Cell Phone"",""CustomerNumber""");
                        else
                            vFile.WriteLine(@"""FirstName"",""LastName"",""Address1"",""Address2"",""Suburb"",""State"",""Postcode"",""Email"",""Mobile Phone"",""CustomerNumber""");
                        for (int vCustomerCount = 0; vCustomerCount <= vCollection.Count - 1; vCustomerCount++)
                        {
                            vCustomer = (CoreClassesUnit.Customer)vCollection[vCustomerCount].AsObject;
                            var vMobileNumber = Units.frmMain.Utility.FormatMobileNumber(vCustomer.MobilePhone);
                            // Values are placed between double quotes exactly as stored, with no
                            // change to their contents.
                            vFile.WriteLine(@"""" + vCustomer.FirstName + @""",""" +
                                vCustomer.LastName + @""",""" +
                                vCustomer.Address1 + @""",""" +
                                vCustomer.Address2 + @""",""" +
                                vCustomer.Suburb + @""",""" +
                                vCustomer.State + @""",""" +
                                vCustomer.Postcode + @""",""" +
                                vCustomer.Email + @""",""" +
                                vMobileNumber + @""",""" +
                                vCustomer.CustomerNumber + @"""");
                        }
                        vFile.Flush();
                    }
                    finally
                    {
                        // Closing in finally releases the file even if a row fails; the outer
                        // catch then shows the error message.
                        vFile.Close();
                    }
                    Units.uUtilities.GraniteInfoBox(@"File """ + SaveFileDialog1.FileName + @""" created" +
                                   "\r\n" + "for use in Word mail merge or by a mailing house." + "\r\n" + "\r\n" +
                                   "The file includes a header record.");
                    // The file is shown only after it has been written and closed.
                    TRichTextDialog vRichTextDialog = new TRichTextDialog();
                    vRichTextDialog.Text = "Matching Customers";
                    vRichTextDialog.OutputTextFile = SaveFileDialog1.FileName;
                    vRichTextDialog.ShowDialog(this);
                }
                catch (Exception)
                {
                    Units.uUtilities.GraniteErrorBox("There was a problem creating the merge file");
                }
            }
        }

        /// <summary>
        /// Binds the label report straight to PSHandle. It loads a saved layout from the
        /// application directory when one exists; otherwise the report's own default layout is
        /// used.
        /// </summary>
        internal void CreateLabelFile()
        {
            string vLabelDesignFilename = Units.frmMain.Utility.AppInfo.DirectoryName + "\\" + "TCustomerLabels.repx";
            var vCustomerLabels = new TCustomerLabels(EcoSpace);
            vCustomerLabels.DataSource = this.PSHandle;
            if (File.Exists(vLabelDesignFilename))
                vCustomerLabels.LoadState(vLabelDesignFilename);
            vCustomerLabels.ShowPreview();
        }

        /// <summary>
        /// Joins every selected customer's email into one line, each followed by a semicolon.
        /// Example: a@x and b@y give "a@x;b@y;".
        /// </summary>
        internal void CreateEmailList()
        {
            CoreClassesUnit.Customer vCustomer;
            var vAddresses = new System.Text.StringBuilder();
            TRichTextDialog vRichTextDialog;
            Elrevia.Eco.ObjectRepresentation.IElementCollection vCollection = PSHandle.Element.GetAsCollection();
            for (int vCustomerCount = 0; vCustomerCount <= vCollection.Count - 1; vCustomerCount++)
            {
                vCustomer = (CoreClassesUnit.Customer)vCollection[vCustomerCount].AsObject;
                vAddresses.Append(vCustomer.Email + ";");
            }
            // The file sits beside the executable and is named after it plus "EmailAddresses.txt";
            // each run overwrites it.
            var vFileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileNameWithoutExtension(Application.ExecutablePath) + "EmailAddresses.txt");
            var vFile = new StreamWriter(vFileName);
            try
            {
                vFile.WriteLine(vAddresses);
                vFile.Flush();
                Units.uUtilities.GraniteInfoBox("File \"" + vFileName + "\" Created Containing All Matching Email " +
                     "Addresses. Copy Addresses From the Next Window into the BCC Field (Highlight and Use Ctrl-C to Copy), or Copy From the File Generated...");
            }
            finally
            {
                vFile.Close();
            }
            // The viewer opens only after the file has been closed, so it reads the finished
            // content.
            vRichTextDialog = new TRichTextDialog();
            vRichTextDialog.Text = "Matching Customers With Email Addresses";
            vRichTextDialog.OutputTextFile = vFileName;
            vRichTextDialog.ShowDialog(this);
        }


        #endregion
    }
}
