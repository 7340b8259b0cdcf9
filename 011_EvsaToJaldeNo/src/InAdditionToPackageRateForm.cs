// The body of TInAdditionToPackageRateForm: the rate of a stock or category hired in addition to a
// package, per pricing period, adult or child: a Pricing marked InAdditionToPackage. Opened on a
// stock or category it adds a rate for the period chosen, opened on a Pricing it edits it; OK saves.
using System.Drawing;
using System.Windows.Forms;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	public partial class TInAdditionToPackageRateForm
	{
		private ComboBox cbPeriods;
		private TextBox txtPrice;
		private CheckBox cbAdultPrice;
		private Elrevia.Eco.Handles.ExpressionHandle ehPricingPeriods;
		/// <summary>
		/// Null means OK creates a new Pricing. The constructor that takes a Pricing sets it, so OK
		/// edits that Pricing instead.
		/// </summary>
		internal CoreClassesUnit.Pricing FPrice;
		/// <summary>
		/// The owner given to a newly created Pricing. It takes precedence over FCategory when both
		/// are set.
		/// </summary>
		internal CoreClassesUnit.Stock FStock;
		internal CoreClassesUnit.Category FCategory;

		/// <summary>
		/// ehPricingPeriods is rooted on rhRoot and lists every PricingPeriod by DisplayOrder, and
		/// cbPeriods binds to it, so a combo index is also an index into that ordered collection.
		/// btnOK gets DialogResult.None so that a click does not close the form by itself.
		/// </summary>
		private void InitializeComponent()
		{
			ehPricingPeriods = new Elrevia.Eco.Handles.ExpressionHandle();
			ehPricingPeriods.RootHandle = rhRoot;
			ehPricingPeriods.Expression = "PricingPeriod.allInstances->orderby(DisplayOrder)";
			cbPeriods = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(16, 14), Size = new Size(120, 21) };
			cbPeriods.DataSource = ehPricingPeriods;
			cbPeriods.DisplayMember = "PeriodName";
			txtPrice = new TextBox { Location = new Point(144, 14), Size = new Size(80, 20) };
			cbAdultPrice = new CheckBox { Text = "Adult Price", Checked = true, Location = new Point(232, 14), Size = new Size(100, 20) };
			Controls.Add(cbPeriods);
			Controls.Add(txtPrice);
			Controls.Add(cbAdultPrice);
			btnOK.DialogResult = DialogResult.None;
			btnOK.Click += btnOK_Click;
			Text = "Rate With a Package";
		}

		public TInAdditionToPackageRateForm() : base()
		{
			InitializeComponent();
		}

		public TInAdditionToPackageRateForm(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}

		public TInAdditionToPackageRateForm(IHireEcoSpace aEcoSpace, CoreClassesUnit.Pricing aPricing) : this(aEcoSpace)
		{
			FPrice = aPricing;
			txtPrice.Text = aPricing.Price.ToString("C");
			cbAdultPrice.Checked = aPricing.AdultPrice;
			// The period is selected on Load, once the form is showing. GetComboIndex gives the
			// position of the Pricing's period in the handle's list.
			Load += (sender, e) => cbPeriods.SelectedIndex = uUtilities.GetComboIndex(aPricing.Period, ehPricingPeriods);
		}

		public TInAdditionToPackageRateForm(IHireEcoSpace aEcoSpace, CoreClassesUnit.Stock aStock) : this(aEcoSpace)
		{
			FStock = aStock;
		}

		public TInAdditionToPackageRateForm(IHireEcoSpace aEcoSpace, CoreClassesUnit.Category aCategory) : this(aEcoSpace)
		{
			FCategory = aCategory;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With no period chosen, OK does nothing and the form stays open.
			if (cbPeriods.SelectedIndex < 0)
				return;
			if (FPrice == null)
			{
				// Created on the first OK only. With neither a stock nor a category set,
				// PricingCategory receives a null FCategory.
				FPrice = new CoreClassesUnit.Pricing(EcoSpace);
				FPrice.InAdditionToPackage = true;
				if (FStock != null)
					FPrice.PricingStock = FStock;
				else
					FPrice.PricingCategory = FCategory;
			}
			// Reads the period at the selected index from the handle's collection, which relies on
			// cbPeriods showing that collection in the same order.
			FPrice.Period = (CoreClassesUnit.PricingPeriod)ehPricingPeriods.Element.GetAsCollection()[cbPeriods.SelectedIndex].AsObject;
			// CurrencyToDouble reads the text, which the edit constructor filled with a "C"
			// currency-formatted price.
			FPrice.Price = uUtilities.CurrencyToDouble(txtPrice.Text);
			FPrice.AdultPrice = cbAdultPrice.Checked;
			// Saves the new or edited Pricing before the dialog reports OK and closes.
			EcoSpace.UpdateDatabase();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
