/*
 * Exposes a multilink's current members as a read-only list of cache locators. Each read is
 * forwarded to the list controller along with the owning object's locator, so the adapter itself
 * holds no copy of the members.
 */
namespace Elrevia.Eco.Internal {
using Elrevia.Delphi;

[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldLinks")]
public sealed class CacheMultilinkCurrentValueAdapter : Elrevia.Eco.Internal.CacheMultilinkAdapter {
  public override bool Contains(object value) {
    bool result;
    // The cast throws InvalidCastException for a value that is not a locator; a null value passes
    // the cast and reaches the controller.
    result = fListController.IncludesLocator((Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal) (value), fOwningObject);
    return result;
  }

  public override int IndexOf(object value) {
    int result;
    result = fListController.IndexOfLocator((Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal) (value), fOwningObject);
    return result;
  }

  public override object get_Item(int index) {
    object result;
    // The index is passed on unchecked, so range handling is left to the controller.
    result = fListController.GetLocator(index, fOwningObject);
    return result;
  }

  public override int get_Count() {
    int result;
    result = fListController.GetCount(fOwningObject);
    return result;
  }

  static CacheMultilinkCurrentValueAdapter() {
    // Makes the BoldLinks unit's static initialization run before this class is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
    typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
  }

  public CacheMultilinkCurrentValueAdapter(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject, TBoldAbstractObjectListController ListController) : base(OwningObject, ListController) {
  }

}

}
