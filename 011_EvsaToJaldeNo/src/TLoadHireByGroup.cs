/*
 * Asks for a group number, looks up the matching Hire and exposes it through SelectedHire.
 * Pressing Enter in the text box runs the same lookup as the OK button.
 */
namespace EvsaTo.JaldeNo {
	using Units;

	using Elrevia.Delphi;
	
	[TUnitName("EvsaTo.JaldeNo.LoadHireByGroupDialog")]
	public class TLoadHireByGroup : TEcoDialog
	{
		private System.ComponentModel.Container Components;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.TextBox txtGroupNumber;
		internal CoreClassesUnit.Hire FHire;

		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.txtGroupNumber = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ky
			// 
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			// 
			// sbStatus
			// 
			this.sbStatus.Name = "sbStatus";
			this.sbPanel3.Text = "TEcoDialog";
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(16, 16);
			this.Label1.Name = "Label1";
			this.Label1.TabIndex = 4;
			this.Label1.Text = "Group Number";
			// 
			// txtGroupNumber
			// 
			this.txtGroupNumber.Location = new System.Drawing.Point(152, 16);
			this.txtGroupNumber.Name = "txtGroupNumber";
			this.txtGroupNumber.Size = new System.Drawing.Size(176, 20);
			this.txtGroupNumber.TabIndex = 1;
			this.txtGroupNumber.Text = "";
			this.txtGroupNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGroupNumber_KeyDown);
			// 
			// TLoadHireByGroup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 118);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtGroupNumber);
			this.Name = "TLoadHireByGroup";
			this.StatusText = "TEcoDialog";
			this.Text = "Enter Group Number";
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.txtGroupNumber, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);
		}

		public TLoadHireByGroup()
		{
			InitializeComponent();
		}

		public TLoadHireByGroup(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
			ActiveControl = txtGroupNumber;
		}

		private void txtGroupNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				btnOK_Click(this, null);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			object tmpObj = null;
			// Input containing a single quote is not queried, since it would end the quoted OCL
			// literal early. In that case tmpObj stays null and the not-found branch runs.
			if (txtGroupNumber.Text.IndexOf('\'') < 0)
				tmpObj = frmMain.Utility.EvaluateOclInDB("Hire.AllInstances->select(GroupNumber = '" + txtGroupNumber.Text + "')", 1);
			// Any result that is not a Hire, null included, shows an error and sets the dialog
			// result to Cancel.
			if (tmpObj != null && tmpObj is CoreClassesUnit.Hire)
				FHire = tmpObj as CoreClassesUnit.Hire;
			else
			{
                EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("Group Number Not Found");
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (Components != null)
					Components.Dispose();
			}
			base.Dispose(Disposing);
		}

		/// <summary>
		/// Holds the hire found by btnOK_Click, or null when no lookup has succeeded.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CoreClassesUnit.Hire SelectedHire
		{
			get
			{
				return FHire;
			}
			set
			{
				FHire = value;
			}
		}

		/// <summary>
		/// Runs the type initializer of the matching Units class, so its static setup is done
		/// before this dialog is used.
		/// </summary>
		static TLoadHireByGroup()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.LoadHireByGroupDialog).TypeHandle);
		}
	}
}
