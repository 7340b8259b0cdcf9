/*
 * Lists one customer's additional numbers in a grid bound to the ehRoot handle, which evaluates
 * self.CustomerAdditionalNumber against the customer held in rhRoot. Deleting goes through the Eco
 * list action on the grid's current row, after the confirmation question. Adding opens a
 * TfrmNewAdditionalNumber dialog for the same customer.
 */
#pragma warning disable 1591

namespace EvsaTo.JaldeNo
{
	using System;
	using CoreClassesUnit;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.WinForm;
	using Elrevia.Eco.Persistence ;
	using Elrevia.Eco.Persistence.Multi ;
	using EvsaTo.JaldeNo.Units ;
	using System.Drawing ;
	using Elrevia.Eco.ObjectRepresentation ;
	using Elrevia.Data.Schema ;
	using Elrevia.Data.Common ;
	using System.Collections.Generic;

	public partial class TfrmAdditionalNumbers: TDataForm		
	{
		public TfrmAdditionalNumbers()
		{
			InitializeComponent();
		}

		private System.ComponentModel.Container Components;
		private System.Windows.Forms.DataGrid dgNumbers;
		private System.Windows.Forms.DataGridTableStyle dgStyle;
		private System.Windows.Forms.DataGridTextBoxColumn colNumbers;
		
		#region Designer generated code
		/// <summary>
		/// This Method is required for Designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.dgNumbers = new System.Windows.Forms.DataGrid();
			this.dgStyle = new System.Windows.Forms.DataGridTableStyle();
			this.colNumbers = new System.Windows.Forms.DataGridTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgNumbers)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.Location = new System.Drawing.Point(16, 344);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.EcoListActions.SetBindingContext(this.btnDelete, this.dgNumbers);
			this.EcoListActions.SetEcoListAction(this.btnDelete, Elrevia.Eco.WinForm.ListAction.Delete);
			this.btnDelete.ImageIndex = 2;
			this.btnDelete.Location = new System.Drawing.Point(112, 344);
			this.btnDelete.Name = "btnDelete";
			this.EcoListActions.SetRootHandle(this.btnDelete, this.ehRoot);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.Location = new System.Drawing.Point(208, 344);
			this.btnClose.Name = "btnClose";
			// 
			// rhRoot
			// 
			this.rhRoot.StaticValueTypeName = "Customer";
			// 
			// ehRoot
			// 
			this.EcoListActions.DeleteQuestion = "Delete Additional Number?";
			this.ehRoot.Expression = "self.CustomerAdditionalNumber";
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 384);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(304, 22);
			// 
			// dgNumbers
			// 
			this.dgNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dgNumbers.CaptionText = "Additional Customer Numbers";
			this.dgNumbers.DataMember = "";
			this.dgNumbers.DataSource = this.ehRoot;
			this.dgNumbers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgNumbers.Location = new System.Drawing.Point(16, 16);
			this.dgNumbers.Name = "dgNumbers";
			this.dgNumbers.Size = new System.Drawing.Size(276, 312);
			this.dgNumbers.TabIndex = 4;
			this.dgNumbers.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								   this.dgStyle});
			// 
			// dgStyle
			// 
			this.dgStyle.DataGrid = this.dgNumbers;
			this.dgStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																									  this.colNumbers});
			this.dgStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStyle.MappingName = "";
			// 
			// colNumbers
			// 
			this.colNumbers.Format = "";
			this.colNumbers.FormatInfo = null;
			this.colNumbers.HeaderText = "Addition Number";
			this.colNumbers.MappingName = "AdditionalCustomerNumber";
			this.colNumbers.Width = 205;
			// 
			// TfrmAdditionalNumbers
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 406);
			this.Controls.Add(this.dgNumbers);
			this.Name = "TfrmAdditionalNumbers";
			this.StatusText = "TDataForm";
			this.Text = "Additional Customer Numbers";
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.dgNumbers, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgNumbers)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			TfrmNewAdditionalNumber lfrmNewAdditionalNumber;
			// The cast with as gives null when the root element is not a Customer, and that value
			// is passed straight to the dialog.
			Customer lCustomer = this.rhRoot.Element.AsObject as Customer;

			lfrmNewAdditionalNumber = new TfrmNewAdditionalNumber( this.EcoSpace, lCustomer );
			// Show with an owner opens the dialog modelessly, so this handler returns at once.
			lfrmNewAdditionalNumber.Show( this );
		}
		
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && this.Components != null) this.Components.Dispose();
			base.Dispose (Disposing);
		}

		public TfrmAdditionalNumbers(IHireEcoSpace aEcoSpace, Customer aCustomer) : base(aEcoSpace)
		{
			InitializeComponent();
			// Setting the root element makes ehRoot re-evaluate, which fills the grid with this
			// customer's numbers.
			this.rhRoot.SetElement( aCustomer.AsIObject() );
			this.Text = "Additional Customer Numbers for " + aCustomer.FullName;
		}

		public TfrmAdditionalNumbers(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
	}
}

#pragma warning restore 1591
