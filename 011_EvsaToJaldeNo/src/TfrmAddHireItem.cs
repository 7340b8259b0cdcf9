/*
 * Dialog for picking a stock item and adding it as a hired item for a group member or, when
 * DoNotAddToHire is set, for just returning the chosen stock item. A TStockItemSelector fills the
 * form, and its double-clicks, barcode Enter key and category changes are routed to btnOK_Click,
 * HireBarcode and cbCategories_SelectedIndexChanged. An item comes either from the grid selection
 * or from a barcode or stock code; both paths check prebooking availability and build a HiredItem
 * for the member held in rhRoot. GetExtraDetailsAndClose then prices it, gathers member details
 * through TMemberDetails, saves the object space and closes with OK. The constructor used decides
 * the mode and whether rhRoot holds a member.
 */
#pragma warning disable 1591, 0219, 0162

using System;
using System.Drawing;
using System.Windows.Forms;
using Exception = System.Exception;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	[TUnitName ("EvsaTo.JaldeNo.frmAddHireItem")]
	public class TfrmAddHireItem : TEcoDialog
	{
		/// <summary>
		/// Selector control supplying the stock grids, barcode box and category combo; it must
		/// exist before CommonCreate wires its events.
		/// </summary>
		TStockItemSelector StockSelector;
		protected System.ComponentModel.Container Components;
		/// <summary>
		/// When true, OK only stores the selected stock item in FStockItem and closes; no HiredItem
		/// is created. Only the constructor taking just an object space sets it true.
		/// </summary>
		internal Boolean FDoNotAddToHire;
		internal CoreClassesUnit.StockItem FStockItem;
		/// <summary>
		/// Last barcode looked up by NewHiredItemFromBarcode; null when the text matched a stock
		/// code instead.
		/// </summary>
		internal CoreClassesUnit.Barcode FBarcode;
		/// <summary>
		/// Category preselected on load; set through SetCategory.
		/// </summary>
		internal CoreClassesUnit.Category FCategory;
		
		/// <summary>
		/// Enter in the barcode box hires at once, without pressing OK.
		/// </summary>
		private void txtBarcode_KeyDown (Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				HireBarcode (StockSelector.txtBarcode.Text);
		}

		private void InitializeComponent ()
		{
			((System.ComponentModel.ISupportInitialize) this.sbPanel1).BeginInit ();
			((System.ComponentModel.ISupportInitialize) this.sbPanel2).BeginInit ();
			((System.ComponentModel.ISupportInitialize) this.sbPanel3).BeginInit ();
			this.SuspendLayout ();

			this.btnOK.Location = new System.Drawing.Point (152, 376);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 5;
			this.btnOK.Click += new System.EventHandler (btnOK_Click);

			this.btnCancel.Location = new System.Drawing.Point (256, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;

			this.sbStatus.Location = new System.Drawing.Point (0, 408);
			this.sbStatus.Name = "sbStatus";
			this.sbPanel3.Text = "TEcoDialog";

			// With no accept button, Enter goes to the focused control, so the barcode box's
			// KeyDown handler receives it.
			this.AcceptButton = null;
			this.AutoScaleBaseSize = new System.Drawing.Size (5, 13);
			this.ClientSize = new System.Drawing.Size (496, 430);
			this.Name = "TfrmAddHireItem";
			this.StatusText = "TEcoDialog";
			this.Text = "Add Item to Hire";
			this.Load += new System.EventHandler (TfrmAddHireItem_Load);
			((System.ComponentModel.ISupportInitialize) this.sbPanel1).EndInit ();
			((System.ComponentModel.ISupportInitialize) this.sbPanel2).EndInit ();
			((System.ComponentModel.ISupportInitialize) this.sbPanel3).EndInit ();
			this.ResumeLayout (false);

		}

		private void dgStockItems_DoubleClick (Object sender, EventArgs e)
		{
			btnOK_Click (this, null);
		}

		/// <summary>
		/// Only non-stock items confirm on a stock-grid double-click; for other stock the user
		/// picks in the item grids. A null current stock does nothing.
		/// </summary>
		private void dgStock_DoubleClick (Object sender, EventArgs e)
		{
			CoreClassesUnit.Stock currentStock = StockSelector.CurrentStock;
			if ((currentStock?.NonStockItem) == true)
				btnOK_Click (this, null);
		}

		private void TfrmAddHireItem_Load (Object sender, EventArgs e)
		{
			// Focus starts in the barcode box so typed codes land there first; the sort-by-size
			// setting switches the filter to index 1.
			ActiveControl = StockSelector.txtBarcode;
			StockSelector.SetCategoryCombo ();
			if (frmMain.SystemDefaults.SortStockBySize)
				StockSelector.cbFilter.SelectedIndex = 1;
			if (FCategory != null)
				StockSelector.cbCategories.SelectedIndex = uUtilities.GetComboIndex (FCategory, StockSelector.ehCategories);
		}

		protected override void Dispose (Boolean Disposing)
		{
			if (Disposing)
			{
				if (Components != null)
					Components.Dispose ();
			}
			base.Dispose (Disposing);
		}
		
		/// <summary>
		/// Barcode text takes priority: any non-empty text goes to HireBarcode and the grid
		/// selection is ignored.
		/// </summary>
		protected virtual void btnOK_Click (Object sender, EventArgs e)
		{
			if (StockSelector.txtBarcode.Text.Length > 0)
				HireBarcode (StockSelector.txtBarcode.Text);
			else
			{
				CoreClassesUnit.HiredItem newHiredItem;
				CoreClassesUnit.StockItem stockItem = StockSelector.CurrentStockItem;
				if (FDoNotAddToHire)
				{
					FStockItem = stockItem;
					DialogResult = DialogResult.OK;
					Close ();
				}
				else
				{
					CoreClassesUnit.Hire memberHire = ((CoreClassesUnit.GroupMember) ((ElementHandle) rhRoot).Element.AsObject).MemberHire;
					// With prebookings on, the item needs at least one unit free across the
					// member's pickup-to-return period; if 0 are available, an error shows and the
					// dialog stays open.
					if (frmMain.SystemDefaults.PreBookings && stockItem.QuantityAvailableForPeriod (memberHire.PickupDate, memberHire.ReturnDate) < 1)
						uUtilities.GraniteErrorBox ("No Stock Available for this Period");
					else
					{
						newHiredItem = new CoreClassesUnit.HiredItem (EcoSpace);
						newHiredItem.ItemMember = ((CoreClassesUnit.GroupMember) ((ElementHandle) rhRoot).Element.AsObject);

						newHiredItem.HiredStockItem = stockItem;
						GetExtraDetailsAndClose (newHiredItem);
					}
				}
			}
		}

		/// <summary>
		/// Only while editing, the selector's return date becomes the member's return date plus the
		/// category's ExtraDays; e.g. a return on the 10th with ExtraDays 2 gives the 12th.
		/// </summary>
		protected virtual void cbCategories_SelectedIndexChanged (Object sender, EventArgs e)
		{
			CoreClassesUnit.Category test = StockSelector.CurrentCategory;
			if (Editing ())
			{
				CoreClassesUnit.GroupMember member = (CoreClassesUnit.GroupMember) ((ElementHandle) rhRoot).Element.AsObject;
				StockSelector.ReturnDate = member.MemberHire.ReturnDate.AddDays (test.ExtraDays);
			}
		}
		
		/// <summary>
		/// A pickup is created automatically when the hire's pickup date is today or earlier and
		/// AutoPickup is on. Categories with packages reprice the whole member. Retail stock
		/// flagged AskPrice gets its calculated price as the prompt's default, and an OK replaces
		/// it and applies the default discount, while a cancel keeps the calculated price. Any
		/// other item is priced alone.
		/// </summary>
		internal void GetExtraDetailsAndClose (CoreClassesUnit.HiredItem aNewHiredItem)
		{
			bool autoPickupEnabled = true;
			if (aNewHiredItem.ItemMember.MemberHire.PickupDate.Date <= DateTime.Today && frmMain.SystemDefaults.AutoPickup == autoPickupEnabled)
				aNewHiredItem.AutoCreatePickup ();
			if (aNewHiredItem.HiredStockItem.ParentStock.StockCategory.Packages.Count > 0)
				((CoreClassesUnit.GroupMember) ((ElementHandle) rhRoot).Element.AsObject).CalculatePrice (frmMain.SystemDefaults.UseExtraDays, frmMain.SystemDefaults.UseInAdditionToPackagePrice);
			else if (aNewHiredItem.HiredStockItem.ParentStock is CoreClassesUnit.RetailStock && ((CoreClassesUnit.RetailStock) aNewHiredItem.HiredStockItem.ParentStock).AskPrice)
			{
				TAskRetailPrice askPrice = new TAskRetailPrice ();
				askPrice.Caption = String.Concat ("Enter Price for ", ((CoreClassesUnit.Stock) (CoreClassesUnit.RetailStock) aNewHiredItem.HiredStockItem.ParentStock).StockDescription);
				aNewHiredItem.CalculatePrice (frmMain.SystemDefaults.UseExtraDays, frmMain.SystemDefaults.UseInAdditionToPackagePrice);
				askPrice.NewPrice = aNewHiredItem.ItemPrice;
				if (askPrice.ShowDialog (this) == DialogResult.OK)
				{
					aNewHiredItem.ItemPrice = askPrice.NewPrice;
					aNewHiredItem.ApplyDefaultDiscount ();
				}
			}
			else
				aNewHiredItem.CalculatePrice (frmMain.SystemDefaults.UseExtraDays, frmMain.SystemDefaults.UseInAdditionToPackagePrice);
			// The details result is ignored; the save and the OK close happen whether or not
			// details were entered.
			TMemberDetails newDetails = new TMemberDetails (EcoSpace, this);
			newDetails.GetExtraMemberDetails (aNewHiredItem);
			EcoSpace.UpdateDatabase ();
			this.DialogResult = DialogResult.OK;
			Close ();			
		}
		
		/// <summary>
		/// Blocked in lite mode. Otherwise a null result means an error box was already shown, and
		/// the dialog stays open.
		/// </summary>
		internal void HireBarcode (String aBarcodeNumber)
		{
			if (frmMain.SystemDefaults.LiteVersion)
				uUtilities.GraniteInfoBox ("Barcodes Are Not Available in the Lite Version");
			else
			{
				CoreClassesUnit.HiredItem newHiredItem;
				CoreClassesUnit.GroupMember test = (CoreClassesUnit.GroupMember) ((ElementHandle) rhRoot).Element.AsObject;
				newHiredItem = NewHiredItemFromBarcode (aBarcodeNumber, test);
				if (newHiredItem != null)
					GetExtraDetailsAndClose (newHiredItem);
			}
		}
		
		/// <summary>
		/// Docks and shows the selector, then wires its grid, barcode and category events to this
		/// form's handlers.
		/// </summary>
		internal void CommonCreate ()
		{
			StockSelector.Dock = DockStyle.Fill;
			Controls.Add (StockSelector);
			StatusText = StockSelector.Name;
			StockSelector.Show ();
			
			StockSelector.dgStockItems.DoubleClick += new EventHandler (dgStockItems_DoubleClick);
			StockSelector.dgSizeStock.DoubleClick += new EventHandler (dgStockItems_DoubleClick);
			StockSelector.dgStock.DoubleClick += new EventHandler (dgStock_DoubleClick);
			StockSelector.txtBarcode.KeyDown += new KeyEventHandler (txtBarcode_KeyDown);
			StockSelector.cbCategories.SelectedIndexChanged += new EventHandler (cbCategories_SelectedIndexChanged);
			if (frmMain.SystemDefaults.LiteVersion)
				ToolTip1.SetToolTip (StockSelector.txtBarcode, "Barcodes Are Not Available in the Lite Version");
		}
		
		internal void SetText (String value) => Text = value;

		/// <summary>
		/// Tries the text as a barcode first and then as a stock code. Non-stock or unsized stock
		/// takes its first item; sized stock asks for a size, and an empty size or a cancel finds
		/// no item. Returns null after an error box when no item is found or none is free, and
		/// attaches the barcode only when one matched.
		/// </summary>
		internal CoreClassesUnit.HiredItem NewHiredItemFromBarcode (String aBarcodeNumber, CoreClassesUnit.GroupMember aGroupMember)
		{
			CoreClassesUnit.StockItem stockItem;
			CoreClassesUnit.HiredItem hiredItem;
			CoreClassesUnit.HiredItem result = null;
			hiredItem = null;
			stockItem = null;
			FBarcode = frmMain.Utility.GetBarcodeFromBarcodeNumber (aBarcodeNumber);
			if (FBarcode != null)
				stockItem = FBarcode.ParentStockItem;
			if (stockItem == null)
			{
				CoreClassesUnit.Stock stock = frmMain.Utility.GetStockFromStockcode (aBarcodeNumber);
				if (stock != null)
					if (stock.NonStockItem || !stock.Sized)
						stockItem = stock.Items [0];
					else
					{
						IElement sizeResult;
						TAskSize askSize = new TAskSize ();
						askSize.Caption = String.Concat ("Enter Size for ", stock.StockDescription);
						if (askSize.ShowDialog () == DialogResult.OK)
						{
							String newSize = askSize.NewSize;
							if (newSize.Length > 0)
							{
								// Selects the stock's items whose ItemSize equals the entered
								// size, drops those marked NotActive, and takes the first.
								sizeResult = EcoSpace.OclService.EvaluateAndSubscribe (stock.AsIObject (), String.Concat ("self.Items->select(ItemSize = '", newSize, "')->reject(NotActive)->First"), null, null);
								// A null or non-StockItem result leaves stockItem null, which
								// leads to the not-found error below.
								if (sizeResult.AsObject != null && sizeResult.AsObject is CoreClassesUnit.StockItem)
									stockItem = (CoreClassesUnit.StockItem) sizeResult.AsObject;
							}
						}
						((System.ComponentModel.Component) askSize).Dispose ();
					}
			}
			if (stockItem == null)
				uUtilities.GraniteErrorBox ("No StockItem Found for this Barcode Number");
			else
			{
				if (frmMain.SystemDefaults.PreBookings && stockItem.QuantityAvailableForPeriod (aGroupMember.MemberHire.PickupDate, aGroupMember.MemberHire.ReturnDate) < 1)
				{
					uUtilities.GraniteErrorBox ("No Stock Available for this Period");
					// Returns null here, so no hired item is created for an unavailable item.
					return result;
				}
				hiredItem = new CoreClassesUnit.HiredItem (EcoSpace);
				hiredItem.HiredStockItem = stockItem;
				hiredItem.ItemMember = aGroupMember;
				if (FBarcode != null)
					hiredItem.BarcodeScanned = FBarcode;
			}
			result = hiredItem;
			return result;
		}

		#region Constructors
		/// <summary>
		/// Builds a selector with its barcode box and label hidden, without an object space or
		/// event wiring.
		/// </summary>
		public TfrmAddHireItem () : base ()
		{
			InitializeComponent ();
			StockSelector = new TStockItemSelector ();
			StockSelector.Dock = DockStyle.Fill;
			StockSelector.txtBarcode.Visible = false;
			StockSelector.lblBarcode.Visible = false;
			Controls.Add (StockSelector);
			StatusText = StockSelector.Name;
			StockSelector.Show ();
			FDoNotAddToHire = false;
		}

		/// <summary>
		/// Select-only mode: rhRoot holds no member, and binding on the category currency manager
		/// is resumed so the combo shows its data.
		/// </summary>
		public TfrmAddHireItem (IHireEcoSpace aEcoSpace) : base (aEcoSpace)
		{
			InitializeComponent ();
			StockSelector = new TStockItemSelector (EcoSpace);
			FDoNotAddToHire = true;
			CommonCreate ();
			StockSelector.cmhCategories.CurrencyManager.ResumeBinding ();
		}

		/// <summary>
		/// Member mode: rhRoot is set before the selector is built, and the title names the
		/// member's customer.
		/// </summary>
		public TfrmAddHireItem (IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aGroupMember) : base (aEcoSpace)
		{
			InitializeComponent ();
			rhRoot.SetElement (aGroupMember.AsIObject ());
			StockSelector = new TStockItemSelector (EcoSpace, aGroupMember);
			Text = string.Concat ("Add Item to ", aGroupMember.MemberCustomer.FullName);
			FDoNotAddToHire = false;
			CommonCreate ();
		}

		/// <summary>
		/// Hidden form that processes the barcode during construction; on success
		/// GetExtraDetailsAndClose sets DialogResult to OK.
		/// </summary>
		public TfrmAddHireItem (IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aGroupMember, String BarcodeNumber) : base (aEcoSpace)
		{
			Visible = false;
			InitializeComponent ();
			Visible = false;
			rhRoot.SetElement (aGroupMember.AsIObject ());
			HireBarcode (BarcodeNumber);
			FDoNotAddToHire = false;
		}
		#endregion Constructors

		#region External Access
		/// <summary>
		/// Only stored here; TfrmAddHireItem_Load applies it to the category combo.
		/// </summary>
		public void SetCategory (CoreClassesUnit.Category aCategory) => FCategory = aCategory;
		[System.ComponentModel.Browsable (false)]
		public Boolean DoNotAddToHire
		{
			get => FDoNotAddToHire;
			set => FDoNotAddToHire = value;
		}

		[System.ComponentModel.Browsable (false)]
		public CoreClassesUnit.StockItem SelectedStockItem
		{
			get => FStockItem;
			set => FStockItem = value;
		}

		[System.ComponentModel.Browsable (false)]
		public CoreClassesUnit.Barcode SelectedBarcode
		{
			get => FBarcode;
			set => FBarcode = value;
		}

		[System.ComponentModel.Browsable (false)]
		public string FormText
		{
			set => SetText (value);
		}

		#endregion External Access

		/// <summary>
		/// Makes the static initializer of frmAddHireItem run before this class is first used.
		/// </summary>
		static TfrmAddHireItem () => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof (frmAddHireItem).TypeHandle);
	}
}
