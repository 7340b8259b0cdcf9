/*
 * Shows every Tender ordered by DisplayOrder in a read-only grid and lets the user add, edit or
 * delete them. Add and Edit open a TfrmNewTender window. Once an added tender's window closes, the
 * list is rebound and the cursor is moved. Delete is refused while the tender has payments;
 * otherwise it asks for confirmation, deletes the tender and saves to the database straight away.
 */
namespace EvsaTo.JaldeNo {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Elrevia.Delphi;
	using Elrevia.Data.Schema;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Windows.Forms;
	using System.Runtime.Serialization;

	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.frmTenders")]
	public class TfrmTenders : TEcoDataFrame {

		private System.Windows.Forms.DataGrid dgTenders;
		private System.Windows.Forms.DataGridTableStyle tsTenders;
		private System.Windows.Forms.DataGridTextBoxColumn colTenderName;
		private System.Windows.Forms.DataGridBoolColumn colAddToBanking;
		private System.Windows.Forms.DataGridTextBoxColumn colDisplayOrder;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.dgTenders = new System.Windows.Forms.DataGrid();
			this.tsTenders = new System.Windows.Forms.DataGridTableStyle();
			this.colTenderName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colAddToBanking = new System.Windows.Forms.DataGridBoolColumn();
			this.colDisplayOrder = new System.Windows.Forms.DataGridTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgTenders)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.ImageIndex = 0;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.ImageIndex = 0;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// cmhRoot
			// 
			this.cmhRoot.BindingContext = this.dgTenders;
			// 
			// EcoListActions
			// 
			this.EcoListActions.DeleteQuestion = "Delete the Selected Tender?";
			// 
			// ehRoot
			// 
			this.ehRoot.Expression = "Tender.allInstances->orderby(DisplayOrder)";
			// 
			// dgTenders
			// 
			this.dgTenders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dgTenders.CaptionText = "Tenders";
			this.dgTenders.DataMember = "";
			this.dgTenders.DataSource = this.ehRoot;
			this.dgTenders.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTenders.Location = new System.Drawing.Point(8, 8);
			this.dgTenders.Name = "dgTenders";
			this.dgTenders.ReadOnly = true;
			this.dgTenders.Size = new System.Drawing.Size(680, 450);
			this.dgTenders.TabIndex = 2;
			this.dgTenders.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.tsTenders});
			// 
			// tsTenders
			// 
			this.tsTenders.DataGrid = this.dgTenders;
			this.tsTenders.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																										this.colTenderName,
																										this.colAddToBanking,
																										this.colDisplayOrder});
			this.tsTenders.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsTenders.MappingName = "";
			// 
			// colTenderName
			// 
			this.colTenderName.Format = "";
			this.colTenderName.FormatInfo = null;
			this.colTenderName.HeaderText = "Tender Name";
			this.colTenderName.MappingName = "TenderName";
			this.colTenderName.Width = 110;
			// 
			// colAddToBanking
			// 
			this.colAddToBanking.FalseValue = ((object)(false));
			this.colAddToBanking.HeaderText = "Add To Banking?";
			this.colAddToBanking.MappingName = "AddToBanking";
			this.colAddToBanking.NullValue = null;
			this.colAddToBanking.TrueValue = ((object)(true));
			this.colAddToBanking.Width = 110;
			// 
			// colDisplayOrder
			// 
			this.colDisplayOrder.Format = "";
			this.colDisplayOrder.FormatInfo = null;
			this.colDisplayOrder.HeaderText = "Display Order";
			this.colDisplayOrder.MappingName = "DisplayOrder";
			this.colDisplayOrder.Width = 90;
			// 
			// TfrmTenders
			// 
			this.Controls.Add(this.dgTenders);
			this.Name = "TfrmTenders";
			this.Size = new System.Drawing.Size(692, 530);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.dgTenders, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			((System.ComponentModel.ISupportInitialize)(this.dgTenders)).EndInit();
			this.ResumeLayout(false);

		}

		private void btnAdd_Click(object sender, System.EventArgs e) {
			TfrmNewTender tfrmNewTender = new TfrmNewTender(this.EcoSpace);
			// The new tender is given the next display order so it sorts last. For example, with 4
			// tenders listed it gets 5.
			tfrmNewTender.DisplayOrder = this.ehRoot.Element.GetAsCollection().Count + 1;
			// Only the add path listens for Closed, so editing an existing tender does not move
			// the cursor.
			tfrmNewTender.Closed += new System.EventHandler(this.AddTender_Closed);
			tfrmNewTender.Show(this);
		}

		private void btnEdit_Click(object sender, System.EventArgs e) {
			if (this.cmhRoot.Element != null) {
				FinanceClassesUnit.Tender tender = this.cmhRoot.Element.AsObject as FinanceClassesUnit.Tender;
				TfrmNewTender tfrmNewTender = new TfrmNewTender(this.EcoSpace, tender);
				tfrmNewTender.Show(this);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e) {
			if (this.cmhRoot.Element != null) {
				// Any payment that refers to this tender blocks the delete, and the count is shown
				// in the error message.
				int cnt = ((FinanceClassesUnit.Tender) this.cmhRoot.Element.AsObject).Payments.Count;
				if(cnt > 0) {
					EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("Unable to Delete This Tender.\rIt Was Used in " + cnt.ToString() + " Payments.");
				} else {
					if (EvsaTo.JaldeNo.Units.uUtilities.GraniteYesNoBox("Delete Tender "+((FinanceClassesUnit.Tender) this.cmhRoot.Element.AsObject).TenderName)) {
						((IObject) this.cmhRoot.Element).Delete();
						// Saves the deletion at once instead of leaving it pending in the
						// EcoSpace.
						this.EcoSpace.UpdateDatabase();
					}
				}
			}
		}

		internal void AddTender_Closed(System.Object sender, System.EventArgs e) {
			// Rebuilds the binding list first, so the count used on the next line includes the
			// newly added tender.
			this.ehRoot.EnsureBindingList();
			this.cmhRoot.Position = this.ehRoot.Element.GetAsCollection().Count;
		}

		public TfrmTenders() {
			InitializeComponent();
		}

		public TfrmTenders(IHireEcoSpace aEcoSpace) : base(aEcoSpace) {
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Delphi Class Initialization Code
	#pragma warning disable 414
		static TfrmTenders() {
			// Forces the static constructor of the frmTenders unit class to run before this form
			// type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmTenders).TypeHandle);
		}
	#pragma warning restore 414
		#endregion

	}
}
