/*
 * Serves as the base for the runtime descriptor of a structural feature. The constructor reads the
 * save action and the reverse-derived flag from the owning feature's tagged values and stores the
 * feature's index. The remaining values are read through OwningStructuralFeature, which each
 * subclass supplies.
 */
namespace Elrevia.Eco.Internal
{
  using Elrevia.Delphi;
  using Elrevia.Eco.Internal.Units;
  using Elrevia.Eco.Subscription;
  using Elrevia.Eco.UmlRt;
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;

  [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
  public abstract class EcoStructuralFeatureImpl : EcoFeatureImpl
  {
    private SaveAction fSaveAction;
    private bool fIsReverseDerived;
    private int fIndexInAllStructuralFeatures;
    private MethodInfo fDeriveAndSubscribeMethod;

    protected abstract UmlStructuralFeatureImpl OwningStructuralFeature();

    public int get_IndexInAllStructuralFeatures() => fIndexInAllStructuralFeatures;

    public int get_LoopbackIndex() => OwningStructuralFeature().LoopbackIndex;

    public SaveAction get_SaveAction() => fSaveAction;

    public bool get_IsReverseDerived() => fIsReverseDerived;

    public bool get_HasUserCode() => OwningStructuralFeature().HasUserCode;

    public MethodInfo get_DeriveAndSubscribeMethod()
    {
      // Looked up lazily on the owning class's object type as the feature name plus
      // DeriveAndSubscribe, taking two ISubscriber parameters, so a feature Total gives
      // TotalDeriveAndSubscribe. While the field is still null, or no object type exists, the
      // lookup is repeated on the next call.
      if ((fDeriveAndSubscribeMethod == (MethodInfo) null) && OwningStructuralFeature().OwningClass.get_ObjectType() != (Type) null)
      {
        Type[] wordType = new Type[2];
        wordType[0] = typeof (ISubscriber);
        wordType[1] = typeof (ISubscriber);
        fDeriveAndSubscribeMethod = BoldUtils.GetMethod(OwningStructuralFeature().OwningClass.get_ObjectType(), ((TModelElementImpl) OwningStructuralFeature()).Name + "DeriveAndSubscribe", wordType);
      }
      return fDeriveAndSubscribeMethod;
    }

    public PropertyInfo get_PropertyInfo() => OwningStructuralFeature().PropertyInfo;

    protected EcoStructuralFeatureImpl(
      UmlStructuralFeatureImpl Owner,
      int IndexInAllStructuralFeatures)
    {
      // Uses the Owner parameter instead of OwningStructuralFeature, because subclasses set the
      // field that method returns only after this base constructor finishes.
      fSaveAction = EcoTaggedValues.SaveAction.GetValue(Owner.get_TaggedValues());
      fIsReverseDerived = EcoTaggedValues.DerivedSettable.GetValue(Owner.get_TaggedValues(), false);
      fIndexInAllStructuralFeatures = IndexInAllStructuralFeatures;
    }

    protected override UmlFeatureImpl OwningFeature() => OwningStructuralFeature();

    static EcoStructuralFeatureImpl() => RuntimeHelpers.RunClassConstructor(typeof (BoldSystemRT).TypeHandle);
  }
}
