/*
 * Shows every BondType in a read-only grid ordered by BondName and opens add/edit dialogs or
 * deletes the selected row. The grid is bound to the root handle ehRoot, and cmhRoot tracks its
 * current row, so the button handlers act on whatever row is selected. A delete is refused while
 * the bond type still has member bonds. TProgressDialog is a separate small form with a label and
 * progress bar that opens at a fixed offset from the form that owns it.
 */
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
			// Element is null when no row is selected, in which case the click does nothing.
			if (cmhRoot.Element != null)
			{
				// The `as` cast yields null if the element is not a BondType, and that null is
				// passed on to the dialog unchanged.
				FinanceClassesUnit.BondType bondType = cmhRoot.Element.AsObject as FinanceClassesUnit.BondType;
				TBondTypeAddEdit addEdit = new TBondTypeAddEdit(EcoSpace, bondType);
				addEdit.Show(this);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (cmhRoot.Element != null)
			{
				// Any non-zero count of MemberBonds blocks the delete; the message reports these
				// as hires.
				int count = ((ICollection)((FinanceClassesUnit.BondType)cmhRoot.Element.AsObject).MemberBonds).Count;
				if (count > 0)
					uUtilities.GraniteErrorBox("Unable to Delete This Bond Type.\rIt Was Used in " + count.ToString() + " Hires.");
				else if (uUtilities.GraniteYesNoBox("Delete Bond Type " + ((FinanceClassesUnit.BondType)cmhRoot.Element.AsObject).BondName))
				{
					((IObject)cmhRoot.Element).Delete();
					// The database is written straight away, only after a confirmed delete, so a
					// declined prompt leaves stored data untouched.
					EcoSpace.UpdateDatabase();
				}
			}
		}
	}

	public class TProgressDialog : System.Windows.Forms.Form
	{
		internal string FProgressMessage;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.ProgressBar ProgressBar1;
		private System.Windows.Forms.Label Label1;

		public TProgressDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TProgressDialog));
			this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
			this.Label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// ProgressBar1
			//
			this.ProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ProgressBar1.Location = new System.Drawing.Point(8, 48);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new System.Drawing.Size(344, 23);
			this.ProgressBar1.TabIndex = 0;
			//
			// Label1
			//
			this.Label1.Location = new System.Drawing.Point(16, 16);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(328, 23);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Building Report";
			//
			// TProgressDialog
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 78);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.ProgressBar1);
			this.Icon = resources.GetObject("$this.Icon") as System.Drawing.Icon;
			this.Name = "TProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Progress";
			this.ResumeLayout(false);
		}

		internal void SetProgressMessage(string sMessage)
		{
			// The field backs the ProgressMessage getter; writing the field directly would leave
			// the label stale.
			FProgressMessage = sMessage;
			Label1.Text = sMessage;
		}

		internal void SetProgressValue(int iValue)
		{
			// No range is set, so the bar keeps its default 0 to 100, and a value outside it
			// throws ArgumentOutOfRangeException.
			ProgressBar1.Value = iValue;
		}

		public void Show(System.Windows.Forms.Form aForm)
		{
			Owner = aForm;
			// StartPosition is Manual, so this Location is used: an owner at (200, 100) puts the
			// dialog at (310, 160).
			Location = new System.Drawing.Point(aForm.Location.X + 110, aForm.Location.Y + 60);
			base.Show();
		}

		public void Show(TEcoFrame aFrame)
		{
			// The frame must already sit on a form, since ParentForm supplies both the owner and
			// the position.
			Owner = aFrame.ParentForm;
			Location = new System.Drawing.Point(aFrame.ParentForm.Location.X + 110, aFrame.ParentForm.Location.Y + 60);
			base.Show();
		}

		public void SetLocation(TEcoFrame aFrame)
		{
			// Same placement as Show, but the dialog is not displayed.
			Location = new System.Drawing.Point(aFrame.ParentForm.Location.X + 110, aFrame.ParentForm.Location.Y + 60);
			Owner = aFrame.ParentForm;
		}

		public void SetLocation(System.Windows.Forms.Form aForm)
		{
			Location = new System.Drawing.Point(aForm.Location.X + 110, aForm.Location.Y + 60);
			Owner = aForm;
		}

		[Browsable(false)]
		public string ProgressMessage
		{
			get { return FProgressMessage; }
			set { SetProgressMessage(value); }
		}

		[Browsable(false)]
		public int ProgressValue
		{
			set { SetProgressValue(value); }
		}
	}
}
