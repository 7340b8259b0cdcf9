/*
 * Presents a hire location for editing on the new-customer form. It relabels that form's name
 * fields as location name and ABN, hides the customer-only fields, and adds a panel holding two
 * multiline agreement-terms boxes. The constructors that take an eco space load the shared
 * hire-location object into the controls. OK writes the values back, saves the eco space and
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	[TUnitName("EvsaTo.JaldeNo.HireLocation")]
	public class THireLocation : TfrmNewCustomer
	{
    #region Designer Generated Code
    private System.Windows.Forms.Panel pnlAgreement;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.TextBox txtAgreement1;
    private System.Windows.Forms.TextBox txtAgreement2;

    /// <summary>
    /// Its ABN is shown and edited through txtLastName, whose label InitializeComponent renames to
    /// "Location ABN".
    /// </summary>
    internal CoreClassesUnit.HireLocation FLocation;

    private void InitializeComponent()
    {
      this.pnlAgreement = new System.Windows.Forms.Panel();
      this.txtAgreement2 = new System.Windows.Forms.TextBox();
      this.txtAgreement1 = new System.Windows.Forms.TextBox();
      this.Label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
      this.pnlAgreement.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlDiscount
      // 
      this.pnlDiscount.Name = "pnlDiscount";
      this.pnlDiscount.Visible = false;
      this.pnlDiscount.Controls.SetChildIndex(this.txtDiscount, 0);
      // 
      // txtDiscount
      // 
      this.txtDiscount.Name = "txtDiscount";
      // 
      // pnlLicence
      // 
      this.pnlLicence.Location = new System.Drawing.Point(344, 248);
      this.pnlLicence.Name = "pnlLicence";
      this.pnlLicence.Size = new System.Drawing.Size(24, 88);
      this.pnlLicence.Visible = false;
      // 
      // txtLicenceExpiry
      // 
      this.txtLicenceExpiry.Name = "txtLicenceExpiry";
      // 
      // Label9
      // 
      this.Label9.Name = "Label9";
      // 
      // cbLicenceState
      // 
      this.cbLicenceState.Name = "cbLicenceState";
      this.cbLicenceState.Size = new System.Drawing.Size(80, 21);
      // 
      // lblLicenceState
      // 
      this.lblLicenceState.Name = "lblLicenceState";
      // 
      // Label7
      // 
      this.Label7.Name = "Label7";
      // 
      // txtLicenceNumber
      // 
      this.txtLicenceNumber.Name = "txtLicenceNumber";
      // 
      // pnlContacts
      // 
      this.pnlContacts.Location = new System.Drawing.Point(8, 224);
      this.pnlContacts.Name = "pnlContacts";
      this.pnlContacts.Size = new System.Drawing.Size(360, 64);
      // 
      // Label10
      // 
      this.Label10.Location = new System.Drawing.Point(8, 32);
      this.Label10.Name = "Label10";
      // 
      // txtEmail
      // 
      this.txtEmail.Location = new System.Drawing.Point(120, 32);
      this.txtEmail.Name = "txtEmail";
      // 
      // Label6
      // 
      this.Label6.Name = "Label6";
      this.Label6.Visible = false;
      // 
      // txtWorkPhone
      // 
      this.txtWorkPhone.Name = "txtWorkPhone";
      this.txtWorkPhone.Visible = false;
      // 
      // lblMobilePhone
      // 
      this.lblMobilePhone.Name = "lblMobilePhone";
      this.lblMobilePhone.Visible = false;
      // 
      // txtMobilePhone
      // 
      this.txtMobilePhone.Name = "txtMobilePhone";
      this.txtMobilePhone.Visible = false;
      // 
      // Label4
      // 
      this.Label4.Name = "Label4";
      this.Label4.Text = "Phone";
      // 
      // txtHomePhone
      // 
      this.txtHomePhone.Name = "txtHomePhone";
      // 
      // pnlAddress
      // 
      this.pnlAddress.Location = new System.Drawing.Point(8, 80);
      this.pnlAddress.Name = "pnlAddress";
      // 
      // txtSuburb
      // 
      this.txtSuburb.Name = "txtSuburb";
      // 
      // Label8
      // 
      this.Label8.Name = "Label8";
      // 
      // lblPostcode
      // 
      this.lblPostcode.Name = "lblPostcode";
      // 
      // lblAddress2
      // 
      this.lblAddress2.Name = "lblAddress2";
      // 
      // lblAddress1
      // 
      this.lblAddress1.Name = "lblAddress1";
      // 
      // txtPostcode
      // 
      this.txtPostcode.Name = "txtPostcode";
      // 
      // txtAddress2
      // 
      this.txtAddress2.Name = "txtAddress2";
      // 
      // txtAddress1
      // 
      this.txtAddress1.Name = "txtAddress1";
      // 
      // pnlName
      // 
      this.pnlName.Name = "pnlName";
      this.pnlName.Size = new System.Drawing.Size(360, 64);
      // 
      // txtCustomerNumber
      // 
      this.txtCustomerNumber.Name = "txtCustomerNumber";
      this.txtCustomerNumber.Visible = false;
      // 
      // txtFirstName
      // 
      this.txtFirstName.Location = new System.Drawing.Point(120, 8);
      this.txtFirstName.Name = "txtFirstName";
      // 
      // txtLastName
      // 
      this.txtLastName.Location = new System.Drawing.Point(120, 32);
      this.txtLastName.Name = "txtLastName";
      // 
      // lblLastName
      // 
      this.lblLastName.Location = new System.Drawing.Point(8, 32);
      this.lblLastName.Name = "lblLastName";
      this.lblLastName.Text = "Location ABN";
      // 
      // lblFirstName
      // 
      this.lblFirstName.Location = new System.Drawing.Point(8, 8);
      this.lblFirstName.Name = "lblFirstName";
      this.lblFirstName.Text = "Location Name";
      // 
      // lblCustomerNumber
      // 
      this.lblCustomerNumber.Name = "lblCustomerNumber";
      this.lblCustomerNumber.Visible = false;
      // 
      // lblState
      // 
      this.lblState.Name = "lblState";
      // 
      // cbState
      // 
      this.cbState.Name = "cbState";
      this.cbState.Size = new System.Drawing.Size(80, 21);
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnOK.Location = new System.Drawing.Point(72, 472);
      this.btnOK.Name = "btnOK";
      this.btnOK.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(224, 472);
      this.btnCancel.Name = "btnCancel";
      // 
      // sbStatus
      // 
      this.sbStatus.Location = new System.Drawing.Point(0, 512);
      this.sbStatus.Name = "sbStatus";
      // 
      // pnlAgreement
      // 
      this.pnlAgreement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlAgreement.Controls.Add(this.txtAgreement2);
      this.pnlAgreement.Controls.Add(this.txtAgreement1);
      this.pnlAgreement.Controls.Add(this.Label1);
      this.pnlAgreement.Location = new System.Drawing.Point(8, 296);
      this.pnlAgreement.Name = "pnlAgreement";
      this.pnlAgreement.Size = new System.Drawing.Size(360, 160);
      this.pnlAgreement.TabIndex = 30;
      // 
      // txtAgreement2
      // 
      this.txtAgreement2.Location = new System.Drawing.Point(8, 96);
      this.txtAgreement2.Multiline = true;
      this.txtAgreement2.Name = "txtAgreement2";
      this.txtAgreement2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtAgreement2.Size = new System.Drawing.Size(344, 56);
      this.txtAgreement2.TabIndex = 3;
      this.txtAgreement2.Text = "";
      // 
      // txtAgreement1
      // 
      this.txtAgreement1.Location = new System.Drawing.Point(8, 32);
      this.txtAgreement1.Multiline = true;
      this.txtAgreement1.Name = "txtAgreement1";
      this.txtAgreement1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtAgreement1.Size = new System.Drawing.Size(344, 56);
      this.txtAgreement1.TabIndex = 2;
      this.txtAgreement1.Text = "";
      // 
      // Label1
      // 
      this.Label1.Location = new System.Drawing.Point(8, 8);
      this.Label1.Name = "Label1";
      this.Label1.TabIndex = 0;
      this.Label1.Text = "Agreement Terms";
      // 
      // THireLocation
      // 
      this.AcceptButton = null;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(376, 534);
      this.Controls.Add(this.pnlAgreement);
      this.Name = "THireLocation";
      this.StatusText = "TfrmNewCustomer";
      this.Text = "Hire Location";
      this.Controls.SetChildIndex(this.pnlDiscount, 0);
      this.Controls.SetChildIndex(this.pnlAgreement, 0);
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.sbStatus, 0);
      this.Controls.SetChildIndex(this.pnlLicence, 0);
      this.Controls.SetChildIndex(this.pnlContacts, 0);
      this.Controls.SetChildIndex(this.pnlAddress, 0);
      this.Controls.SetChildIndex(this.pnlName, 0);
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
      this.pnlAgreement.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

		#region Methods
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && (Components != null))
				Components.Dispose();
			base.Dispose(Disposing);
		}

    protected override void btnOK_Click(System.Object sender, System.EventArgs e)
    {
      // A 256-character entry in either box shows the error and returns without writing anything.
      // The form stays open, so the user can shorten the text and press OK again.
      if (txtAgreement1.Text.Length > 255 || txtAgreement2.Text.Length > 255)
        uUtilities.GraniteErrorBox("Maximum Length for Each Agreement Terms is 255 Characters");
      else
      {
        FLocation.FirstName = txtFirstName.Text;
        FLocation.ABN = txtLastName.Text;
        FLocation.Address1 = txtAddress1.Text;
        FLocation.Address2 = txtAddress2.Text;
        FLocation.Suburb = txtSuburb.Text;
        FLocation.Postcode = txtPostcode.Text;
        FLocation.State = cbState.Text;
        FLocation.HomePhone = txtHomePhone.Text;
        FLocation.Email = txtEmail.Text;
        FLocation.AgreementTerms1 = txtAgreement1.Text;
        FLocation.AgreementTerms2 = txtAgreement2.Text;
        // The values are saved before Close, so the edits are persisted even though the form ends
        // without setting a dialog result.
        EcoSpace.UpdateDatabase();
        Close();
      }
    }
    #endregion

    #region Construction
		public THireLocation() : base()
		{
			InitializeComponent();
		}

    public THireLocation(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
    {
      InitializeComponent();
      // btnOK_Click writes back to this object, and the constructors taking an eco space set it.
      this.FLocation = frmMain.Utility.GetHireLocationObject();
      txtFirstName.Text = FLocation.FirstName;
      txtLastName.Text = FLocation.ABN;
      txtAddress1.Text = FLocation.Address1;
      txtAddress2.Text = FLocation.Address2;
      txtSuburb.Text = FLocation.Suburb;
      txtPostcode.Text = FLocation.Postcode;
      cbState.Text = FLocation.State;
      txtHomePhone.Text = FLocation.HomePhone;
      txtEmail.Text = FLocation.Email;
      txtAgreement1.Text = FLocation.AgreementTerms1;
      txtAgreement2.Text = FLocation.AgreementTerms2;
      // Only this constructor adapts the form to the system country. Outside Australia it replaces
      // the state choices with the configured list and, for zip-code countries, renames the
      // postcode label.
      if (frmMain.SystemDefaults.SystemCountry != "Australia")
      {
        cbState.Items.Clear();
        cbState.Items.AddRange(frmMain.SystemDefaults.StateList);
        if (frmMain.SystemDefaults.Country.UseZipCode())
          lblPostcode.Text = "Zip Code";
      }
    }
    /// <summary>
    /// Forces the HireLocation unit's class constructor to run before this form type is first used.
    /// </summary>
    static THireLocation()
    {
      RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.HireLocation).TypeHandle);
    }

    public THireLocation(IHireEcoSpace aEcoSpace, Customer aCustomer) : base(aEcoSpace, aCustomer)
    {
      InitializeComponent();
      this.FLocation = frmMain.Utility.GetHireLocationObject();
      txtFirstName.Text = FLocation.FirstName;
      txtLastName.Text = FLocation.ABN;
      txtAddress1.Text = FLocation.Address1;
      txtAddress2.Text = FLocation.Address2;
      txtSuburb.Text = FLocation.Suburb;
      txtPostcode.Text = FLocation.Postcode;
      cbState.Text = FLocation.State;
      txtHomePhone.Text = FLocation.HomePhone;
      txtEmail.Text = FLocation.Email;
      txtAgreement1.Text = FLocation.AgreementTerms1;
      txtAgreement2.Text = FLocation.AgreementTerms2;
    }
    #endregion
	}
}
