/*
 * Shows a dialog where the user reads their user code and enters a sixteen-character registration
 * key in four four-character boxes, which can also be filled from RegKey.txt beside the
 * executable. The constructor that takes a TRegistration fills the boxes from that object's
 * current code. On OK, the joined key is written back to that object, whose checks decide
 * acceptance; only an accepted key closes the dialog with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace EvsaTo.JaldeNo
{
	using Elrevia.Delphi;

	[TUnitNameAttribute("EvsaTo.JaldeNo.RegistrationForm")]
	public class TRegistrationForm : TGraniteDialog 
	{
		internal TRegistration Registration;
		internal string RegistrationFileName;

		private System.Windows.Forms.TextBox RegKey1;
		private System.Windows.Forms.TextBox RegKey2;
		private System.Windows.Forms.TextBox RegKey3;
		private System.Windows.Forms.TextBox RegKey4;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblUserCode;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.RegKey1 = new System.Windows.Forms.TextBox();
			this.RegKey2 = new System.Windows.Forms.TextBox();
			this.RegKey3 = new System.Windows.Forms.TextBox();
			this.RegKey4 = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblUserCode = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.btnLoad = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.btnOK.Location = new System.Drawing.Point(83, 216);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 5;
			// Not closing by itself: the button would set the form's result (under Mono, close it)
			// before its handler refuses a wrong key.
			this.btnOK.DialogResult = DialogResult.None;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// RegKey1
			// 
			this.RegKey1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.RegKey1.Location = new System.Drawing.Point(24, 168);
			this.RegKey1.Name = "RegKey1";
			this.RegKey1.Size = new System.Drawing.Size(60, 20);
			this.RegKey1.TabIndex = 1;
			this.RegKey1.Text = "";
			this.RegKey1.TextChanged += new System.EventHandler(this.RegKey1_TextChanged);
			// 
			// RegKey2
			// 
			this.RegKey2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.RegKey2.Location = new System.Drawing.Point(106, 168);
			this.RegKey2.Name = "RegKey2";
			this.RegKey2.Size = new System.Drawing.Size(60, 20);
			this.RegKey2.TabIndex = 2;
			this.RegKey2.Text = "";
			this.RegKey2.TextChanged += new System.EventHandler(this.RegKey1_TextChanged);
			// 
			// RegKey3
			// 
			this.RegKey3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.RegKey3.Location = new System.Drawing.Point(188, 168);
			this.RegKey3.Name = "RegKey3";
			this.RegKey3.Size = new System.Drawing.Size(60, 20);
			this.RegKey3.TabIndex = 3;
			this.RegKey3.Text = "";
			this.RegKey3.TextChanged += new System.EventHandler(this.RegKey1_TextChanged);
			// 
			// RegKey4
			// 
			this.RegKey4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.RegKey4.Location = new System.Drawing.Point(270, 168);
			this.RegKey4.Name = "RegKey4";
			this.RegKey4.Size = new System.Drawing.Size(60, 20);
			this.RegKey4.TabIndex = 4;
			this.RegKey4.Text = "";
			this.RegKey4.TextChanged += new System.EventHandler(this.RegKey1_TextChanged);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(24, 136);
			this.Label1.Name = "Label1";
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Registration Key";
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(24, 96);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "User Code";
			// 
			// lblUserCode
			// 
			this.lblUserCode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.lblUserCode.Font = new System.Drawing.Font("Courier New", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUserCode.Location = new System.Drawing.Point(144, 96);
			this.lblUserCode.Name = "lblUserCode";
			this.lblUserCode.Size = new System.Drawing.Size(152, 23);
			this.lblUserCode.TabIndex = 0;
			this.lblUserCode.Text = "0000";
			// 
			// Label4
			// 
			this.Label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.Label4.Location = new System.Drawing.Point(24, 16);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(312, 48);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "For a New Registration Code \r\nCall your supplier on 00 0000 0000 \r\nor email s" +
				"upport@vendor.example";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnLoad
			// 
			this.btnLoad.Enabled = false;
			this.btnLoad.Location = new System.Drawing.Point(195, 216);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.TabIndex = 6;
			this.btnLoad.Text = "&Load File";
			this.ToolTip1.SetToolTip(this.btnLoad, "Load Registration Number from RegKey.txt, if it exists");
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// TRegistrationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 266);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.lblUserCode);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.RegKey4);
			this.Controls.Add(this.RegKey3);
			this.Controls.Add(this.RegKey2);
			this.Controls.Add(this.RegKey1);
			this.Name = "TRegistrationForm";
			this.Controls.SetChildIndex(this.RegKey1, 0);
			this.Controls.SetChildIndex(this.RegKey2, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.RegKey3, 0);
			this.Controls.SetChildIndex(this.RegKey4, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.lblMessage, 0);
			this.Controls.SetChildIndex(this.lblUserCode, 0);
			this.Controls.SetChildIndex(this.Label4, 0);
			this.Controls.SetChildIndex(this.btnLoad, 0);
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Registration.RegistrationCode = RegistrationCode;
            // A key is accepted only when the disk serial check finds no mismatch and at least one
            // registration day remains; if either fails, the form stays open.
            if (!Registration.DiskSerialNumberMismatch() && Registration.RegistrationDaysRemaining() > 0)
            {
                MessageBox.Show("Registration Key Accepted.", "Registration Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Invalid Registration Key. Please Try Again..", "Registration Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // The dialog stays open after a failed check, so the user can correct the key
                // without reopening it: only an accepted key closes it.
                this.btnOK.DialogResult = DialogResult.None; // Stop form from exiting

                this.ActiveControl = RegKey1;       // Make sure first box is focused.

            }
		}

		/// <summary>
		/// All four boxes share this handler: when a box holds exactly four characters, its text is
		/// upper-cased and focus moves to the next control in tab order (TabIndex 1 to 4), so the
		/// user can type 16 characters straight through.
		/// </summary>
		private void RegKey1_TextChanged(object sender, System.EventArgs e)
		{
			// if 4 chars in control, set to upper case and move to the next box..
			if ((sender as TextBox).Text.Length == 4)
			{
				(sender as TextBox).Text = (sender as TextBox).Text.ToUpper();
				this.ActiveControl = base.GetNextControl((sender as TextBox), true);
			}
		}

		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			StreamReader sr = new StreamReader(RegistrationFileName);
			string st = sr.ReadLine();
			sr.Close();
			// Only a first line of exactly 16 characters is split: ABCD1234EFGH5678 gives ABCD,
			// 1234, EFGH and 5678. Any other line, or an empty file, leaves the boxes unchanged.
			if (st != null && st.Length == 16)
			{
			  RegKey1.Text = st.Substring(0,4);
			  RegKey2.Text = st.Substring(4,4);
			  RegKey3.Text = st.Substring(8,4);
			  RegKey4.Text = st.Substring(12,4);
			}
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

		public TRegistrationForm()
		{
			InitializeComponent();
		}
    
		public TRegistrationForm(TRegistration aRegistration) 
		{
			InitializeComponent();
			this.Text = Application.ProductName + " Registration Form";
      
			this.Registration = aRegistration;
      
			lblUserCode.Text = Registration.UserCode;
      
			// The stored code must hold at least 16 characters, or Substring throws.
			RegKey1.Text = Registration.RegistrationCode.Substring(0, 4);
			RegKey2.Text = Registration.RegistrationCode.Substring(4, 4);
			RegKey3.Text = Registration.RegistrationCode.Substring(8, 4);
			RegKey4.Text = Registration.RegistrationCode.Substring(12, 4);
      
			RegistrationFileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\RegKey.txt";
			// The file is checked only once, here, so the Load button shows whether the file
			// existed when the dialog opened.
			if (System.IO.File.Exists(RegistrationFileName))
				btnLoad.Enabled = true;
		}
		
		internal string GetRegistrationCode()
		{
			// The box texts are joined in order with no separators.
			return RegKey1.Text + RegKey2.Text + RegKey3.Text + RegKey4.Text;
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string RegistrationCode 
		{
			get
			{
				return GetRegistrationCode();
			}
		}
	}
}
