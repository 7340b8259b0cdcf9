/*
 * Creates or edits one price (a Pricing record) for a stock item or a category, one pricing period
 * at a time. The constructors put the owning Stock or Category in rhRoot and, when editing, the
 * existing Pricing in rhPrice. rhRoot.StaticValueTypeName then picks the branch that btnOK_Click
 * takes. Each OK takes the chosen period from ehPricingPeriods by the combo index, refuses a
 * duplicate new price, saves, and moves the combo to the next period. After the last period it may
 * offer an extra day rate form and then a second pass for child prices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Windows.Forms;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	public partial class TfrmNewPrice : TEcoDialog
	{
#region Member Fields
		System.ComponentModel.Container Components;
		System.Windows.Forms.Label lblPeriod;
		System.Windows.Forms.TextBox txtPrice;
		System.Windows.Forms.Label lblPrice;
		ExpressionHandle ehPricingPeriods;
		System.Windows.Forms.ComboBox cbPeriods;
		System.Windows.Forms.Button btnViewPeriods;
		System.Windows.Forms.CheckBox cbAdultPrice;
		System.Windows.Forms.Button btnClose;
		ReferenceHandle rhPrice;
		internal bool AddingExtraDaysRate;
#endregion Member Fields

	#region Methods

		void InitializeComponent()
        {
            this.lblPeriod = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.ehPricingPeriods = new Elrevia.Eco.Handles.ExpressionHandle();
            this.cbPeriods = new System.Windows.Forms.ComboBox();
            this.btnViewPeriods = new System.Windows.Forms.Button();
            this.cbAdultPrice = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.rhPrice = new Elrevia.Eco.Handles.ReferenceHandle();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.Location = new System.Drawing.Point(63, 136);
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.Location = new System.Drawing.Point(159, 136);
            this.btnCancel.Name = "btnCancel";
            // 
            // PeriodName
            // 
            Elrevia.Eco.Handles.OclColumn PeriodName = new Elrevia.Eco.Handles.OclColumn();
            PeriodName.Expression = "self.Period.PeriodName";
            PeriodName.Name = "PeriodName";
            Elrevia.Eco.Handles.ColumnCollection ehRootColumns = this.ehRoot.Columns;
            ehRootColumns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
				PeriodName});
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 176);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(392, 22);
            this.sbPanel3.Text = "TEcoDialog";
            this.sbPanel3.Width = 176;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Location = new System.Drawing.Point(16, 16);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "Pricing Period";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(144, 56);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.TabIndex = 2;
            this.txtPrice.Text = "";
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(16, 56);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.TabIndex = 0;
            this.lblPrice.Text = "Price";
            // 
            // ehPricingPeriods
            // 
            this.ehPricingPeriods.Expression = "PricingPeriod.allInstances->orderby(DisplayOrder)";
            this.ehPricingPeriods.RootHandle = this.rhRoot;
            // 
            // cbPeriods
            // 
            this.cbPeriods.DataSource = this.ehPricingPeriods;
            this.cbPeriods.DisplayMember = "PeriodName";
            this.cbPeriods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeriods.Location = new System.Drawing.Point(144, 16);
            this.cbPeriods.Name = "cbPeriods";
            this.cbPeriods.Size = new System.Drawing.Size(121, 21);
            this.cbPeriods.TabIndex = 1;
            // 
            // btnViewPeriods
            // 
            this.btnViewPeriods.Location = new System.Drawing.Point(280, 16);
            this.btnViewPeriods.Name = "btnViewPeriods";
            this.btnViewPeriods.Size = new System.Drawing.Size(96, 23);
            this.btnViewPeriods.TabIndex = 5;
            this.btnViewPeriods.Text = "View Periods";
            this.btnViewPeriods.Click += new System.EventHandler(this.btnViewPeriods_Click);
            // 
            // cbAdultPrice
            // 
            this.cbAdultPrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAdultPrice.Location = new System.Drawing.Point(16, 96);
            this.cbAdultPrice.Name = "cbAdultPrice";
            this.cbAdultPrice.Size = new System.Drawing.Size(136, 24);
            this.cbAdultPrice.TabIndex = 6;
            this.cbAdultPrice.Text = "Adult Price";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(255, 136);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "C&lose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rhPrice
            // 
            this.rhPrice.StaticValueTypeName = "Pricing";
            // 
            // TfrmNewPrice
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(392, 198);
            this.Controls.Add(this.cbPeriods);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cbAdultPrice);
            this.Controls.Add(this.btnViewPeriods);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPeriod);
            this.Name = "TfrmNewPrice";
            this.StatusText = "TEcoDialog";
            this.Text = "New Price";
            this.Load += new System.EventHandler(this.TfrmNewPrice_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.lblPeriod, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.btnViewPeriods, 0);
            this.Controls.SetChildIndex(this.cbAdultPrice, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.cbPeriods, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            this.ResumeLayout(false);
        }

		void btnOK_Click(object sender, System.EventArgs e)
		{
			CoreClassesUnit.Pricing aPrice;
			 // The combo is bound to ehPricingPeriods, which is ordered by DisplayOrder, so the
			 // selected index points at the same item in the handle's collection.
			 CoreClassesUnit.PricingPeriod aPeriod = (CoreClassesUnit.PricingPeriod)ehPricingPeriods.Element.GetAsCollection()[cbPeriods.SelectedIndex].AsObject;
			if (rhPrice.Element != null)
			{
				aPrice = rhPrice.Element.AsObject as  CoreClassesUnit.Pricing;
				// When editing, switching between an adult and a child price needs confirmation.
				// Answering no closes the dialog without saving.
				if ( aPrice.AdultPrice && ! cbAdultPrice.Checked
					&& ! uUtilities.GraniteYesNoBox("Do You Want to Replace the Adult Price with a Child Price") ) { Close(); return; }
				if ( aPrice.AdultPrice == false && cbAdultPrice.Checked
					&& ! uUtilities.GraniteYesNoBox("Do You Want to Replace the Child Price with an Adult Price") ) { Close(); return; }
			}
			else if ( rhRoot.StaticValueTypeName == "Stock" )
			{
				 CoreClassesUnit.Stock aStock =  rhRoot.Element.AsObject as  CoreClassesUnit.Stock;
				// For a new price, a non-package price that already exists for the same period and
				// adult flag stops the save. PricingAlreadyExists has already shown the error, and
				// the dialog stays open.
				if (PricingAlreadyExists(aStock, aPeriod, cbAdultPrice.Checked) )
				{
					return;
				}
				aPrice = new  CoreClassesUnit.Pricing(EcoSpace);
				aPrice.PricingStock = aStock;
			}
			else
			{
				 // Any root type other than "Stock" is handled as a Category.
				 CoreClassesUnit.Category aCategory =  rhRoot.Element.AsObject as  CoreClassesUnit.Category;
				if (PricingAlreadyExists(aCategory, aPeriod, cbAdultPrice.Checked) )
				{
					return;
				}
				aPrice = new  CoreClassesUnit.Pricing(EcoSpace);
				aPrice.PricingCategory = aCategory;
			}
			aPrice.Period = aPeriod;
			// The text is converted with uUtilities.CurrencyToDouble, which matches the "C" format
			// used to fill the box on load and in SetNextPrice.
			aPrice.Price = uUtilities.CurrencyToDouble(txtPrice.Text);
			aPrice.AdultPrice = cbAdultPrice.Checked;
			// Each OK commits this one price before moving on, so prices for earlier periods are
			// already stored if the dialog is closed part way through.
			EcoSpace.UpdateDatabase();
			txtPrice.Text = "";
			// Example: with 4 periods and index 1 selected, the combo moves to index 2. At index
			// 3, the last one, the else branch runs instead.
			if (cbPeriods.SelectedIndex < (cbPeriods.Items.Count - 1) )
			{
				cbPeriods.SelectedIndex = cbPeriods.SelectedIndex + 1;
				this.ActiveControl = txtPrice;
				// In edit mode the next period's matching price is loaded into rhPrice. If there
				// is none, rhPrice is cleared and the next OK creates a new price under rhRoot.
				if (rhPrice.Element != null)
				{
					aPeriod = (CoreClassesUnit.PricingPeriod)ehPricingPeriods.Element.GetAsCollection()[cbPeriods.SelectedIndex].AsObject;
					SetNextPrice(aPeriod);
				}
			}
			else
			{
				// The extra day rate is offered only when adding, not editing, and only when the
				// system defaults turn on extra days.
				if (rhPrice.Element == null && frmMain.SystemDefaults.UseExtraDays && uUtilities.GraniteYesNoBox(
					"Add Extra Day Rate for This Item?") )
				{
 TExtraDayRateForm aForm;
					if ( rhRoot.StaticValueTypeName == "Stock" )
					{
						 CoreClassesUnit.Stock aStock =  rhRoot.Element.AsObject as  CoreClassesUnit.Stock;
						aForm = new TExtraDayRateForm(EcoSpace,aStock);
					}
					else
					{
						 CoreClassesUnit.Category aCategory =  rhRoot.Element.AsObject as  CoreClassesUnit.Category;
						aForm = new TExtraDayRateForm(EcoSpace,aCategory);
					}
					aForm.AdultsPrice(cbAdultPrice.Checked);
					aForm.ShowDialog(this);
				}
				// After an adult pass, a yes answer resets the combo to the first period and
				// clears the adult box, so the same loop runs again for child prices. After a
				// child pass, the dialog closes.
				if (cbAdultPrice.Checked == false) Close();
				else if (uUtilities.GraniteYesNoBox("Add Childrens Prices for This Item?") )
				{
					txtPrice.Text = "";
					cbPeriods.SelectedIndex = 0;
					cbAdultPrice.Checked = false;
					this.ActiveControl = txtPrice;
				}
				else Close();
			}
		}

		void btnViewPeriods_Click(object sender, System.EventArgs e)
		{
			 TfrmPricingPeriods aForm = new  TfrmPricingPeriods(EcoSpace);
			aForm.Show(this);
		}

		/// <summary>
		/// In edit mode this copies the existing price, its adult flag and its period into the
		/// controls. uUtilities.GetComboIndex finds the combo position for the period.
		/// </summary>
		void TfrmNewPrice_Load(object sender, System.EventArgs e)
		{
			if (rhPrice.Element != null)
			{
				 CoreClassesUnit.Pricing aPricing =  rhPrice.Element.AsObject as  CoreClassesUnit.Pricing;
				cbAdultPrice.Checked = aPricing.AdultPrice;
				txtPrice.Text = (aPricing.Price).ToString("C");
				cbPeriods.SelectedIndex = uUtilities.GetComboIndex(aPricing.Period, ehPricingPeriods);
			}
			this.ActiveControl = txtPrice;
			AddingExtraDaysRate = false;
		}

		void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (Components!= null) Components.Dispose();
			}
			base.Dispose(Disposing);
		}


		/// <summary>
		/// Returns true and shows an adult or child error box when FindStockPricing finds a match.
		/// The caller then abandons the save.
		/// </summary>
		internal bool PricingAlreadyExists(CoreClassesUnit.Stock aStock, CoreClassesUnit.PricingPeriod aPeriod, bool isAdultPrice)
		{
			bool result = false;
			if (FindStockPricing(aStock,aPeriod, isAdultPrice) != null)
			{
				if (isAdultPrice) uUtilities.GraniteErrorBox("An Adult Price for this Period Has Aleady Been Allocated");
				else uUtilities.GraniteErrorBox("A Child Price for this Period Has Aleady Been Allocated");
				result = true;
			}
			return result;
		}

		internal bool PricingAlreadyExists(CoreClassesUnit.Category aCategory, CoreClassesUnit.PricingPeriod aPeriod,bool isAdultPrice)
		{
			bool result = false;
			if (FindCategoryPricing(aCategory,aPeriod, isAdultPrice) != null)
			{
				if (isAdultPrice) uUtilities.GraniteErrorBox("An Adult Price for this Period Has Aleady Been Allocated");
				else uUtilities.GraniteErrorBox("A Child Price for this Period Has Aleady Been Allocated");
				result = true;
			}
			return result;
		}
		
		/// <summary>
		/// Looks up the price that has the same owner and the same adult flag as the current
		/// rhPrice, in the given period. If one is found, it becomes the edited element and its
		/// text is selected so typing replaces it. If none is found, rhPrice is cleared so the next
		/// OK creates one.
		/// </summary>
		internal void SetNextPrice( CoreClassesUnit.PricingPeriod aPeriod)
		{
			 CoreClassesUnit.Pricing aPricing = rhPrice.Element.AsObject as  CoreClassesUnit.Pricing;
			 CoreClassesUnit.Pricing nextPrice;
			if (aPricing.PricingStock != null)
			{
				nextPrice = FindStockPricing(aPricing.PricingStock,aPeriod,aPricing.AdultPrice);
			}
			else
			{
				nextPrice = FindCategoryPricing(aPricing.PricingCategory,aPeriod,aPricing.AdultPrice);
			}
			if (nextPrice != null)
			{
				txtPrice.Text = (nextPrice.Price).ToString("C") ;
				rhPrice.SetElement(nextPrice.AsIObject() );
				this.ActiveControl = txtPrice;
				txtPrice.SelectAll();
			}
			else
			{
				txtPrice.Text = "";
				rhPrice.SetElement(null);
			}
		}

		/// <summary>
		/// Scans the stock's prices in order and returns the first one whose Period equals aPeriod
		/// (by object.Equals), is not InAdditionToPackage and has the same adult flag. Returns null
		/// if none matches.
		/// </summary>
		internal  CoreClassesUnit.Pricing FindStockPricing(CoreClassesUnit.Stock aStock, CoreClassesUnit.PricingPeriod aPeriod,
			bool IsAdultPrice)
		{
			 CoreClassesUnit.Pricing aPricing = null;
			for (int i =0; i <= (aStock.StockPrice.Count -1); i++)
			{
				if (object.Equals(aStock.StockPrice[i].Period, aPeriod) && ! aStock.StockPrice[i].InAdditionToPackage && aStock.StockPrice[i].AdultPrice == IsAdultPrice)
				{
					aPricing = aStock.StockPrice[i];
					break;
				}
			}
			return aPricing;
		}

		/// <summary>
		/// Same search as FindStockPricing, over the category's CategoryPrices.
		/// </summary>
		internal  CoreClassesUnit.Pricing FindCategoryPricing(CoreClassesUnit.Category aCategory, CoreClassesUnit.PricingPeriod aPeriod,
			bool IsAdultPrice)
		{
			 CoreClassesUnit.Pricing aPricing = null;
			for (int i =0; i <= (aCategory.CategoryPrices.Count -1); i++)
			{
				if (object.Equals(aCategory.CategoryPrices[i].Period, aPeriod)&& ! aCategory.CategoryPrices[i].InAdditionToPackage && aCategory.CategoryPrices[i].AdultPrice == IsAdultPrice)
				{
					aPricing =  aCategory.CategoryPrices[i];
					break;
				}
			}
			return aPricing;
		}
#endregion Methods


#region Constructors and Destructors

		public TfrmNewPrice()
		{
		//
		// Required for Windows Form Designer support
		//
			InitializeComponent();
		}

		/// <summary>
		/// Edit mode. The root is the price's stock when one is set, otherwise its category.
		/// </summary>
		public TfrmNewPrice(IHireEcoSpace aEcoSpace, CoreClassesUnit.Pricing aPricing): base(aEcoSpace)
		{
	//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// rhPrice is wired to the dialog's EcoSpace before an element is set on it.
			rhPrice.EcoSpaceType = EcoSpace.GetType();
			rhPrice.EcoSpace = EcoSpace as  Elrevia.Eco.Handles.EcoSpace;
			rhPrice.SetElement(aPricing.AsIObject() );
			if (aPricing.PricingStock != null)
			{
				rhRoot.SetElement(aPricing.PricingStock.AsIObject() );
				rhRoot.StaticValueTypeName = "Stock";
			}
			else
			{
				rhRoot.SetElement(aPricing.PricingCategory.AsIObject() );
				rhRoot.StaticValueTypeName = "Category";
			}
			this.Text = "Edit Price";
		}

		public TfrmNewPrice(IHireEcoSpace aEcoSpace, CoreClassesUnit.Stock aStock): base (aEcoSpace)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			rhPrice.EcoSpaceType = EcoSpace.GetType();
			rhPrice.EcoSpace = EcoSpace as  Elrevia.Eco.Handles.EcoSpace;
			rhRoot.SetElement(aStock.AsIObject() );
			rhRoot.StaticValueTypeName = "Stock";
			// New prices start as adult prices, so the first pass through the periods enters adult
			// rates.
			cbAdultPrice.Checked = true;
			this.Text = "Set Price for " + aStock.StockDescription;
		}

		public TfrmNewPrice(IHireEcoSpace aEcoSpace, CoreClassesUnit.Category aCategory): base (aEcoSpace)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			rhPrice.EcoSpaceType = EcoSpace.GetType();
			rhPrice.EcoSpace = EcoSpace as  Elrevia.Eco.Handles.EcoSpace;
			rhRoot.SetElement(aCategory.AsIObject() );
			rhRoot.StaticValueTypeName = "Category";
			cbAdultPrice.Checked = true;
			this.Text = "Set Price for " + aCategory.CategoryName;
		}

		#endregion Constructors and Destructors

		public TfrmNewPrice(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
	}
}
