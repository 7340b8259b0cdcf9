// TAskRetailPrice: asks the price of a retail item that is priced at the counter (adding a hire
// item whose stock asks for its price). NewPrice comes in as the calculated price and goes out as
// the price typed; OK with a price that is empty or not a number is refused and the box stays open.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.AskRetailPrice")]
	public class TAskRetailPrice : TGraniteDialog
	{
		private readonly TextBox txtPrice = new TextBox();
		private double FNewPrice;

		public TAskRetailPrice()
		{
			ClientSize = new Size(280, 80);
			Text = "Enter Price";
			txtPrice.Location = new Point(12, 12);
			txtPrice.Size = new Size(256, 20);
			btnOK.Location = new Point(193, 46);
			btnOK.DialogResult = DialogResult.None;
			btnOK.Click += (sender, e) => Accept();
			Controls.Add(txtPrice);
		}

		public string Caption { get { return Text; } set { Text = value; } }

		public double NewPrice
		{
			get { return FNewPrice; }
			set { FNewPrice = value; txtPrice.Text = value.ToString("C"); }
		}

		/// <summary>Takes the typed price (a currency sign and separators allowed); an empty or bad
		/// one leaves the box open with the text selected.</summary>
		public bool Accept()
		{
			double Price;
			if (!double.TryParse(txtPrice.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out Price))
			{
				txtPrice.SelectAll();
				txtPrice.Focus();
				return false;
			}
			FNewPrice = Price;
			DialogResult = DialogResult.OK;
			return true;
		}
	}
}
