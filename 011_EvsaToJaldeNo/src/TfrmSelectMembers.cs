/*
 * Lets the user pick which members of a group a payment covers. The caller passes all members and
 * a list to fill. On Load, the members appear as checkboxes under an All Members root, each node
 * tagged with its index in AllMembersList, and members whose balance rounds to zero are greyed
 * out. Checking the root checks its children, and BeforeCheck refuses greyed members. OK appends
 * every checked member to the caller's list.
 */
namespace EvsaTo.JaldeNo {
	using Units;

	using Elrevia.Delphi;
	
	[TUnitName("EvsaTo.JaldeNo.frmSelectMembers")]
	public class TfrmSelectMembers : TEcoDialog
	{
		private System.ComponentModel.Container Components;

		public TfrmSelectMembers()
		{
			InitializeComponent();
		}

		public TfrmSelectMembers(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}

		private System.Windows.Forms.TreeView tvMembers;
		/// <summary>
		/// Set through ShowBalance. It must be set before the form loads to add each member's
		/// balance to its label.
		/// </summary>
		internal bool FShowBalance;

		private void InitializeComponent()
		{
			this.tvMembers = new System.Windows.Forms.TreeView();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(64, 264);
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ky
			// 
			this.btnCancel.Location = new System.Drawing.Point(216, 264);
			this.btnCancel.Name = "btnCancel";
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 312);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(352, 22);
			this.sbPanel3.Text = "TEcoDialog";
			this.sbPanel3.Width = 136;
			// 
			// tvMembers
			// 
			this.tvMembers.CheckBoxes = true;
			this.tvMembers.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvMembers.ImageIndex = -1;
			this.tvMembers.Location = new System.Drawing.Point(8, 8);
			this.tvMembers.Name = "tvMembers";
			this.tvMembers.SelectedImageIndex = -1;
			this.tvMembers.Size = new System.Drawing.Size(336, 232);
			this.tvMembers.TabIndex = 2;
			this.tvMembers.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvMembers_AfterCheck);
			this.tvMembers.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMembers_BeforeCheck);
			// 
			// TfrmSelectMembers
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 334);
			this.Controls.Add(this.tvMembers);
			this.Name = "TfrmSelectMembers";
			this.StatusText = "TEcoDialog";
			this.Text = "Select Members for Payment";
			this.Load += new System.EventHandler(this.TfrmSelectMembers_Load);
			this.Controls.SetChildIndex(this.tvMembers, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);
		}

		internal System.Collections.ArrayList AllMembersList;
		/// <summary>
		/// This is the same list object the caller passed, so members added in btnOK_Click are
		/// visible to the caller after the dialog closes. It is appended to, not cleared.
		/// </summary>
		internal System.Collections.ArrayList SelectedMemberList;

		public TfrmSelectMembers(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace, [System.Runtime.InteropServices.In] System.Collections.ArrayList aAllMembers, ref System.Collections.ArrayList aSelectedMemberList) : base(aEcoSpace)
		{
			InitializeComponent();
			AllMembersList = aAllMembers;
			SelectedMemberList = aSelectedMemberList;
		}

		private void TfrmSelectMembers_Load(object sender, System.EventArgs e)
		{
			tvMembers.BeginUpdate();
			CoreClassesUnit.GroupMember tmpGroupMember;
			System.Windows.Forms.TreeNode tmpTreeNode;
			System.Windows.Forms.TreeNode tmpNode = tvMembers.Nodes.Add("All Members");
			{
				int upto7 = AllMembersList.Count - 1;
				int tmpIndex = 0;
				if (tmpIndex <= upto7) do
				{
					tmpGroupMember = AllMembersList[tmpIndex] as CoreClassesUnit.GroupMember;
					if (FShowBalance)
						tmpTreeNode = tmpNode.Nodes.Add(tmpGroupMember.MemberCustomer.FullName + " " + tmpGroupMember.BalanceOwing.ToString("C"));
					else
						tmpTreeNode = tmpNode.Nodes.Add(tmpGroupMember.MemberCustomer.FullName);
					// The index is stored instead of the member, so btnOK_Click can fetch the
					// entry back from AllMembersList.
					tmpTreeNode.Tag = tmpIndex;
					// Balances are rounded to cents first, so 0.004 or -0.003 count as paid. The
					// gray colour is the marker tvMembers_BeforeCheck tests, so the two must stay
					// in step.
					if (System.Math.Round(tmpGroupMember.BalanceOwing, 2) == 0.0)
					{
						tmpTreeNode.ForeColor = System.Drawing.Color.Gray;
						tmpTreeNode.NodeFont = new System.Drawing.Font(tvMembers.Font.Name, (float)(tvMembers.Font.Size - 1.0), System.Drawing.FontStyle.Italic);
					}
					tmpIndex++;
				}
				while (tmpIndex != upto7 + 1);
			}
			tmpNode.Expand();
			tvMembers.EndUpdate();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			int tmpIndex;
			System.Windows.Forms.TreeNode tmpRootNode = tvMembers.Nodes[0];
			System.Collections.IEnumerator tmpIti = tmpRootNode.Nodes.GetEnumerator();
			tmpIti.Reset();
			while (tmpIti.MoveNext())
				if ((tmpIti.Current as System.Windows.Forms.TreeNode).Checked)
				{
					// Tag holds the int index set in the Load handler.
					tmpIndex = (int)(tmpIti.Current as System.Windows.Forms.TreeNode).Tag;
					SelectedMemberList.Add(AllMembersList[tmpIndex] as CoreClassesUnit.GroupMember);
				}
			Close();
		}

		/// <summary>
		/// Copies a node's check state to its direct children. Only the root has children, so this
		/// is what makes All Members select or clear everyone.
		/// </summary>
		private void tvMembers_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			tvMembers.BeginUpdate();
			System.Collections.IEnumerator tmpIti = e.Node.Nodes.GetEnumerator();
			tmpIti.Reset();
			while (tmpIti.MoveNext())
				(tmpIti.Current as System.Windows.Forms.TreeNode).Checked = e.Node.Checked;
			tvMembers.EndUpdate();
		}

        private void tvMembers_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Setting Checked in code raises BeforeCheck too. So when the root is checked, greyed
            // members stay unchecked and this message appears for each of them.
            if (e.Node.ForeColor == System.Drawing.Color.Gray)
            {
                e.Cancel = true;
                EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("This Member Has Paid In Full");
            }   
        }


		/// <summary>
		/// Write-only; the value is used only when the form loads.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool ShowBalance
		{
			set
			{
				FShowBalance = value;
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

		static TfrmSelectMembers()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmSelectMembers).TypeHandle);
		}
	}
}
