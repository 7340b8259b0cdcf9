/*
 * A dialog that asks the user to pick a stock type and exposes the choice in SelectedType. Each
 * list selection updates SelectedType at once. OK or a double-click closes with an OK result only
 * when a real type is chosen; otherwise it shows an error and stays open.
 */
using System;
using System.Windows.Forms;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
    public class TStockTypeSelector : TGraniteDialog
	{
		private System.ComponentModel.Container Components = null;

		private System.Windows.Forms.ListBox StockTypeList = new System.Windows.Forms.ListBox();
		private System.Windows.Forms.Button  btnCancel = new System.Windows.Forms.Button();
		private System.Windows.Forms.Label   Label1 = new System.Windows.Forms.Label();

		public  StockType SelectedType = new StockType();

		private void InitializeComponent()
		{
			this.SuspendLayout();
			btnOK.DialogResult = DialogResult.None;
			btnOK.Location = new System.Drawing.Point(53, 200);
			btnOK.Name = "btnOK";
			btnOK.TabIndex = 1;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			StockTypeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
			StockTypeList.ItemHeight = 16;
			StockTypeList.Items.AddRange(new object[] {
                                                          "<Nothing Selected>",
                                                          "Regular Hire Stock",
                                                          "Package",
                                                          "Retail Fixed Price Stock"});
			StockTypeList.Location = new System.Drawing.Point(54, 64);
			StockTypeList.Name = "StockTypeList";
			StockTypeList.Size = new System.Drawing.Size(184, 84);
			StockTypeList.TabIndex = 0;
			StockTypeList.DoubleClick += new System.EventHandler(StockTypeList_DoubleClick);
			StockTypeList.SelectedIndexChanged += new System.EventHandler(StockTypeList_SelectedIndexChanged);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(165, 200);
			btnCancel.Name = "btnCancel";
			btnCancel.TabIndex = 2;
			btnCancel.Text = "&Cancel";
			Label1.Location = new System.Drawing.Point(16, 24);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(240, 23);
			Label1.TabIndex = 2;
			Label1.Text = "Select the Type of Stock to";

			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 254);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.StockTypeList);
			this.Name = "TStockTypeSelector";
			this.Text = "Stock Type";

			this.Controls.SetChildIndex(this.StockTypeList, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);

			this.ResumeLayout(false);

		}

		public TStockTypeSelector() : base()
		{
			InitializeComponent();
		}

		private void StockTypeList_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Row 0 is the placeholder, so row 1 maps to enum value 0 and the placeholder row
			// gives -1.
			this.SelectedType = (StockType)Enum.ToObject(typeof(StockType), this.StockTypeList.SelectedIndex - 1);
		}

		private void btnOK_Click(Object sender, EventArgs e)
		{
			// Rejects both no selection (-1) and the placeholder row (0).
			if (this.StockTypeList.SelectedIndex <= 0)
			{
				EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("Must Select a Type of Stock");
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void StockTypeList_DoubleClick(Object sender, EventArgs e)
		{
			// Sends double-clicks through the same check as OK.
			btnOK_Click(this, null);
		}

        protected override void Dispose(bool Disposing)
        {
            if (Disposing && (Components != null))
            {
                Components.Dispose();
            }

            base.Dispose(Disposing);
        }
    }
}
