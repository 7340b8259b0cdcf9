/*
 * Password prompt built on the staff dialog. The staff row is moved to the top, and a masked
 * password box is added below it. Focus starts in the staff code box, Escape triggers Cancel, and
 * clicking OK copies the typed password so that the caller can read it from Password.
 */
namespace EvsaTo.JaldeNo
{
using System;
using Elrevia.Eco.Handles;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[global::Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.PasswordDialog")]
public class TPasswordDialog : TEcoDialogWithStaff
{
	
	private Container Components;
	
	private Label Label1;
	private TextBox txtPassword;
	internal string FPassword;
	
	private void InitializeComponent()
	{
		this.Label1 = new System.Windows.Forms.Label();
		this.txtPassword = new System.Windows.Forms.TextBox();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel1)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel2)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel3)).BeginInit();
		this.SuspendLayout();
		// 
		// lblStaffCode
		// 
		this.lblStaffCode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.lblStaffCode.Location = new System.Drawing.Point(16, 16);
		this.lblStaffCode.Name = "lblStaffCode";
		// 
		// txtStaffCode
		// 
		this.txtStaffCode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.txtStaffCode.Location = new System.Drawing.Point(136, 16);
		this.txtStaffCode.Name = "txtStaffCode";
		// 
		// lblStaffName
		// 
		this.lblStaffName.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.lblStaffName.Location = new System.Drawing.Point(208, 16);
		this.lblStaffName.Name = "lblStaffName";
		this.lblStaffName.Size = new System.Drawing.Size(176, 23);
		// 
		// btnOK
		// 
		this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.btnOK.Location = new System.Drawing.Point(104, 104);
		this.btnOK.Name = "btnOK";
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.btnCancel.Location = new System.Drawing.Point(216, 104);
		this.btnCancel.Name = "btnCancel";
		// 
		// sbStatus
		// 
		this.sbStatus.Location = new System.Drawing.Point(0, 144);
		this.sbStatus.Name = "sbStatus";
		this.sbStatus.Size = new System.Drawing.Size(400, 22);
		// 
		// sbPanel3
		// 
		this.sbPanel3.Text = "TEcoDialogWithStaff";
		this.sbPanel3.Width = 184;
		// 
		// Label1
		// 
		this.Label1.Location = new System.Drawing.Point(16, 56);
		this.Label1.Name = "Label1";
		this.Label1.TabIndex = 6;
		this.Label1.Text = "Password";
		// 
		// txtPassword
		// 
		this.txtPassword.Location = new System.Drawing.Point(136, 56);
		this.txtPassword.Name = "txtPassword";
		this.txtPassword.PasswordChar = '*';
		this.txtPassword.Size = new System.Drawing.Size(152, 20);
		this.txtPassword.TabIndex = 7;
		this.txtPassword.Text = "";
		// 
		// PasswordDialog
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(400, 166);
		this.Controls.Add(this.txtPassword);
		this.Controls.Add(this.Label1);
		this.KeyPreview = true;
		this.Name = "TPasswordDialog";
		this.StatusText = "TEcoDialogWithStaff";
		this.Text = "Password Required";
		this.Load += new System.EventHandler(this.TPasswordDialog_Load);
		this.Controls.SetChildIndex(this.Label1, 0);
		this.Controls.SetChildIndex(this.txtPassword, 0);
		this.Controls.SetChildIndex(this.btnOK, 0);
		this.Controls.SetChildIndex(this.btnCancel, 0);
		this.Controls.SetChildIndex(this.sbStatus, 0);
		this.Controls.SetChildIndex(this.lblStaffCode, 0);
		this.Controls.SetChildIndex(this.txtStaffCode, 0);
		this.Controls.SetChildIndex(this.lblStaffName, 0);
		((System.ComponentModel.ISupportInitialize) (this.sbPanel1)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel2)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel3)).EndInit();
		this.ResumeLayout(false);
	}
	
	/// <summary>
	/// FPassword is assigned only here, so Password stays null unless OK was clicked.
	/// </summary>
	private void btnOK_Click(object sender, System.EventArgs e)
	{
		FPassword = this.txtPassword.Text;
	}
	
	private void TPasswordDialog_Load(object sender, System.EventArgs e)
	{
		this.ActiveControl = this.txtStaffCode;
	}

	protected override void Dispose(bool Disposing)
	{
		if (Disposing)
		{
			if (Components  !=  null)
				Components.Dispose();
		}
		base.Dispose(Disposing);
	}

	public TPasswordDialog(): base()
	{
		//
		// This call is required by the Windows Form Designer.
		//
		InitializeComponent();
	}
	
	public TPasswordDialog(IHireEcoSpace aEcoSpace): base(aEcoSpace)
	{
		InitializeComponent();
	}
	
	[Browsable(false)]
	public string Password
	{
		get
		{
			return FPassword;
		}
	}
	
	static TPasswordDialog()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PasswordDialog).TypeHandle);
    }
}


}
