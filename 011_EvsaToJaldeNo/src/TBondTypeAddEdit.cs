/*
 * Shows a dialog that creates a new FinanceClassesUnit.BondType or edits an existing one. The user
 * gives it a name and picks one of five radio buttons. The edit constructor binds rhRoot to the
 * given bond type and turns its flags into a checked button. When OK is clicked, Editing() decides
 * between updating that bound object and creating a new one in the EcoSpace. The chosen button is
 * then written back as at most one true flag, and the database is updated.
 */
namespace EvsaTo.JaldeNo;


public partial class TBondTypeAddEdit : TEcoDialog {
    private System.Windows.Forms.TextBox txtBondName;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.GroupBox gbTypes;
    private System.Windows.Forms.RadioButton rbCash;
    private System.Windows.Forms.RadioButton rbImprint;
    private System.Windows.Forms.RadioButton rbCreditCard;
    private System.Windows.Forms.RadioButton rbLicence;
    private System.Windows.Forms.RadioButton rbOther;
    private System.ComponentModel.Container components;
    
    private void InitializeComponent() {
        this.txtBondName = new System.Windows.Forms.TextBox();
        this.Label1 = new System.Windows.Forms.Label();
        this.gbTypes = new System.Windows.Forms.GroupBox();
        this.rbOther = new System.Windows.Forms.RadioButton();
        this.rbLicence = new System.Windows.Forms.RadioButton();
        this.rbCreditCard = new System.Windows.Forms.RadioButton();
        this.rbImprint = new System.Windows.Forms.RadioButton();
        this.rbCash = new System.Windows.Forms.RadioButton();
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
        this.gbTypes.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(80, 240);
        this.btnOK.Name = "btnOK";
        this.btnOK.TabIndex = 3;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(192, 240);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.TabIndex = 4;
        // 
        // sbStatus
        // 
        this.sbStatus.Location = new System.Drawing.Point(0, 280);
        this.sbStatus.Name = "sbStatus";
        this.sbStatus.Size = new System.Drawing.Size(336, 22);
        // 
        // txtBondName
        // 
        this.txtBondName.Location = new System.Drawing.Point(136, 16);
        this.txtBondName.Name = "txtBondName";
        this.txtBondName.Size = new System.Drawing.Size(184, 20);
        this.txtBondName.TabIndex = 1;
        this.txtBondName.Text = "";
        // 
        // Label1
        // 
        this.Label1.Location = new System.Drawing.Point(16, 16);
        this.Label1.Name = "Label1";
        this.Label1.TabIndex = 0;
        this.Label1.Text = "Bond Type Name";
        // 
        // gbTypes
        // 
        this.gbTypes.Controls.Add(this.rbOther);
        this.gbTypes.Controls.Add(this.rbLicence);
        this.gbTypes.Controls.Add(this.rbCreditCard);
        this.gbTypes.Controls.Add(this.rbImprint);
        this.gbTypes.Controls.Add(this.rbCash);
        this.gbTypes.Location = new System.Drawing.Point(16, 48);
        this.gbTypes.Name = "gbTypes";
        this.gbTypes.Size = new System.Drawing.Size(304, 152);
        this.gbTypes.TabIndex = 2;
        this.gbTypes.Text = "Bond Types";
        // 
        // rbOther
        // 
        this.rbOther.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.rbOther.Location = new System.Drawing.Point(16, 112);
        this.rbOther.Name = "rbOther";
        this.rbOther.Size = new System.Drawing.Size(200, 24);
        this.rbOther.TabIndex = 7;
        this.rbOther.Text = "Other";
        // 
        // rbLicence
        // 
        this.rbLicence.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.rbLicence.Location = new System.Drawing.Point(16, 88);
        this.rbLicence.Name = "rbLicence";
        this.rbLicence.Size = new System.Drawing.Size(200, 24);
        this.rbLicence.TabIndex = 6;
        this.rbLicence.Text = "Licence Number";
        // 
        // rbCreditCard
        // 
        this.rbCreditCard.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.rbCreditCard.Location = new System.Drawing.Point(16, 64);
        this.rbCreditCard.Name = "rbCreditCard";
        this.rbCreditCard.Size = new System.Drawing.Size(200, 24);
        this.rbCreditCard.TabIndex = 5;
        this.rbCreditCard.Text = "Credit Card Number";
        // 
        // rbImprint
        // 
        this.rbImprint.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.rbImprint.Location = new System.Drawing.Point(16, 40);
        this.rbImprint.Name = "rbImprint";
        this.rbImprint.Size = new System.Drawing.Size(200, 24);
        this.rbImprint.TabIndex = 4;
        this.rbImprint.Text = "Credit Card Imprint / Slip";
        // 
        // rbCash
        // 
        this.rbCash.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.rbCash.Location = new System.Drawing.Point(16, 16);
        this.rbCash.Name = "rbCash";
        this.rbCash.Size = new System.Drawing.Size(200, 24);
        this.rbCash.TabIndex = 3;
        this.rbCash.Text = "Cash";
        // 
        // TBondTypeAddEdit
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(336, 302);
        this.Controls.Add(this.gbTypes);
        this.Controls.Add(this.Label1);
        this.Controls.Add(this.txtBondName);
        this.Name = "TBondTypeAddEdit";
        this.StatusText = "TEcoDialog";
        this.Text = "Bond Type";
        this.Controls.SetChildIndex(this.sbStatus, 0);
        this.Controls.SetChildIndex(this.txtBondName, 0);
        this.Controls.SetChildIndex(this.Label1, 0);
        this.Controls.SetChildIndex(this.gbTypes, 0);
        this.Controls.SetChildIndex(this.btnOK, 0);
        this.Controls.SetChildIndex(this.btnCancel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
        this.gbTypes.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    
    /// <summary>
    /// Picks the target object before writing any field, so both the add path and the edit path
    /// share the same assignments below.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e) {
        FinanceClassesUnit.BondType o = default;
        if (this.Editing()) {
            o = this.rhRoot.Element.AsObject as FinanceClassesUnit.BondType;
        }
        else {
            o = new FinanceClassesUnit.BondType(this.EcoSpace);
        }
        o.BondName = this.txtBondName.Text;
        // All four flags are cleared first so that at most one ends up true. Other leaves every
        // flag false, which the edit constructor reads back as Other.
        o.IsCash = false;
        o.IsImprint = false;
        o.IsLicenceNumber = false;
        o.IsCreditCardNumber = false;
        if (this.rbCash.Checked) {
            o.IsCash = true;
        }
        else if (this.rbImprint.Checked) {
            o.IsImprint = true;
        }
        else if (this.rbCreditCard.Checked) {
            o.IsCreditCardNumber = true;
        }
        else if (this.rbLicence.Checked) {
            o.IsLicenceNumber = true;
        }
        else {
            // If no button is checked, the error is shown and the method returns before
            // UpdateDatabase and Close, so the dialog stays open.
            if (!this.rbOther.Checked) {
                EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("No Bond Type Selected. Use Other Perhaps");
                return;
            }
        }
        this.EcoSpace.UpdateDatabase();
        this.Close();
    }
    
    protected override void Dispose(bool Disposing) {
        if ((Disposing && (this.components != null))) {
            this.components.Dispose();
        }
        base.Dispose(Disposing);
    }
    
    public TBondTypeAddEdit()  : 
            base() {
        this.InitializeComponent();
    }
    
    public TBondTypeAddEdit(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace)  : 
            base(aEcoSpace) {
        this.InitializeComponent();
    }
    
    /// <summary>
    /// Each flag is tested in the order Cash, Imprint, CreditCardNumber, LicenceNumber, so if
    /// several are true the first one wins. If none is true, Other is selected.
    /// </summary>
    public TBondTypeAddEdit(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace, FinanceClassesUnit.BondType aBondType)  : 
            base(aEcoSpace) {
        this.InitializeComponent();
        this.rhRoot.SetElement(aBondType.AsIObject());
        this.txtBondName.Text = aBondType.BondName;
        if (aBondType.IsCash) {
            this.rbCash.Checked = true;
        }
        else if (aBondType.IsImprint) {
            this.rbImprint.Checked = true;
        }
        else if (aBondType.IsCreditCardNumber) {
            this.rbCreditCard.Checked = true;
        }
        else if (aBondType.IsLicenceNumber) {
            this.rbLicence.Checked = true;
        }
        else {
            this.rbOther.Checked = true;
        }
    }
}
