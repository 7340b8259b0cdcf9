/*
 * Runs a dialog that adds a new Staff object or edits an existing one in an Eco object space. The
 * constructor that takes a Staff binds it to rhRoot and copies its fields into the controls; the
 * other constructors leave the controls empty. LoadStates replaces the state list and relabels
 * fields for countries other than Australia. On OK, btnOK_Click copies the controls into either
 * the bound Staff or a new Staff and saves through EcoSpace.UpdateDatabase.
 * txtStaffCode_Validating stops the focus leaving the code box while the code belongs to another
 * staff member.
 */
namespace EvsaTo.JaldeNo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.ObjectRepresentation;
    using CoreClassesUnit;
    using Elrevia.Eco.Handles;
    using EvsaTo.JaldeNo.Units;

    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.frmNewStaff")]
    public partial class TfrmNewStaff : TEcoDialog
    {
        private System.Windows.Forms.Label lblStaffCode;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtStaffCode;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtPostcode;
        private System.Windows.Forms.TextBox txtHomePhone;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label lblPostcode;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.TextBox txtMobilePhone;
        private System.Windows.Forms.Label lblMobilePhone;
        private System.Windows.Forms.Label Label6;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.Label Label8;
        private System.Windows.Forms.TextBox txtSuburb;
        private System.Windows.Forms.Label Label9;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.ComboBox cbxAccessLevel;
        private System.Windows.Forms.CheckBox chkNotActive;

        #region Windows Form Designer generated code
        private System.ComponentModel.Container Components;

        private void InitializeComponent()
        {
            this.lblStaffCode = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtStaffCode = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtPostcode = new System.Windows.Forms.TextBox();
            this.txtHomePhone = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lblPostcode = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtMobilePhone = new System.Windows.Forms.TextBox();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtSuburb = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.cbxAccessLevel = new System.Windows.Forms.ComboBox();
            this.chkNotActive = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(155, 472);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 13;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(267, 472);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 512);
            this.sbStatus.Name = "sbStatus";
            this.sbPanel3.Text = "TEcoDialog";
            // 
            // lblStaffCode
            // 
            this.lblStaffCode.Location = new System.Drawing.Point(72, 8);
            this.lblStaffCode.Name = "lblStaffCode";
            this.lblStaffCode.TabIndex = 13;
            this.lblStaffCode.Text = "Staff Code";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(72, 44);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.TabIndex = 14;
            this.lblFirstName.Text = "First Name";
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(72, 80);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.TabIndex = 15;
            this.lblLastName.Text = "Last Name";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(240, 80);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(176, 20);
            this.txtLastName.TabIndex = 2;
            this.txtLastName.Text = "";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(240, 44);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(176, 20);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.Text = "";
            // 
            // txtStaffCode
            // 
            this.txtStaffCode.Location = new System.Drawing.Point(240, 8);
            this.txtStaffCode.Name = "txtStaffCode";
            this.txtStaffCode.Size = new System.Drawing.Size(64, 20);
            this.txtStaffCode.TabIndex = 0;
            this.txtStaffCode.Text = "";
            this.txtStaffCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtStaffCode_Validating);
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(240, 116);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(216, 20);
            this.txtAddress1.TabIndex = 3;
            this.txtAddress1.Text = "";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(240, 152);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(216, 20);
            this.txtAddress2.TabIndex = 4;
            this.txtAddress2.Text = "";
            // 
            // txtPostcode
            // 
            this.txtPostcode.Location = new System.Drawing.Point(240, 264);
            this.txtPostcode.Name = "txtPostcode";
            this.txtPostcode.Size = new System.Drawing.Size(80, 20);
            this.txtPostcode.TabIndex = 7;
            this.txtPostcode.Text = "";
            // 
            // txtHomePhone
            // 
            this.txtHomePhone.Location = new System.Drawing.Point(240, 304);
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Size = new System.Drawing.Size(176, 20);
            this.txtHomePhone.TabIndex = 8;
            this.txtHomePhone.Text = "";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(72, 116);
            this.Label1.Name = "Label1";
            this.Label1.TabIndex = 16;
            this.Label1.Text = "Address";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(72, 152);
            this.Label2.Name = "Label2";
            this.Label2.TabIndex = 17;
            this.Label2.Text = "Address";
            // 
            // lblPostcode
            // 
            this.lblPostcode.Location = new System.Drawing.Point(72, 264);
            this.lblPostcode.Name = "lblPostcode";
            this.lblPostcode.TabIndex = 18;
            this.lblPostcode.Text = "Postcode";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(72, 304);
            this.Label4.Name = "Label4";
            this.Label4.TabIndex = 19;
            this.Label4.Text = "Home Phone";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(240, 336);
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new System.Drawing.Size(176, 20);
            this.txtMobilePhone.TabIndex = 9;
            this.txtMobilePhone.Text = "";
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.Location = new System.Drawing.Point(72, 336);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.TabIndex = 20;
            this.lblMobilePhone.Text = "Mobile Phone";
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(72, 376);
            this.Label6.Name = "Label6";
            this.Label6.TabIndex = 21;
            this.Label6.Text = "Access Level";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(240, 408);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.TabIndex = 12;
            this.txtPassword.Text = "";
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(72, 408);
            this.Label7.Name = "Label7";
            this.Label7.TabIndex = 22;
            this.Label7.Text = "Password";
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(72, 188);
            this.Label8.Name = "Label8";
            this.Label8.TabIndex = 23;
            this.Label8.Text = "Suburb";
            // 
            // txtSuburb
            // 
            this.txtSuburb.Location = new System.Drawing.Point(240, 188);
            this.txtSuburb.Name = "txtSuburb";
            this.txtSuburb.TabIndex = 5;
            this.txtSuburb.Text = "";
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(72, 224);
            this.Label9.Name = "Label9";
            this.Label9.TabIndex = 24;
            this.Label9.Text = "State";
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
                                                         "OTHER"});
            this.cbState.Location = new System.Drawing.Point(240, 224);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(80, 21);
            this.cbState.TabIndex = 6;
            // 
            // cbxAccessLevel
            // 
            this.cbxAccessLevel.Items.AddRange(new object[] {
                                                                "None",
                                                                "Minimum",
                                                                "Intermediate",
                                                                "Maximum"});
            this.cbxAccessLevel.Location = new System.Drawing.Point(240, 368);
            this.cbxAccessLevel.Name = "cbxAccessLevel";
            this.cbxAccessLevel.Size = new System.Drawing.Size(121, 21);
            this.cbxAccessLevel.TabIndex = 25;
            // 
            // chkNotActive
            // 
            this.chkNotActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNotActive.Location = new System.Drawing.Point(72, 440);
            this.chkNotActive.Name = "chkNotActive";
            this.chkNotActive.Size = new System.Drawing.Size(184, 24);
            this.chkNotActive.TabIndex = 26;
            this.chkNotActive.Text = "Not Active";
            //
            // TfrmNewStaff
            //
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 534);
            this.Controls.Add(this.chkNotActive);
            this.Controls.Add(this.cbxAccessLevel);
            this.Controls.Add(this.cbState);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.txtSuburb);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.lblMobilePhone);
            this.Controls.Add(this.txtMobilePhone);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.lblPostcode);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtHomePhone);
            this.Controls.Add(this.txtPostcode);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.txtStaffCode);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.lblStaffCode);
            this.Name = "TfrmNewStaff";
            this.StatusText = "TEcoDialog";
            this.Text = "New Staff";
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblStaffCode, 0);
            this.Controls.SetChildIndex(this.lblFirstName, 0);
            this.Controls.SetChildIndex(this.lblLastName, 0);
            this.Controls.SetChildIndex(this.txtLastName, 0);
            this.Controls.SetChildIndex(this.txtFirstName, 0);
            this.Controls.SetChildIndex(this.txtStaffCode, 0);
            this.Controls.SetChildIndex(this.txtAddress1, 0);
            this.Controls.SetChildIndex(this.txtAddress2, 0);
            this.Controls.SetChildIndex(this.txtPostcode, 0);
            this.Controls.SetChildIndex(this.txtHomePhone, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.Label2, 0);
            this.Controls.SetChildIndex(this.lblPostcode, 0);
            this.Controls.SetChildIndex(this.Label4, 0);
            this.Controls.SetChildIndex(this.txtMobilePhone, 0);
            this.Controls.SetChildIndex(this.lblMobilePhone, 0);
            this.Controls.SetChildIndex(this.Label6, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.Label7, 0);
            this.Controls.SetChildIndex(this.Label8, 0);
            this.Controls.SetChildIndex(this.txtSuburb, 0);
            this.Controls.SetChildIndex(this.Label9, 0);
            this.Controls.SetChildIndex(this.cbState, 0);
            this.Controls.SetChildIndex(this.cbxAccessLevel, 0);
            this.Controls.SetChildIndex(this.chkNotActive, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// When Editing() is true the Staff bound to rhRoot is overwritten; otherwise a new Staff
        /// is created in EcoSpace. Every field is copied from the controls, even the ones left
        /// blank.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Staff st;

            if (this.Editing())
            {
                st = this.rhRoot.Element.AsObject as Staff;
            }
            else
            {
                st = new Staff(this.EcoSpace);
            }

            // An empty code box is not saved as empty: a code is generated by
            // frmMain.Utility.GetNewStaffCode instead.
            if (this.txtStaffCode.Text.Length > 0)
            {
                st.StaffCode = this.txtStaffCode.Text;
            }
            else
            {
                st.StaffCode = frmMain.Utility.GetNewStaffCode();
            }

            st.FirstName = this.txtFirstName.Text;
            st.LastName = this.txtLastName.Text;

            st.Address1 = this.txtAddress1.Text;
            st.Address2 = this.txtAddress2.Text;
            st.Suburb = this.txtSuburb.Text;
            // cbState is a DropDownList, so Text is the selected entry, or an empty string if
            // nothing was picked.
            st.State = this.cbState.Text;
            st.Postcode = this.txtPostcode.Text;
            st.HomePhone = this.txtHomePhone.Text;
            st.MobilePhone = this.txtMobilePhone.Text;

            // The level is stored as the item position, not its text. For example, "Intermediate"
            // is stored as 2, and with no selection the value is -1.
            st.AccessLevel = this.cbxAccessLevel.SelectedIndex;
            st.StaffPassword = this.txtPassword.Text;

            st.NotActive = this.chkNotActive.Checked;

            // The save runs before Close, so the object space already holds the data when the
            // caller regains control.
            this.EcoSpace.UpdateDatabase();

            // Mono validates every child when the form closes: the code just saved is not checked again.
            this.txtStaffCode.CausesValidation = false;
            this.Close();
        }

        /// <summary>
        /// For a new staff member, any non-empty code is looked up and the focus is held in the box
        /// if the code is found. When editing, the lookup runs only if the code differs from the
        /// stored one. For example, if "A1" is changed to "B2" and B2 belongs to someone else, the
        /// error is shown and the edit is cancelled.
        /// </summary>
        private void txtStaffCode_Validating(object sender, CancelEventArgs e)
        {
            if (!this.Editing())
            {
                if (this.txtStaffCode.Text.Length > 0)
                {
                    bool result = this.StaffCodeAlreadyExists(this.txtStaffCode.Text);

                    // Cancelling keeps the focus in the code: under Mono, moving it back by hand after the message box validates again, box after box.
                    e.Cancel = result;
                }
            }
            else
            {
                // check for duplicate code, update scenario

                Staff old = this.rhRoot.Element.AsObject as Staff;

                if (System.String.Compare(this.txtStaffCode.Text, old.StaffCode) != 0)
                {
                    Staff st = frmMain.Utility.GetStaffFromCode(this.txtStaffCode.Text);

                    // The match is decided by FullName, not by object: a record with the same full
                    // name as the edited one does not block the change.
                    if ((st != null) && (System.String.Compare(old.FullName, st.FullName) != 0))
                    {
                        uUtilities.GraniteErrorBox("This Staff Code is Already Used By " + st.FullName);

                        e.Cancel = true;
                    }
                }
            }
        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing && (this.Components != null))
            {
                this.Components.Dispose();
            }
            base.Dispose(Disposing);
        }

        /// <summary>
        /// Switching off validation first means the duplicate check does not run, and cannot hold
        /// the focus, while the form closes on cancel.
        /// </summary>
        protected override void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.txtStaffCode.CausesValidation = false;
            this.Close();
        }

        /// <summary>
        /// Returns true and shows the existing holder's code and name if frmMain.Utility finds a
        /// Staff with this code. Otherwise it returns false and shows nothing.
        /// </summary>
        internal bool StaffCodeAlreadyExists(string aStaffCode)
        {
            Staff st;

            bool result = false;

            st = frmMain.Utility.GetStaffFromCode(aStaffCode);

            if (st != null)
            {
                uUtilities.GraniteErrorBox("This Staff Code Has Already Been Used\r" +
                                                "Staff Code: " + st.StaffCode + "\r" +
                                                    "Staff Name: " + st.FullName);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// For Australia the designer's fixed state list stays in place. Because the items are
        /// cleared, this must run after InitializeComponent, and before any state value is set.
        /// </summary>
        internal void LoadStates()
        {
            if (frmMain.SystemDefaults.SystemCountry != "Australia")
            {
                this.cbState.Items.Clear();

                this.cbState.Items.AddRange(frmMain.SystemDefaults.StateList);

                if (frmMain.SystemDefaults.Country.CellNotMobile()) this.lblMobilePhone.Text = "Cell Phone";

                if (frmMain.SystemDefaults.Country.UseZipCode()) this.lblPostcode.Text = "Zip Code";
            }
            return;
        }
        /// <summary>
        /// This constructor only builds the controls: it uses no EcoSpace and does not call
        /// LoadStates.
        /// </summary>
        public TfrmNewStaff()
        {
            InitializeComponent();
        }

        public TfrmNewStaff (IHireEcoSpace aEcoSpace)
            : base(aEcoSpace)
        {
            InitializeComponent();

            this.LoadStates();
        }

        /// <summary>
        /// aStaff is bound before the fields are filled, so Editing(), btnOK_Click and the
        /// validation all work on this object. cbState.Text is set after LoadStates so it is
        /// matched against the country's list. AccessLevel must be -1 or an index of the four
        /// access items.
        /// </summary>
        public TfrmNewStaff(IHireEcoSpace aEcoSpace, Staff aStaff)
            : base(aEcoSpace)
        {
            InitializeComponent();

            this.LoadStates();

            this.rhRoot.SetElement(aStaff.AsIObject());

            this.txtFirstName.Text = aStaff.FirstName;
            this.txtLastName.Text = aStaff.LastName;
            this.txtStaffCode.Text = aStaff.StaffCode;

            this.txtAddress1.Text = aStaff.Address1;
            this.txtAddress2.Text = aStaff.Address2;
            this.txtSuburb.Text = aStaff.Suburb;
            this.cbState.Text = aStaff.State;
            this.txtPostcode.Text = aStaff.Postcode;
            this.txtHomePhone.Text = aStaff.HomePhone;
            this.txtPassword.Text = aStaff.StaffPassword;

            this.txtMobilePhone.Text = aStaff.MobilePhone;

            this.cbxAccessLevel.SelectedIndex = aStaff.AccessLevel;

            this.chkNotActive.Checked = aStaff.NotActive;

            this.Text = "Edit Staff" + " - " + aStaff.FullName;
        }
    }
}
