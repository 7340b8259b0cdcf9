/*
 * Shows a modal password prompt whose OK path compares the typed text ordinally with a fixed
 * literal and sets DialogResult to OK only on an exact match; pressing Enter in the box runs the
 * same check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using dlgPassword.Units;

namespace dlgPassword
{
	[TUnitName("dlgPassword")]
	public partial class TPasswordDialog: Form
	{
		private Container Components  = null;
		private TextBox txtPassword;
		private Button btnOK;
		private Button btnCancel;

		#region Windows Form Designer generated code
		private void  InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TPasswordDialog));
			this.txtPassword = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.txtPassword.Location = new System.Drawing.Point(32, 32);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(208, 20);
			this.txtPassword.TabIndex = 0;
			this.txtPassword.Text = "";
			this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(48, 88);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(152, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 134);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtPassword);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TPasswordDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Enter Password";
			this.ResumeLayout(false);
		}
		#endregion

		private void  btnOK_Click(Object sender, System.EventArgs e)
		{
			// Setting DialogResult here overrides the OK button's own value and closes the modal
			// dialog, so a wrong entry ends it with Cancel rather than letting the user retry.
			if (string.CompareOrdinal(this.txtPassword.Text, "<password>")!=0)
				this.DialogResult = DialogResult.Cancel;
			else
				this.DialogResult = DialogResult.OK;
		}

		private void  txtPassword_KeyDown(Object sender, KeyEventArgs e)
		{
			// Enter runs the same check as OK, which closes the dialog with its result.
			if (e.KeyCode == Keys.Enter)
				this.btnOK_Click(this, null);
		}

		protected override void  Dispose(bool Disposing)
		{
			if (Disposing  &&  Components != null)
				Components.Dispose();
			base.Dispose( Disposing );
		}

		public TPasswordDialog()
		  : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
		}
	}
}
