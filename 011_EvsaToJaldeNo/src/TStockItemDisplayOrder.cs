/*
 * Reorders one stock's items by their DisplayOrder. ehRoot lists the stock's Items sorted by
 * DisplayOrder. LoadObjectsToList copies those items into StockItemList and shows each item's
 * ItemSize in lbItems, in the same order, then renumbers them from 1 upward. Up and Down swap the
 * selected item with its neighbour by adjusting both DisplayOrder values, then save, reload the
 * list and keep the moved item selected. Every move is saved straight away, so OK only closes the
 * dialog.
 */
namespace EvsaTo.JaldeNo;

using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;

using EvsaTo.JaldeNo.Units;
using JaldeNoEcoSpace;

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

[TUnitName("EvsaTo.JaldeNo.StockItemDisplayOrder")]
public class TStockItemDisplayOrder : TDisplayOrder {
  private Container Components;
  /// <summary>
  /// Parallel to lbItems, so index i in both refers to the same StockItem; it is created only by
  /// the constructor that takes a stock.
  /// </summary>
  internal System.Collections.ArrayList StockItemList;

  private void InitializeComponent()
  {
    this.sbPanel1.BeginInit();
    this.sbPanel2.BeginInit();
    this.sbPanel3.BeginInit();
    this.lbItems.Name = "lbItems";
    this.btnUp.Name = "btnUp";
    this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
    this.btnDown.Name = "btnDown";
    this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
    this.btnOK.Name = "btnOK";
    this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
    this.btnCancel.Name = "btnCancel";
    this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
    this.rhRoot.StaticValueTypeName = "Stock";
    this.ehRoot.Expression = "self.Items->orderby(DisplayOrder)";
    this.sbStatus.Name = "sbStatus";
    this.sbPanel3.Text = "TDisplayOrder";
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(336, 366);
    this.Name = "TStockItemDisplayOrder";
    this.StatusText = "TDisplayOrder";
    this.Load += new System.EventHandler(this.TStockItemDisplayOrder_Load);
    this.sbPanel1.EndInit();
    this.sbPanel2.EndInit();
    this.sbPanel3.EndInit();
  }
  
	private void btnUp_Click(object sender, System.EventArgs e)
	{
    // Index 0 is already at the top, so there is nothing to move.
    if (this.lbItems.SelectedIndex > 0)
    {
      CoreClassesUnit.StockItem vSelectedItem;
      CoreClassesUnit.StockItem vUpperItem;
      int vSelectedIndex = this.lbItems.SelectedIndex;
      vSelectedItem = StockItemList[vSelectedIndex] as CoreClassesUnit.StockItem;
      // For example, a selection at index 2 has order 3 and becomes 2, while the item above goes
      // from 2 to 3, so the two swap.
      vSelectedItem.DisplayOrder = vSelectedItem.DisplayOrder - 1;
      vUpperItem = StockItemList[vSelectedIndex - 1] as CoreClassesUnit.StockItem;
      vUpperItem.DisplayOrder = vUpperItem.DisplayOrder + 1;
      EcoSpace.UpdateDatabase();
      LoadObjectsToList();
      // The selection follows the moved item to its new row.
      this.lbItems.SelectedIndex = vSelectedIndex - 1;
    }
	}

	private void btnDown_Click(object sender, System.EventArgs e)
	{
    CoreClassesUnit.StockItem vSelectedItem;
    CoreClassesUnit.StockItem vLowerItem;
    int vSelectedIndex;
    // The last item cannot move further down.
    if (this.lbItems.SelectedIndex >= 0 && 
      this.lbItems.SelectedIndex < this.StockItemList.Count - 1)
    {
      vSelectedIndex = this.lbItems.SelectedIndex;
      vSelectedItem = StockItemList[vSelectedIndex] as CoreClassesUnit.StockItem;
      vSelectedItem.DisplayOrder = vSelectedItem.DisplayOrder + 1;
      vLowerItem = StockItemList[vSelectedIndex + 1] as CoreClassesUnit.StockItem;
      vLowerItem.DisplayOrder = vLowerItem.DisplayOrder - 1;
      EcoSpace.UpdateDatabase();
      LoadObjectsToList();
      this.lbItems.SelectedIndex = vSelectedIndex + 1;
    }
	}

  private void TStockItemDisplayOrder_Load(object sender, System.EventArgs e)
  {
    LoadObjectsToList();
  }

	private void btnOK_Click(object sender, System.EventArgs e)
	{
	  // Moves have already been saved, so OK only closes the dialog.
	  Close();
	}

  protected override void Dispose(bool Disposing)
  {
    if (Disposing && Components != null)
      Components.Dispose();
    base.Dispose(Disposing);
  }

	internal void LoadObjectsToList()
	{
    int vCounter;
    int vItemCount;
    CoreClassesUnit.StockItem vStockItem;
    StockItemList.Clear();
    this.lbItems.Items.Clear();
    vItemCount = ehRoot.Element.GetAsCollection().Count;
    for (vCounter = 0; vCounter < vItemCount; vCounter++)
    {
      vStockItem = (CoreClassesUnit.StockItem)(object)ehRoot.Element.
        GetAsCollection()[vCounter].AsObject;
      StockItemList.Add(vStockItem);
      this.lbItems.Items.Add(vStockItem.ItemSize);
    }
    vItemCount = StockItemList.Count;
    for (vCounter = 0; vCounter < vItemCount; vCounter++)
    {
      vStockItem = StockItemList[vCounter] as CoreClassesUnit.StockItem;
      // Renumbering to a contiguous sequence makes the ±1 swaps exchange neighbours; for example,
      // orders 2,5,5 become 1,2,3.
      vStockItem.DisplayOrder = vCounter + 1;
    }
    EcoSpace.UpdateDatabase();
	}

  #region Constructors
  public TStockItemDisplayOrder()
  {
    InitializeComponent();
  }

  public TStockItemDisplayOrder(IHireEcoSpace EcoSpace)
    : base(EcoSpace)
  {
    InitializeComponent();
  }

  public TStockItemDisplayOrder(IHireEcoSpace EcoSpace, CoreClassesUnit.Stock aStock)
    : base(EcoSpace)
  {
    InitializeComponent();
    StockItemList = new ArrayList();
    // Sets the root to the stock whose Items ehRoot lists and orders.
    this.rhRoot.SetElement(aStock.AsIObject());
  }
  #endregion End of Constructors
}
