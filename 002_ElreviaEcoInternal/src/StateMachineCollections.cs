/*
 * Gives typed access to attributes: the indexer and name lookup cast the base collection's items
 * to IAttribute.
 */
namespace Elrevia.Eco.Internal
{
  using Elrevia.Delphi;
  using Elrevia.Eco.UmlRt;

  /// <summary>Attributes by name.</summary>
  [TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public sealed class AttributeCollectionImpl : ModelElementNamedCollectionBase, IAttributeCollection
  {
    public new IAttribute this[int Index] => (IAttribute) BaseGetItem(Index);
    public new IAttribute GetItemByName(string Name) => (IAttribute) BaseGetItemByName(Name);
  }
}
