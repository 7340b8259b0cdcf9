using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Elrevia.Delphi;

using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;


using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	public class TBondTypes : TEcoDataFrame
	{
		private System.Windows.Forms.DataGrid dgBondTypes;
		private System.Windows.Forms.DataGridTableStyle tsTenders;
		private System.Windows.Forms.DataGridTextBoxColumn colBondName;
		private System.Windows.Forms.DataGridBoolColumn colIsCash;
		private System.Windows.Forms.DataGridBoolColumn colIsImprint;
		private System.Windows.Forms.DataGridBoolColumn colLicenceNumber;
		private System.Windows.Forms.DataGridBoolColumn colCreditCardNumber;

		public TBondTypes()
		{
			InitializeComponent();
		}

		public TBondTypes(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				((IDisposable)components).Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dgBondTypes = new System.Windows.Forms.DataGrid();
			this.tsTenders = new System.Windows.Forms.DataGridTableStyle();
			this.colBondName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colIsCash = new System.Windows.Forms.DataGridBoolColumn();
			this.colIsImprint = new System.Windows.Forms.DataGridBoolColumn();
			this.colLicenceNumber = new System.Windows.Forms.DataGridBoolColumn();
			this.colCreditCardNumber = new System.Windows.Forms.DataGridBoolColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgBondTypes)).BeginInit();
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
			this.btnDelete.Name = "btnDelete";
			this.EcoListActions.SetRootHandle(this.btnDelete, this.ehRoot);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			//
			// btnEdit
			//
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			//
			// cmhRoot
			//
			this.cmhRoot.BindingContext = this.dgBondTypes;
			//
			// EcoListActions
			//
			this.EcoListActions.DeleteQuestion = "Delete the Selected Tender?";
			//
			// ehRoot
			//
			this.ehRoot.Expression = "BondType.allInstances->orderby(BondName)";
			//
			// dgBondTypes
			//
			this.dgBondTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgBondTypes.CaptionText = "Bond Types";
			this.dgBondTypes.DataMember = "";
			this.dgBondTypes.DataSource = this.ehRoot;
			this.dgBondTypes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgBondTypes.Location = new System.Drawing.Point(8, 8);
			this.dgBondTypes.Name = "dgBondTypes";
			this.dgBondTypes.ReadOnly = true;
			this.dgBondTypes.Size = new System.Drawing.Size(680, 450);
			this.dgBondTypes.TabIndex = 2;
			this.dgBondTypes.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
				this.tsTenders});
			//
			// tsTenders
			//
			this.tsTenders.DataGrid = this.dgBondTypes;
			this.tsTenders.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
				this.colBondName,
				this.colIsCash,
				this.colIsImprint,
				this.colLicenceNumber,
				this.colCreditCardNumber});
			this.tsTenders.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsTenders.MappingName = "";
			//
			// colBondName
			//
			this.colBondName.Format = "";
			this.colBondName.FormatInfo = null;
			this.colBondName.HeaderText = "Bond Type Name";
			this.colBondName.MappingName = "BondName";
			this.colBondName.Width = 175;
			//
			// colIsCash
			//
			this.colIsCash.FalseValue = false;
			this.colIsCash.HeaderText = "Cash?";
			this.colIsCash.MappingName = "IsCash";
			this.colIsCash.NullValue = null;
			this.colIsCash.TrueValue = true;
			this.colIsCash.Width = 55;
			//
			// colIsImprint
			//
			this.colIsImprint.FalseValue = false;
			this.colIsImprint.HeaderText = "Imprint?";
			this.colIsImprint.MappingName = "IsImprint";
			this.colIsImprint.NullValue = null;
			this.colIsImprint.TrueValue = true;
			this.colIsImprint.Width = 55;
			//
			// colLicenceNumber
			//
			this.colLicenceNumber.FalseValue = false;
			this.colLicenceNumber.HeaderText = "Licence Number?";
			this.colLicenceNumber.MappingName = "IsLicenceNumber";
			this.colLicenceNumber.NullValue = null;
			this.colLicenceNumber.TrueValue = true;
			this.colLicenceNumber.Width = 95;
			//
			// colCreditCardNumber
			//
			this.colCreditCardNumber.FalseValue = false;
			this.colCreditCardNumber.HeaderText = "Card Number?";
			this.colCreditCardNumber.MappingName = "IsCreditCardnumber";
			this.colCreditCardNumber.NullValue = null;
			this.colCreditCardNumber.TrueValue = true;
			this.colCreditCardNumber.Width = 85;
			//
			// TBondTypes
			//
			this.Controls.Add(this.dgBondTypes);
			this.Name = "TBondTypes";
			this.Size = new System.Drawing.Size(692, 530);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.dgBondTypes, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			((System.ComponentModel.ISupportInitialize)(this.dgBondTypes)).EndInit();
			this.ResumeLayout(false);
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			TBondTypeAddEdit addEdit = new TBondTypeAddEdit(EcoSpace);
			addEdit.Show(this);
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// With no row selected the button does nothing.
			if (cmhRoot.Element != null)
			{
				FinanceClassesUnit.BondType bondType = cmhRoot.Element.AsObject as FinanceClassesUnit.BondType;
				TBondTypeAddEdit addEdit = new TBondTypeAddEdit(EcoSpace, bondType);
				addEdit.Show(this);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (cmhRoot.Element != null)
			{
				// A bond type still referenced by any hire bond cannot be deleted; the count shown
				// tells the user how many hires use it.
				int count = ((ICollection)((FinanceClassesUnit.BondType)cmhRoot.Element.AsObject).MemberBonds).Count;
				if (count > 0)
					uUtilities.GraniteErrorBox("Unable to Delete This Bond Type.\rIt Was Used in " + count.ToString() + " Hires.");
				else if (uUtilities.GraniteYesNoBox("Delete Bond Type " + ((FinanceClassesUnit.BondType)cmhRoot.Element.AsObject).BondName))
				{
					((IObject)cmhRoot.Element).Delete();
					// The delete is written to the database straight away, not left pending in the
					// EcoSpace.
					EcoSpace.UpdateDatabase();
				}
			}
		}
	}
}
