using Elrevia.Delphi;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
namespace InventoryClassesUnit {
  /// <summary>
  /// Empty package class; its attributes list BarcodePrint and PickingListLabel as owned elements,
  /// so both must stay in step with the model.
  /// </summary>
  [TUnitNameAttribute("InventoryClassesUnit"), UmlElement("Package", Id = "c6ade8f2-e544-444e-b715-fe0f9110f1cc")]
  [UmlMetaAttribute("ownedElement", typeof(BarcodePrint))]
  [UmlMetaAttribute("ownedElement", typeof(PickingListLabel))]
  [EcoCodeGenVersion("2.0")]
  public partial class InventoryClasses {
  }
}
