/*
 * Declares the PickingListLabel class with the Event stereotype. It implements ILoopBack and
 * IObjectProvider and nests a list adapter that derives from ObjectListAdapter and implements
 * IPickingListLabelList.
 */
using Elrevia.Delphi;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
using InventoryClassesUnit;
namespace InventoryClassesUnit {
  [TUnitNameAttribute("InventoryClassesUnit"), UmlMetaAttribute("stereotype", "Event"), UmlElement(Id = "fa8b9c7a-5c29-43f1-8690-7228bf39ce45")]
  public partial class PickingListLabel : ILoopBack, IObjectProvider {
    #region Eco_LoopbackIndices

    /// <summary>
    /// The class is empty here, so it defines no loopback index values.
    /// </summary>
    public class Eco_LoopbackIndices {
    }
    #endregion
    #region PickingListLabelListAdapter

    public partial class PickingListLabelListAdapter : ObjectListAdapter, IPickingListLabelList {
    }
    #endregion
  }

}
