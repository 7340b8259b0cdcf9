/*
 * Shows calculator operations as a scrolling tape: each reported operation becomes a right-aligned
 * row, an equals result is followed by a "#" row drawn as a separator line, and rows beyond
 * MaxItemCount are dropped oldest first. Copy puts every row on the clipboard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace BriviNix.ElementsEx
{
	//****************************************************************************
	// CalcTape
	//****************************************************************************
	[Serializable]
    internal class CalcTape : ListBox
    {
		private int _maxItemCount = 99;		// max number of calculations to store
									
        /// <summary>
        /// Rows cannot be selected and are painted by OnDrawItem; the font becomes Courier New at
        /// the inherited size.
        /// </summary>
        public CalcTape()
		{
			this.ScrollAlwaysVisible = true;
			this.SelectionMode = SelectionMode.None;
			this.DrawMode = DrawMode.OwnerDrawFixed;
			float size = this.Font.Size;
			this.Font = new Font("Courier New",size);
			this.UseTabStops = true;
		}

        public int MaxItemCount
        {
            get
            {
                return _maxItemCount;
            }
            // Lowering the limit trims the oldest rows at once.
            set
            {
                _maxItemCount = value;
                this.AdjustItemCount();
            }
        }

		// Add Operation to the calc tape
		public void AddToTape(CalculatorOperation operation, double Value)
		{
			// Clear adds no row; Equal adds the result and then the "#" marker.
			switch (operation)
			{
				case CalculatorOperation.Add:
					this.Items.Add(Value.ToString() + "  +");
					break;
				case CalculatorOperation.Clear:
					break;
				case CalculatorOperation.Divide:
					this.Items.Add(Value.ToString() + "  /");
					break;
				case CalculatorOperation.Equal:
					this.Items.Add(Value.ToString() + "  *");
					this.Items.Add("#");
					break;
				case CalculatorOperation.Multiply:
					this.Items.Add(Value.ToString() + "  x");
					break;
				case CalculatorOperation.Subtract:
					this.Items.Add(Value.ToString() + "  -");
					break;
				case CalculatorOperation.None:
					this.Items.Add(Value.ToString() + "  =");
					break;
			}

			this.AdjustItemCount();
			this.Parent.Focus();
		}

		// Put contents to clipboard
		public void Copy()
		{
			StringBuilder sb = new StringBuilder();

			// Every row, including "#", ends with a newline; passing true keeps the text on the
			// clipboard after the application exits.
			for (int i = 0; i < this.Items.Count; i++)
			{
				sb.Append(this.Items[i] as string);
				sb.Append(System.Environment.NewLine);
			}
			System.Windows.Forms.Clipboard.SetDataObject(sb.ToString(), true);
		}

		// Drawing override (lines and text)
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			System.Drawing.Rectangle rect = e.Bounds;

			if (e.Index >= 0)
			{
				string text = (string) this.Items[e.Index];
				// The marker row is drawn as a horizontal line at mid-height, inset 4 pixels from
				// each side.
				if (text == "#") // line
				{
					Pen pen = new Pen(Color.Black);
					int x = rect.Left + 4;
					int y = rect.Top + rect.Height / 2;
					e.Graphics.DrawLine(pen, x, y, rect.Right - 4, y);
				}
				else
				{
					SolidBrush brush = new SolidBrush(Color.Black);
					// Right-aligns by starting the text at the row width minus its measured width.
					int x = rect.Width - CanvasUtilities.TextWidth(text, this.Font, e.Graphics);
					int y = rect.Top;
					e.Graphics.DrawString(text, this.Font,brush,x,y);
				}
			}
		}

		// Ensure Max Items isn't exceeded...
		private void AdjustItemCount()
		{
			// Removes from index 0, the oldest row, then scrolls to the newest.
			while (this.Items.Count > this._maxItemCount)
				this.Items.RemoveAt(0);
			this.TopIndex = this.Items.Count - 1; // make the last item visible
		}
	}
}
