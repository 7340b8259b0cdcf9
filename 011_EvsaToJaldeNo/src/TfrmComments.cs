/*
 * Shows the comments attached to a Hire, Stock or StockItem in a read-only grid. Each constructor
 * stores the owner's kind in rhRoot.StaticValueTypeName and the owner itself as the rhRoot
 * element. ehRoot evaluates self.Comments on that element and adds a derived StaffName column for
 * the grid. The Add and Edit buttons open TfrmNewComment for the owner or for the selected
 * comment. Delete runs as an EcoListAction on the grid's current row after asking "Delete
 * Comment?".
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Elrevia.Delphi;
	using Elrevia.Eco;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Persistence;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.WinForm;

	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.frmComments")]
	public class TfrmComments : TDataForm
	{
		private System.ComponentModel.Container Components;
		private System.Windows.Forms.DataGrid dgComments;
		private System.Windows.Forms.DataGridTableStyle tsComments;
		private System.Windows.Forms.DataGridTextBoxColumn colComment;
		private System.Windows.Forms.DataGridTextBoxColumn colDate;
		private System.Windows.Forms.DataGridTextBoxColumn colStaffName;
		private System.Windows.Forms.Button btnEdit;
		/// <summary>
		/// Follows the grid's current row over ehRoot; btnEdit_Click takes the comment to edit from
		/// here.
		/// </summary>
		private Elrevia.Eco.Handles.CurrencyManagerHandle cmhComments;
		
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
		/// Sets "Hire" as the default owner kind, and binds colStaffName to the StaffName column
		/// that ehRoot derives from self.CommentStaff.FullName.
		/// </summary>
		private void InitializeComponent() {
			Elrevia.Eco.Handles.Column TempAbstractColumn;
			dgComments = new DataGrid();
			tsComments = new DataGridTableStyle();
			colDate = new DataGridTextBoxColumn();
			colComment = new DataGridTextBoxColumn();
			colStaffName = new DataGridTextBoxColumn();
			btnEdit = new Button();
			cmhComments = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			((System.ComponentModel.ISupportInitialize)sbPanel1).BeginInit();
			((System.ComponentModel.ISupportInitialize)sbPanel2).BeginInit();
			((System.ComponentModel.ISupportInitialize)sbPanel3).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgComments).BeginInit();
			base.SuspendLayout();
			
			// btnAdd
			btnAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom |  						System.Windows.Forms.AnchorStyles.Left);
			btnAdd.Location = new System.Drawing.Point(92, 336);
			btnAdd.Name = "btnAdd";
			btnAdd.TabIndex = 1;
			btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			
			// btnDelete
			btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom |  						System.Windows.Forms.AnchorStyles.Left);
			EcoListActions.SetBindingContext(btnDelete, dgComments);
			EcoListActions.SetEcoListAction(btnDelete, Elrevia.Eco.WinForm.ListAction.Delete);
			btnDelete.ImageIndex = 2;
			btnDelete.Location = new System.Drawing.Point(288, 336);
			btnDelete.Name = "btnDelete";
			EcoListActions.SetRootHandle(btnDelete, ehRoot);
			
			// btnClose
			btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom |  						System.Windows.Forms.AnchorStyles.Left);
			btnClose.Location = new System.Drawing.Point(386, 336);
			btnClose.Name = "btnClose";
			EcoListActions.DeleteQuestion = "Delete Comment?";
			rhRoot.StaticValueTypeName = "Hire";
			
			// TempAbstractColumn
			TempAbstractColumn = new Elrevia.Eco.Handles.Column();
			TempAbstractColumn.Expression = "self.CommentStaff.FullName";
			TempAbstractColumn.Name = "StaffName";
			ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {TempAbstractColumn});
			ehRoot.Expression = "self.Comments";
			
			// sbStatus
			sbStatus.Location = new System.Drawing.Point(0, 376);
			sbStatus.Name = "sbStatus";
			sbStatus.Size = new System.Drawing.Size(552, 22);
			sbPanel3.Text = "TDataForm";
			sbPanel3.Width = 336;
			
			// dgComments
			dgComments.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  						| System.Windows.Forms.AnchorStyles.Left)  						| System.Windows.Forms.AnchorStyles.Right);
			dgComments.CaptionText = "Comments";
			dgComments.DataMember = "";
			dgComments.DataSource = ehRoot;
			dgComments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			dgComments.Location = new System.Drawing.Point(8, 8);
			dgComments.Name = "dgComments";
			dgComments.ReadOnly = true;
			dgComments.Size = new System.Drawing.Size(536, 312);
			dgComments.TabIndex = 0;
			dgComments.TableStyles.AddRange(new DataGridTableStyle[] {tsComments});
			
			// tsComments
			tsComments.DataGrid = dgComments;
			tsComments.GridColumnStyles.AddRange(new DataGridColumnStyle[] {			colDate, 			colComment, 			colStaffName});
			tsComments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			tsComments.MappingName = "";
			
			// colDate
			colDate.Format = "d";
			colDate.FormatInfo = null;
			colDate.HeaderText = "Date";
			colDate.MappingName = "CommentDate";
			colDate.Width = 75;
			
			// colComment
			colComment.Format = "";
			colComment.FormatInfo = null;
			colComment.HeaderText = "Comment";
			colComment.MappingName = "Details";
			colComment.Width = 240;
			
			// colStaffName
			colStaffName.Format = "";
			colStaffName.FormatInfo = null;
			colStaffName.HeaderText = "Staff Name";
			colStaffName.MappingName = "StaffName";
			colStaffName.Width = 150;
			
			// btnEdit
			btnEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom |  						System.Windows.Forms.AnchorStyles.Left);
			btnEdit.Location = new System.Drawing.Point(190, 336);
			btnEdit.Name = "btnEdit";
			btnEdit.TabIndex = 2;
			btnEdit.Text = "&Edit";
			btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			cmhComments.BindingContext = dgComments;
			cmhComments.RootHandle = ehRoot;
			
			// TfrmComments
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 398);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.dgComments);
			this.Name = "TfrmComments";
			StatusText = "TDataForm";
			this.Text = "Comments";
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.dgComments, 0);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			((System.ComponentModel.ISupportInitialize)sbPanel1).EndInit();
			((System.ComponentModel.ISupportInitialize)sbPanel2).EndInit();
			((System.ComponentModel.ISupportInitialize)sbPanel3).EndInit();
			((System.ComponentModel.ISupportInitialize)dgComments).EndInit();
			base.ResumeLayout(false);
		}
		
		/// <summary>
		/// The owner kind stored on rhRoot selects which TfrmNewComment constructor runs; a kind
		/// that matches none of the three does nothing. The new form is shown modeless, with this
		/// form as its owner.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e) {
			if (System.String.Compare(rhRoot.StaticValueTypeName, "Hire") == 0)
			{
				CoreClassesUnit.Hire TheHire = rhRoot.Element.AsObject as CoreClassesUnit.Hire;
				TfrmNewComment TheForm = new TfrmNewComment(EcoSpace, TheHire);
				TheForm.Show(this);
			}
			else if (System.String.Compare(rhRoot.StaticValueTypeName, "Stock") == 0)
			{
				
				CoreClassesUnit.Stock TheStock = rhRoot.Element.AsObject as CoreClassesUnit.Stock;
				TfrmNewComment TheForm = new TfrmNewComment(EcoSpace, TheStock);
				TheForm.Show(this);
			}
			else if (System.String.Compare(rhRoot.StaticValueTypeName, "StockItem") == 0)
			{
				
				CoreClassesUnit.StockItem TheStockItem = rhRoot.Element.AsObject as CoreClassesUnit.StockItem;
				TfrmNewComment TheForm = new TfrmNewComment(EcoSpace, TheStockItem);
				TheForm.Show(this);
			}
		}
		
		private void btnEdit_Click(object sender, System.EventArgs e) {
			// With no current row in the grid, Edit does nothing.
			if (cmhComments.Element != null)
			{
				TfrmNewComment TheForm;
				CoreClassesUnit.Comment TheComment = cmhComments.Element.AsObject as CoreClassesUnit.Comment;
				TheForm = new TfrmNewComment(EcoSpace, TheComment);
				TheForm.Show(this);
			}
		}
		
		#endregion
		
		public TfrmComments() {
			InitializeComponent();
		}
		
		public TfrmComments(IHireEcoSpace aEcoSpace, CoreClassesUnit.Hire aHire) : 
				base(aEcoSpace) {
			InitializeComponent();
			
			// The kind is set before the element so that btnAdd_Click later dispatches to the
			// matching owner type.
			rhRoot.StaticValueTypeName = "Hire";
			rhRoot.SetElement(aHire.AsIObject());
			
			// Position cursor in the Close button   
			this.ActiveControl = btnClose;
		}
		
		public TfrmComments(IHireEcoSpace aEcoSpace, CoreClassesUnit.Stock aStock) : 
				base(aEcoSpace) {
			InitializeComponent();
			
			rhRoot.StaticValueTypeName = "Stock";
			rhRoot.SetElement(aStock.AsIObject());
			
			// Position cursor in the Close button   
			this.ActiveControl = btnClose;
		}
		
		public TfrmComments(IHireEcoSpace aEcoSpace, CoreClassesUnit.StockItem aStockItem) : 
				base(aEcoSpace) {
			InitializeComponent();
			
			rhRoot.StaticValueTypeName = "StockItem";
			rhRoot.SetElement(aStockItem.AsIObject());
			
			// Position cursor in the Close button   
			this.ActiveControl = btnClose;
		}
		
		/// <summary>
		/// Leaves the "Hire" kind set by InitializeComponent in place and sets no element.
		/// </summary>
		public TfrmComments(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
	}

}
