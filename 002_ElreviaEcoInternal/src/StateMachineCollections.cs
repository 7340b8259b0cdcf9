namespace Elrevia.Eco.Internal
{
  using Elrevia.Delphi;
  using Elrevia.Eco.UmlRt;

  /// <summary>The regions of a state machine or of a composite state, by name.</summary>
  [TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public sealed class RegionCollection : ModelElementNamedCollectionBase, IRegionCollection
  {
    public new IRegion this[int Index] => (IRegion) BaseGetItem(Index);
    public new IRegion GetItemByName(string Name) => (IRegion) BaseGetItemByName(Name);
  }

  /// <summary>The vertexes (states) of a region, by name.</summary>
  [TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public sealed class VertexCollection : ModelElementNamedCollectionBase, IVertexCollection
  {
    public new IVertex this[int Index] => (IVertex) BaseGetItem(Index);
    public new IVertex GetItemByName(string Name) => (IVertex) BaseGetItemByName(Name);
  }

  /// <summary>Transitions in the order they were added; they have no names to look up.</summary>
  [TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public sealed class TransitionCollection : ModelElementCollectionBase, ITransitionCollection
  {
    public new ITransition this[int Index] => (ITransition) BaseGetItem(Index);
    public new void Add(object Transition) => base.Add(Transition);
  }

  /// <summary>Attributes by name.</summary>
  [TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public sealed class AttributeCollectionImpl : ModelElementNamedCollectionBase, IAttributeCollection
  {
    public new IAttribute this[int Index] => (IAttribute) BaseGetItem(Index);
    public new IAttribute GetItemByName(string Name) => (IAttribute) BaseGetItemByName(Name);
  }
}
