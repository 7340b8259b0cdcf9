/*
 * Declares the BarcodePrint class with the Event stereotype. It implements ILoopBack and
 * IObjectProvider and nests a list adapter that derives from ObjectListAdapter and implements
 * IBarcodePrintList.
 */
using Elrevia.Delphi;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
using InventoryClassesUnit;
namespace InventoryClassesUnit {
  [TUnitNameAttribute("InventoryClassesUnit"), UmlElement(Id = "0d378b97-975c-4a61-bb46-d48e666a72bb")]
  [UmlMetaAttribute("stereotype", "Event")]
  public partial class BarcodePrint : ILoopBack, IObjectProvider {
    #region Eco_LoopbackIndices

    /// <summary>
    /// The class is empty here, so it defines no loopback index values.
    /// </summary>
    public class Eco_LoopbackIndices {
    }
    #endregion
    #region BarcodePrintListAdapter

    public partial class BarcodePrintListAdapter : ObjectListAdapter, IBarcodePrintList {
    }
    #endregion
  }

}
