/*
 * A Windows Forms dialog for creating a customer or editing an existing one, backed by an ECO
 * object space. The constructor that takes a customer binds the root handle to it and fills the
 * controls through LoadCustomer. The other constructor leaves the fields empty. On OK, btnOK_Click
 * either takes the bound customer or finds or creates one, copies every control value back,
 * applies class and discount rules, updates the shared autocomplete lists and saves the space.
 * Callers read NewCustomer and DiscountChanged after the dialog closes.
 */
namespace EvsaTo.JaldeNo
{
    using System;
	using System.ComponentModel;
	using System.Drawing;
    using Elrevia.Delphi;
	using System.Windows.Forms;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.ObjectRepresentation;
    using JaldeNoEcoSpace;
    using CoreClassesUnit;
    using Elrevia.Eco.Services;
    using System.IO;
    using Elrevia.Eco.Windows.Forms;
    using EvsaTo.JaldeNo.Units;
    
    /// <summary>
    /// Both the OK path and DiscountChanged depend on which constructor ran, or on SetCustomer,
    /// because these decide the root element, FOldDiscount and NewCustomer.
    /// </summary>
    [TUnitNameAttribute("EvsaTo.JaldeNo.frmNewCustomer")]
    public class TfrmNewCustomer : TEcoDialog
    {
        private System.Windows.Forms.Label lblCustomerClass;
        private System.Windows.Forms.ComboBox cbCustomerClass;
        private Elrevia.Eco.Handles.ExpressionHandle ehCustomerClass;
        protected internal System.Windows.Forms.Panel pnlDiscount;
        protected internal System.Windows.Forms.Label Label1;
        protected internal System.Windows.Forms.TextBox txtDiscount;
        protected internal System.Windows.Forms.Panel pnlLicence;
        protected internal System.Windows.Forms.TextBox txtLicenceExpiry;
        protected internal System.Windows.Forms.Label Label9;
        protected internal System.Windows.Forms.ComboBox cbLicenceState;
        protected internal System.Windows.Forms.Label lblLicenceState;
        protected internal System.Windows.Forms.Label Label7;
        protected internal System.Windows.Forms.TextBox txtLicenceNumber;
        protected internal System.Windows.Forms.Panel pnlContacts;
        protected internal System.Windows.Forms.Label Label10;
        protected internal System.Windows.Forms.TextBox txtEmail;
        protected internal System.Windows.Forms.Label Label6;
        protected internal System.Windows.Forms.TextBox txtWorkPhone;
        protected internal System.Windows.Forms.Label lblMobilePhone;
        protected internal System.Windows.Forms.TextBox txtMobilePhone;
        protected internal System.Windows.Forms.Label Label4;
        protected internal System.Windows.Forms.TextBox txtHomePhone;
        protected internal System.Windows.Forms.Panel pnlAddress;
        protected internal TAutoCompleteSuburbTextBox txtSuburb;
        protected internal System.Windows.Forms.Label Label8;
        protected internal System.Windows.Forms.Label lblPostcode;
        protected internal System.Windows.Forms.Label lblAddress2;
        protected internal System.Windows.Forms.Label lblAddress1;
        protected internal System.Windows.Forms.TextBox txtPostcode;
        protected internal System.Windows.Forms.TextBox txtAddress2;
        protected internal System.Windows.Forms.TextBox txtAddress1;
        protected internal System.Windows.Forms.Panel pnlName;
        protected internal System.Windows.Forms.TextBox txtCustomerNumber;
        protected internal TAutoCompleteTextBox txtFirstName;
        protected internal TAutoCompleteTextBox txtLastName;
        protected internal System.Windows.Forms.Label lblLastName;
        protected internal System.Windows.Forms.Label lblFirstName;
        protected internal System.Windows.Forms.Label lblCustomerNumber;
        protected internal System.Windows.Forms.Label lblState;
        protected internal System.Windows.Forms.ComboBox cbState;
        protected System.ComponentModel.Container Components;
        /// <summary>
        /// Baseline for DiscountChanged: 0 for a new customer, or the customer's discount as it was
        /// when the edit constructor ran.
        /// </summary>
        internal double FOldDiscount;
        /// <summary>
        /// Optional number that btnOK_Click uses when the number box is empty. LoadStates resets it
        /// to an empty string, so its Length can be read safely later.
        /// </summary>
        internal string FNewCustomerNumber;
        /// <summary>
        /// The customer being saved. It is the root element when editing, a match picked in the
        /// find dialog, or a freshly created Customer.
        /// </summary>
        internal CoreClassesUnit.Customer FCustomer;
        /// <summary>
        /// Set only by DisplayCustomerClassControls. It decides whether the class combo is applied
        /// on OK and whether the discount panel may be hidden on load.
        /// </summary>
        internal bool FUseCustomerClass = false;
        
        /// <summary>
        /// Result for the caller. It is set by SetCustomer or at the end of a successful OK.
        /// </summary>
        public CoreClassesUnit.Customer NewCustomer;

        /// <summary>
        /// Designer layout stacks five panels top to bottom: name, address, contacts, licence and
        /// discount, with the buttons below them. The customer class label and combo start hidden.
        /// ehCustomerClass evaluates all CustomerClass instances from rhRoot and feeds both class
        /// lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLicence = new System.Windows.Forms.Panel();
            this.txtLicenceExpiry = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.cbLicenceState = new System.Windows.Forms.ComboBox();
            this.lblLicenceState = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtLicenceNumber = new System.Windows.Forms.TextBox();
            this.pnlContacts = new System.Windows.Forms.Panel();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtWorkPhone = new System.Windows.Forms.TextBox();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txtMobilePhone = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtHomePhone = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtSuburb = new EvsaTo.JaldeNo.TAutoCompleteSuburbTextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.lblPostcode = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtPostcode = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.pnlName = new System.Windows.Forms.Panel();
            this.txtCustomerNumber = new System.Windows.Forms.TextBox();
            this.txtFirstName = new EvsaTo.JaldeNo.TAutoCompleteTextBox();
            this.txtLastName = new EvsaTo.JaldeNo.TAutoCompleteTextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblCustomerNumber = new System.Windows.Forms.Label();
            this.pnlDiscount = new System.Windows.Forms.Panel();
            this.cbCustomerClass = new System.Windows.Forms.ComboBox();
            this.lblCustomerClass = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.ehCustomerClass = new Elrevia.Eco.Handles.ExpressionHandle();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            this.pnlLicence.SuspendLayout();
            this.pnlContacts.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.pnlDiscount.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(79, 536);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 5;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(223, 536);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            // 
            // rhRoot
            // 
            this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 564);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(376, 22);
            this.sbPanel3.Text = "TEcoDialog";
            this.sbPanel3.Width = 160;
            // 
            // pnlLicence
            // 
            this.pnlLicence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLicence.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlLicence.Controls.Add(this.txtLicenceExpiry);
            this.pnlLicence.Controls.Add(this.Label9);
            this.pnlLicence.Controls.Add(this.cbLicenceState);
            this.pnlLicence.Controls.Add(this.lblLicenceState);
            this.pnlLicence.Controls.Add(this.Label7);
            this.pnlLicence.Controls.Add(this.txtLicenceNumber);
            this.pnlLicence.Location = new System.Drawing.Point(8, 356);
            this.pnlLicence.Name = "pnlLicence";
            this.pnlLicence.Size = new System.Drawing.Size(360, 88);
            this.pnlLicence.TabIndex = 3;
            // 
            // txtLicenceExpiry
            // 
            this.txtLicenceExpiry.Location = new System.Drawing.Point(120, 56);
            this.txtLicenceExpiry.Name = "txtLicenceExpiry";
            this.txtLicenceExpiry.TabIndex = 2;
            this.txtLicenceExpiry.Text = "";
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(8, 56);
            this.Label9.Name = "Label9";
            this.Label9.TabIndex = 15;
            this.Label9.Text = "Licence Expiry";
            // 
            // cbLicenceState
            // 
            this.cbLicenceState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLicenceState.Items.AddRange(new object[] {
                "ACT",
                "NSW",
                "NT",
                "QLD",
                "SA",
                "TAS",
                "VIC",
                "WA",
                "OTHER"});
            this.cbLicenceState.Location = new System.Drawing.Point(120, 32);
            this.cbLicenceState.Name = "cbLicenceState";
            this.cbLicenceState.Size = new System.Drawing.Size(80, 21);
            this.cbLicenceState.TabIndex = 1;
            // 
            // lblLicenceState
            // 
            this.lblLicenceState.Location = new System.Drawing.Point(8, 32);
            this.lblLicenceState.Name = "lblLicenceState";
            this.lblLicenceState.TabIndex = 14;
            this.lblLicenceState.Text = "Licence State";
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(8, 8);
            this.Label7.Name = "Label7";
            this.Label7.TabIndex = 13;
            this.Label7.Text = "Licence Number";
            // 
            // txtLicenceNumber
            // 
            this.txtLicenceNumber.Location = new System.Drawing.Point(120, 8);
            this.txtLicenceNumber.Name = "txtLicenceNumber";
            this.txtLicenceNumber.Size = new System.Drawing.Size(104, 20);
            this.txtLicenceNumber.TabIndex = 0;
            this.txtLicenceNumber.Text = "";
            // 
            // pnlContacts
            // 
            this.pnlContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContacts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlContacts.Controls.Add(this.Label6);
            this.pnlContacts.Controls.Add(this.txtWorkPhone);
            this.pnlContacts.Controls.Add(this.lblMobilePhone);
            this.pnlContacts.Controls.Add(this.txtMobilePhone);
            this.pnlContacts.Controls.Add(this.Label4);
            this.pnlContacts.Controls.Add(this.txtHomePhone);
            this.pnlContacts.Controls.Add(this.Label10);
            this.pnlContacts.Controls.Add(this.txtEmail);
            this.pnlContacts.Location = new System.Drawing.Point(8, 240);
            this.pnlContacts.Name = "pnlContacts";
            this.pnlContacts.Size = new System.Drawing.Size(360, 112);
            this.pnlContacts.TabIndex = 2;
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(8, 56);
            this.Label6.Name = "Label6";
            this.Label6.TabIndex = 18;
            this.Label6.Text = "Work Phone";
            // 
            // txtWorkPhone
            // 
            this.txtWorkPhone.Location = new System.Drawing.Point(120, 56);
            this.txtWorkPhone.Name = "txtWorkPhone";
            this.txtWorkPhone.Size = new System.Drawing.Size(176, 20);
            this.txtWorkPhone.TabIndex = 2;
            this.txtWorkPhone.Text = "";
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.Location = new System.Drawing.Point(8, 32);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(88, 23);
            this.lblMobilePhone.TabIndex = 16;
            this.lblMobilePhone.Text = "Mobile Phone";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(120, 32);
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new System.Drawing.Size(176, 20);
            this.txtMobilePhone.TabIndex = 1;
            this.txtMobilePhone.Text = "";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(8, 8);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(88, 23);
            this.Label4.TabIndex = 17;
            this.Label4.Text = "Home Phone";
            // 
            // txtHomePhone
            // 
            this.txtHomePhone.Location = new System.Drawing.Point(120, 8);
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Size = new System.Drawing.Size(176, 20);
            this.txtHomePhone.TabIndex = 0;
            this.txtHomePhone.Text = "";
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(8, 80);
            this.Label10.Name = "Label10";
            this.Label10.TabIndex = 14;
            this.Label10.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(120, 80);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(208, 20);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.Text = "";
            // 
            // pnlAddress
            // 
            this.pnlAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlAddress.Controls.Add(this.cbState);
            this.pnlAddress.Controls.Add(this.lblState);
            this.pnlAddress.Controls.Add(this.txtSuburb);
            this.pnlAddress.Controls.Add(this.Label8);
            this.pnlAddress.Controls.Add(this.lblPostcode);
            this.pnlAddress.Controls.Add(this.lblAddress2);
            this.pnlAddress.Controls.Add(this.lblAddress1);
            this.pnlAddress.Controls.Add(this.txtPostcode);
            this.pnlAddress.Controls.Add(this.txtAddress2);
            this.pnlAddress.Controls.Add(this.txtAddress1);
            this.pnlAddress.Location = new System.Drawing.Point(8, 100);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(360, 136);
            this.pnlAddress.TabIndex = 1;
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.Items.AddRange(new object[] {
                "ACT",
                "NSW",
                "NT",
                "QLD",
                "SA",
                "TAS",
                "VIC",
                "WA",
                "NZ",
                "OTHER"});
            this.cbState.Location = new System.Drawing.Point(120, 104);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(80, 21);
            this.cbState.TabIndex = 4;
            this.cbState.TextChanged += new EventHandler(this.cbState_TextChanged);
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(8, 104);
            this.lblState.Name = "lblState";
            this.lblState.TabIndex = 34;
            this.lblState.Text = "State";
            // 
            // txtSuburb
            // 
            this.txtSuburb.DefaultState = null;
            this.txtSuburb.Location = new System.Drawing.Point(120, 56);
            this.txtSuburb.Name = "txtSuburb";
            this.txtSuburb.Postcode = null;
            this.txtSuburb.Size = new System.Drawing.Size(216, 20);
            this.txtSuburb.State = null;
            this.txtSuburb.TabIndex = 2;
            this.txtSuburb.Text = "";
            this.txtSuburb.TextChanged += new EventHandler(this.txtSuburb_TextChanged);
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(8, 56);
            this.Label8.Name = "Label8";
            this.Label8.TabIndex = 33;
            this.Label8.Text = "Suburb";
            // 
            // lblPostcode
            // 
            this.lblPostcode.Location = new System.Drawing.Point(8, 80);
            this.lblPostcode.Name = "lblPostcode";
            this.lblPostcode.TabIndex = 28;
            this.lblPostcode.Text = "Postcode";
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(8, 32);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.TabIndex = 26;
            this.lblAddress2.Text = "Address";
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(8, 8);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.TabIndex = 27;
            this.lblAddress1.Text = "Address";
            // 
            // txtPostcode
            // 
            this.txtPostcode.Location = new System.Drawing.Point(120, 80);
            this.txtPostcode.Name = "txtPostcode";
            this.txtPostcode.Size = new System.Drawing.Size(64, 20);
            this.txtPostcode.TabIndex = 3;
            this.txtPostcode.Text = "";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(120, 32);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(216, 20);
            this.txtAddress2.TabIndex = 1;
            this.txtAddress2.Text = "";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(120, 8);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(216, 20);
            this.txtAddress1.TabIndex = 0;
            this.txtAddress1.Text = "";
            // 
            // pnlName
            // 
            this.pnlName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.pnlName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlName.Controls.Add(this.txtCustomerNumber);
            this.pnlName.Controls.Add(this.txtFirstName);
            this.pnlName.Controls.Add(this.txtLastName);
            this.pnlName.Controls.Add(this.lblLastName);
            this.pnlName.Controls.Add(this.lblFirstName);
            this.pnlName.Controls.Add(this.lblCustomerNumber);
            this.pnlName.Location = new System.Drawing.Point(8, 8);
            this.pnlName.Name = "pnlName";
            this.pnlName.Size = new System.Drawing.Size(360, 88);
            this.pnlName.TabIndex = 7;
            // 
            // txtCustomerNumber
            // 
            this.txtCustomerNumber.Location = new System.Drawing.Point(120, 8);
            this.txtCustomerNumber.Name = "txtCustomerNumber";
            this.txtCustomerNumber.Size = new System.Drawing.Size(72, 20);
            this.txtCustomerNumber.TabIndex = 0;
            this.txtCustomerNumber.Text = "";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFirstName.Location = new System.Drawing.Point(120, 32);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(176, 20);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.Text = "";
            // 
            // txtLastName
            // 
            this.txtLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLastName.Location = new System.Drawing.Point(120, 56);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(176, 20);
            this.txtLastName.TabIndex = 2;
            this.txtLastName.Text = "";
            // 
            // lblLastName
            // 
            this.lblLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLastName.Location = new System.Drawing.Point(8, 56);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last Name";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFirstName.Location = new System.Drawing.Point(8, 32);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.TabIndex = 5;
            this.lblFirstName.Text = "First Name";
            // 
            // lblCustomerNumber
            // 
            this.lblCustomerNumber.Location = new System.Drawing.Point(8, 8);
            this.lblCustomerNumber.Name = "lblCustomerNumber";
            this.lblCustomerNumber.TabIndex = 0;
            this.lblCustomerNumber.Text = "Customer Number";
            // 
            // pnlDiscount
            // 
            this.pnlDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDiscount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDiscount.Controls.Add(this.cbCustomerClass);
            this.pnlDiscount.Controls.Add(this.lblCustomerClass);
            this.pnlDiscount.Controls.Add(this.txtDiscount);
            this.pnlDiscount.Controls.Add(this.Label1);
            this.pnlDiscount.Location = new System.Drawing.Point(8, 444);
            this.pnlDiscount.Name = "pnlDiscount";
            this.pnlDiscount.Size = new System.Drawing.Size(360, 84);
            this.pnlDiscount.TabIndex = 4;
            // 
            // cbCustomerClass
            // 
            this.cbCustomerClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerClass.Location = new System.Drawing.Point(120, 40);
            this.cbCustomerClass.Name = "cbCustomerClass";
            this.cbCustomerClass.Size = new System.Drawing.Size(208, 21);
            this.cbCustomerClass.TabIndex = 5;
            this.cbCustomerClass.Visible = false;
            // 
            // lblCustomerClass
            // 
            this.lblCustomerClass.Location = new System.Drawing.Point(8, 40);
            this.lblCustomerClass.Name = "lblCustomerClass";
            this.lblCustomerClass.TabIndex = 2;
            this.lblCustomerClass.Text = "Customer Class";
            this.lblCustomerClass.Visible = false;
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(120, 8);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(48, 20);
            this.txtDiscount.TabIndex = 1;
            this.txtDiscount.Text = "";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 8);
            this.Label1.Name = "Label1";
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Default Discount %";
            // 
            // ehCustomerClass
            // 
            this.ehCustomerClass.Expression = "CustomerClass.allinstances";
            this.ehCustomerClass.RootHandle = this.rhRoot;
            // 
            // TfrmNewCustomer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(376, 586);
            this.Controls.Add(this.pnlDiscount);
            this.Controls.Add(this.pnlName);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.pnlContacts);
            this.Controls.Add(this.pnlLicence);
            this.KeyPreview = true;
            this.Name = "TfrmNewCustomer";
            this.StatusText = "TEcoDialog";
            this.Text = "New Customer";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TfrmNewCustomer_KeyDown);
            this.Load += new EventHandler(this.TfrmNewCustomer_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.pnlLicence, 0);
            this.Controls.SetChildIndex(this.pnlContacts, 0);
            this.Controls.SetChildIndex(this.pnlAddress, 0);
            this.Controls.SetChildIndex(this.pnlName, 0);
            this.Controls.SetChildIndex(this.pnlDiscount, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            this.pnlLicence.ResumeLayout(false);
            this.pnlContacts.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.pnlName.ResumeLayout(false);
            this.pnlDiscount.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Event Handlers

        /// <summary>
        /// Fires when the form is first shown, which is after either constructor has run. The state
        /// combos therefore end up holding the system default state.
        /// </summary>
        private void TfrmNewCustomer_Load(object sender, System.EventArgs e)
        {		
            // The panel is hidden only when the defaults ask for it and the class feature is off.
            // F2 can still bring it back.
            if ((frmMain.SystemDefaults.HideDefaultDiscount) && (!FUseCustomerClass))
                this.pnlDiscount.Visible = false;
            this.cbState.Text = frmMain.SystemDefaults.DefaultAddressState;
            this.cbLicenceState.Text = frmMain.SystemDefaults.DefaultAddressState;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so F2 reaches the form even while a text box has
        /// focus.
        /// </summary>
        private void TfrmNewCustomer_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
                pnlDiscount.Visible = (!pnlDiscount.Visible);
        }

        /// <summary>
        /// Keeps the licence state in step with the address state. Any assignment to cbState, from
        /// LoadCustomer, the suburb box or the user, overwrites cbLicenceState.
        /// </summary>
        private void cbState_TextChanged(System.Object sender, System.EventArgs e)
        {
            this.cbLicenceState.Text = this.cbState.Text;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the designer component container, then lets the base dialog dispose the rest.
        /// </summary>
        protected virtual void Dispose( Boolean Disposing )
        {
            if (Disposing && (this.Components != null))
                this.Components.Dispose ();
            base.Dispose(Disposing);
        }

		#endregion
	
        #region Utility Methods 

        /// <summary>
        /// Order matters here because setting txtSuburb fires txtSuburb_TextChanged, and setting
        /// cbState fires cbState_TextChanged. Postcode, state and licence state are assigned after
        /// those fields so that the stored values win over the cascaded ones.
        /// </summary>
        internal void LoadCustomer(CoreClassesUnit.Customer aCustomer)
        {		
            this.txtCustomerNumber.Text = aCustomer.CustomerNumber;
            this.txtFirstName.Text = aCustomer.FirstName;
            this.txtLastName.Text = aCustomer.LastName;
            this.txtAddress1.Text = aCustomer.Address1;
            this.txtAddress2.Text = aCustomer.Address2;
            this.txtSuburb.Text = aCustomer.Suburb;
            this.cbState.Text = aCustomer.State;
            this.txtPostcode.Text = aCustomer.Postcode;
            this.txtHomePhone.Text = aCustomer.HomePhone;
            this.txtMobilePhone.Text = aCustomer.MobilePhone;
            this.txtWorkPhone.Text = aCustomer.WorkPhone;
            this.txtEmail.Text = aCustomer.Email;
            this.txtLicenceNumber.Text = aCustomer.LicenceNumber;
            this.cbLicenceState.Text = aCustomer.LicenceState;
            // A zero or negative discount leaves the box empty. An empty box is then skipped on
            // OK, so the stored value is kept.
            if (aCustomer.DefaultDiscount > 0)
                this.txtDiscount.Text = aCustomer.DefaultDiscount.ToString();
            // Expiry dates on or before 1 January 2000 are not shown. This includes the 1753 value
            // that btnOK_Click writes when parsing fails.
            if (aCustomer.LicenceExpiry > new DateTime(2000, 1, 1))
                this.txtLicenceExpiry.Text = aCustomer.LicenceExpiry.ToShortDateString();
        }

        /// <summary>
        /// Returns false until NewCustomer is set. Example: editing a customer whose discount was 5
        /// and saving 10 gives true, while saving 5 again gives false.
        /// </summary>
        internal bool GetDiscountChanged()
        {
            var ret = false;
            if (NewCustomer != null)
                if (FOldDiscount != NewCustomer.DefaultDiscount)
                    ret = true;
            return ret;
        }

        /// <summary>
        /// Sets up autocomplete sources and country-specific lists and labels. The constructors
        /// call it after InitializeComponent, so it replaces the designer's item lists.
        /// </summary>
        internal void LoadStates()
        {
            this.txtFirstName.ExistingValues = frmMain.SystemDefaults.FirstNameList;
            this.txtLastName.ExistingValues = frmMain.SystemDefaults.LastNameList;
            this.txtSuburb.ExistingValues = frmMain.SystemDefaults.SuburbList;
            this.txtSuburb.DefaultState = frmMain.SystemDefaults.DefaultAddressState;
            // The state pickers and their labels are hidden for New Zealand, but their Text values
            // are still saved on OK.
            if (frmMain.SystemDefaults.SystemCountry == "New Zealand")
            {
                this.cbState.Visible = false;
                this.cbLicenceState.Visible = false;
                this.lblLicenceState.Visible = false;
                this.lblState.Visible = false;
            }
            // For every country except Australia, including New Zealand, both combos get the
            // configured state list in place of the designer list.
            if (frmMain.SystemDefaults.SystemCountry != "Australia")
            {
                this.cbState.Items.Clear();
                this.cbState.Items.AddRange(frmMain.SystemDefaults.StateList);
                this.cbLicenceState.Items.Clear();
                this.cbLicenceState.Items.AddRange(frmMain.SystemDefaults.StateList);
                if (frmMain.SystemDefaults.Country.CellNotMobile())
                    this.lblMobilePhone.Text = "Cell Phone";
                if (frmMain.SystemDefaults.Country.UseZipCode())
                    this.lblPostcode.Text = "Zip Code";
            }
            FNewCustomerNumber = "";
        }

        /// <summary>
        /// Picking a suburb from autocomplete fills the postcode and state. Through
        /// cbState_TextChanged it also fills the licence state.
        /// </summary>
        protected void txtSuburb_TextChanged(System.Object sender, System.EventArgs e)
        {
            this.txtPostcode.Text = this.txtSuburb.Postcode;
            this.cbState.Text = this.txtSuburb.State;
        }
        /// <summary>
        /// Shows a search for matching customers only when at least one exists. It returns true,
        /// and stores the pick in FCustomer, only if the user confirms with OK. With no matches, or
        /// on cancel, it returns false and FCustomer is left unchanged.
        /// </summary>
        internal bool CustomerExists(string FirstName, string LastName, string Suburb) 
        {
            bool ret;
            TFindCustomer aForm;
            ret = false;
            aForm = new TFindCustomer(this.EcoSpace, FirstName, LastName, Suburb);
            aForm.KeyTimerInterval = frmMain.SystemDefaults.FindScreenDelay;
            if (aForm.CustomerCount > 0)
            {
                aForm.ShowDialog(this);
                if (aForm.DialogResult == DialogResult.OK)
                {
                    FCustomer = aForm.FindCustomer;
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Linear search of ehCustomerClass by description. The comparison is case-sensitive and
        /// culture-aware. It returns the first match, or null when nothing matches or the
        /// collection is empty.
        /// </summary>
        internal CoreClassesUnit.CustomerClass GetCustomerClass(string name)
        {
			CoreClassesUnit.CustomerClass aClass;
            int LoopStart;
            int LoopEnd;
            CoreClassesUnit.CustomerClass ret = null;

            LoopStart = 0;
            // LoopEnd starts as Count - 1 and is incremented before the loop. With 3 classes the
            // loop visits 0, 1 and 2. With none, LoopEnd is -1 and the loop is skipped.
            LoopEnd = this.ehCustomerClass.Element.GetAsCollection().Count - 1;
            if (LoopEnd >= LoopStart)
            {
                LoopEnd++;
                for (int i = LoopStart; i != LoopEnd; ++i)
                {
                    aClass = (CoreClassesUnit.CustomerClass)(this.ehCustomerClass.Element.GetAsCollection()[i].AsObject);
                    if (System.String.Compare(aClass.ClassDescription, name) == 0)
                    {
                        ret = aClass;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Appends "(none)" followed by each class description in collection order. Nothing is
        /// added when there are no classes. Items are not cleared first, so each call adds to what
        /// is already there.
        /// </summary>
        internal void LoadCustomerClassCombo()
        {
            if (this.ehCustomerClass.Element.GetAsCollection().Count > 0)
            {
                this.cbCustomerClass.Items.Add("(none)");
                int Loop_Start = 0;
                int Loop_End = this.ehCustomerClass.Element.GetAsCollection().Count - 1;
                if (Loop_End >= Loop_Start)
                {
                    Loop_End ++;
                    for (int i = Loop_Start; i != Loop_End; ++i)
                    {
                        CoreClassesUnit.CustomerClass aClass = (CoreClassesUnit.CustomerClass)(this.ehCustomerClass.Element.GetAsCollection()[i].AsObject);
                        this.cbCustomerClass.Items.Add(aClass.ClassDescription);
                    }
                }
            }
        }

        /// <summary>
        /// The class feature is switched on only when CategoryMailing.dll sits in the application
        /// directory.
        /// </summary>
        internal void DisplayCustomerClassControls(CoreClassesUnit.Customer aCustomer)
        {
            string DLLFileName;
            DLLFileName = frmMain.Utility.AppInfo.DirectoryName + "\\" + "CategoryMailing.dll";
            if (System.IO.File.Exists(DLLFileName))
            {
                this.lblCustomerClass.Visible = true;
                this.cbCustomerClass.Visible = true;
                this.FUseCustomerClass = true;
                LoadCustomerClassCombo();
                // Preselects the customer's first class, if the customer has one. A new customer
                // has none and leaves the combo unselected.
                if ((aCustomer != null) && (aCustomer.CustomerClass.Count > 0))
                    this.cbCustomerClass.Text = aCustomer.CustomerClass[0].ClassDescription;
            }
            else
            {
                // The combo needs no hiding here because the designer already starts it invisible.
                this.lblCustomerClass.Visible = false;
                this.FUseCustomerClass = false;
            }
        }
        #endregion
		
        #region Constructors
 
        /// <summary>
        /// Parameterless constructor, used by the designer. It builds only the layout, without an
        /// object space, autocomplete lists or class controls.
        /// </summary>
        public TfrmNewCustomer() : base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        
        /// <summary>
        /// New-customer constructor. No root element is bound, and the fields stay empty apart from
        /// the defaults set on Load.
        /// </summary>
        public TfrmNewCustomer(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call
            ActiveControl = this.txtFirstName;
            FOldDiscount = 0;
            FCustomer = null;
            DisplayCustomerClassControls(null);
            LoadStates();
        }
 
        /// <summary>
        /// Edit constructor. It binds rhRoot to the customer and loads the fields before LoadStates
        /// runs, so the loaded text survives the item-list replacement in LoadStates.
        /// </summary>
        public TfrmNewCustomer(IHireEcoSpace aEcoSpace, CoreClassesUnit.Customer aCustomer) : base(aEcoSpace)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call
            this.rhRoot.SetElement(aCustomer.AsIObject());
            LoadCustomer(aCustomer);
            Text = "Edit Customer - " + aCustomer.FullName;
            ActiveControl = this.txtAddress1;
            // Records the discount as it was before editing, for DiscountChanged.
            this.FOldDiscount = aCustomer.DefaultDiscount;
            LoadStates();
            DisplayCustomerClassControls(aCustomer);
        }
        
        
        #endregion

        #region Public Methods

        /// <summary>
        /// Rebinds an already built dialog to another customer. Unlike the edit constructor, it
        /// also sets NewCustomer right away, and it leaves FOldDiscount alone.
        /// </summary>
        public void SetCustomer(CoreClassesUnit.Customer aCustomer)
        {
            this.NewCustomer = aCustomer;
            this.rhRoot.SetElement(aCustomer.AsIObject());
            Text = "Edit Customer - " + aCustomer.FullName;
            LoadCustomer(aCustomer);
        }

        public void SetDiscountPanelVisible(System.Boolean Value)
        {
            pnlDiscount.Visible = Value;
        }

        /// <summary>
        /// Hiding shrinks the name panel and the form by the label's height. Each call with false
        /// shrinks them again, and showing does not grow them back.
        /// </summary>
        public void SetCustomerNumberVisible(System.Boolean Value)
        {
            this.txtCustomerNumber.Visible = Value;
            this.lblCustomerNumber.Visible = Value;
            if (! Value)
            {
                this.pnlName.Height = this.pnlName.Height - this.lblCustomerNumber.Height;
                this.Height -= this.lblCustomerNumber.Height;
            }
        }
        #endregion	

        #region Properties

		/// <summary>
		/// Browsable(false) keeps these runtime-only properties out of the designer's property
		/// grid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
        public System.Boolean DiscountChanged
        {
            get
            {
                return GetDiscountChanged();
            }
        }

		[System.ComponentModel.Browsable(false)]
        public System.Boolean DiscountPanelVisible
        {
            set 
            {
                SetDiscountPanelVisible(value);
            }
        }

		[System.ComponentModel.Browsable(false)]
        public System.Boolean CustomerNumberVisible
        {
            set 
            {
                SetCustomerNumberVisible(value);
            }
        }

		[System.ComponentModel.Browsable(false)]
        public System.String NewCustomerNumber
        {
            get
            {
                return FNewCustomerNumber;
            }
            set
            {
                FNewCustomerNumber = value; 
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Saves the form into a customer object and commits the object space. A duplicate customer
        /// number is the only case where it returns without saving or closing.
        /// </summary>
        protected virtual void btnOK_Click(object sender, System.EventArgs e)
        {
            CoreClassesUnit.CustomerClass AClass;
            // When editing, the customer comes from the root element set by the edit constructor
            // or SetCustomer.
            if (Editing())
            {
                FCustomer = this.rhRoot.Element.AsObject as CoreClassesUnit.Customer;
                if (FCustomer.CustomerClass.Count > 0)
                    AClass = FCustomer.CustomerClass[0];
            }
            else
            {
                if (txtCustomerNumber.Text.Length > 0)
                {
                    // Checks a typed customer number before anything is created. If the number is
                    // already taken, the dialog stays open.
                    if (frmMain.Utility.CustomerNumberAlreadyExists(txtCustomerNumber.Text, true))
                    {
                        return;
                    }
                }
                
                // If the user picks an existing match, that customer is updated with the form's
                // values instead of a new one being created.
                if (! CustomerExists(txtFirstName.Text, txtLastName.Text, txtSuburb.Text))
                    FCustomer = new Customer(EcoSpace);
            }
            // Customer number priority is: the typed number, then the number preset by the caller,
            // then a newly generated one.
            if (txtCustomerNumber.Text.Length > 0)
                FCustomer.CustomerNumber = txtCustomerNumber.Text;
            else if (FNewCustomerNumber.Length > 0)
                FCustomer.CustomerNumber = FNewCustomerNumber;
            else
                FCustomer.CustomerNumber = frmMain.Utility.GetNewCustomerNumber();	
            FCustomer.FirstName = txtFirstName.Text;
            FCustomer.LastName = txtLastName.Text;
            FCustomer.Address1 = txtAddress1.Text;
            FCustomer.Address2 = txtAddress2.Text;
            FCustomer.Suburb = txtSuburb.Text;
            FCustomer.Postcode = txtPostcode.Text;
            FCustomer.State = cbState.Text;
            FCustomer.HomePhone = txtHomePhone.Text;
            FCustomer.MobilePhone = txtMobilePhone.Text;
            FCustomer.WorkPhone = txtWorkPhone.Text;
            FCustomer.Email = txtEmail.Text;
            FCustomer.LicenceNumber = txtLicenceNumber.Text;
            FCustomer.LicenceState = cbLicenceState.Text;
            if(System.String.Compare(txtLicenceExpiry.Text, "") != 0)
            {
                try 
                {
                    // An unparseable date is stored as 1 January 1753. LoadCustomer will then show
                    // the expiry box empty.
                    FCustomer.LicenceExpiry = System.Convert.ToDateTime(txtLicenceExpiry.Text);
                }
                catch (System.Exception) 
                {
                    FCustomer.LicenceExpiry = new System.DateTime(1753, 1, 1);
                }
            }
            // A selected class replaces any existing classes. Its discount is applied only if it
            // is higher than the current one, so a class at 10 lifts a customer at 5 but not one
            // at 15.
            if (FUseCustomerClass)
            {
                if ((cbCustomerClass.Text.Length > 0) && (System.String.Compare(cbCustomerClass.Text, "(none)") != 0))
                {
                    AClass = GetCustomerClass(cbCustomerClass.Text);
                    FCustomer.CustomerClass.Clear();
                    FCustomer.CustomerClass.Add(AClass);
                    if (AClass.DefaultDiscount > FCustomer.DefaultDiscount)
                        FCustomer.DefaultDiscount = AClass.DefaultDiscount;
                }
            }
            // This runs after the class step, so a typed discount overrides the class discount.
            // Text that cannot be parsed stores 0, and an empty box leaves the class or existing
            // value in place.
            if(System.String.Compare(txtDiscount.Text, "") != 0)
            {
                try 
                {
                    FCustomer.DefaultDiscount = System.Convert.ToDouble(txtDiscount.Text);
                }
                catch (System.Exception) 
                {
                    FCustomer.DefaultDiscount = 0;
                }
            }

            // Update the first/last names
            frmMain.SystemDefaults.UpdateList(frmMain.SystemDefaults.LastNameList, FCustomer.LastName);
            // Feeds the saved names and location back into the shared autocomplete lists used by
            // later dialogs.
            frmMain.SystemDefaults.UpdateList(frmMain.SystemDefaults.FirstNameList, FCustomer.FirstName);
            frmMain.SystemDefaults.UpdateLocationList(frmMain.SystemDefaults.SuburbList, FCustomer);

            // NewCustomer is set before the save and the close, so the caller can read it and
            // DiscountChanged reflects the saved discount.
            NewCustomer = FCustomer;
            EcoSpace.UpdateDatabase();
            this.Close();
        }

        #endregion
    }
}
