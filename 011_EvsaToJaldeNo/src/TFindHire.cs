/*
 * Lets the user search stored Hire objects and pick one. Typing in the group boxes restarts a
 * timer. The timer tick, the checkboxes and the date pickers all call
 * chkFilterByPickup_CheckedChanged, which picks one of four filter builders to write an OCL query
 * into psHires and then runs it through ExecuteExpression. ehRoot orders the results by
 * GroupNumber descending for the grid, and cmhHire follows the grid's current row so OK or a
 * double-click can store that row in FHire. A customer chosen in a TFindCustomer window, or a hire
 * passed to ImportDestinationHire, narrows or presets the search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
  public class TFindHire : TEcoDialog
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGrid dgHireDetails;
    private Elrevia.Eco.Handles.CurrencyManagerHandle cmhHire;
    private System.Windows.Forms.DateTimePicker dtpPickupStart;
    private System.Windows.Forms.TextBox txtGroupName;
    private System.Windows.Forms.TextBox txtGroupNumber;
    private System.Windows.Forms.DataGridTableStyle tsHire;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.Label Label4;
    private System.Windows.Forms.Label Label5;
    private System.Windows.Forms.DataGridTextBoxColumn colGroupNumber;
    private System.Windows.Forms.DataGridTextBoxColumn colGroupName;
    private System.Windows.Forms.DataGridTextBoxColumn colDateBooked;
    private System.Windows.Forms.DataGridTextBoxColumn colPickupDate;
    private System.Windows.Forms.DataGridTextBoxColumn colReturnDate;
    private System.Windows.Forms.DataGridTextBoxColumn colTotalPrice;
    private System.Windows.Forms.DataGridTextBoxColumn colTotalBalance;
    private System.Windows.Forms.DateTimePicker dtpPickupEnd;
    private System.Windows.Forms.DataGridTextBoxColumn colPeriod;
    private System.Windows.Forms.DataGridTextBoxColumn colStaff;
    private System.Windows.Forms.CheckBox chkFilterByPickup;
    private System.Windows.Forms.Button btnMember;
    /// <summary>
    /// Query handle whose Expression and MaxAnswers are rewritten by each filter method; ehRoot
    /// takes its results as root.
    /// </summary>
    private Elrevia.Eco.Handles.OclPSHandle psHires;
    private System.Windows.Forms.CheckBox chkFilterByCustomer;
    /// <summary>
    /// Debounce for typing: the designer sets 850, which the data constructor replaces with
    /// FindScreenDelay.
    /// </summary>
    private System.Windows.Forms.Timer KeyDownTimer;
    private System.Windows.Forms.DataGridBoolColumn colReturned;

    /// <summary>
    /// Hire accepted by OK, exposed through SelectedHire.
    /// </summary>
    internal Hire FHire;
    /// <summary>
    /// Suffix that ExecuteExpression appends to every query. Its Length is read, so it must not be
    /// null; both constructors set it to empty.
    /// </summary>
    internal string FExpressionExtension;
    internal string FPickupDateStartString;
    internal string FPickupDateEndString;
    /// <summary>
    /// Set by FindMember_Closed before it enables the customer checkbox, so the member filters,
    /// which dereference it, only run once a customer exists.
    /// </summary>
    internal Customer FCustomer;
    /// <summary>
    /// Set true on every run of chkFilterByPickup_CheckedChanged, including runs from the timer,
    /// date pickers and SetDestinationHire. After the first search, SearchKeysPressed therefore
    /// stops clearing the pickup filter.
    /// </summary>
    internal bool FUserChangedPickupCheckbox;

    /// <summary>
    /// The grid reads ehRoot, which stays disabled until ExecuteExpression first enables it. The
    /// customer checkbox is wired to the pickup handler, so both checkboxes share one dispatcher.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TFindHire));
      this.dgHireDetails = new System.Windows.Forms.DataGrid();
      this.tsHire = new System.Windows.Forms.DataGridTableStyle();
      this.colGroupNumber = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colGroupName = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colPickupDate = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colReturnDate = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colPeriod = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colTotalPrice = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colTotalBalance = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colDateBooked = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colStaff = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colReturned = new System.Windows.Forms.DataGridBoolColumn();
      this.psHires = new Elrevia.Eco.Handles.OclPSHandle();
      this.cmhHire = new Elrevia.Eco.Handles.CurrencyManagerHandle();
      this.dtpPickupStart = new System.Windows.Forms.DateTimePicker();
      this.txtGroupName = new System.Windows.Forms.TextBox();
      this.txtGroupNumber = new System.Windows.Forms.TextBox();
      this.Label1 = new System.Windows.Forms.Label();
      this.Label2 = new System.Windows.Forms.Label();
      this.Label3 = new System.Windows.Forms.Label();
      this.Label4 = new System.Windows.Forms.Label();
      this.dtpPickupEnd = new System.Windows.Forms.DateTimePicker();
      this.Label5 = new System.Windows.Forms.Label();
      this.chkFilterByPickup = new System.Windows.Forms.CheckBox();
      this.btnMember = new System.Windows.Forms.Button();
      this.chkFilterByCustomer = new System.Windows.Forms.CheckBox();
      this.KeyDownTimer = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgHireDetails)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(219, 304);
      this.btnOK.Name = "btnOK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // ky
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.Location = new System.Drawing.Point(339, 304);
      this.btnCancel.Name = "btnCancel";
      // 
      // rhRoot
      // 
      this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
      // 
      // ehRoot
      // 
      this.ehRoot.Enabled = false;
      this.ehRoot.Expression = "self->OrderDescending(GroupNumber)";
      this.ehRoot.RootHandle = this.psHires;
      // 
      // sbStatus
      // 
      this.sbStatus.Location = new System.Drawing.Point(0, 336);
      this.sbStatus.Name = "sbStatus";
      this.sbStatus.Size = new System.Drawing.Size(632, 22);
      this.sbPanel3.Text = "TEcoDialog";
      this.sbPanel3.Width = 416;
      // 
      // dgHireDetails
      // 
      this.dgHireDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
      this.dgHireDetails.CaptionText = "Hire Details";
      this.dgHireDetails.DataMember = "";
      this.dgHireDetails.DataSource = this.ehRoot;
      this.dgHireDetails.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.dgHireDetails.Location = new System.Drawing.Point(8, 104);
      this.dgHireDetails.Name = "dgHireDetails";
      this.dgHireDetails.ReadOnly = true;
      this.dgHireDetails.Size = new System.Drawing.Size(616, 185);
      this.dgHireDetails.TabIndex = 4;
      this.dgHireDetails.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
        this.tsHire});
      this.dgHireDetails.DoubleClick += new System.EventHandler(this.dgHireDetails_DoubleClick);
      // 
      // tsHire
      // 
      this.tsHire.DataGrid = this.dgHireDetails;
      this.tsHire.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
        this.colGroupNumber,
        this.colGroupName,
        this.colPickupDate,
        this.colReturnDate,
        this.colPeriod,
        this.colTotalPrice,
        this.colTotalBalance,
        this.colDateBooked,
        this.colStaff,
        this.colReturned});
      this.tsHire.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.tsHire.MappingName = "";
      // 
      // colGroupNumber
      // 
      this.colGroupNumber.Format = "";
      this.colGroupNumber.FormatInfo = null;
      this.colGroupNumber.HeaderText = "Group Number";
      this.colGroupNumber.MappingName = "GroupNumber";
      this.colGroupNumber.Width = 85;
      // 
      // colGroupName
      // 
      this.colGroupName.Format = "";
      this.colGroupName.FormatInfo = null;
      this.colGroupName.HeaderText = "Group Name";
      this.colGroupName.MappingName = "GroupName";
      this.colGroupName.Width = 125;
      // 
      // colPickupDate
      // 
      this.colPickupDate.Format = "d";
      this.colPickupDate.FormatInfo = null;
      this.colPickupDate.HeaderText = "Pickup Date";
      this.colPickupDate.MappingName = "PickupDate";
      this.colPickupDate.Width = 85;
      // 
      // colReturnDate
      // 
      this.colReturnDate.Format = "d";
      this.colReturnDate.FormatInfo = null;
      this.colReturnDate.HeaderText = "Return Date";
      this.colReturnDate.MappingName = "ReturnDate";
      this.colReturnDate.Width = 85;
      // 
      // colPeriod
      // 
      this.colPeriod.Format = "";
      this.colPeriod.FormatInfo = null;
      this.colPeriod.HeaderText = "Period";
      this.colPeriod.MappingName = "PeriodName";
      this.colPeriod.Width = 75;
      // 
      // colTotalPrice
      // 
      this.colTotalPrice.Format = "C";
      this.colTotalPrice.FormatInfo = null;
      this.colTotalPrice.HeaderText = "Price";
      this.colTotalPrice.MappingName = "TotalPrice";
      this.colTotalPrice.ReadOnly = true;
      this.colTotalPrice.Width = 55;
      // 
      // colTotalBalance
      // 
      this.colTotalBalance.Format = "C";
      this.colTotalBalance.FormatInfo = null;
      this.colTotalBalance.HeaderText = "Balance";
      this.colTotalBalance.MappingName = "TotalBalance";
      this.colTotalBalance.Width = 55;
      // 
      // colDateBooked
      // 
      this.colDateBooked.Format = "d";
      this.colDateBooked.FormatInfo = null;
      this.colDateBooked.HeaderText = "Date Booked";
      this.colDateBooked.MappingName = "BookingDate";
      this.colDateBooked.Width = 80;
      // 
      // colStaff
      // 
      this.colStaff.Format = "";
      this.colStaff.FormatInfo = null;
      this.colStaff.HeaderText = "Staff";
      this.colStaff.MappingName = "StaffName";
      this.colStaff.Width = 70;
      // 
      // colReturned
      // 
      this.colReturned.FalseValue = false;
      this.colReturned.HeaderText = "Returned";
      this.colReturned.MappingName = "AllItemsReturned";
      this.colReturned.NullValue = ((object)(resources.GetObject("colReturned.NullValue")));
      this.colReturned.TrueValue = true;
      this.colReturned.Width = 60;
      // 
      // psHires
      // 
      this.psHires.Expression = "Hire.allInstances";
      this.psHires.RootHandle = this.rhRoot;
      // 
      // cmhHire
      // 
      this.cmhHire.BindingContext = this.dgHireDetails;
      this.cmhHire.RootHandle = this.ehRoot;
      // 
      // dtpPickupStart
      // 
      this.dtpPickupStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.dtpPickupStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpPickupStart.Location = new System.Drawing.Point(416, 72);
      this.dtpPickupStart.Name = "dtpPickupStart";
      this.dtpPickupStart.Size = new System.Drawing.Size(88, 20);
      this.dtpPickupStart.TabIndex = 24;
      // 
      // txtGroupName
      // 
      this.txtGroupName.Location = new System.Drawing.Point(128, 72);
      this.txtGroupName.Name = "txtGroupName";
      this.txtGroupName.Size = new System.Drawing.Size(120, 20);
      this.txtGroupName.TabIndex = 22;
      this.txtGroupName.Text = "";
      this.txtGroupName.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
      // 
      // txtGroupNumber
      // 
      this.txtGroupNumber.Location = new System.Drawing.Point(40, 72);
      this.txtGroupNumber.Name = "txtGroupNumber";
      this.txtGroupNumber.Size = new System.Drawing.Size(72, 20);
      this.txtGroupNumber.TabIndex = 21;
      this.txtGroupNumber.Text = "";
      this.txtGroupNumber.TextChanged += new System.EventHandler(this.txtGroupNumber_TextChanged);
      // 
      // Label1
      // 
      this.Label1.Location = new System.Drawing.Point(8, 8);
      this.Label1.Name = "Label1";
      this.Label1.TabIndex = 25;
      this.Label1.Text = "Find Hire by:";
      // 
      // Label2
      // 
      this.Label2.Location = new System.Drawing.Point(40, 40);
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size(72, 32);
      this.Label2.TabIndex = 26;
      this.Label2.Text = "Group Number";
      // 
      // Label3
      // 
      this.Label3.Location = new System.Drawing.Point(128, 40);
      this.Label3.Name = "Label3";
      this.Label3.TabIndex = 27;
      this.Label3.Text = "Group Name";
      // 
      // Label4
      // 
      this.Label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.Label4.Location = new System.Drawing.Point(416, 40);
      this.Label4.Name = "Label4";
      this.Label4.Size = new System.Drawing.Size(96, 23);
      this.Label4.TabIndex = 28;
      this.Label4.Text = "Pickup Date Start";
      // 
      // dtpPickupEnd
      // 
      this.dtpPickupEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.dtpPickupEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpPickupEnd.Location = new System.Drawing.Point(528, 72);
      this.dtpPickupEnd.Name = "dtpPickupEnd";
      this.dtpPickupEnd.Size = new System.Drawing.Size(88, 20);
      this.dtpPickupEnd.TabIndex = 30;
      // 
      // Label5
      // 
      this.Label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.Label5.Location = new System.Drawing.Point(528, 40);
      this.Label5.Name = "Label5";
      this.Label5.Size = new System.Drawing.Size(88, 23);
      this.Label5.TabIndex = 31;
      this.Label5.Text = "Pickup Date End";
      // 
      // chkFilterByPickup
      // 
      this.chkFilterByPickup.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.chkFilterByPickup.Checked = true;
      this.chkFilterByPickup.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFilterByPickup.Location = new System.Drawing.Point(272, 72);
      this.chkFilterByPickup.Name = "chkFilterByPickup";
      this.chkFilterByPickup.Size = new System.Drawing.Size(120, 24);
      this.chkFilterByPickup.TabIndex = 32;
      this.chkFilterByPickup.Text = "Filter By Pickup";
      this.chkFilterByPickup.CheckedChanged += new System.EventHandler(this.chkFilterByPickup_CheckedChanged);
      // 
      // btnMember
      // 
      this.btnMember.Location = new System.Drawing.Point(272, 8);
      this.btnMember.Name = "btnMember";
      this.btnMember.Size = new System.Drawing.Size(104, 23);
      this.btnMember.TabIndex = 33;
      this.btnMember.Text = "Find by Customer";
      this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
      // 
      // chkFilterByCustomer
      // 
      this.chkFilterByCustomer.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.chkFilterByCustomer.Enabled = false;
      this.chkFilterByCustomer.Location = new System.Drawing.Point(272, 40);
      this.chkFilterByCustomer.Name = "chkFilterByCustomer";
      this.chkFilterByCustomer.Size = new System.Drawing.Size(120, 24);
      this.chkFilterByCustomer.TabIndex = 34;
      this.chkFilterByCustomer.Text = "Filter by Customer";
      this.chkFilterByCustomer.CheckedChanged += new System.EventHandler(this.chkFilterByPickup_CheckedChanged);
      // 
      // KeyDownTimer
      // 
      this.KeyDownTimer.Interval = 850;
      this.KeyDownTimer.Tick += new System.EventHandler(this.KeyPressTimer_Tick);
      // 
      // TFindHire
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(632, 358);
      this.Controls.Add(this.chkFilterByCustomer);
      this.Controls.Add(this.btnMember);
      this.Controls.Add(this.chkFilterByPickup);
      this.Controls.Add(this.Label5);
      this.Controls.Add(this.dtpPickupEnd);
      this.Controls.Add(this.Label4);
      this.Controls.Add(this.Label3);
      this.Controls.Add(this.Label2);
      this.Controls.Add(this.Label1);
      this.Controls.Add(this.dtpPickupStart);
      this.Controls.Add(this.txtGroupName);
      this.Controls.Add(this.txtGroupNumber);
      this.Controls.Add(this.dgHireDetails);
      this.Name = "TFindHire";
      this.StatusText = "TEcoDialog";
      this.Text = "Find Hire";
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.sbStatus, 0);
      this.Controls.SetChildIndex(this.dgHireDetails, 0);
      this.Controls.SetChildIndex(this.txtGroupNumber, 0);
      this.Controls.SetChildIndex(this.txtGroupName, 0);
      this.Controls.SetChildIndex(this.dtpPickupStart, 0);
      this.Controls.SetChildIndex(this.Label1, 0);
      this.Controls.SetChildIndex(this.Label2, 0);
      this.Controls.SetChildIndex(this.Label3, 0);
      this.Controls.SetChildIndex(this.Label4, 0);
      this.Controls.SetChildIndex(this.dtpPickupEnd, 0);
      this.Controls.SetChildIndex(this.Label5, 0);
      this.Controls.SetChildIndex(this.chkFilterByPickup, 0);
      this.Controls.SetChildIndex(this.btnMember, 0);
      this.Controls.SetChildIndex(this.chkFilterByCustomer, 0);
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgHireDetails)).EndInit();
      this.ResumeLayout(false);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Element is null when the grid shows no rows.
      if (cmhHire.Element != null)
      {
        FHire = (CoreClassesUnit.Hire)cmhHire.Element.AsObject;
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
      }
      else
      {
        uUtilities.GraniteInfoBox("No Matching Hire Found");
      }
    }

    private void txtGroupNumber_TextChanged(object sender, EventArgs e)
    {
      SearchKeysPressed();
    }

    private void txtGroupName_TextChanged(object sender, EventArgs e)
    {
      SearchKeysPressed();
    }

    private void dtpPickupStart_ValueChanged(object sender, EventArgs e)
    {
      // A date change searches at once, without the typing delay.
      chkFilterByPickup_CheckedChanged(this, null);
    }

    private void dtpPickupEnd_ValueChanged(object sender, EventArgs e)
    {
      chkFilterByPickup_CheckedChanged(this, null);
    }

    private void dgHireDetails_DoubleClick(object sender, EventArgs e)
    {
      // same as pressing OK
      btnOK_Click(this, null);
    }

    /// <summary>
    /// Dispatch: pickup and customer both checked runs FilterByMemberAndDate, customer only runs
    /// FilterByMemberOnly, pickup only runs FilterByDateOnly, and neither runs FilterByNone. When
    /// the customer box is unchecked, the title resets and the box disables itself, so a new Find
    /// by Customer is needed to use it again.
    /// </summary>
    private void chkFilterByPickup_CheckedChanged(object sender, EventArgs e)
    {
      FUserChangedPickupCheckbox = true;
      dtpPickupStart.Enabled = chkFilterByPickup.Checked;
      dtpPickupEnd.Enabled = chkFilterByPickup.Checked;
      if ((chkFilterByPickup.Checked) && (chkFilterByCustomer.Checked))
      {
        FilterByMemberAndDate();
      }
      else if (chkFilterByCustomer.Checked)
      {
        FilterByMemberOnly();
      }
      else
      {
        if (chkFilterByPickup.Checked)
        {
          FilterByDateOnly();
        }
        else
        {
          FilterByNone();
        }

        Text = "Find Hire";
        chkFilterByCustomer.Enabled = false;
      }
      ExecuteExpression();
    }

    private void btnMember_Click(object sender, EventArgs e)
    {
      // Shown modelessly; the chosen customer arrives later through FindMember_Closed.
      TFindCustomer FindMember = new TFindCustomer(base.EcoSpace);
      FindMember.Closed += new EventHandler(FindMember_Closed);
      FindMember.Show(this);
    }

    private void KeyPressTimer_Tick(object sender, EventArgs e)
    {
      // Runs one search, then stops the timer, so a pause in typing triggers exactly one query.
      chkFilterByPickup_CheckedChanged(this, null);
      KeyDownTimer.Enabled = false;

    }

    protected override void Dispose(bool Disposing)
    {
      if (Disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(Disposing);
    }

    public TFindHire()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      FExpressionExtension = "";
    }

    public TFindHire(IHireEcoSpace aEcoSpace)
      : base(aEcoSpace)
    {
      InitializeComponent();
      FUserChangedPickupCheckbox = false;

      // May be Useful for Finding Hires By Date or RFPBooking
      dtpPickupStart.Value = System.DateTime.Today.AddDays(frmMain.SystemDefaults.FindScreenPickupDaysStart);
      dtpPickupEnd.Value = System.DateTime.Today.AddDays(frmMain.SystemDefaults.FindScreenPickupDaysEnd);

      // Set up actions for when any part of the find criteria changes
      dtpPickupStart.ValueChanged += new EventHandler(dtpPickupStart_ValueChanged);
      // These are attached only after both default dates are assigned, so setting the defaults
      // runs no search.
      dtpPickupEnd.ValueChanged += new EventHandler(dtpPickupEnd_ValueChanged);

      // Default to Group Number search
      this.ActiveControl = txtGroupNumber;

      // Stringize the search text values
      string aPickupDateStart = dtpPickupStart.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
      // Invariant culture keeps the literal month-first with slashes whatever the user's locale.
      string aPickupDateEnd = dtpPickupEnd.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

      // We should use a delay so that the DB is not queried every keystroke
      KeyDownTimer.Interval = frmMain.SystemDefaults.FindScreenDelay;

      FExpressionExtension = "";

      // Starting query covers the default pickup range capped at 250 rows; the constructor doesn't
      // execute it.
      psHires.MaxAnswers = 250;
      psHires.Expression = "Hire.AllInstances->Select((PickupDate >= '" + aPickupDateStart + 
          "') and (PickupDate <= '" + aPickupDateEnd + "'))";
    }

    /// <summary>
    /// When the user changes the view settings, we will execute the simple OCL expression.
    /// </summary>
    public void ExecuteExpression()
    {
      // Disable the data source while we change the OCL expression expression
      ehRoot.Enabled = false;

      // Assumes the caller has just rebuilt Expression; calling again without a rebuild would
      // append the suffix a second time.
      if (FExpressionExtension.Length > 0)
      {
        psHires.Expression += FExpressionExtension;
      }

      psHires.Execute();

      // Reset Expression and enable the source
      ehRoot.Expression = "self->OrderDescending(GroupNumber)";
      // Re-enabling after Execute lets the grid pick up the new result set in one step.
      ehRoot.Enabled = true;
    }

    [Browsable(false)]
    public CoreClassesUnit.Hire SelectedHire
    {
      get { return FHire; }
      set { FHire = value; }
    }

    [Browsable(false)]
    public CoreClassesUnit.Hire ImportDestinationHire
    {
      // Write-only: setting it routes to SetDestinationHire.
      [param: System.Runtime.InteropServices.In]
      set { SetDestinationHire(value); }
    }

    internal void FindMember_Closed(object sender, EventArgs e)
    {
      // DialogResult is checked so a cancelled customer search leaves the filters unchanged.
      if ((sender as TFindCustomer).DialogResult == System.Windows.Forms.DialogResult.OK)
      {
        FCustomer = (sender as TFindCustomer).FindCustomer;
        Text = "Find Hire - Containing Customer: " + FCustomer.FullName;
        // Unhooking stops unchecking the pickup box from starting a search of its own.
        chkFilterByPickup.CheckedChanged -= new EventHandler(chkFilterByPickup_CheckedChanged);
        chkFilterByPickup.Checked = false;
        chkFilterByPickup.CheckedChanged += new EventHandler(chkFilterByPickup_CheckedChanged);
        chkFilterByCustomer.Enabled = true;
        // The customer checkbox shares the pickup handler, so checking it runs the customer search;
        // when it is already checked the handler is called directly.
        if (chkFilterByCustomer.Checked) chkFilterByPickup_CheckedChanged(this, null);
        else chkFilterByCustomer.Checked = true;
      }
    }

    internal void FilterByMemberAndDate()
    {
      ehRoot.Enabled = false;
      // Member-filtered searches are capped at 25 rows.
      psHires.MaxAnswers = 25;

      FPickupDateStartString = dtpPickupStart.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
      FPickupDateEndString = dtpPickupEnd.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

      // Each box is a case-insensitive prefix match. With group number "AB" and an empty name, the
      // query tests GroupNumber like 'AB%' and GroupName like '%', so the empty box doesn't narrow
      // anything. The member clause keeps hires with at least one member whose customer number
      // matches FCustomer.
      psHires.Expression = "Hire.AllInstances->select(" +
        "(GroupNumber.sqlLikeCaseInsensitive(" + uUtilities.StrQuoted(txtGroupNumber.Text + "%", '\'') + "))" +
        " and (GroupName.sqlLikeCaseInsensitive(" + uUtilities.StrQuoted(txtGroupName.Text + "%", '\'') + "))" +
        " and (PickupDate >= '" + FPickupDateStartString + "') and (PickupDate <= '" + FPickupDateEndString + "')" +
        " and (Members->Select(MemberCustomer.CustomerNumber = " + uUtilities.StrQuoted(FCustomer.CustomerNumber, '\'') + ")->size > 0))";
    }

    internal void FilterByMemberOnly()
    {
      ehRoot.Enabled = false;
      psHires.MaxAnswers = 25;

      // Ignores both text boxes and the date range; only the customer narrows the list.
      psHires.Expression = "Hire.AllInstances->select(Members->Select(MemberCustomer.CustomerNumber = " + uUtilities.StrQuoted(FCustomer.CustomerNumber, '\'') + ")->size > 0)";
    }

    internal void FilterByDateOnly()
    {
      ehRoot.Enabled = false;
      // A date-only search allows up to 250 rows.
      psHires.MaxAnswers = 250;

      FPickupDateStartString = dtpPickupStart.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
      FPickupDateEndString = dtpPickupEnd.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

      psHires.Expression = "Hire.allInstances->select(" +
        "(GroupNumber.sqlLikeCaseInsensitive(" + uUtilities.StrQuoted(txtGroupNumber.Text + "%", '\'') + "))" +
        " and (GroupName.sqlLikeCaseInsensitive(" + uUtilities.StrQuoted(txtGroupName.Text + "%", '\'') + "))" +
        " and (PickupDate >= '" + FPickupDateStartString + "') and (PickupDate <= '" + FPickupDateEndString +
        "'))";
    }

    internal void FilterByNone()
    {
      ehRoot.Enabled = false;
      // With no date or customer, only the text prefixes narrow the list, capped at 100 rows.
      psHires.MaxAnswers = 100;

      psHires.Expression = "Hire.allInstances->select(" +
        "(GroupNumber.sqlLikeCaseInsensitive(" + uUtilities.StrQuoted(txtGroupNumber.Text + "%", '\'') + "))" +
        " and (GroupName.sqlLikeCaseInsensitive(" + uUtilities.StrQuoted(txtGroupName.Text + "%", '\'') + ")))";
    }

    internal void SetDestinationHire([System.Runtime.InteropServices.In] Hire Value)
    {
      // Rejects every hire sharing Value's group number, Value itself included, from every later
      // query.
      FExpressionExtension = "->reject(GroupNumber = " + uUtilities.StrQuoted(Value.GroupNumber, '\'') + ")";

      // Make sure nothing thinks this is currently a member list
      chkFilterByPickup.CheckedChanged -= new EventHandler(chkFilterByPickup_CheckedChanged);
      chkFilterByPickup.Checked = false;
      chkFilterByPickup.CheckedChanged += new EventHandler(chkFilterByPickup_CheckedChanged);

      // Default to Group Name search
      txtGroupName.TextChanged -= new EventHandler(txtGroupName_TextChanged);
      // Setting the text with its handler unhooked avoids starting the typing timer.
      txtGroupName.Text = Value.GroupName;
      txtGroupName.TextChanged += new EventHandler(txtGroupName_TextChanged);
      // Runs the name search at once, with the pickup filter off.
      chkFilterByPickup_CheckedChanged(this, null);
    }

    /// <summary>
    /// The user typed or deleted something in one of the textboxes
    /// </summary>
    /// <remarks>
    /// Clear the Pickup filter unless the user has set it, then restart the search delay.
    /// </remarks>
    internal void SearchKeysPressed()
    {
      // The pickup filter is cleared only while the user hasn't triggered a search yet, letting a
      // typed group search ignore the default date window.
      if ((!FUserChangedPickupCheckbox) && (chkFilterByPickup.Checked))
      {
        // Make sure nothing thinks this is currently a member list
        chkFilterByPickup.CheckedChanged -= new EventHandler(chkFilterByPickup_CheckedChanged);
        chkFilterByPickup.Checked = false;
        chkFilterByPickup.CheckedChanged += new EventHandler(chkFilterByPickup_CheckedChanged);
      }

      Timer SearchKeysTimer = KeyDownTimer;
      // Stopping and re-enabling restarts the countdown. With a 850 ms interval, keys typed 300 ms
      // apart keep resetting it, and the query runs 850 ms after the last key.
      if (SearchKeysTimer.Enabled) SearchKeysTimer.Stop();
      SearchKeysTimer.Enabled = true;
    }
  }
}
