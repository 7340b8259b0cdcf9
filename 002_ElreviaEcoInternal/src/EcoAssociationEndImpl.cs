/*
 * Holds the runtime settings of one association end: delete action, default region mode,
 * persistence, whether the link is stored in the owning object and whether it is fetched lazily.
 * There is one constructor per end kind (normal, to-link-object and inner link), and each runs
 * Initialize. Initialize derives deletion and region defaults from aggregation and multiplicity
 * and lets tagged values override them. For a normal end of an association with an association
 * class, the constructor also finds the matching to-link-object end and the two inner link ends,
 * and makes the link-object end and one inner link opposite ends of each other.
 */
namespace Elrevia.Eco.Internal
{
  using Elrevia.Delphi;
  using Elrevia.Eco.Internal.Units;
  using Elrevia.Eco.UmlRt;
  using System.Reflection;
  using System.Runtime.CompilerServices;

  [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
  public sealed class EcoAssociationEndImpl : EcoStructuralFeatureImpl, IEcoAssociationEnd, IEcoStructuralFeature, IEcoFeature
  {
    private AssociationEndImplBase fOwningRole;
    private DeleteAction fDeleteAction;
    private AssociationEndDefaultRegionMode fDefaultRegionMode;
    private IAssociationEnd fEndPointingToAssociationClass;
    private IAssociationEnd fAssociationClassEndPointingAway;
    private IAssociationEnd fAssociationClassEndPointingHere;
    private bool fIsDelayedFetch;
    private bool fIsStoredInObject;
    private bool fIsDerived;
    private bool fMemberPersistent;

    /// <summary>
    /// Only persistent ends of kind Normal or InnerLink can have an old value; to-link-object ends
    /// are never persistent, so they never qualify.
    /// </summary>
    public bool CanHaveOldValue
    {
      get
      {
        int e;
        if (Persistent && (fOwningRole.get_AssociationEndKind() == AssociationEndKind.Normal || (fOwningRole.get_AssociationEndKind() == AssociationEndKind.InnerLink)))
          e = 1;
        else
          e = 0;
        return e != 0;
      }
    }

    /// <summary>
    /// True only for a persistent normal end whose link is not stored in this object, such as a
    /// many end or an end of an association with an association class.
    /// </summary>
    public bool EncouragesOptimisticLockingOnDeletedOnly
    {
      get
      {
        int c;
        if (!IsStoredInObject && Persistent && fOwningRole.get_AssociationEndKind() == AssociationEndKind.Normal)
          c = 1;
        else
          c = 0;
        return c != 0;
      }
    }

    public IClass Class_ => (IClass) fOwningRole.get_Type_();

    public IClass AssociationClass => fOwningRole.get_Association().AssociationClass;

    public IAssociationEnd AssociationClassEndPointingHere => fAssociationClassEndPointingHere;

    public IAssociationEnd AssociationClassEndPointingAway => fAssociationClassEndPointingAway;

    public IAssociationEnd EndPointingToAssociationClass => fEndPointingToAssociationClass;

    public DeleteAction DeleteAction => fDeleteAction;

    public AssociationEndDefaultRegionMode DefaultRegionMode => fDefaultRegionMode;

    public IAssociationEnd MainAssociationEnd => fOwningRole.get_MainAssociationEnd();

    public bool IsDelayedFetch => fIsDelayedFetch;

    public bool Persistent => fMemberPersistent;

    public bool IsStoredInObject => fIsStoredInObject;

    public bool IsDerived => fIsDerived;

    private void Initialize(IAssociationEnd AssociationEnd)
    {
      // Inner link ends always allow deletion, and the DeleteAction tag is not consulted for them.
      if (AssociationEnd.AssociationEndKind == AssociationEndKind.InnerLink)
      {
        fDeleteAction = DeleteAction.Allow;
      }
      else
      {
        switch (AssociationEnd.Aggregation)
        {
          case AggregationKind.None:
            fDeleteAction = DeleteAction.Allow;
            break;
          case AggregationKind.Aggregate:
            fDeleteAction = DeleteAction.Cascade;
            break;
          case AggregationKind.Composite:
            fDeleteAction = DeleteAction.Cascade;
            break;
          default:
            fDeleteAction = DeleteAction.Allow;
            break;
        }
        // The DeleteAction tagged value, when given, overrides the default that the switch picked
        // from aggregation.
        fDeleteAction = EcoTaggedValues.DeleteAction.GetValue(((IModelElement) AssociationEnd).TaggedValues, fDeleteAction);
      }
      // Region mode follows aggregation first, then multiplicity: an aggregate or composite end
      // gives Cascade, a single end Existence and any other None. The DefaultRegionMode tag can
      // override this for every end kind.
      if (AssociationEnd.Aggregation == AggregationKind.Aggregate || AssociationEnd.Aggregation == AggregationKind.Composite)
      {
        fDefaultRegionMode = AssociationEndDefaultRegionMode.Cascade;
      }
      else
      {
        if (((IStructuralFeature) AssociationEnd).Multiplicity.IsSingle)
          fDefaultRegionMode = AssociationEndDefaultRegionMode.Existence;
        else
          fDefaultRegionMode = AssociationEndDefaultRegionMode.None;
      }
      fDefaultRegionMode = EcoTaggedValues.DefaultRegionMode.GetValue(((IModelElement) AssociationEnd).TaggedValues, fDefaultRegionMode);
    }

    protected override UmlStructuralFeatureImpl OwningStructuralFeature() => fOwningRole;

    public EcoAssociationEndImpl(AssociationEndNormalImpl Owner, int IndexInAllStructuralFeatures)
      : base((UmlStructuralFeatureImpl) Owner, IndexInAllStructuralFeatures)
    {
      fOwningRole = (AssociationEndImplBase) Owner;
      Initialize((IAssociationEnd) Owner);
      // Derivedness is read from the association's tags, not the end's. A derived association is
      // not persistent even when the association is effectively persistent.
      fIsDerived = UmlTaggedValues.Derived.GetValue(Owner.AssociationInfo.get_TaggedValues());
      EcoAssociationEndImpl associationEndImpl = this;
      int num;
      if (!Owner.AssociationInfo.EffectivePersistent())
        num = 0;
      else
        num = !fIsDerived ? 1 : 0;
      associationEndImpl.fMemberPersistent = num != 0;
      if (Owner.get_Association().AssociationClass != null)
      {
        fIsStoredInObject = false;
        fIsDelayedFetch = true;
        // Inner link ends are looked up in the association class by role name: the one named like
        // this end becomes AssociationClassEndPointingAway, and the one named like the opposite
        // end becomes AssociationClassEndPointingHere.
        AssociationEndInnerLinkImpl associationEndInnerLinkImpl1 = (AssociationEndInnerLinkImpl) Owner.get_Association().AssociationClass.EcoClass.AllStructuralFeatures.GetItemByName(((TModelElementImpl) Owner).Name);
        AssociationEndInnerLinkImpl associationEndInnerLinkImpl2 = (AssociationEndInnerLinkImpl) Owner.get_Association().AssociationClass.EcoClass.AllStructuralFeatures.GetItemByName(((IModelElement) Owner.get_OppositeEnd()).Name);
        // The to-link-object end is expected directly after this end in the owning class's
        // AllStructuralFeatures, at index plus one; a feature of any other type there makes this
        // cast throw.
        AssociationEndToLinkObjectImpl linkObjectImpl = (AssociationEndToLinkObjectImpl) Owner.OwningClass.get_EcoClass().AllStructuralFeatures[((EcoStructuralFeatureImpl) this).get_IndexInAllStructuralFeatures() + 1];
        fEndPointingToAssociationClass = (IAssociationEnd) linkObjectImpl;
        fAssociationClassEndPointingHere = (IAssociationEnd) associationEndInnerLinkImpl2;
        fAssociationClassEndPointingAway = (IAssociationEnd) associationEndInnerLinkImpl1;
        // These two assignments pair the link-object end with the inner link named after the
        // opposite end, which is what gives the link-object end its type.
        associationEndInnerLinkImpl2.OppositeEnd = (IAssociationEnd) linkObjectImpl;
        ((AssociationEndImplBase) linkObjectImpl).OppositeEnd = (IAssociationEnd) associationEndInnerLinkImpl2;
      }
      else if (Owner.get_Multiplicity().IsSingle)
      {
        // A single end is stored in the object only when the Embed tag says so, and it is fetched
        // lazily unless it is embedded with DelayedFetch off. Embed true with DelayedFetch false
        // gives stored and eager, while Embed false always gives lazy.
        fIsStoredInObject = EcoTaggedValues.Embed.GetValue(Owner.get_TaggedValues());
        EcoAssociationEndImpl associationEndImpl1 = this;
        int num1;
        if (!EcoTaggedValues.DelayedFetch.GetValue(Owner.get_TaggedValues()) && fIsStoredInObject)
          num1 = 0;
        else
          num1 = 1;
        associationEndImpl1.fIsDelayedFetch = num1 != 0;
      }
      else
      {
        fIsStoredInObject = false;
        fIsDelayedFetch = true;
      }
    }

    public EcoAssociationEndImpl(AssociationEndToLinkObjectImpl Owner, int IndexInAllStructuralFeatures)
      : base((UmlStructuralFeatureImpl) Owner, IndexInAllStructuralFeatures)
    {
      fOwningRole = (AssociationEndImplBase) Owner;
      Initialize((IAssociationEnd) Owner);
      // To-link-object ends are never persistent, so CanHaveOldValue and
      // EncouragesOptimisticLockingOnDeletedOnly are false for them.
      fMemberPersistent = false;
      fIsStoredInObject = false;
      fIsDelayedFetch = true;
    }

    public EcoAssociationEndImpl(AssociationEndInnerLinkImpl Owner, int IndexInAllStructuralFeatures)
      : base((UmlStructuralFeatureImpl) Owner, IndexInAllStructuralFeatures)
    {
      fOwningRole = (AssociationEndImplBase) Owner;
      Initialize((IAssociationEnd) Owner);
      // Inner link ends are always stored in the object and fetched eagerly. Their persistence
      // follows the association alone, without the derived check that the normal-end constructor
      // makes.
      fMemberPersistent = Owner.AssociationInfo.EffectivePersistent();
      fIsStoredInObject = true;
      fIsDelayedFetch = false;
    }

    static EcoAssociationEndImpl() => RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);

    public string Id => ((EcoStructuralFeatureImpl) this).get_Id();

    public int IndexInAllStructuralFeatures => ((EcoStructuralFeatureImpl) this).get_IndexInAllStructuralFeatures();

    public bool IsReverseDerived => ((EcoStructuralFeatureImpl) this).get_IsReverseDerived();

    public bool HasUserCode => ((EcoStructuralFeatureImpl) this).get_HasUserCode();

    public int LoopbackIndex => ((EcoStructuralFeatureImpl) this).get_LoopbackIndex();

    public SaveAction SaveAction => ((EcoStructuralFeatureImpl) this).get_SaveAction();

    public MethodInfo DeriveAndSubscribeMethod => ((EcoStructuralFeatureImpl) this).get_DeriveAndSubscribeMethod();

    public PropertyInfo PropertyInfo => ((EcoStructuralFeatureImpl) this).get_PropertyInfo();
  }
}
