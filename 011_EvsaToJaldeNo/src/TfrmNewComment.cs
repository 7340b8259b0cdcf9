/*
 * Adds a new comment to a Hire, Stock or StockItem, or edits an existing Comment. Each constructor
 * stores the target object in rhRoot and its kind in StaticValueTypeName. btnOK_Click and the Load
 * handler read that kind later to choose their path. On load, an existing comment's staff is shown
 * and its staff code is locked. On OK, the staff code is checked, the comment is created or
 * reused, its text and staff are set, and the EcoSpace is written to the database.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System.Runtime.Serialization.Formatters;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using CoreClassesUnit;
	using EvsaTo.JaldeNo.Units;
	using Elrevia.Delphi;
	using Elrevia.Eco;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Persistence;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.WinForm;

	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.frmNewComment")]
	public class TfrmNewComment : TEcoDialogWithStaff
	{
		private System.ComponentModel.Container Components;
		private System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.Label Label1;
		
		// Clean up any resources being used.
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && (Components != null))
			{
				Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		#region Component Designer generated code

		/// <summary>
		/// Wires btnOK_Click and the Load handler; the staff controls and buttons come from the
		/// base dialog.
		/// </summary>
		private void InitializeComponent() {
			txtComment = new TextBox();
			Label1 = new Label();
			((System.ComponentModel.ISupportInitialize)sbPanel1).BeginInit();
			((System.ComponentModel.ISupportInitialize)sbPanel2).BeginInit();
			((System.ComponentModel.ISupportInitialize)sbPanel3).BeginInit();
			base.SuspendLayout();
			
			// lblStaffCode
			lblStaffCode.Name = "lblStaffCode";
			
			// txtStaffCode
			txtStaffCode.Name = "txtStaffCode";
			txtStaffCode.TabIndex = 1;
			
			// lblStaffName
			lblStaffName.Name = "lblStaffName";
			
			// btnOK
			btnOK.Name = "btnOK";
			btnOK.Click += new System.EventHandler(this.btnOK_Click);
			
			// btnCancel
			btnCancel.Name = "btnCancel";
			
			// sbStatus
			sbStatus.Name = "sbStatus";
			
			// sbPanel3
			sbPanel3.Text = "TEcoDialogWithStaff";
			
			// txtComment
			txtComment.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			txtComment.Location = new System.Drawing.Point(136, 8);
			txtComment.Multiline = true;
			txtComment.Name = "txtComment";
			txtComment.Size = new System.Drawing.Size(288, 48);
			txtComment.TabIndex = 0;
			txtComment.Text = "";
			
			// Label1
			Label1.Location = new System.Drawing.Point(16, 16);
			Label1.Name = "Label1";
			Label1.TabIndex = 0;
			Label1.Text = "Comment";
			
			// TfrmNewComment
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 190);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtComment);
			this.Name = "TfrmNewComment";
			StatusText = "TEcoDialogWithStaff";
			this.Text = "Add Comment";
			this.Load += new System.EventHandler(this.TfrmNewComment_Load);
			this.Controls.SetChildIndex(this.lblStaffCode, 0);
			this.Controls.SetChildIndex(this.txtStaffCode, 0);
			this.Controls.SetChildIndex(this.lblStaffName, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.txtComment, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			((System.ComponentModel.ISupportInitialize)sbPanel1).EndInit();
			((System.ComponentModel.ISupportInitialize)sbPanel2).EndInit();
			((System.ComponentModel.ISupportInitialize)sbPanel3).EndInit();
			base.ResumeLayout(false);
		}
		
		#endregion
		
		private void btnOK_Click(object sender, System.EventArgs e) {
			// Empty text closes the form without saving, even in edit mode, so an existing comment
			// keeps its old details.
			if (txtComment.Text.Length == 0)
				this.Close();
			else if (CheckStaffCode())
			{
				// If CheckStaffCode fails, nothing is saved and the dialog stays open.
				Comment TheComment;
				// In edit mode the existing comment is reused, so its date and owner link stay
				// unchanged.
				if (System.String.Compare(rhRoot.StaticValueTypeName, "Comment") == 0)
					TheComment = rhRoot.Element.AsObject as CoreClassesUnit.Comment;
				else
				{
					TheComment = new CoreClassesUnit.Comment(EcoSpace);
					// The date is stored as a string made from the current local time.
					TheComment.CommentDate = System.Convert.ToString(System.DateTime.Now);
					// The owner kind decides which single owner link the new comment receives.
					if (System.String.Compare(rhRoot.StaticValueTypeName, "Hire") == 0)
						TheComment.CommentHire = rhRoot.Element.AsObject as CoreClassesUnit.Hire;
					if (System.String.Compare(rhRoot.StaticValueTypeName, "Stock") == 0)
						TheComment.CommentStock = rhRoot.Element.AsObject as CoreClassesUnit.Stock;
					if (System.String.Compare(rhRoot.StaticValueTypeName, "StockItem") == 0)
						TheComment.CommentStockItem = rhRoot.Element.AsObject as CoreClassesUnit.StockItem;
				}
				
				TheComment.Details = txtComment.Text;
				// The staff held in the inherited FStaff is assigned again on every save, in edit
				// mode too.
				TheComment.CommentStaff = FStaff;
				
				// Persists the pending changes before the form closes.
				EcoSpace.UpdateDatabase();
				
				this.Close();
			}
		}
		
		private void TfrmNewComment_Load(object sender, System.EventArgs e) {
			// Edit mode shows the comment's staff and makes the code read-only so that the staff
			// cannot be changed.
			if (System.String.Compare(rhRoot.StaticValueTypeName, "Comment") == 0)
			{
				txtStaffCode.Text = (rhRoot.Element.AsObject as CoreClassesUnit.Comment).CommentStaff.StaffCode;
				txtStaffCode.ReadOnly = true;
				lblStaffName.Text = (rhRoot.Element.AsObject as CoreClassesUnit.Comment).CommentStaff.FullName;
			}
			
			this.ActiveControl = txtComment;
		}
		
		public TfrmNewComment() {
			InitializeComponent();
		}
		
		public TfrmNewComment(IHireEcoSpace aEcoSpace, CoreClassesUnit.Hire aHire) : 
				base(aEcoSpace) {
			InitializeComponent();
			
			rhRoot.SetElement(aHire.AsIObject());
			rhRoot.StaticValueTypeName = "Hire";
		}
		
		public TfrmNewComment(IHireEcoSpace aEcoSpace, CoreClassesUnit.Stock aStock) : 
				base(aEcoSpace) {
			InitializeComponent();
			
			rhRoot.SetElement(aStock.AsIObject());
			rhRoot.StaticValueTypeName = "Stock";
		}
		
		public TfrmNewComment(IHireEcoSpace aEcoSpace, CoreClassesUnit.StockItem aStockItem) : 
				base(aEcoSpace) {
			InitializeComponent();
			
			rhRoot.SetElement(aStockItem.AsIObject());
			rhRoot.StaticValueTypeName = "StockItem";
		}
		
		public TfrmNewComment(IHireEcoSpace aEcoSpace, CoreClassesUnit.Comment aComment) : 
				base(aEcoSpace) {
			InitializeComponent();
			
			rhRoot.SetElement(aComment.AsIObject());
			rhRoot.StaticValueTypeName = "Comment";
			// Pre-fills the box so that an edit starts from the current text.
			txtComment.Text = aComment.Details;
		}
		
		public TfrmNewComment(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
	}

}
