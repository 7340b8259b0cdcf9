// TExtraDayRateForm: the extra day rate of a stock or a category (the rate charged for each day a
// hire runs past its period): a Pricing marked ExtraDaysRate, adult or child, whatever the period.
// Opened on a stock or category it adds the rate, opened on a Pricing it edits it; OK saves.
using System.Drawing;
using System.Windows.Forms;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.ExtraDayRateForm")]
	public class TExtraDayRateForm : TEcoDialog
	{
		private TextBox txtPrice;
		private CheckBox cbAdultPrice;
		internal CoreClassesUnit.Pricing FPrice;
		internal CoreClassesUnit.Stock FStock;
		internal CoreClassesUnit.Category FCategory;

		private void InitializeComponent()
		{
			Controls.Add(new Label { Text = "Extra Day Rate", Location = new Point(16, 16), Size = new Size(100, 20) });
			txtPrice = new TextBox { Location = new Point(120, 14), Size = new Size(100, 20) };
			cbAdultPrice = new CheckBox { Text = "Adult Price", Checked = true, Location = new Point(232, 14), Size = new Size(100, 20) };
			Controls.Add(txtPrice);
			Controls.Add(cbAdultPrice);
			btnOK.DialogResult = DialogResult.None;
			btnOK.Click += btnOK_Click;
			Text = "Extra Day Rate";
			ActiveControl = txtPrice;
		}

		public TExtraDayRateForm(IHireEcoSpace aEcoSpace, CoreClassesUnit.Pricing aPrice) : base(aEcoSpace)
		{
			InitializeComponent();
			FPrice = aPrice;
			txtPrice.Text = aPrice.Price.ToString("C");
			cbAdultPrice.Checked = aPrice.AdultPrice;
		}

		public TExtraDayRateForm(IHireEcoSpace aEcoSpace, CoreClassesUnit.Stock aStock) : base(aEcoSpace)
		{
			InitializeComponent();
			FStock = aStock;
		}

		public TExtraDayRateForm(IHireEcoSpace aEcoSpace, CoreClassesUnit.Category aCategory) : base(aEcoSpace)
		{
			InitializeComponent();
			FCategory = aCategory;
		}

		/// <summary>Whether the rate entered is the adults' (true) or the children's.</summary>
		public void AdultsPrice(bool Adult)
		{
			cbAdultPrice.Checked = Adult;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (FPrice == null)
			{
				FPrice = new CoreClassesUnit.Pricing(EcoSpace);
				FPrice.ExtraDaysRate = true;
				if (FStock != null)
					FPrice.PricingStock = FStock;
				else
					FPrice.PricingCategory = FCategory;
			}
			FPrice.Price = uUtilities.CurrencyToDouble(txtPrice.Text);
			FPrice.AdultPrice = cbAdultPrice.Checked;
			EcoSpace.UpdateDatabase();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
