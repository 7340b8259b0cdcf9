namespace Elrevia.Eco.Internal
{
  using System;
  using System.Globalization;
  using Elrevia.Eco.UmlRt;

  /// <summary>
  /// An attribute of a model class, read from a property of the class's code: its name, its
  /// simple type and its initial value.
  /// </summary>
  public sealed class UmlAttributeImpl : UmlStructuralFeatureImpl, IAttribute
  {
    private readonly IClassifier fType;
    private IExpression fInitialValue;
    private EcoAttributeImpl fEcoAttributeImpl;

    public UmlAttributeImpl(UmlClassImpl ClassImpl, string Name, IClassifier Type) : base(ClassImpl, Name)
    {
      fType = Type;
      // An attribute holds one value of its type.
      set_Multiplicity(Elrevia.Eco.UmlRt.Impl.MultiplicityImpl.Single);
      ClassImpl.AddFeature(this);
    }

    protected override string GetUmlClassName()
    {
      return "Attribute";
    }

    IClassifier IStructuralFeature.Type_ { get { return get_Type_(); } }
    public override IClassifier get_Type_()
    {
      return fType;
    }

    FeatureType IFeature.FeatureType { get { return get_FeatureType(); } }
    public override FeatureType get_FeatureType()
    {
      return FeatureType.Attribute;
    }

    IEcoStructuralFeature IStructuralFeature.EcoStructuralFeature { get { return get_EcoStructuralFeature(); } }
    public override IEcoStructuralFeature get_EcoStructuralFeature()
    {
      return fEcoAttributeImpl;
    }

    public override void Ecoify(int IndexInAllStructuralFeatures)
    {
      fEcoAttributeImpl = new EcoAttributeImpl(this, IndexInAllStructuralFeatures);
    }

    /// <summary>The initial value as an OCL expression; empty where the model gives none.</summary>
    public IExpression InitialValue
    {
      get { return fInitialValue ?? OclExpressionImpl.Empty(); }
      set { fInitialValue = value; }
    }

    public IEcoAttribute EcoAttribute { get { return fEcoAttributeImpl; } }
  }

  /// <summary>The runtime view of an attribute: its storage and database settings.</summary>
  public sealed class EcoAttributeImpl : EcoStructuralFeatureImpl, IEcoAttribute, IEcoStructuralFeature, IEcoFeature
  {
    private static readonly StringTaggedValueDefinition LengthTag = new StringTaggedValueDefinition("Eco.Length", null);
    private static readonly StringTaggedValueDefinition DefaultDbValueTag = new StringTaggedValueDefinition("Eco.DefaultDbValue", string.Empty);
    private readonly UmlAttributeImpl fOwningAttribute;
    private readonly bool fIsDerived;
    private readonly bool fPersistent;

    public EcoAttributeImpl(UmlAttributeImpl Owner, int IndexInAllStructuralFeatures) : base(Owner, IndexInAllStructuralFeatures)
    {
      fOwningAttribute = Owner;
      fIsDerived = UmlTaggedValues.Derived.GetValue(Owner.get_TaggedValues());
      // A derived attribute is never stored in the database, nor is one of a transient class.
      fPersistent = !fIsDerived && UmlTaggedValues.Persistence.GetIsPersistent(Owner.get_TaggedValues()) && Owner.OwningClass.GetEffectivePersistent();
    }

    protected override UmlStructuralFeatureImpl OwningStructuralFeature() => fOwningAttribute;

    private ITaggedValueCollection TaggedValues => fOwningAttribute.get_TaggedValues();

    public bool AllowNull => EcoTaggedValues.AllowNULL.GetValue(TaggedValues);
    public string DefaultDbValue => DefaultDbValueTag.GetValue(TaggedValues);
    /// <summary>The modelled length; a model that gives none makes this throw ArgumentNullException.</summary>
    public int Length => int.Parse(LengthTag.GetValue(TaggedValues), CultureInfo.InvariantCulture);
    public bool IsStateAttribute => EcoTaggedValues.IsStateAttribute.GetValue(TaggedValues);

    /// <summary>The initial value's text read as a value of the attribute's type; null where there is none.</summary>
    public object InitialValueAsObject
    {
      get
      {
        string body = fOwningAttribute.InitialValue.Body;
        if (body == null || body.Length == 0)
          return null;
        if (body.Length > 1 && body[0] == '\'' && body[body.Length - 1] == '\'')
          body = body.Substring(1, body.Length - 2);
        return Convert.ChangeType(body, ((IStructuralFeature)fOwningAttribute).Type_.ObjectType, CultureInfo.InvariantCulture);
      }
    }

    public bool Persistent => fPersistent;
    public bool IsDerived => fIsDerived;
    public bool IsStoredInObject => true;
    public bool IsDelayedFetch => EcoTaggedValues.DelayedFetch.GetValue(TaggedValues);
    public string Id => get_Id();
    public int IndexInAllStructuralFeatures => get_IndexInAllStructuralFeatures();
    public bool IsReverseDerived => get_IsReverseDerived();
    public bool HasUserCode => get_HasUserCode();
    public int LoopbackIndex => get_LoopbackIndex();
    public SaveAction SaveAction => get_SaveAction();
    public System.Reflection.MethodInfo DeriveAndSubscribeMethod => get_DeriveAndSubscribeMethod();
    public System.Reflection.PropertyInfo PropertyInfo => get_PropertyInfo();
  }
}
