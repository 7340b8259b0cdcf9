/*
 * Read-only grid of the status changes of every hired item for every member of one Hire. ehRoot
 * flattens Members, then MemberItems, then HiredItemStatuses into one unordered list. Three
 * derived columns give staff name, stock description plus size, and member name. Date/time and
 * status name are read straight from each row.
 */
namespace EvsaTo.JaldeNo
{
	using Elrevia.Delphi;
	using Elrevia.Eco.Handles;
	using Configuration;
	using CoreClassesUnit;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	/// <summary>
	/// Summary description for frmStatusChanges.
	/// </summary>
	public class TfrmStatusChanges : TEcoDialog
	{
		private System.Windows.Forms.DataGrid dgStatusChanges;
		private System.Windows.Forms.DataGridTableStyle tsStatusChanges;
		private System.Windows.Forms.DataGridTextBoxColumn colDateTime;
		private System.Windows.Forms.DataGridTextBoxColumn colStatusType;
		private System.Windows.Forms.DataGridTextBoxColumn colStaff;
        private DataGridTextBoxColumn colStockItem;
        private DataGridTextBoxColumn colMemberName;
        /// <summary>
        /// Never assigned here, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container Components = null;

		public TfrmStatusChanges()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// rhRoot's static type is already Hire from the designer, so binding the element is
		/// enough.
		/// </summary>
		public TfrmStatusChanges(IHireEcoSpace aEcoSpace, Hire aHire):base(aEcoSpace)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Assign the Passed Hire Element
			rhRoot.SetElement(aHire.AsIObject());
		}

		/// <summary>
		/// Binds no root element, so ehRoot has nothing to evaluate.
		/// </summary>
		public TfrmStatusChanges(IHireEcoSpace aEcoSpace):base(aEcoSpace)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(  bool Disposing )
		{
			if(  Disposing )
			{
				if(Components != null)
				{
					Components.Dispose();
				}
			}
			base.Dispose( Disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            Elrevia.Eco.Handles.Column Column3 = new Elrevia.Eco.Handles.Column();
            Elrevia.Eco.Handles.Column Column2 = new Elrevia.Eco.Handles.Column();
            Elrevia.Eco.Handles.Column Column1 = new Elrevia.Eco.Handles.Column();
            this.dgStatusChanges = new System.Windows.Forms.DataGrid();
            this.tsStatusChanges = new System.Windows.Forms.DataGridTableStyle();
            this.colDateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colStatusType = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colMemberName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colStockItem = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colStaff = new System.Windows.Forms.DataGridTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStatusChanges)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(215, 256);
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(319, 256);
            this.btnCancel.Name = "btnCancel";
            // 
            // rhRoot
            // 
            this.rhRoot.StaticValueTypeName = "Hire";
            // 
            // Column3
            // 
            Column3.Expression = "self.StatusChangeStaff.FullName";
            Column3.Name = "StaffFullName";
            // 
            // Column2
            // 
            Column2.Expression = "self.ParentItem.HiredStockItem.ParentStock.StockDescription + \' \' + self.ParentI" +
                "tem.HiredStockItem.ItemSize";
            Column2.Name = "StockItemDescription";
            // 
            // Column1
            // 
            Column1.Expression = "self.ParentItem.ItemMember.MemberCustomer.FullName";
            Column1.Name = "MemberName";
            // 
            // ehRoot
            // 
            this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
            Column3,
            Column2,
            Column1});
            this.ehRoot.Expression = "self.Members.MemberItems.HiredItemStatuses";
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 288);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(608, 22);
            // 
            // dgStatusChanges
            // 
            this.dgStatusChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgStatusChanges.CaptionText = "Changes";
            this.dgStatusChanges.DataMember = "";
            this.dgStatusChanges.DataSource = this.ehRoot;
            this.dgStatusChanges.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStatusChanges.Location = new System.Drawing.Point(8, 8);
            this.dgStatusChanges.Name = "dgStatusChanges";
            this.dgStatusChanges.ReadOnly = true;
            this.dgStatusChanges.Size = new System.Drawing.Size(592, 240);
            this.dgStatusChanges.TabIndex = 4;
            this.dgStatusChanges.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsStatusChanges});
            // 
            // tsStatusChanges
            // 
            this.tsStatusChanges.DataGrid = this.dgStatusChanges;
            this.tsStatusChanges.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colDateTime,
            this.colStatusType,
            this.colMemberName,
            this.colStockItem,
            this.colStaff});
            this.tsStatusChanges.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.tsStatusChanges.MappingName = "";
            // 
            // colDateTime
            // 
            this.colDateTime.Format = "";
            this.colDateTime.FormatInfo = null;
            this.colDateTime.HeaderText = "Date/Time";
            this.colDateTime.MappingName = "StatusDateTime";
            this.colDateTime.Width = 75;
            // 
            // colStatusType
            // 
            this.colStatusType.Format = "";
            this.colStatusType.FormatInfo = null;
            this.colStatusType.HeaderText = "Event";
            this.colStatusType.MappingName = "StatusName";
            this.colStatusType.Width = 75;
            // 
            // colMemberName
            // 
            this.colMemberName.Format = "";
            this.colMemberName.FormatInfo = null;
            this.colMemberName.HeaderText = "Group Member";
            this.colMemberName.MappingName = "MemberName";
            this.colMemberName.Width = 125;
            // 
            // colStockItem
            // 
            this.colStockItem.Format = "";
            this.colStockItem.FormatInfo = null;
            this.colStockItem.HeaderText = "Stock Item";
            this.colStockItem.MappingName = "StockItemDescription";
            this.colStockItem.Width = 150;
            // 
            // colStaff
            // 
            this.colStaff.Format = "";
            this.colStaff.FormatInfo = null;
            this.colStaff.HeaderText = "Staff";
            this.colStaff.MappingName = "StaffFullName";
            this.colStaff.Width = 125;
            // 
            // TfrmStatusChanges
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(608, 310);
            this.Controls.Add(this.dgStatusChanges);
            this.Name = "TfrmStatusChanges";
            this.StatusText = "TfrmStatusChanges";
            this.Text = "Hire Status Changes";
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.dgStatusChanges, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStatusChanges)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Closes the dialog; Cancel has no handler here.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {
		    this.Close();
		}
	}
}
