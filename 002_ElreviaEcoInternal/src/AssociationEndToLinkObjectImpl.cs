/*
 * Represents the association end that leads from a participating class to the link objects of an
 * association class, standing beside a normal main end. The constructor copies visibility,
 * multiplicity, changeability and the Ordered tag from that main end and forces Embed off.
 * Navigability, ordering, aggregation and qualifiers are read from the main end on each call. Its
 * type comes from the opposite end, which EcoAssociationEndImpl's main-end constructor assigns,
 * and Ecoify builds the runtime descriptor.
 */
namespace Elrevia.Eco.Internal
{
  using Elrevia.Delphi;
  using Elrevia.Eco.Internal.Units;
  using Elrevia.Eco.UmlRt;
  using System.Runtime.CompilerServices;

  [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
  public sealed class AssociationEndToLinkObjectImpl : AssociationEndImplBase, IAssociationEnd, IStructuralFeature, IFeature, IModelElement
  {
    private AssociationEndNormalImpl fMainend;

    IClassifier IStructuralFeature.Type_ => get_Type_();

    /// <summary>
    /// The type is the owner of the opposite end, and that opposite end is the association-class
    /// inner link assigned by EcoAssociationEndImpl, so this getter depends on that wiring having
    /// run.
    /// </summary>
    public override IClassifier get_Type_() => ((IFeature) base.OppositeEnd).Owner;

    bool IAssociationEnd.IsNavigable => get_IsNavigable();

    public override bool get_IsNavigable() => fMainend.get_IsNavigable();

    public OrderingKind Ordering => fMainend.get_Ordering();

    AggregationKind IAssociationEnd.Aggregation => get_Aggregation();

    public override AggregationKind get_Aggregation() => fMainend.get_Aggregation();

    AssociationEndKind IAssociationEnd.AssociationEndKind => get_AssociationEndKind();

    public override AssociationEndKind get_AssociationEndKind() => AssociationEndKind.ToLinkObject;

    public IQualifierCollection Qualifiers => fMainend.get_Qualifiers();

    public override IAssociationEnd get_MainAssociationEnd() => (IAssociationEnd) fMainend;

    public AssociationEndToLinkObjectImpl(
      string Name,
      AssociationEndNormalImpl MainEnd,
      UmlClassImpl ClassImpl)
      : base(ClassImpl, Name)
    {
      fMainend = MainEnd;
      AssociationInfo = MainEnd.AssociationInfo;
      base.set_Visibility(((UmlFeatureImpl) MainEnd).get_Visibility());
      base.set_Multiplicity(((UmlStructuralFeatureImpl) MainEnd).get_Multiplicity());
      base.set_Changeability(((UmlStructuralFeatureImpl) MainEnd).get_Changeability());
      TaggedValueImpl.SetValue(EcoTaggedValues.Embed.Tag, "False");
      TaggedValueImpl.SetValue(EcoTaggedValues.Ordered.Tag, UmlTaggedValues.BoolAsString(EcoTaggedValues.Ordered.GetValue(MainEnd.get_TaggedValues())));
      // Only a navigable end of an association class that is not implicit gets a loopback index,
      // one past the main end's: a main end at 4 gives 5, and any other case gives -1.
      LoopbackIndex = !AssociationInfo.AssociationClassImpl.IsImplicit && get_IsNavigable() ? MainEnd.LoopbackIndex + 1 : -1;
    }

    public override void Ecoify(int IndexInAllStructuralFeatures)
    {
      // Picks the to-link-object constructor overload, which marks the end as not persistent, not
      // stored in the object and fetched lazily.
      fEcoAssociationEndImpl = new EcoAssociationEndImpl(this, IndexInAllStructuralFeatures);
    }

    static AssociationEndToLinkObjectImpl() => RuntimeHelpers.RunClassConstructor(typeof (BoldSystemRT).TypeHandle);

    public bool IsSame(IModelElement value) => base.IsSame(value);
    public int GetIsSameHashCode() => base.GetIsSameHashCode();
    public string Name => base.get_Name();
    public IConstraintCollection Constraints => base.get_Constraints();
    public ITaggedValueCollection TaggedValues => base.get_TaggedValues();
    public IPackage Package => base.get_Package();
    public ScopeKind OwnerScope => base.get_OwnerScope();
    public VisibilityKind Visibility => base.get_Visibility();
    public IClassifier Owner => base.get_Owner();
    public FeatureType FeatureType => base.get_FeatureType();
    public IEcoFeature EcoFeature => base.get_EcoFeature();
    public IMultiplicity Multiplicity => base.get_Multiplicity();
    public ChangeableKind Changeability => base.get_Changeability();
    public IEcoStructuralFeature EcoStructuralFeature => base.get_EcoStructuralFeature();
    public IAssociationEnd OppositeEnd => base.OppositeEnd;
    public IAssociation Association => base.get_Association();
    public IEcoAssociationEnd EcoAssociationEnd => base.get_EcoAssociationEnd();
  }
}
