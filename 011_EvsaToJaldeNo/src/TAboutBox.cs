/*
 * An About dialog that shows the product text with the running version appended and, when given
 * registration data, fills a panel of labels with the user code, the grouped registration code,
 * the expiry date and a registration-type description. The registration button opens a
 * registration form on a new registration object. On OK it registers, copies the result into the
 * held data and refreshes the labels.
 */
namespace EvsaTo.JaldeNo;
using Elrevia.Delphi;
using EvsaTo.JaldeNo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

/// <summary>Information on the current version of the application</summary>
[TUnitNameAttribute("EvsaTo.JaldeNo.AboutBox")]
public class TAboutBox : TGraniteDialog
{
    internal TRegistrationData RegistrationData;
    private System.ComponentModel.Container components;
    private System.Windows.Forms.TextBox txtAboutInfo;
    private System.Windows.Forms.Panel Panel1;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Label lblUserCode;
    private System.Windows.Forms.Label lblRegistrationCode;
    private System.Windows.Forms.Label lblExpiryDate;
    private System.Windows.Forms.Button btnRegistration;
    private System.Windows.Forms.Label lblRegistrationType;
 
    /// <summary>Set Registration Infromation</summary>
    internal void LoadControls(TRegistrationData RegistrationData)
    {
        lblUserCode.Text = "Usercode : " + RegistrationData.UserCode;
        // The code is shown as four groups of four characters, so "ABCD1234EFGH5678" becomes "ABCD
        // 1234 EFGH 5678". A code shorter than 16 characters makes Substring throw, and characters
        // past the sixteenth are not shown.
        lblRegistrationCode.Text = "Registration Code : "
            + RegistrationData.RegistrationCode.Substring(0, 4) + " "
            + RegistrationData.RegistrationCode.Substring(4, 4) + " "
            + RegistrationData.RegistrationCode.Substring(8, 4) + " "
            + RegistrationData.RegistrationCode.Substring(12, 4);
        lblExpiryDate.Text = "Expiry Date : " + RegistrationData.ExpiryDate.ToShortDateString();
        lblRegistrationType.Text = "Registration Type: ";
        // Lite is checked before multi-user, so a record with both flags reads "Lite Version". The
        // imports suffix can follow any of the three types, for example "Multi-User Version +
        // Customer Imports".
        if (RegistrationData.LiteVersion)
        {
            lblRegistrationType.Text += "Lite Version";
        }
        else if (RegistrationData.MultiUser)
        {
            lblRegistrationType.Text += "Multi-User Version";
        }
        else
        {
            lblRegistrationType.Text += "Single-User Version";
        }
        if (RegistrationData.CustomerImports)
        {
            lblRegistrationType.Text += " + Customer Imports";
        }
    }
 
    /// <summary>Close dialog</summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
        Close();
    }
 
    /// <summary>Allow user to re-enter registration code</summary>
    private void btnRegistration_Click(object sender, EventArgs e)
    {
        TRegistration aRegistration = new TRegistration();
        TRegistrationForm RegistrationForm = new TRegistrationForm(aRegistration);
        if (RegistrationForm.ShowDialog(this) == DialogResult.OK)
        {
            aRegistration.RegisterJaldeNo();
            // Registration runs before the copy into the shared data, so the labels reloaded next
            // show the newly registered values.
            aRegistration.Assign(RegistrationData);
            LoadControls(RegistrationData);
        }
    }
 
    /// <summary>Show version information</summary>
    public TAboutBox() : 
            base()
    {
 
        InitializeComponent();
        // This must follow InitializeComponent, which creates the text box and ends its text with
        // "Version:" so the version number lands after that word.
        txtAboutInfo.Text += Application.ProductVersion;
    }
 
    /// <summary>Show Registration information</summary>
    public TAboutBox(TRegistrationData aRegistrationData) : 
            base()
    {
 
        InitializeComponent();
        txtAboutInfo.Text += Application.ProductVersion;
        RegistrationData = aRegistrationData;
        LoadControls(RegistrationData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// btnOK is inherited from the base dialog and is only positioned and wired here.
    /// </summary>
    private void InitializeComponent()
    {
        this.txtAboutInfo = new System.Windows.Forms.TextBox();
        this.Panel1 = new System.Windows.Forms.Panel();
        this.lblRegistrationType = new System.Windows.Forms.Label();
        this.btnRegistration = new System.Windows.Forms.Button();
        this.lblExpiryDate = new System.Windows.Forms.Label();
        this.lblRegistrationCode = new System.Windows.Forms.Label();
        this.lblUserCode = new System.Windows.Forms.Label();
        this.Label1 = new System.Windows.Forms.Label();
        this.Panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.btnOK.Location = new System.Drawing.Point(129, 376);
        this.btnOK.Name = "btnOK";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // txtAboutInfo
        // 
        this.txtAboutInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.txtAboutInfo.BackColor = System.Drawing.SystemColors.HighlightText;
        this.txtAboutInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtAboutInfo.Location = new System.Drawing.Point(4, 4);
        this.txtAboutInfo.Multiline = true;
        this.txtAboutInfo.Name = "txtAboutInfo";
        this.txtAboutInfo.ReadOnly = true;
        this.txtAboutInfo.Size = new System.Drawing.Size(322, 176);
        this.txtAboutInfo.TabIndex = 4;
        this.txtAboutInfo.Text = "JaldeNo\r\nby \r\nGranite Solutions\r\n\r\nCopyright © 2004 - 2007 EvsaTo\r\nwww.vendor.example\r\n\r\nVersion:";
        this.txtAboutInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // Panel1
        // 
        this.Panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.Panel1.Controls.Add(this.lblRegistrationType);
        this.Panel1.Controls.Add(this.btnRegistration);
        this.Panel1.Controls.Add(this.lblExpiryDate);
        this.Panel1.Controls.Add(this.lblRegistrationCode);
        this.Panel1.Controls.Add(this.lblUserCode);
        this.Panel1.Controls.Add(this.Label1);
        this.Panel1.Location = new System.Drawing.Point(4, 192);
        this.Panel1.Name = "Panel1";
        this.Panel1.Size = new System.Drawing.Size(322, 176);
        this.Panel1.TabIndex = 5;
        // 
        // lblRegistrationType
        // 
        this.lblRegistrationType.Location = new System.Drawing.Point(8, 104);
        this.lblRegistrationType.Name = "lblRegistrationType";
        this.lblRegistrationType.Size = new System.Drawing.Size(304, 23);
        this.lblRegistrationType.TabIndex = 5;
        this.lblRegistrationType.Text = "Registration Type";
        // 
        // btnRegistration
        // 
        this.btnRegistration.Location = new System.Drawing.Point(88, 144);
        this.btnRegistration.Name = "btnRegistration";
        this.btnRegistration.Size = new System.Drawing.Size(136, 23);
        this.btnRegistration.TabIndex = 4;
        this.btnRegistration.Text = "Edit Registration Code";
        this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
        // 
        // lblExpiryDate
        // 
        this.lblExpiryDate.Location = new System.Drawing.Point(8, 80);
        this.lblExpiryDate.Name = "lblExpiryDate";
        this.lblExpiryDate.Size = new System.Drawing.Size(304, 20);
        this.lblExpiryDate.TabIndex = 3;
        this.lblExpiryDate.Text = "Expiry Date";
        // 
        // lblRegistrationCode
        // 
        this.lblRegistrationCode.Location = new System.Drawing.Point(8, 56);
        this.lblRegistrationCode.Name = "lblRegistrationCode";
        this.lblRegistrationCode.Size = new System.Drawing.Size(304, 18);
        this.lblRegistrationCode.TabIndex = 2;
        this.lblRegistrationCode.Text = "Registration Code";
        // 
        // lblUserCode
        // 
        this.lblUserCode.Location = new System.Drawing.Point(8, 32);
        this.lblUserCode.Name = "lblUserCode";
        this.lblUserCode.Size = new System.Drawing.Size(304, 18);
        this.lblUserCode.TabIndex = 1;
        this.lblUserCode.Text = "Usercode";
        // 
        // Label1
        // 
        this.Label1.Location = new System.Drawing.Point(107, 8);
        this.Label1.Name = "Label1";
        this.Label1.Size = new System.Drawing.Size(104, 16);
        this.Label1.TabIndex = 0;
        this.Label1.Text = "Registration Details";
        // 
        // TAboutBox
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(332, 414);
        this.Controls.Add(this.Panel1);
        this.Controls.Add(this.txtAboutInfo);
        this.Name = "TAboutBox";
        this.Text = "About JaldeNo";
        this.Controls.SetChildIndex(this.txtAboutInfo, 0);
        this.Controls.SetChildIndex(this.Panel1, 0);
        this.Controls.SetChildIndex(this.btnOK, 0);
        this.Panel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
 
    /// <summary>
    /// This static constructor forces the class constructor of the Units.AboutBox type to run
    /// before TAboutBox is first used.
    /// </summary>
    static TAboutBox()
    {
        //
        // Hack to get initialisation order correct.  Do not remove or
        // move this line!
        //
        RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.AboutBox).TypeHandle);
 
    }
}
