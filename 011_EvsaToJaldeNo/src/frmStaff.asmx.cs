/*
 * Shows every Staff object, ordered by Fullname, in a read-only grid bound to the ehRoot
 * expression handle. The cmhRoot handle follows the grid's current row, and the edit and delete
 * handlers read the selected staff member from it. Add and edit both open TfrmNewStaff without
 * blocking this frame. Delete is refused while the staff member still has hires or payments;
 * otherwise it asks for confirmation, deletes the object and saves the change to the database.
 */
namespace EvsaTo.JaldeNo
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Elrevia.Data.Provider;
  using Elrevia.Eco.Handles;
  using Elrevia.Eco.Interfaces;
  using Elrevia.Eco.Windows.Forms;
  using CoreClassesUnit;
  using Elrevia.Delphi;

  #region TfrmStaff = class(Elrevia.Eco.UserInterface.WinForms.TEcoDataFrame)
  [TUnitName("EvsaTo.JaldeNo.frmStaff")]
  public class TfrmStaff : TEcoDataFrame
  {
    #region designer declarations
    private DataGrid dgStaff;
    private DataGridTableStyle tsStaff;
    private DataGridTextBoxColumn colStaffCode;
    private DataGridTextBoxColumn colFirstName;
    private DataGridTextBoxColumn colLastName;
    private DataGridTextBoxColumn colAddress1;
    private DataGridTextBoxColumn colAddress2;
    private DataGridTextBoxColumn colSuburb;
    private DataGridTextBoxColumn colHomePhone;
    private DataGridTextBoxColumn colState;
    private DataGridTextBoxColumn colPostcode;
    private DataGridTextBoxColumn colMobilePhone;
    private DataGridBoolColumn colNotActive;
    
    /// <summary>
    /// Each grid column finds its Staff attribute through its MappingName, so a renamed attribute
    /// needs its matching column updated.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TfrmStaff));
      this.dgStaff = new System.Windows.Forms.DataGrid();
      this.tsStaff = new System.Windows.Forms.DataGridTableStyle();
      this.colStaffCode = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colFirstName = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colLastName = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colHomePhone = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colMobilePhone = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colAddress1 = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colAddress2 = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colSuburb = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colState = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colPostcode = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colNotActive = new System.Windows.Forms.DataGridBoolColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dgStaff)).BeginInit();
      this.SuspendLayout();
      // 
      // btnAdd
      // 
      this.btnAdd.ImageIndex = 0;
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnDelete
      // 
      this.EcoListActions.SetBindingContext((System.ComponentModel.Component)(this.btnDelete), (System.Windows.Forms.Control)(this.dgStaff));
      this.btnDelete.Name = "btnDelete";
      this.EcoListActions.SetRootHandle((System.ComponentModel.Component)(this.btnDelete), this.ehRoot);
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);

      // 
      // btnEdit
      // 
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);

      // 
      // cmhRoot
      // 
      
      this.cmhRoot.BindingContext = (System.Windows.Forms.Control)(this.dgStaff);
      // 
      // EcoListActions
      // 
      
      this.EcoListActions.DeleteQuestion = "Delete the Selected Staff?";
      // 
      // ehRoot
      // 
      this.ehRoot.Expression = "Staff.allInstances->orderby(Fullname)";
      // 
      // dgStaff
      // 
      this.dgStaff.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left;
      this.dgStaff.CaptionText = "Staff";
      this.dgStaff.DataMember = "";
      this.dgStaff.DataSource = this.ehRoot;
      this.dgStaff.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.dgStaff.Location = new System.Drawing.Point(8, 8);
      this.dgStaff.Name = "dgStaff";
      this.dgStaff.ReadOnly = true;
      this.dgStaff.Size = new System.Drawing.Size(680, 450);
      this.dgStaff.TabIndex = 0;
      this.dgStaff.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                         this.tsStaff});
      // 
      // tsStaff
      // 
      this.tsStaff.DataGrid = this.dgStaff;
      this.tsStaff.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                               this.colStaffCode,
                                                                                               this.colFirstName,
                                                                                               this.colLastName,
                                                                                               this.colHomePhone,
                                                                                               this.colMobilePhone,
                                                                                               this.colAddress1,
                                                                                               this.colAddress2,
                                                                                               this.colSuburb,
                                                                                               this.colState,
                                                                                               this.colPostcode,
                                                                                               this.colNotActive});
      this.tsStaff.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.tsStaff.MappingName = "";
      // 
      // colStaffCode
      // 
      this.colStaffCode.Format = "";
      this.colStaffCode.FormatInfo = null;
      this.colStaffCode.HeaderText = "Staff Code";
      this.colStaffCode.MappingName = "StaffCode";
      this.colStaffCode.Width = 75;
      // 
      // colFirstName
      // 
      this.colFirstName.Format = "";
      this.colFirstName.FormatInfo = null;
      this.colFirstName.HeaderText = "First Name";
      this.colFirstName.MappingName = "FirstName";
      this.colFirstName.Width = 125;
      // 
      // colLastName
      // 
      this.colLastName.Format = "";
      this.colLastName.FormatInfo = null;
      this.colLastName.HeaderText = "Last Name";
      this.colLastName.MappingName = "LastName";
      this.colLastName.Width = 125;
      // 
      // colHomePhone
      // 
      this.colHomePhone.Format = "";
      this.colHomePhone.FormatInfo = null;
      this.colHomePhone.HeaderText = "Home Phone";
      this.colHomePhone.MappingName = "HomePhone";
      this.colHomePhone.Width = 75;
      // 
      // colMobilePhone
      // 
      this.colMobilePhone.Format = "";
      this.colMobilePhone.FormatInfo = null;
      this.colMobilePhone.HeaderText = "Mobile";
      this.colMobilePhone.MappingName = "MobilePhone";
      this.colMobilePhone.Width = 80;
      // 
      // colAddress1
      // 
      this.colAddress1.Format = "";
      this.colAddress1.FormatInfo = null;
      this.colAddress1.HeaderText = "Address 1";
      this.colAddress1.MappingName = "Address1";
      this.colAddress1.Width = 125;
      // 
      // colAddress2
      // 
      this.colAddress2.Format = "";
      this.colAddress2.FormatInfo = null;
      this.colAddress2.HeaderText = "Address 2";
      this.colAddress2.MappingName = "Address2";
      this.colAddress2.Width = 75;
      // 
      // colSuburb
      // 
      this.colSuburb.Format = "";
      this.colSuburb.FormatInfo = null;
      this.colSuburb.HeaderText = "Suburb";
      this.colSuburb.MappingName = "Suburb";
      this.colSuburb.Width = 75;
      // 
      // colState
      // 
      this.colState.Format = "";
      this.colState.FormatInfo = null;
      this.colState.HeaderText = "State";
      this.colState.MappingName = "State";
      this.colState.Width = 50;
      // 
      // colPostcode
      // 
      this.colPostcode.Format = "";
      this.colPostcode.FormatInfo = null;
      this.colPostcode.HeaderText = "Postcode";
      this.colPostcode.MappingName = "Postcode";
      this.colPostcode.Width = 55;
      // 
      // colNotActive
      // 
      this.colNotActive.FalseValue = false;
      this.colNotActive.HeaderText = "Not Active";
      this.colNotActive.MappingName = "NotActive";
      this.colNotActive.NullValue = ((object)(resources.GetObject("colNotActive.NullValue")));
      this.colNotActive.TrueValue = true;
      this.colNotActive.Width = 75;
      // 
      // TfrmStaff
      // 
      this.Controls.Add(this.dgStaff);
      this.Name = "TfrmStaff";
      this.Size = new System.Drawing.Size(692, 530);
      this.Controls.SetChildIndex(this.btnEdit, 0);
      this.Controls.SetChildIndex(this.btnDelete, 0);
      this.Controls.SetChildIndex(this.dgStaff, 0);
      this.Controls.SetChildIndex(this.btnAdd, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dgStaff)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    public TfrmStaff()
    {
      // 
      // Required for Win Form Designer support
      // 
      InitializeComponent();
    }

    /// <summary>
    /// These headers are changed only after InitializeComponent, because the designer code sets the
    /// default "Postcode" and "Mobile" text.
    /// </summary>
    public TfrmStaff(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
    {
      InitializeComponent();
      if (Units.frmMain.SystemDefaults.Country.UseZipCode()) colPostcode.HeaderText = "ZIP Code";
      if (Units.frmMain.SystemDefaults.Country.CellNotMobile()) colMobilePhone.HeaderText = "Cell";
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    private void btnAdd_Click(object sender, System.EventArgs e)
    {
      TfrmNewStaff lFrmNewStaff = new TfrmNewStaff(this.EcoSpace);
      lFrmNewStaff.Show(this);
    }

    /// <summary>
    /// Nothing happens when no row is selected; the selected Staff goes to the same form that Add
    /// opens empty.
    /// </summary>
    private void btnEdit_Click(object sender, System.EventArgs e)
    {
      if (cmhRoot.Element != null)
      {
        Staff lStaff = cmhRoot.Element.AsObject as Staff;
        TfrmNewStaff lFrmNewStaff = new TfrmNewStaff(this.EcoSpace, lStaff);
        lFrmNewStaff.Show(this);
      }
    }

    /// <summary>
    /// Hires are checked before payments, so a staff member with 2 hires is told "It has Booked 2
    /// Hires." even if payments exist.
    /// </summary>
    private void btnDelete_Click(object sender, System.EventArgs e)
    {
      if (cmhRoot.Element != null)
      {
        Staff  lStaff = (Staff)cmhRoot.Element.AsObject;
        if (lStaff.Hire.Count > 0) Units.uUtilities.GraniteErrorBox("Unable to Delete This Staff." + "\r" + "It has Booked " + lStaff.Hire.Count.ToString() + " Hires.");
        else if (lStaff.StaffPayments.Count > 0) Units.uUtilities.GraniteErrorBox("Unable to Delete This Staff." + "\r" + "It has Made " + lStaff.StaffPayments.Count.ToString() + " Payments.");
        else if (Units.uUtilities.GraniteYesNoBox("Are You Sure You Want to Delete " + lStaff.FullName +  " ?"))
        {
           lStaff.AsIObject().Delete();
          // Saves the deletion at once instead of leaving it pending in the EcoSpace.
          this.EcoSpace.UpdateDatabase();
        }
        
      }
    }
  }
  #endregion
}
