// TCategoryDisplayOrder: the categories' display order (Categories form, "Display Order"). Each
// move swaps a category with its neighbour and is saved at once, as the stock item order does.
using System.Collections;
using CoreClassesUnit;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.CategoryDisplayOrder")]
	public class TCategoryDisplayOrder : TDisplayOrder
	{
		internal ArrayList CategoryList = new ArrayList();

		public TCategoryDisplayOrder(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
			ehRoot.Expression = "Category.allInstances->orderby(DisplayOrder)";
			btnUp.Click += (sender, e) => Move(-1);
			btnDown.Click += (sender, e) => Move(1);
			btnOK.Click += (sender, e) => Close();
			Load += (sender, e) => LoadObjectsToList();
			Text = "Category Display Order";
		}

		/// <summary>Moves the selected category one place up (-1) or down (1).</summary>
		internal void Move(int Step)
		{
			int vSelectedIndex = lbItems.SelectedIndex;
			if (vSelectedIndex < 0 || vSelectedIndex + Step < 0 || vSelectedIndex + Step >= CategoryList.Count)
				return;
			((Category)CategoryList[vSelectedIndex]).DisplayOrder += Step;
			((Category)CategoryList[vSelectedIndex + Step]).DisplayOrder -= Step;
			EcoSpace.UpdateDatabase();
			LoadObjectsToList();
			lbItems.SelectedIndex = vSelectedIndex + Step;
		}

		/// <summary>Fills the list in display order and renumbers the categories 1..n.</summary>
		internal void LoadObjectsToList()
		{
			CategoryList.Clear();
			lbItems.Items.Clear();
			foreach (Elrevia.Eco.ObjectRepresentation.IObject vObject in ehRoot.Element.GetAsCollection())
			{
				Category vCategory = (Category)vObject.AsObject;
				CategoryList.Add(vCategory);
				lbItems.Items.Add(vCategory.CategoryName);
			}
			for (int vCounter = 0; vCounter < CategoryList.Count; vCounter++)
				((Category)CategoryList[vCounter]).DisplayOrder = vCounter + 1;
			EcoSpace.UpdateDatabase();
		}
	}
}
