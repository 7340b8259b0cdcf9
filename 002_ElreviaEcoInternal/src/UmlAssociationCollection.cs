/*
 * Named collection of associations. The indexer uses an as-cast, so an item that is not a
 * UmlAssociationImpl comes back as null, while the by-name lookup uses a plain cast.
 */
namespace Elrevia.Eco.Internal
{
  using Elrevia.Delphi;
  using Elrevia.Eco.Internal.Units;
  using Elrevia.Eco.UmlRt;
  using System;
  using System.Runtime.CompilerServices;

  [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
  public sealed class UmlAssociationCollection : ModelElementNamedCollectionBase, IAssociationCollection
  {
    public IAssociation this[int Index] => BaseGetItem(Index) as UmlAssociationImpl;
    public IAssociation GetItemByName(string Name) => (IAssociation) BaseGetItemByName(Name);

    static UmlAssociationCollection() => RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
  }
}
