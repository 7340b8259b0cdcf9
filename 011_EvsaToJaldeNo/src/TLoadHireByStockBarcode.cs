/*
 * Finds the hire that currently has a stock item out, starting from a typed or scanned barcode.
 * btnOK_Click first looks up an active barcode. It then scans that stock item's hired items for
 * one that is picked up and not yet returned, and stores its hire in FHire, which is read back
 * through SelectedHire. Pressing Enter in the text box triggers the same lookup.
 */
namespace EvsaTo.JaldeNo {
	using Units;

	using Elrevia.Delphi;
	
	[TUnitName("EvsaTo.JaldeNo.LoadHireByStockBarcode")]
	public class TLoadHireByStockBarcode : TEcoDialog
	{
		private System.ComponentModel.Container Components;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.TextBox txtBarcode;
		internal CoreClassesUnit.Hire FHire;
		/// <summary>
		/// The barcode found by the last successful lookup.
		/// </summary>
		internal CoreClassesUnit.Barcode FBarcode;

		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.txtBarcode = new System.Windows.Forms.TextBox();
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
			this.Label1.Text = "Barcode";
			// 
			// txtBarcode
			// 
			this.txtBarcode.Location = new System.Drawing.Point(152, 16);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(176, 20);
			this.txtBarcode.TabIndex = 1;
			this.txtBarcode.Text = "";
			this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGroupNumber_KeyDown);
			// 
			// TLoadHireByStockBarcode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 118);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtBarcode);
			this.Name = "TLoadHireByStockBarcode";
			this.StatusText = "TEcoDialog";
			this.Text = "Enter Stock Barcode";
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.txtBarcode, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);
		}

		public TLoadHireByStockBarcode()
		{
			InitializeComponent();
		}

		public TLoadHireByStockBarcode(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
			ActiveControl = txtBarcode;
		}

		private void txtGroupNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				btnOK_Click(this, null);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			CoreClassesUnit.HiredItem tmpHiredItem;
			int upto24, tmpIndex2;
			object tmpObj = null;
			// A barcode containing a single quote is not queried, because it would end the OCL
			// string literal, so it ends as Barcode Not Found. The query also drops barcodes that
			// are inactive or whose stock item or parent stock is inactive.
			if (txtBarcode.Text.IndexOf('\'') < 0)
				tmpObj = frmMain.Utility.EvaluateOclInDB(
					"Barcode.AllInstances->select(BarcodeNumber = '" + txtBarcode.Text + "')->reject(NotActive)->reject(ParentStockItem.NotActive)->reject(ParentStockItem.ParentStock.NotActive)", 1);
			if (tmpObj != null && tmpObj is CoreClassesUnit.Barcode)
			{
				FBarcode = tmpObj as CoreClassesUnit.Barcode;
				// Owning more units than there are barcodes means one barcode covers several
				// units. For example, 3 owned with 1 barcode leaves the matching hire ambiguous.
				if (FBarcode.ParentStockItem.QuantityOwned > FBarcode.ParentStockItem.Barcodes.Count)
				{
					EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("Hire cannot be loaded as this barcode is not unique and my be on more than one hire.");
					DialogResult = System.Windows.Forms.DialogResult.Cancel;
				}
				tmpIndex2 = 0;
				upto24 = FBarcode.ParentStockItem.Hired.Count - 1;
				if (tmpIndex2 <= upto24) do
				{
					tmpHiredItem = FBarcode.ParentStockItem.Hired[tmpIndex2];
					// Every hired item is checked and each match overwrites FHire, so the last
					// current item in the list decides the hire.
					if (tmpHiredItem.PickedUp && !tmpHiredItem.Returned)
						FHire = tmpHiredItem.ItemMember.MemberHire;
					tmpIndex2++;
				}
				while (tmpIndex2 != upto24 + 1);
				// Reached when no hired item is picked up and unreturned, so there is no current
				// hire to load.
				if (FHire == null)
				{
					EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("No current hire was found for this barcode.\r\n\r\nOnly items that have been picked up, but not returned are deemed to be current.");
					DialogResult = System.Windows.Forms.DialogResult.Cancel;
				}
			}
			else
			{
				EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("Barcode Not Found");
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
		static TLoadHireByStockBarcode()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.LoadHireByStockBarcode).TypeHandle);
		}
	}
}
