/*
 * Builds the runtime type objects that describe collections and inner-link association ends, plus
 * a simple enumerator over a qualifier collection. CollectionTypeImpl is the classifier for a
 * collection of one element type, named the way OCL names it, and it settles conformance,
 * subtyping and value conversion by asking its element type. It owns a CollectionKinds, which
 * builds one Bag, Set, Sequence and OrderedSet variant over that same collection type;
 * CollectionTypeBase, shown here through BagType, sends nearly every classifier question back to
 * that base collection type. AssociationEndInnerLinkImpl is an association end with fixed traits
 * that copies its name, visibility and some tagged values from the other end. Every static
 * constructor here first forces the BoldSystemRT unit class to initialize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
  internal sealed partial class ListEnumerator: System.Collections.IEnumerator
  {
    /// <summary>
    /// The collection being walked. Count and the indexer are read again on every MoveNext and
    /// Current call rather than captured once.
    /// </summary>
    private QualifierCollection fList;
    /// <summary>
    /// Cursor position: -1 means before the first element, 0..Count-1 is a valid element, and Count
    /// or more means past the end.
    /// </summary>
    private int fIndex;
    /// <summary>
    /// Starts before the first element, so MoveNext must be called once before Current returns
    /// anything.
    /// </summary>
    public ListEnumerator(QualifierCollection list)
    {
      this.fList = list;
      this.fIndex = -1;
    }
    
    /// <summary>
    /// The explicit IEnumerator.Current routes to get_Current, so both paths apply the same range
    /// check.
    /// </summary>
    object global::System.Collections.IEnumerator.Current { get { return get_Current(); } }
    public object get_Current()
    {
      // Throws if MoveNext has not yet been called (index -1) or the walk has ended. For example,
      // with Count 2, a third MoveNext sets the index to 2 and Current then throws.
      if (this.fIndex < 0 || this.fIndex >= this.fList.Count)
      {
        throw new InvalidOperationException();
      }
      object SetterValue = this.fList[this.fIndex];
      return SetterValue;
    }
    
    public bool MoveNext()
    {
      // The index grows on every call, even past the end. On an empty list the first call moves it
      // from -1 to 0, and 0 < 0 gives false.
      this.fIndex++;
      bool SetterValue = this.fIndex < this.fList.Count;
      return SetterValue;
    }
    
    public void Reset()
    {
      // Puts the cursor back before the first element, the same state the constructor leaves, so
      // the next MoveNext yields element 0 again.
      this.fIndex = -1;
    }
    
    /// <summary>
    /// This and the instance members below it each pass this object to the matching TObjectHelper
    /// method and return its result, with no logic of their own.
    /// </summary>
    public void Free()
    {
      global::Elrevia.Delphi.TObjectHelper.Free((object)(this));
    }
    
    public global::Elrevia.Delphi.DelphiClassRef ClassType()
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassType((object)(this));
    }
    
    /// <summary>
    /// The static helpers take a ListEnumeratorClassRef as Self and cast it to DelphiClassRef
    /// before forwarding to TObjectHelper.
    /// </summary>
    public static string ClassName(ListEnumeratorClassRef Self )
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassName((global::Elrevia.Delphi.DelphiClassRef)(Self));
    }
    
    public static bool ClassNameIs(ListEnumeratorClassRef Self, [System.Runtime.InteropServices.In()]string Name )
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassNameIs((global::Elrevia.Delphi.DelphiClassRef)(Self), Name);
    }
    
    public static global::Elrevia.Delphi.DelphiClassRef ClassParent(ListEnumeratorClassRef Self )
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassParent((global::Elrevia.Delphi.DelphiClassRef)(Self));
    }
    
    public static global::System.Type ClassInfo(ListEnumeratorClassRef Self )
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassInfo((global::Elrevia.Delphi.DelphiClassRef)(Self));
    }
    
    public static bool InheritsFrom(ListEnumeratorClassRef Self, global::Elrevia.Delphi.DelphiClassRef AClass )
    {
      return global::Elrevia.Delphi.TObjectHelper.InheritsFrom((global::Elrevia.Delphi.DelphiClassRef)(Self), AClass);
    }
    
    public static global::System.Reflection.MemberInfo MethodAddress(ListEnumeratorClassRef Self, [System.Runtime.InteropServices.In()]string AName )
    {
      return global::Elrevia.Delphi.TObjectHelper.MethodAddress((global::Elrevia.Delphi.DelphiClassRef)(Self), AName);
    }
    
    public static string MethodName(ListEnumeratorClassRef Self, global::System.Reflection.MemberInfo ACode )
    {
      return global::Elrevia.Delphi.TObjectHelper.MethodName((global::Elrevia.Delphi.DelphiClassRef)(Self), ACode);
    }
    
    public object FieldAddress([System.Runtime.InteropServices.In()]string AName )
    {
      return global::Elrevia.Delphi.TObjectHelper.FieldAddress((object)(this), AName);
    }
    
    public void Dispatch(ref object Message)
    {
      global::Elrevia.Delphi.TObjectHelper.Dispatch((object)(this), ref Message);
    }
    /// <summary>
    /// RunClassConstructor runs BoldSystemRT's type initializer if it has not run yet, so its
    /// static state is ready before any member of this class is used. Since the runtime runs a type
    /// initializer at most once, repeating this call in every class here costs nothing.
    /// </summary>
    static ListEnumerator()
    {
      // ensure classes in used units are initialized before this one.
      global::System.Runtime.CompilerServices.RuntimeHelpers
        .RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units
        .BoldSystemRT).TypeHandle);
    }
  }
  /// <summary>
  /// An association end with fixed traits: navigable, ordered, not aggregated, single multiplicity,
  /// frozen and of kind InnerLink. Its name, visibility and two tagged values come from the end
  /// passed to the constructor.
  /// </summary>
  [global::Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
  public sealed class AssociationEndInnerLinkImpl : global::Elrevia
    .Eco.Internal.AssociationEndImplBase, global::Elrevia.Eco.UmlRt
    .IAssociationEnd, global::Elrevia.Eco.UmlRt.IStructuralFeature, global::Elrevia
    .Eco.UmlRt.IFeature, global::Elrevia.Eco.UmlRt.IModelElement
  {
    /// <summary>
    /// The explicit interface property routes to the overriding get_Type_, so interface callers and
    /// direct callers get the same value.
    /// </summary>
    global::Elrevia.Eco.UmlRt.IClassifier global::Elrevia.Eco.UmlRt.IStructuralFeature.Type_ { get { return get_Type_(); } }
    public override global::Elrevia.Eco.UmlRt.IClassifier get_Type_()
    {
      // The end's type is the classifier that owns the opposite end. For example, if the opposite
      // end is a feature of Order, this end's Type_ is Order. The opposite end must already be
      // set, because Owner is read from it directly.
      global::Elrevia.Eco.UmlRt.IClassifier SetterValue = ((global::Elrevia
        .Eco.UmlRt.IFeature)(base.OppositeEnd)).Owner;
      return SetterValue;
    }
    
    bool global::Elrevia.Eco.UmlRt.IAssociationEnd.IsNavigable { get { return get_IsNavigable(); } }
    public override bool get_IsNavigable()
    {
      // Navigable regardless of the opposite end or the association.
      bool SetterValue = true;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.OrderingKind global::Elrevia.Eco.UmlRt.IAssociationEnd.Ordering { get { return get_Ordering(); } }
    public global::Elrevia.Eco.UmlRt.OrderingKind get_Ordering()
    {
      // Always Ordered. Unlike the neighbouring getters, this one is declared without override.
      global::Elrevia.Eco.UmlRt.OrderingKind SetterValue = global::Elrevia.Eco
        .UmlRt.OrderingKind.Ordered;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.AggregationKind global::Elrevia.Eco.UmlRt.IAssociationEnd.Aggregation { get { return get_Aggregation(); } }
    public override global::Elrevia.Eco.UmlRt.AggregationKind get_Aggregation()
    {
      // An inner-link end never aggregates its target.
      global::Elrevia.Eco.UmlRt.AggregationKind SetterValue = global::Elrevia.Eco
        .UmlRt.AggregationKind.None;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.AssociationEndKind global::Elrevia.Eco.UmlRt.IAssociationEnd.AssociationEndKind { get { return get_AssociationEndKind(); } }
    public override global::Elrevia.Eco.UmlRt.AssociationEndKind
      get_AssociationEndKind()
    {
      // This constant kind is what sets these ends apart from other association ends built on
      // AssociationEndImplBase.
      global::Elrevia.Eco.UmlRt.AssociationEndKind SetterValue = global::Elrevia
        .Eco.UmlRt.AssociationEndKind.InnerLink;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IQualifierCollection global::Elrevia.Eco.UmlRt.IAssociationEnd.Qualifiers { get { return get_Qualifiers(); } }
    public global::Elrevia.Eco.UmlRt.IQualifierCollection get_Qualifiers()
    {
      // Each call builds a new QualifierCollection over a newly constructed feature collection,
      // with this end as owner, so no two calls return the same instance and nothing added to one
      // is kept here.
      global::Elrevia.Eco.UmlRt.IQualifierCollection SetterValue = new QualifierCollection(
        new UmlStructuralFeatureImplCollection(), this);
      return SetterValue;
    }
    
    public override global::Elrevia.Eco.UmlRt.IAssociationEnd
      get_MainAssociationEnd()
    {
      // An inner-link end names itself as the main association end.
      global::Elrevia.Eco.UmlRt.IAssociationEnd SetterValue = this;
      return SetterValue;
    }
    
    public AssociationEndInnerLinkImpl(UmlClassImpl ClassImpl, UmlAssociationImpl Association, global::Elrevia.Eco.UmlRt.IAssociationEnd OtherEnd)
      : base(ClassImpl, ((global::Elrevia.Eco.UmlRt.IModelElement)(OtherEnd)).Name)
    {
      // The association is stored before anything else; the name was already taken from OtherEnd
      // in the base constructor call, so OtherEnd must not be null.
      this.AssociationInfo = Association;
      // Visibility is copied once from OtherEnd at construction; later changes to OtherEnd do not
      // reach this end.
      this.set_Visibility(((global::Elrevia.Eco.UmlRt.IFeature)(OtherEnd))
        .Visibility);
      // Single multiplicity matches the link pointing at exactly one object.
      this.set_Multiplicity(global::Elrevia.Eco.UmlRt.Impl.MultiplicityImpl
        .Single);
      // Frozen changeability marks the end as not changeable once set.
      this.set_Changeability(global::Elrevia.Eco.UmlRt.ChangeableKind.Frozen);
      // The ColumnName tag is copied from OtherEnd's tagged values, so this end uses the same
      // column name setting as the end it was built from.
      base.TaggedValueImpl.SetValue(global::Elrevia.Eco.UmlRt.EcoTaggedValues
        .ColumnName.Tag, global::Elrevia.Eco.UmlRt.EcoTaggedValues
        .ColumnName.GetValue(((global::Elrevia.Eco.UmlRt.IModelElement)(OtherEnd))
        .TaggedValues));
      // FormerNames is copied the same way, so this end carries the same former-name history as
      // OtherEnd.
      base.TaggedValueImpl.SetValue(global::Elrevia.Eco.UmlRt.EcoTaggedValues
        .FormerNames.Tag, global::Elrevia.Eco.UmlRt.EcoTaggedValues
        .FormerNames.GetValue(((global::Elrevia.Eco.UmlRt.IModelElement)(OtherEnd))
        .TaggedValues));
    }
    
    public override void Ecoify(int IndexInAllStructuralFeatures)
    {
      // Each call builds a new EcoAssociationEndImpl for the given index and replaces any earlier
      // one in fEcoAssociationEndImpl.
      this.fEcoAssociationEndImpl = new EcoAssociationEndImpl(this, IndexInAllStructuralFeatures);
    }
    /// <summary>
    /// Same unit initialization as in ListEnumerator.
    /// </summary>
    static AssociationEndInnerLinkImpl()
    {
      // ensure classes in used units are initialized before this one.
      global::System.Runtime.CompilerServices.RuntimeHelpers
        .RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units
        .BoldSystemRT).TypeHandle);
    }
    
    /// <summary>
    /// IsSame and GetIsSameHashCode both delegate to the base class; if either is changed, elements
    /// that are the same must still give equal hash codes.
    /// </summary>
    public bool IsSame(global::Elrevia.Eco.UmlRt.IModelElement value)
    {
      bool SetterValue = base.IsSame(value);
      return SetterValue;
    }
    
    public int GetIsSameHashCode()
    {
      int SetterValue = base.GetIsSameHashCode();
      return SetterValue;
    }
    
    /// <summary>
    /// From here on, each interface member forwards to the base implementation; only OppositeEnd
    /// differs, reading the base OppositeEnd property.
    /// </summary>
    string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
    public string get_Name()
    {
      string SetterValue = base.get_Name();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
    public global::Elrevia.Eco.UmlRt.IConstraintCollection get_Constraints()
    {
      global::Elrevia.Eco.UmlRt.IConstraintCollection SetterValue = base.get_Constraints();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
    public global::Elrevia.Eco.UmlRt.ITaggedValueCollection get_TaggedValues()
    {
      global::Elrevia.Eco.UmlRt.ITaggedValueCollection SetterValue = base.get_TaggedValues();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
    public global::Elrevia.Eco.UmlRt.IPackage get_Package()
    {
      global::Elrevia.Eco.UmlRt.IPackage SetterValue = base.get_Package();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ScopeKind global::Elrevia.Eco.UmlRt.IFeature.OwnerScope { get { return get_OwnerScope(); } }
    public global::Elrevia.Eco.UmlRt.ScopeKind get_OwnerScope()
    {
      global::Elrevia.Eco.UmlRt.ScopeKind SetterValue = base.get_OwnerScope();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.VisibilityKind global::Elrevia.Eco.UmlRt.IFeature.Visibility { get { return get_Visibility(); } }
    public global::Elrevia.Eco.UmlRt.VisibilityKind get_Visibility()
    {
      global::Elrevia.Eco.UmlRt.VisibilityKind SetterValue = base.get_Visibility();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifier global::Elrevia.Eco.UmlRt.IFeature.Owner { get { return get_Owner(); } }
    public global::Elrevia.Eco.UmlRt.IClassifier get_Owner()
    {
      global::Elrevia.Eco.UmlRt.IClassifier SetterValue = base.get_Owner();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.FeatureType global::Elrevia.Eco.UmlRt.IFeature.FeatureType { get { return get_FeatureType(); } }
    public override global::Elrevia.Eco.UmlRt.FeatureType get_FeatureType()
    {
      global::Elrevia.Eco.UmlRt.FeatureType SetterValue = base.get_FeatureType();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IEcoFeature global::Elrevia.Eco.UmlRt.IFeature.EcoFeature { get { return get_EcoFeature(); } }
    public override global::Elrevia.Eco.UmlRt.IEcoFeature get_EcoFeature()
    {
      global::Elrevia.Eco.UmlRt.IEcoFeature SetterValue = base.get_EcoFeature();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IMultiplicity global::Elrevia.Eco.UmlRt.IStructuralFeature.Multiplicity { get { return get_Multiplicity(); } }
    public global::Elrevia.Eco.UmlRt.IMultiplicity get_Multiplicity()
    {
      global::Elrevia.Eco.UmlRt.IMultiplicity SetterValue = base.get_Multiplicity();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ChangeableKind global::Elrevia.Eco.UmlRt.IStructuralFeature.Changeability { get { return get_Changeability(); } }
    public global::Elrevia.Eco.UmlRt.ChangeableKind get_Changeability()
    {
      global::Elrevia.Eco.UmlRt.ChangeableKind SetterValue = base.get_Changeability();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IEcoStructuralFeature global::Elrevia.Eco.UmlRt.IStructuralFeature.EcoStructuralFeature { get { return get_EcoStructuralFeature(); } }
    public override global::Elrevia.Eco.UmlRt.IEcoStructuralFeature get_EcoStructuralFeature()
    {
      global::Elrevia.Eco.UmlRt.IEcoStructuralFeature SetterValue = base.get_EcoStructuralFeature();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IAssociationEnd global::Elrevia.Eco.UmlRt.IAssociationEnd.OppositeEnd { get { return get_OppositeEnd(); } }
    public global::Elrevia.Eco.UmlRt.IAssociationEnd get_OppositeEnd()
    {
      // This is the same base value that get_Type_ reads the owner from.
      global::Elrevia.Eco.UmlRt.IAssociationEnd SetterValue = base.OppositeEnd;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IAssociation global::Elrevia.Eco.UmlRt.IAssociationEnd.Association { get { return get_Association(); } }
    public global::Elrevia.Eco.UmlRt.IAssociation get_Association()
    {
      global::Elrevia.Eco.UmlRt.IAssociation SetterValue = base.get_Association();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IEcoAssociationEnd global::Elrevia.Eco.UmlRt.IAssociationEnd.EcoAssociationEnd { get { return get_EcoAssociationEnd(); } }
    public global::Elrevia.Eco.UmlRt.IEcoAssociationEnd get_EcoAssociationEnd()
    {
      global::Elrevia.Eco.UmlRt.IEcoAssociationEnd SetterValue = base.get_EcoAssociationEnd();
      return SetterValue;
    }
  }
  
  /// <summary>
  /// Classifier for a collection whose elements share one classifier. The element type may be null
  /// for the generic list, named plain "Collection".
  /// </summary>
  [global::Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
  public sealed class CollectionTypeImpl : TSimpleModelElementWithSystem, global::Elrevia.Eco.UmlRt
    .IEcoClassifier, global::Elrevia.Eco.UmlRt.ICollectionType, global::Elrevia
    .Eco.UmlRt.IDataType, global::Elrevia.Eco.UmlRt.IClassifier, global::Elrevia
    .Eco.UmlRt.IModelElement
  {
    global::System.Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
    public global::System.Type get_ObjectType()
    {
      // Creates a zero-length array of the element's runtime type just to get that array's Type.
      // For example, an element ObjectType of Person gives Person[]. With a null element type this
      // throws, since ObjectType is read from a null reference.
      global::System.Type SetterValue = global::System.Array.CreateInstance(this.fListElementTypeInfo
        .ObjectType, 0).GetType();
      return SetterValue;
    }
    /// <summary>
    /// Element classifier, or null for the generic collection. ElementType and ListElementTypeInfo
    /// both return it.
    /// </summary>
    private global::Elrevia.Eco.UmlRt.IClassifier fListElementTypeInfo;
    /// <summary>
    /// Built once in the constructor and returned on every CollectionKinds call, so the Bag, Set,
    /// Sequence and OrderedSet variants exist once per collection type.
    /// </summary>
    private global::Elrevia.Eco.UmlRt.ICollectionKinds fCollectionKinds;

    /// <summary>
    /// The collection of ElementType, named as OCL names it: "Collection(Person)". The generic list
    /// has no element type.
    /// </summary>
    public CollectionTypeImpl(global::Elrevia.Eco.UmlRt.IClassifier ElementType, global::Elrevia.Eco.UmlRt.IEcoTypeSystem TypeSystem)
      : base(ElementType == null ? "Collection" : "Collection(" + ElementType.Name + ")", TypeSystem)
    {
      // The element type is stored before CollectionKinds is built, so any variant that asks this
      // object for its element type during construction sees the final value.
      this.fListElementTypeInfo = ElementType;
      // Passing this lets each variant read this object's name, which the base constructor has
      // already set; for example, "Collection(Person)" becomes "Bag(Person)" in BagType.
      this.fCollectionKinds = new CollectionKinds(this);
    }
    
    global::Elrevia.Eco.UmlRt.IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
    public global::Elrevia.Eco.UmlRt.IClassifierCollection get_SubTypes()
    {
      // A collection type here takes part in no classifier hierarchy: both SubTypes and SuperTypes
      // are empty.
      global::Elrevia.Eco.UmlRt.IClassifierCollection SetterValue = UmlClassCollection
        .Empty();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
    public global::Elrevia.Eco.UmlRt.IClassifierCollection get_SuperTypes()
    {
      global::Elrevia.Eco.UmlRt.IClassifierCollection SetterValue = UmlClassCollection
        .Empty();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
    public global::Elrevia.Eco.UmlRt.IFeatureCollection get_Features()
    {
      // A newly constructed feature collection on each call; nothing is cached.
      global::Elrevia.Eco.UmlRt.IFeatureCollection SetterValue = new UmlStructuralFeatureImplCollection();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
    public global::Elrevia.Eco.UmlRt.ClassifierType get_ClassifierType()
    {
      // This value is what LeastCommonType, ConformsTo and IsA test on their argument. The
      // variants from CollectionTypeBase report the same value, so they pass those tests too.
      global::Elrevia.Eco.UmlRt.ClassifierType SetterValue = global::Elrevia.Eco
        .UmlRt.ClassifierType.Collection;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
    public global::Elrevia.Eco.UmlRt.IEcoClassifier get_EcoClassifier()
    {
      // This class implements IEcoClassifier itself, so it returns itself rather than a separate
      // object.
      global::Elrevia.Eco.UmlRt.IEcoClassifier SetterValue = this;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
    public global::Elrevia.Eco.UmlRt.ICollectionType get_CollectionType()
    {
      // No collection type is offered for a collection type, so a collection of collections cannot
      // be reached from here.
      global::Elrevia.Eco.UmlRt.ICollectionType SetterValue = (global::Elrevia
        .Eco.UmlRt.ICollectionType)(null);
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifier global::Elrevia.Eco.UmlRt.ICollectionType.ElementType { get { return get_ElementType(); } }
    public global::Elrevia.Eco.UmlRt.IClassifier get_ElementType()
    {
      // Same value as ListElementTypeInfo: null for the generic collection.
      global::Elrevia.Eco.UmlRt.IClassifier SetterValue = this
        .ListElementTypeInfo;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.CollectionTypeKind global::Elrevia.Eco.UmlRt.ICollectionType.Kind { get { return get_Kind(); } }
    public global::Elrevia.Eco.UmlRt.CollectionTypeKind get_Kind()
    {
      // Always Collection here; each variant returns its own kind instead.
      global::Elrevia.Eco.UmlRt.CollectionTypeKind SetterValue = global::Elrevia
        .Eco.UmlRt.CollectionTypeKind.Collection;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ICollectionKinds global::Elrevia.Eco.UmlRt.ICollectionType.CollectionKinds { get { return get_CollectionKinds(); } }
    public global::Elrevia.Eco.UmlRt.ICollectionKinds get_CollectionKinds()
    {
      // The shared kinds object made in the constructor.
      global::Elrevia.Eco.UmlRt.ICollectionKinds SetterValue = this
        .fCollectionKinds;
      return SetterValue;
    }
    
    public global::Elrevia.Eco.UmlRt.IClassifier LeastCommonType(global::Elrevia
      .Eco.UmlRt.IClassifier Classifier)
    {
      global::Elrevia.Eco.UmlRt.IClassifier SetterValue;
      // A null argument or a non-collection argument gives null. For two collections, the answer
      // comes from the element types.
      if (Classifier != null && Classifier.ClassifierType == global::Elrevia.Eco.UmlRt
        .ClassifierType.Collection)
      {
        // For example, Collection(Person) against Collection(Employee) returns whatever Person's
        // classifier gives for LeastCommonType(Employee). That element-level result is returned as
        // is.
        SetterValue = this.get_ElementType().EcoClassifier
          .LeastCommonType(((global::Elrevia.Eco.UmlRt.ICollectionType)(Classifier)).ElementType);
      }
      else
      {
        SetterValue = null;
      }
      return SetterValue;
    }
    
    public bool ConformsTo(global::Elrevia.Eco.UmlRt.IClassifier CompareElement)
    {
      bool SetterValue;
      // No null check here, unlike LeastCommonType, so a null argument throws a
      // NullReferenceException.
      if (CompareElement.ClassifierType == global::Elrevia.Eco.UmlRt
        .ClassifierType.Collection)
      {
        global::Elrevia.Eco.UmlRt.ICollectionType cType = ((global::Elrevia
          .Eco.UmlRt.ICollectionType)(CompareElement));
        // Conformance is decided only by the element types; the target's kind is not checked.
        // Collection(Employee) conforms to Bag(Person) exactly when Employee conforms to Person,
        // because the Bag variant reports ClassifierType Collection.
        SetterValue = this.get_ElementType().EcoClassifier.ConformsTo(cType
          .ElementType);
      }
      else
      {
        SetterValue = false;
      }
      return SetterValue;
    }
    
    public object ConvertAsObject(object value, global::Elrevia.Eco.UmlRt
      .IClassifier toType)
    {
      // toType is needed for every later step, so it is checked first.
      if (toType == null)
      {
        throw new System.ArgumentNullException("toType");
      }
      // No conversion is needed if the target is this same type or the elements are primitives;
      // value is returned unchanged, even when it is null or not a collection.
      if (this.IsSame(toType) || this.get_ElementType().ClassifierType == global::Elrevia.Eco.UmlRt
          .ClassifierType.Primitive)
      {
        return value;
      }
      // The exception carries both type names, this one and the target's.
      if (!this.ConformsTo(toType))
      {
        throw new Elrevia.Eco.ObjectRepresentation.ArgumentNonConformException(this
          .get_Name(), toType.Name);
      }
      global::System.Collections.ICollection champ = value as global::System
        .Collections.ICollection;
      // value must be an ICollection so Count can size the result array; a null value also fails
      // here, because "as" gives null.
      if (champ == null)
      {
        throw new System.ArgumentException(global::Elrevia.Delphi.Units.System.LoadResString(typeof(global::Elrevia.Eco
          .Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sArgumentNotICollection"), 
          "Value");
      }
      // The array's element type is the element type of the target's ObjectType, and its length is
      // the source Count. For example, three items converted to a collection whose ObjectType is
      // Foo[] give a Foo[] of length 3.
      global::System.Array SetterValue = System.Array.CreateInstance(toType
        .ObjectType.GetElementType(), champ.Count);
      // Each element is converted with the source element classifier, toward the target's element
      // type.
      global::Elrevia.Eco.UmlRt.IEcoClassifier fromTypeInfo = this.get_ElementType()
        .EcoClassifier;
      // This cast needs toType to implement ICollectionType; ConformsTo has only checked its
      // ClassifierType.
      global::Elrevia.Eco.UmlRt.IClassifier toElementType = ((global::Elrevia
        .Eco.UmlRt.ICollectionType)(toType)).ElementType;
      global::System.Collections.IEnumerator enumerator = ((global::System.Collections.IEnumerable)(champ))
        .GetEnumerator();
      int i = 0;
      // Items go into the array in enumeration order, one index each. An empty source gives a
      // zero-length array. If enumeration gives more items than Count, SetValue throws once i
      // reaches the array length.
      while (enumerator.MoveNext())
      {
        global::System.Object item = ((global::System.Object)(enumerator.Current));
        {
          // A failure to convert any single element ends the whole conversion with that exception,
          // and no partial array is returned.
          SetterValue.SetValue(fromTypeInfo.ConvertAsObject(item, toElementType), i
            );
        }
        i++;
      }
      return SetterValue;
    }
    
    public bool IsA(global::Elrevia.Eco.UmlRt.IClassifier Classifier)
    {
      bool SetterValue;
      // Same shape as ConformsTo: only a collection argument can match, the answer is the element
      // types' IsA, and a null argument throws.
      if (Classifier.ClassifierType == global::Elrevia.Eco.UmlRt
        .ClassifierType.Collection)
      {
        SetterValue = this.get_ElementType().EcoClassifier
          .IsA(((global::Elrevia.Eco.UmlRt.ICollectionType)(Classifier)).ElementType);
      }
      else
      {
        SetterValue = false;
      }
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IEcoTypeSystem global::Elrevia.Eco.UmlRt.IEcoClassifier.TypeSystem { get { return get_TypeSystem(); } }
    public global::Elrevia.Eco.UmlRt.IEcoTypeSystem get_TypeSystem()
    {
      // Returns the type system given to the constructor and kept by the base class.
      global::Elrevia.Eco.UmlRt.IEcoTypeSystem SetterValue = this
        .EcoTypeSystem;
      return SetterValue;
    }
    
    bool global::Elrevia.Eco.UmlRt.IEcoClassifier.IsAbstract { get { return get_IsAbstract(); } }
    public bool get_IsAbstract()
    {
      // Collection types are never abstract; the variants in CollectionTypeBase also return false.
      bool SetterValue = false;
      return SetterValue;
    }
    
    /// <summary>Gets the element type of a list.</summary>
    [global::System.ComponentModel.Browsable(false)]
    public global::Elrevia.Eco.UmlRt.IClassifier ListElementTypeInfo
    {
      // Reads the same field as get_ElementType; Browsable(false) keeps it out of property grids.
      get
      {
        global::Elrevia.Eco.UmlRt.IClassifier SetterValue = this
          .fListElementTypeInfo;
        return SetterValue;
      }
    }
    /// <summary>
    /// Same unit initialization as the other classes here.
    /// </summary>
    static CollectionTypeImpl()
    {
      // ensure classes in used units are initialized before this one.
      global::System.Runtime.CompilerServices.RuntimeHelpers
        .RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units
        .BoldSystemRT).TypeHandle);
    }
    
    /// <summary>
    /// These members forward to the base class; Name, Constraints, TaggedValues and Package read
    /// its properties directly.
    /// </summary>
    public bool IsSame(global::Elrevia.Eco.UmlRt.IModelElement value)
    {
      bool SetterValue = base.IsSame(value);
      return SetterValue;
    }
    
    public int GetIsSameHashCode()
    {
      int SetterValue = base.GetIsSameHashCode();
      return SetterValue;
    }
    
    string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
    public string get_Name()
    {
      string SetterValue = base.Name;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
    public global::Elrevia.Eco.UmlRt.IConstraintCollection get_Constraints()
    {
      global::Elrevia.Eco.UmlRt.IConstraintCollection SetterValue = base.Constraints;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
    public global::Elrevia.Eco.UmlRt.ITaggedValueCollection get_TaggedValues()
    {
      global::Elrevia.Eco.UmlRt.ITaggedValueCollection SetterValue = base.TaggedValues;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
    public global::Elrevia.Eco.UmlRt.IPackage get_Package()
    {
      global::Elrevia.Eco.UmlRt.IPackage SetterValue = base.Package;
      return SetterValue;
    }
  }
  
  internal sealed partial class CollectionKinds: global::Elrevia.Eco.UmlRt
    .ICollectionKinds
  {
    /// <summary>
    /// The collection type these kinds belong to; get_CollectionType returns it.
    /// </summary>
    private global::Elrevia.Eco.UmlRt.ICollectionType fBaseType;
    /// <summary>
    /// The four variant fields are set once in the constructor and never reassigned.
    /// </summary>
    private global::Elrevia.Eco.UmlRt.ISetType fSetType;
    private global::Elrevia.Eco.UmlRt.IBagType fBagType;
    private global::Elrevia.Eco.UmlRt.ISequenceType fSequenceType;
    private global::Elrevia.Eco.UmlRt.IOrderedSetType fOrderedSetType;
    
    global::Elrevia.Eco.UmlRt.ICollectionType global::Elrevia.Eco.UmlRt.ICollectionKinds.CollectionType { get { return get_CollectionType(); } }
    public global::Elrevia.Eco.UmlRt.ICollectionType get_CollectionType()
    {
      global::Elrevia.Eco.UmlRt.ICollectionType SetterValue = this.fBaseType;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ISetType global::Elrevia.Eco.UmlRt.ICollectionKinds.SetType { get { return get_SetType(); } }
    public global::Elrevia.Eco.UmlRt.ISetType get_SetType()
    {
      global::Elrevia.Eco.UmlRt.ISetType SetterValue = this.fSetType;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IBagType global::Elrevia.Eco.UmlRt.ICollectionKinds.BagType { get { return get_BagType(); } }
    public global::Elrevia.Eco.UmlRt.IBagType get_BagType()
    {
      global::Elrevia.Eco.UmlRt.IBagType SetterValue = this.fBagType;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ISequenceType global::Elrevia.Eco.UmlRt.ICollectionKinds.SequenceType { get { return get_SequenceType(); } }
    public global::Elrevia.Eco.UmlRt.ISequenceType get_SequenceType()
    {
      global::Elrevia.Eco.UmlRt.ISequenceType SetterValue = this.fSequenceType;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IOrderedSetType global::Elrevia.Eco.UmlRt.ICollectionKinds.OrderedSetType { get { return get_OrderedSetType(); } }
    public global::Elrevia.Eco.UmlRt.IOrderedSetType get_OrderedSetType()
    {
      global::Elrevia.Eco.UmlRt.IOrderedSetType SetterValue = this.fOrderedSetType;
      return SetterValue;
    }
    public CollectionKinds(global::Elrevia.Eco.UmlRt.ICollectionType BaseType)
    {
      // Every variant is built over the same base type, so all four share its element type and
      // runtime ObjectType.
      this.fBaseType = BaseType;
      // The variants are created while the base type's own constructor is still running, before it
      // stores this CollectionKinds. A variant constructor that read BaseType.CollectionKinds
      // would get null; BagType reads only the name.
      this.fBagType = new BagType(BaseType);
      this.fSetType = new SetType(BaseType);
      this.fSequenceType = new SequenceType(BaseType);
      this.fOrderedSetType = new OrderedSetType(BaseType);
    }
    
    /// <summary>
    /// This and the instance members below it forward this object to TObjectHelper.
    /// </summary>
    public void Free()
    {
      global::Elrevia.Delphi.TObjectHelper.Free((object)(this));
    }
    
    public global::Elrevia.Delphi.DelphiClassRef ClassType()
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassType((object)(this));
    }
    
    /// <summary>
    /// The static helpers cast the CollectionKindsClassRef to DelphiClassRef before forwarding.
    /// </summary>
    public static string ClassName(CollectionKindsClassRef Self )
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassName((global::Elrevia.Delphi.DelphiClassRef)(Self));
    }
    
    public static bool ClassNameIs(CollectionKindsClassRef Self, [System.Runtime.InteropServices.In()]string Name )
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassNameIs((global::Elrevia.Delphi.DelphiClassRef)(Self), Name);
    }
    
    public static global::Elrevia.Delphi.DelphiClassRef ClassParent(CollectionKindsClassRef Self )
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassParent((global::Elrevia.Delphi.DelphiClassRef)(Self));
    }
    
    public static global::System.Type ClassInfo(CollectionKindsClassRef Self )
    {
      return global::Elrevia.Delphi.TObjectHelper.ClassInfo((global::Elrevia.Delphi.DelphiClassRef)(Self));
    }
    
    public static bool InheritsFrom(CollectionKindsClassRef Self, global::Elrevia.Delphi.DelphiClassRef AClass )
    {
      return global::Elrevia.Delphi.TObjectHelper.InheritsFrom((global::Elrevia.Delphi.DelphiClassRef)(Self), AClass);
    }
    
    public static global::System.Reflection.MemberInfo MethodAddress(CollectionKindsClassRef Self, [System.Runtime.InteropServices.In()]string AName )
    {
      return global::Elrevia.Delphi.TObjectHelper.MethodAddress((global::Elrevia.Delphi.DelphiClassRef)(Self), AName);
    }
    
    public static string MethodName(CollectionKindsClassRef Self, global::System.Reflection.MemberInfo ACode )
    {
      return global::Elrevia.Delphi.TObjectHelper.MethodName((global::Elrevia.Delphi.DelphiClassRef)(Self), ACode);
    }
    
    public object FieldAddress([System.Runtime.InteropServices.In()]string AName )
    {
      return global::Elrevia.Delphi.TObjectHelper.FieldAddress((object)(this), AName);
    }
    
    public void Dispatch(ref object Message)
    {
      global::Elrevia.Delphi.TObjectHelper.Dispatch((object)(this), ref Message);
    }
    /// <summary>
    /// Same unit initialization as the other classes here.
    /// </summary>
    static CollectionKinds()
    {
      // ensure classes in used units are initialized before this one.
      global::System.Runtime.CompilerServices.RuntimeHelpers
        .RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units
        .BoldSystemRT).TypeHandle);
    }
  }
  /// <summary>
  /// The bag variant of a collection type. It adds only its kind and name; everything else comes
  /// from CollectionTypeBase.
  /// </summary>
  internal sealed class BagType : CollectionTypeBase, global::Elrevia.Eco.UmlRt.IBagType,
    global::Elrevia.Eco.UmlRt.ICollectionType, global::Elrevia.Eco.UmlRt.IDataType,
    global::Elrevia.Eco.UmlRt.IClassifier, global::Elrevia.Eco.UmlRt.IModelElement
  {
    global::Elrevia.Eco.UmlRt.CollectionTypeKind global::Elrevia.Eco.UmlRt.ICollectionType.Kind { get { return get_Kind(); } }
    /// <summary>
    /// Overrides the abstract kind; this is the only thing the bag answers differently from its
    /// base collection.
    /// </summary>
    public override global::Elrevia.Eco.UmlRt.CollectionTypeKind get_Kind()
    {
      global::Elrevia.Eco.UmlRt.CollectionTypeKind SetterValue = global::Elrevia
        .Eco.UmlRt.CollectionTypeKind.Bag;
      return SetterValue;
    }
    /// <summary>
    /// The name comes from the base collection's name with "Collection" replaced by "Bag", e.g.
    /// "Collection(Person)" gives "Bag(Person)". string.Replace changes every occurrence of the
    /// text.
    /// </summary>
    public BagType(global::Elrevia.Eco.UmlRt.ICollectionType BaseType)
      : base(BaseType, ((global::Elrevia.Eco.UmlRt.IModelElement)(BaseType))
        .Name.Replace((string)("Collection"), (string)("Bag")))
    {
    }
    /// <summary>
    /// Same unit initialization as the other classes here.
    /// </summary>
    static BagType()
    {
      // ensure classes in used units are initialized before this one.
      global::System.Runtime.CompilerServices.RuntimeHelpers
        .RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units
        .BoldSystemRT).TypeHandle);
    }
    
    /// <summary>
    /// These members forward to CollectionTypeBase, which in turn answers most classifier questions
    /// from the base collection type.
    /// </summary>
    public bool IsSame(global::Elrevia.Eco.UmlRt.IModelElement value)
    {
      bool SetterValue = base.IsSame(value);
      return SetterValue;
    }
    
    public int GetIsSameHashCode()
    {
      int SetterValue = base.GetIsSameHashCode();
      return SetterValue;
    }
    
    string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
    public string get_Name()
    {
      string SetterValue = base.get_Name();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
    public global::Elrevia.Eco.UmlRt.IConstraintCollection get_Constraints()
    {
      global::Elrevia.Eco.UmlRt.IConstraintCollection SetterValue = base.get_Constraints();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
    public global::Elrevia.Eco.UmlRt.ITaggedValueCollection get_TaggedValues()
    {
      global::Elrevia.Eco.UmlRt.ITaggedValueCollection SetterValue = base.get_TaggedValues();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
    public global::Elrevia.Eco.UmlRt.IPackage get_Package()
    {
      global::Elrevia.Eco.UmlRt.IPackage SetterValue = base.get_Package();
      return SetterValue;
    }
    
    global::System.Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
    public global::System.Type get_ObjectType()
    {
      global::System.Type SetterValue = base.get_ObjectType();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
    public global::Elrevia.Eco.UmlRt.IClassifierCollection get_SubTypes()
    {
      global::Elrevia.Eco.UmlRt.IClassifierCollection SetterValue = base.get_SubTypes();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
    public global::Elrevia.Eco.UmlRt.IClassifierCollection get_SuperTypes()
    {
      global::Elrevia.Eco.UmlRt.IClassifierCollection SetterValue = base.get_SuperTypes();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
    public global::Elrevia.Eco.UmlRt.IFeatureCollection get_Features()
    {
      global::Elrevia.Eco.UmlRt.IFeatureCollection SetterValue = base.get_Features();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
    public global::Elrevia.Eco.UmlRt.ClassifierType get_ClassifierType()
    {
      global::Elrevia.Eco.UmlRt.ClassifierType SetterValue = base.get_ClassifierType();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
    public global::Elrevia.Eco.UmlRt.IEcoClassifier get_EcoClassifier()
    {
      global::Elrevia.Eco.UmlRt.IEcoClassifier SetterValue = base.get_EcoClassifier();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
    public global::Elrevia.Eco.UmlRt.ICollectionType get_CollectionType()
    {
      global::Elrevia.Eco.UmlRt.ICollectionType SetterValue = base.get_CollectionType();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifier global::Elrevia.Eco.UmlRt.ICollectionType.ElementType { get { return get_ElementType(); } }
    public global::Elrevia.Eco.UmlRt.IClassifier get_ElementType()
    {
      global::Elrevia.Eco.UmlRt.IClassifier SetterValue = base.get_ElementType();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ICollectionKinds global::Elrevia.Eco.UmlRt.ICollectionType.CollectionKinds { get { return get_CollectionKinds(); } }
    public global::Elrevia.Eco.UmlRt.ICollectionKinds get_CollectionKinds()
    {
      global::Elrevia.Eco.UmlRt.ICollectionKinds SetterValue = base.get_CollectionKinds();
      return SetterValue;
    }
  }
  /// <summary>
  /// Shared base for collection-kind variants. It keeps the base collection type and answers
  /// ObjectType, Features, ElementType, CollectionKinds, conformance, conversion, IsA and
  /// TypeSystem from it; each subclass supplies only its Kind and name.
  /// </summary>
  internal abstract class CollectionTypeBase : TSimpleModelElementImpl, global::Elrevia.Eco.UmlRt.IEcoClassifier, global::Elrevia.Eco.UmlRt
    .ICollectionType, global::Elrevia.Eco.UmlRt.IDataType, global::Elrevia.Eco.UmlRt.IClassifier,
    global::Elrevia.Eco.UmlRt.IModelElement
  {
    /// <summary>
    /// The collection type this variant is built over; set once in the constructor.
    /// </summary>
    private global::Elrevia.Eco.UmlRt.ICollectionType fBaseType;
    
    global::Elrevia.Eco.UmlRt.CollectionTypeKind global::Elrevia.Eco.UmlRt.ICollectionType.Kind { get { return get_Kind(); } }
    /// <summary>
    /// Each variant subclass returns its own kind, such as Bag in BagType.
    /// </summary>
    public abstract global::Elrevia.Eco.UmlRt.CollectionTypeKind get_Kind();
    
    global::System.Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
    public global::System.Type get_ObjectType()
    {
      // Same runtime type as the base collection, so Bag(Person) and Collection(Person) both map
      // to Person[].
      global::System.Type SetterValue = this.fBaseType.ObjectType;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
    public global::Elrevia.Eco.UmlRt.IClassifierCollection get_SubTypes()
    {
      // Like the base collection type, the variants take part in no classifier hierarchy.
      global::Elrevia.Eco.UmlRt.IClassifierCollection SetterValue = UmlClassCollection
        .Empty();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
    public global::Elrevia.Eco.UmlRt.IClassifierCollection get_SuperTypes()
    {
      global::Elrevia.Eco.UmlRt.IClassifierCollection SetterValue = UmlClassCollection
        .Empty();
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
    public global::Elrevia.Eco.UmlRt.IFeatureCollection get_Features()
    {
      // The base type's features are returned as they are.
      global::Elrevia.Eco.UmlRt.IFeatureCollection SetterValue = this.fBaseType
        .Features;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
    public global::Elrevia.Eco.UmlRt.ClassifierType get_ClassifierType()
    {
      // Reporting Collection makes the variants pass the collection checks in CollectionTypeImpl's
      // ConformsTo, IsA and LeastCommonType.
      global::Elrevia.Eco.UmlRt.ClassifierType SetterValue = global::Elrevia.Eco
        .UmlRt.ClassifierType.Collection;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
    public global::Elrevia.Eco.UmlRt.IEcoClassifier get_EcoClassifier()
    {
      // The variant is its own IEcoClassifier.
      global::Elrevia.Eco.UmlRt.IEcoClassifier SetterValue = this;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
    public global::Elrevia.Eco.UmlRt.ICollectionType get_CollectionType()
    {
      // As with CollectionTypeImpl, no nested collection type is offered.
      global::Elrevia.Eco.UmlRt.ICollectionType SetterValue = (global::Elrevia
        .Eco.UmlRt.ICollectionType)(null);
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IClassifier global::Elrevia.Eco.UmlRt.ICollectionType.ElementType { get { return get_ElementType(); } }
    public global::Elrevia.Eco.UmlRt.IClassifier get_ElementType()
    {
      // Taken from the base on each call, so it is null when the base is the generic collection.
      global::Elrevia.Eco.UmlRt.IClassifier SetterValue = this.fBaseType
        .ElementType;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ICollectionKinds global::Elrevia.Eco.UmlRt.ICollectionType.CollectionKinds { get { return get_CollectionKinds(); } }
    public global::Elrevia.Eco.UmlRt.ICollectionKinds get_CollectionKinds()
    {
      // Returns the base type's kinds object, so from a Bag variant, CollectionKinds.SetType
      // reaches the sibling Set variant of the same base.
      global::Elrevia.Eco.UmlRt.ICollectionKinds SetterValue = this.fBaseType
        .CollectionKinds;
      return SetterValue;
    }
    
    public global::Elrevia.Eco.UmlRt.IClassifier LeastCommonType(global::Elrevia
      .Eco.UmlRt.IClassifier Classifier)
    {
      // Not supported on any variant: every call throws, whatever the argument.
      throw new System.NotSupportedException();
    }
    
    public bool ConformsTo(global::Elrevia.Eco.UmlRt.IClassifier Classifier)
    {
      // The answer is the base collection's own: Bag(Employee) conforms to a type exactly when
      // Collection(Employee) does.
      bool SetterValue = this.fBaseType.EcoClassifier.ConformsTo(Classifier);
      return SetterValue;
    }
    
    public object ConvertAsObject(object value, global::Elrevia.Eco.UmlRt
      .IClassifier toType)
    {
      // Conversion runs entirely in the base collection type, with its own same-type and primitive
      // shortcuts and its own conformance check.
      object SetterValue = this.fBaseType.EcoClassifier.ConvertAsObject(value, 
        toType);
      return SetterValue;
    }
    
    public bool IsA(global::Elrevia.Eco.UmlRt.IClassifier Classifier)
    {
      // IsA is also answered by the base collection type.
      bool SetterValue = this.fBaseType.EcoClassifier.IsA(Classifier);
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IEcoTypeSystem global::Elrevia.Eco.UmlRt.IEcoClassifier.TypeSystem { get { return get_TypeSystem(); } }
    public global::Elrevia.Eco.UmlRt.IEcoTypeSystem get_TypeSystem()
    {
      // Read through the base's EcoClassifier rather than stored, so the variant always reports
      // the same type system as its base.
      global::Elrevia.Eco.UmlRt.IEcoTypeSystem SetterValue = this.fBaseType
        .EcoClassifier.TypeSystem;
      return SetterValue;
    }
    
    bool global::Elrevia.Eco.UmlRt.IEcoClassifier.IsAbstract { get { return get_IsAbstract(); } }
    public bool get_IsAbstract()
    {
      // Variants are never abstract.
      bool SetterValue = false;
      return SetterValue;
    }
    /// <summary>
    /// Lets subclasses reach the base collection type; the field itself is private.
    /// </summary>
    protected global::Elrevia.Eco.UmlRt.ICollectionType BaseType
    {
      get
      {
        global::Elrevia.Eco.UmlRt.ICollectionType SetterValue = this.fBaseType;
        return SetterValue;
      }
    }
    protected CollectionTypeBase(global::Elrevia.Eco.UmlRt.ICollectionType BaseType, string Name)
      : base(Name)
    {
      // BaseType is not checked for null here; a null base would make the delegating members throw
      // when they are called.
      this.fBaseType = BaseType;
    }
    /// <summary>
    /// Same unit initialization as the other classes here.
    /// </summary>
    static CollectionTypeBase()
    {
      // ensure classes in used units are initialized before this one.
      global::System.Runtime.CompilerServices.RuntimeHelpers
        .RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units
        .BoldSystemRT).TypeHandle);
    }
    
    /// <summary>
    /// These members forward to TSimpleModelElementImpl, reading its Name, Constraints,
    /// TaggedValues and Package properties.
    /// </summary>
    public bool IsSame(global::Elrevia.Eco.UmlRt.IModelElement value)
    {
      bool SetterValue = base.IsSame(value);
      return SetterValue;
    }
    
    public int GetIsSameHashCode()
    {
      int SetterValue = base.GetIsSameHashCode();
      return SetterValue;
    }
    
    string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
    public string get_Name()
    {
      string SetterValue = base.Name;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
    public global::Elrevia.Eco.UmlRt.IConstraintCollection get_Constraints()
    {
      global::Elrevia.Eco.UmlRt.IConstraintCollection SetterValue = base.Constraints;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
    public global::Elrevia.Eco.UmlRt.ITaggedValueCollection get_TaggedValues()
    {
      global::Elrevia.Eco.UmlRt.ITaggedValueCollection SetterValue = base.TaggedValues;
      return SetterValue;
    }
    
    global::Elrevia.Eco.UmlRt.IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
    public global::Elrevia.Eco.UmlRt.IPackage get_Package()
    {
      global::Elrevia.Eco.UmlRt.IPackage SetterValue = base.Package;
      return SetterValue;
    }
  }

    /// <summary>The class reference of CollectionKinds.</summary>
    public class CollectionKindsClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Wraps typeof(CollectionKinds) as a class reference, which CollectionKinds' static
        /// helpers take as their Self argument.
        /// </summary>
        public CollectionKindsClassRef() : base(typeof(CollectionKinds)) { }
    }

    /// <summary>The class reference of ListEnumerator.</summary>
    public class ListEnumeratorClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Wraps typeof(ListEnumerator) the same way for ListEnumerator's static helpers.
        /// </summary>
        public ListEnumeratorClassRef() : base(typeof(ListEnumerator)) { }
    }
}
