/*
 * A dialog lists every Zkey in a grid, newest ZkeyDateTime first, showing the date and a
 * currency-formatted total. Clicking OK reads the row under the grid's current position, stores it
 * and closes the dialog, so the caller can then read the choice through SelectedZkey.
 */
namespace EvsaTo.JaldeNo
{
	using System.Drawing;
	using System.ComponentModel;
	using System;
	using System.Windows.Forms;
	using Elrevia.Eco.Windows.Forms;
	using Elrevia.Eco.Interfaces;
	using Elrevia.Eco.Handles;
	using Elrevia.Delphi;
	using JaldeNoEcoSpace;

    [TUnitName("EvsaTo.JaldeNo.FindZkey")]
	public partial class TFindZkey: TEcoDialog
	{
		private System.ComponentModel.Container Components;

		private System.Windows.Forms.DataGrid dgZkeys;
		private System.Windows.Forms.DataGridTableStyle tsZkey;
		private System.Windows.Forms.DataGridTextBoxColumn colDateTime;

		/// <summary>
		/// Tracks ehRoot's list through the grid's binding context, so its Element is the grid's
		/// current row.
		/// </summary>
		private CurrencyManagerHandle cmhZkey;
		private System.Windows.Forms.DataGridTextBoxColumn colTotalAmount;

		/// <summary>
		/// Stays null unless OK picks a row or the SelectedZkey setter assigns one.
		/// </summary>
		internal FinanceClassesUnit.Zkey FZkey;

		private void InitializeComponent()
		{
			this.dgZkeys = new System.Windows.Forms.DataGrid();
			this.tsZkey = new System.Windows.Forms.DataGridTableStyle();
			this.colDateTime = new System.Windows.Forms.DataGridTextBoxColumn();
			this.cmhZkey = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.colTotalAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgZkeys)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(59, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(171, 232);
			this.btnCancel.Name = "btnCancel";
			// 
			// rhRoot
			// 
			this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
			this.ehRoot.Expression = "Zkey.allInstances->orderdescending(ZkeyDateTime)";
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 272);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(304, 22);
			// 
			// sbPanel3
			// 
			this.sbPanel3.Text = "TEcoDialogWithStaff";
			this.sbPanel3.Width = 88;
			// 
			// dgZkeys
			// 
			this.dgZkeys.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dgZkeys.CaptionText = "Zkeys";
			this.dgZkeys.DataMember = "";
			this.dgZkeys.DataSource = this.ehRoot;
			this.dgZkeys.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgZkeys.Location = new System.Drawing.Point(8, 8);
			this.dgZkeys.Name = "dgZkeys";
			this.dgZkeys.Size = new System.Drawing.Size(288, 208);
			this.dgZkeys.TabIndex = 6;
			this.dgZkeys.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                this.tsZkey});
			// 
			// tsZkey
			// 
			this.tsZkey.DataGrid = this.dgZkeys;
			this.tsZkey.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                      this.colDateTime,
                                                                                                      this.colTotalAmount});
			this.tsZkey.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsZkey.MappingName = "";
			// 
			// colDateTime
			// 
			this.colDateTime.Format = "";
			this.colDateTime.FormatInfo = null;
			this.colDateTime.HeaderText = "Zkey Time & Date";
			this.colDateTime.MappingName = "ZkeyDateTime";
			this.colDateTime.Width = 150;
			// 
			// cmhZkey
			// 
			this.cmhZkey.BindingContext = this.dgZkeys;
			this.cmhZkey.RootHandle = this.ehRoot;
			// 
			// colTotalAmount
			// 
			this.colTotalAmount.Format = "C";
			this.colTotalAmount.FormatInfo = null;
			this.colTotalAmount.HeaderText = "Total";
			this.colTotalAmount.MappingName = "TotalAmount";
			this.colTotalAmount.Width = 75;
			// 
			// TFindZkey
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(304, 294);
			this.Controls.Add(this.dgZkeys);
			this.Name = "TFindZkey";
			this.StatusText = "TEcoDialogWithStaff";
			this.Text = "Select Zkey";
			this.Controls.SetChildIndex(this.dgZkeys, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgZkeys)).EndInit();
			this.ResumeLayout(false);

		}


		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// If no row is current, OK leaves the dialog open and FZkey unchanged.
			if (this.cmhZkey.Element != null)
			{
				this.FZkey = (FinanceClassesUnit.Zkey)this.cmhZkey.Element.AsObject;
				this.Close();
			}
		}

		protected override void Dispose( bool Disposing ) {
			if ((Disposing))
				if ((Components != null))
					Components.Dispose();
            base.Dispose(Disposing);
		}


		public TFindZkey():
			base()
		{
			this.InitializeComponent();
		}


		public TFindZkey(IHireEcoSpace aEcoSpace):
			base(aEcoSpace)
		{
			this.InitializeComponent();
		}


		[System.ComponentModel.BrowsableAttribute(false)]
		public FinanceClassesUnit.Zkey SelectedZkey
		{
			get
			{
				return FZkey;
			}
			set
			{
				FZkey = value;
			}
		}
    }
}
