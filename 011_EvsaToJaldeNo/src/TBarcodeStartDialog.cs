/*
 * Lets the user pick a label on a sheet laid out as a grid of buttons, then returns that button's
 * index. Every button closes the dialog with OK after its click handler records its tag in
 * FStartPosition.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
    public partial class TBarcodeStartDialog : TGraniteDialog
    {
		internal System.Int32	FStartPosition;
        
		[System.ComponentModel.BrowsableAttribute(false)]
		public int StartPosition
		{
			get
			{
				return FStartPosition;
			}
			set
			{
				FStartPosition = value;
			}
		}
		
		public TBarcodeStartDialog()
		{
			InitializeComponent();
			Button LButton;
			int LN = 0;
			int LM = 0;
			
			// Builds 11 rows of 3 buttons, each 116×29, indexed row-major (LN = row×3 + column).
			// For example, row 2, column 1 gets index 7 at (117, 59).
			while (LM != 11)
			{
				int LO = 0;
				while (LO != 3)
				{
					LButton = new Button();
					LButton.Location = new Point(LO * 116 + 1, LM * 29 + 1);
					LButton.Height = 29;
					LButton.Width = 116;
					LButton.Name = "btn" + Convert.ToString(LN);
					LButton.TabIndex = LN;
					LButton.Tag = Convert.ToString(LN);
					LButton.FlatStyle = FlatStyle.Popup;
					LButton.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
					LButton.DialogResult = DialogResult.OK;
					LButton.Click += new System.EventHandler(btnLabel_Click);
					pnlButtonHost.Controls.Add(LButton);
					LN ++;
					LO ++;
				}
				LM ++;
			}
		}
		
		/// <summary>Asks where on the sheet to start: the number of labels left blank before it (none when cancelled).</summary>
		internal static int BlankLabels(IWin32Window Owner)
		{
			using (TBarcodeStartDialog StartDialog = new TBarcodeStartDialog())
				return StartDialog.ShowDialog(Owner) == DialogResult.OK ? StartDialog.StartPosition : 0;
		}

		internal void btnLabel_Click(object sender, System.EventArgs e)
		{
			// The tag holds the button's index as text, so this index is the value StartPosition
			// returns.
			FStartPosition = Convert.ToInt32((sender as Button).Tag);
		}
    }
}
