/*
 * Models a UML class at runtime and the typed collections that hold classes and their features.
 * UmlClassImpl links to a single super class, registers itself in that super class's subclass
 * collection, and builds its SuperTypes collection once, on first read. The eco wrapper is created
 * by Ecoify, and only after that do EcoifyAllMembers and AddMultiplicityConstraints work, because
 * both read the class's structural feature list through it. AddMultiplicityConstraints turns each
 * navigable association end's bounds into size or non-empty constraints. Persistence is worked out
 * by recursion between a class and its subclasses.
 */
using System;
using System.Data;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal

{
#pragma warning disable 1591


  using System;


  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]

  /// <summary>
  /// Collection class for UmlClass
  /// </summary>
  public sealed class UmlClassCollection : ModelElementNamedCollectionBase, IClassifierCollection, IClassCollection
  {
    
    /// <summary>
    /// empty is a collection that always is empty
    /// </summary>
    private static UmlClassCollection FEmpty;
    

    /// <summary>
    /// Reads through _GetItem, so an entry that is not a UmlClassImpl comes back as null rather
    /// than throwing.
    /// </summary>
    IClassifier IClassifierCollection.this[int Index]
    {
      get
      {
        IClassifier Result = _GetItem(Index);
        return Result;
      }
    }
    
    public IClassifier IClassifierCollection_GetItemByName(string Name)
    {
      // The explicit cast throws for an entry that does not implement IClassifier. A name with no
      // match passes through as null.
      IClassifier Result = (IClassifier)BaseGetItemByName(Name);
      return Result;
    }
    
    IClassifier IClassifierCollection.GetItemByName(string Name)
    {
      return this.IClassifierCollection_GetItemByName (Name);
    }
    
    /// <summary>
    /// Goes through get_Item and _GetItem, so it has the same null-for-non-UmlClassImpl behaviour
    /// as the other indexers.
    /// </summary>
    IClass global::Elrevia.Eco.UmlRt.IClassCollection.this[int Index] { get { return get_Item(Index); } }
    public IClass get_Item(int Index)
    {
      IClass Result = _GetItem(Index);
      return Result;
    }
    
    public IClass GetItemByName(string Name)
    {
      // Unlike the indexers, this uses a cast rather than "as", so an entry that is not an IClass
      // throws instead of yielding null.
      IClass Result = (IClass)BaseGetItemByName(Name);
      return Result;
    }
    
    /// <summary>
    /// returns a collection that always is empty
    /// </summary>
    public static UmlClassCollection Empty()
    {
      // Every call returns the single instance created in the static constructor, so all callers
      // share one object.
      UmlClassCollection Result = FEmpty;
      return Result;
    }
    static UmlClassCollection()
    {
      // Forces the static initializer of BoldSystemRT to run before FEmpty is built, so the
      // collection is created only after that type's static state is ready.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
      FEmpty = new UmlClassCollection();
    }
    
    private UmlClassImpl _GetItem(int index)
    {
      // "as" turns any entry of another type into null; callers of the indexer must allow for a
      // null result.
      UmlClassImpl Result = BaseGetItem(index) as UmlClassImpl;
      return Result;
    }
    
    [Browsable(false)]
    [System.Runtime.CompilerServices.IndexerName("Items")]
    public UmlClassImpl this[int index] 
    {
      get
      {
        UmlClassImpl Result = _GetItem(index);
        return Result;
      }
    }
    
    public UmlClassCollection ()
    {
    }
    
    /// <summary>
    /// These "new" members only forward to the base collection, so the same behaviour is reachable
    /// both through the class and through ICollection.
    /// </summary>
    public new IEnumerator GetEnumerator()
    {
      IEnumerator Result = base.GetEnumerator ();
      return Result;
    }
    
    public new void CopyTo (Array arr, int index)
    {
      base.CopyTo (arr, index);
    }
    
    /// <summary>
    /// The explicit ICollection members route through the public get_ methods, so a change to a
    /// get_ method affects both paths.
    /// </summary>
    int global::System.Collections.ICollection.Count { get { return get_Count(); } }
    public new int get_Count()
    {
      int Result = base.Count;
      return Result;
    }
    
    Object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
    public new Object get_SyncRoot()
    {
      Object Result = base.SyncRoot;
      return Result;
    }
    
    bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
    public new bool get_IsSynchronized()
    {
      bool Result = base.IsSynchronized;
      return Result;
    }
    
  }

  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]

  /// <summary>
  /// Represents a UML class
  /// </summary>
  public class UmlClassImpl : TModelElementWithSystem, IClass
  {
    
    /// <summary>
    /// Holds only the features declared on this class. AddFeature keeps names unique within it.
    /// </summary>
    private UmlFeatureImplCollection FFeatures;
    private Type FobjectType;
    private UmlClassImpl FSuperClassImpl;
    private UmlClassCollection FSubClasses;
    /// <summary>
    /// Left null until get_SuperTypes first runs; it then holds an empty collection or one with
    /// just SuperClassImpl.
    /// </summary>
    private IClassifierCollection FSuperClasses;
    private string FstereoType;
    /// <summary>
    /// Created once in the constructor with this class as its element type, and returned by
    /// CollectionType.
    /// </summary>
    private ICollectionType FListTypeInfo;
    private EcoClassImpl FecoClassImpl;
    private bool FisImplicit;
    private bool FisAbstract;
    private IStateMachine Fstatemachine;
    private string Fid;
    /// <summary>
    /// A non-null value makes this an association class and ties its persistence to that
    /// association's.
    /// </summary>
    private UmlAssociationImpl Fassociation;
    
    Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
    public Type get_ObjectType()
    {
      Type Result = FobjectType;
      return Result;
    }
    
    IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
    /// <summary>
    /// Builds the collection at most once and caches it. SetSuperClass must therefore be called
    /// before the first read, or the super class will not appear here.
    /// </summary>
    public IClassifierCollection get_SuperTypes()
    {
      UmlClassCollection superClasses;
      if (this.FSuperClasses == null) {
        // Locks on this instance, so two threads reading at the same time cannot both build and
        // assign a collection.
        Monitor.Enter(this);
        try
        {
          // Checked a second time under the lock because another thread may have filled the field
          // while this one waited at Monitor.Enter.
          if (this.FSuperClasses == null) {
            superClasses = new UmlClassCollection();
            if (this.SuperClassImpl != null) {
              superClasses.AddNamed (this.SuperClassImpl);
            }
            this.FSuperClasses = superClasses;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      IClassifierCollection Result = this.FSuperClasses;
      return Result;
    }
    
    IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
    public IClassifierCollection get_SubTypes()
    {
      // Returns the live collection, which grows each time a subclass calls SetSuperClass with
      // this class.
      IClassifierCollection Result = FSubClasses;
      return Result;
    }
    
    IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
    public IFeatureCollection get_Features()
    {
      IFeatureCollection Result = FFeatures;
      return Result;
    }
    
    ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
    public ClassifierType get_ClassifierType()
    {
      // Fixed value: every UmlClassImpl reports itself as a class, whether or not it is an
      // association class.
      ClassifierType Result = ClassifierType.Class;
      return Result;
    }
    
    IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
    public IEcoClassifier get_EcoClassifier()
    {
      IEcoClassifier Result = this.get_EcoClass ();
      return Result;
    }
    
    ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
    public ICollectionType get_CollectionType()
    {
      ICollectionType Result = FListTypeInfo;
      return Result;
    }
    
    IEcoClass global::Elrevia.Eco.UmlRt.IClass.EcoClass { get { return get_EcoClass(); } }
    public IEcoClass get_EcoClass()
    {
      IEcoClass Result = FecoClassImpl;
      return Result;
    }
    
    bool global::Elrevia.Eco.UmlRt.IClass.IsAssociationClass { get { return get_IsAssociationClass(); } }
    /// <summary>
    /// Returns true if this is an association class.
    /// </summary>
    public bool get_IsAssociationClass()
    {
      bool Result = Fassociation != null;
      return Result;
    }
    
    IAssociation global::Elrevia.Eco.UmlRt.IClass.Association { get { return get_Association(); } }
    /// <summary>
    /// Returns the AssociationInfo if this is an association class.
    /// </summary>
    public IAssociation get_Association()
    {
      IAssociation Result = Fassociation;
      return Result;
    }
    
    IStateMachine global::Elrevia.Eco.UmlRt.IClass.StateMachine { get { return get_StateMachine(); } }
    public IStateMachine get_StateMachine()
    {
      IStateMachine Result = Fstatemachine;
      return Result;
    }
    
    
    /// <summary>
    /// Returns true if the current classifier is the same or a sub type of Classifier.
    /// </summary>
    public virtual bool IsA(IClassifier Classifier)
    {
      bool Result;
      // Walks up the single super class chain one level per call. For example, with C under B
      // under A, C.IsA(A) finds A.IsSame(C) false, tries B.IsA(A), finds A.IsSame(B) false, then
      // A.IsA(A) returns true.
      if (Classifier.IsSame (this)) {
        Result = true;
      }
      else 
      if (this.SuperClassImpl != null) {
        Result = this.SuperClassImpl.IsA(Classifier);
      }
      else {
        Result = false;
      }
      return Result;
    }
    
    [Browsable(false)]
    public bool IsAbstract
    {
      get
      {
        bool Result = FisAbstract;
        return Result;
      }
      set
      {
        FisAbstract = value;
      }
    }
    
    protected override String GetUmlClassName()
    {
      String Result = "Class";
      return Result;
    }
    public UmlClassImpl (string Name, EcoTypeSystemImpl SystemTypeInfo) : base(Name, SystemTypeInfo)
    {
      // Every instance starts with empty feature and subclass collections, a collection type bound
      // to itself, and an empty Id.
      FFeatures = new UmlStructuralFeatureImplCollection ();
      FSubClasses = new UmlClassCollection ();
      FListTypeInfo = new CollectionTypeImpl (this, SystemTypeInfo);
      Fid = "";
    }
    
    /// <summary>
    /// Creates an EcoClassImpl wrapper for the class
    /// </summary>
    public void Ecoify(int InternalIndex)
    {
      // Must run before EcoifyAllMembers, AddMultiplicityConstraints or EcoClass are used, because
      // they all read FecoClassImpl.
      FecoClassImpl = new EcoClassImpl (this, InternalIndex);
    }
    
    public void EcoifyAllMembers()
    {
      // Covers only indexes from FirstOwnStructuralFeatureIndex to the end of the full feature
      // list, so inherited features below that index are left alone. With first 3 and a count of
      // 5, features 3 and 4 receive Ecoify(3) and Ecoify(4), which match their positions in the
      // full list.
      int first = this.EcoClassImpl1.FirstOwnStructuralFeatureIndex;
      int last = EcoClassImpl1.AllStructuralFeaturesImpl.Count-1;
      for (int i = first; i <= last; i++) {
        EcoClassImpl1.AllStructuralFeaturesImpl[i].Ecoify(i);
      }
      // Association ends that are derived on their association and not navigable are ecoified with
      // -1 rather than a position.
      foreach (Object item in FFeatures) {
        UmlFeatureImpl member = item as UmlFeatureImpl;
        if (member.get_FeatureType() == FeatureType.AssociationEnd) {
          AssociationEndImplBase role = (AssociationEndImplBase)member;
          if (Elrevia.Eco.UmlRt.UmlTaggedValues.Derived.GetValue(role.get_Association().TaggedValues) && !role.get_IsNavigable()) {
             role.Ecoify(-1);
          }
        }
      }
    }
    
    public void AddMultiplicityConstraints()
    {
      // Looks only at this class's own structural features, using the same index range as
      // EcoifyAllMembers, and adds constraints only for navigable association ends.
      int first = this.get_EcoClass().FirstOwnStructuralFeatureIndex;
      int last = EcoClassImpl1.AllStructuralFeaturesImpl.Count-1;
      for (int i = first; i <= last; i++) {
        if (this.get_EcoClass().AllStructuralFeatures[i] is IAssociationEnd) {
          IAssociationEnd info = this.get_EcoClass().AllStructuralFeatures[i] as IAssociationEnd;
          if (info.IsNavigable) {
            int upper = info.Multiplicity.Upper;
            int lower = info.Multiplicity.Lower;
            // An upper bound of 1 needs no size limit here, and an upper bound equal to
            // Int32.MaxValue gets none. For 2..5, this adds "self.role->size <= 5".
            if ((upper > 1) && (upper < Int32.MaxValue)) {
              UmlClassImpl.AddSizeConstraint (this, info, "<=", Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAtMost"), upper);
            }
            // Exactly 1..1 becomes a single notEmpty constraint instead of a size limit.
            if ((lower == 1) && (upper == 1)) {
              UmlClassImpl.AddMandatoryConstraint (this, info);
            }
            else if (lower > 0) {
              UmlClassImpl.AddSizeConstraint (this, info, ">=", Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAtLeast"), lower);
            }
          }
        }
      }
    }
    
    public void AddFeature(IFeature feature)
    {
      // The first feature added under a name is kept. A second one with the same name is not added
      // and raises an initialization error naming the class and the feature.
      if (FFeatures.GetItemByName (feature.Name) == null) {
        FFeatures.AddNamed (feature);
      }
      else {
        InitializationError (true, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sMultipleClassFeaturesSameName"), new object [] {get_Name(), feature.Name});
      }
    }
    
    /// <summary>
    /// The stereotype of the class if specified.
    /// </summary>
    [Browsable(false)]
    public string Stereotype
    {
      get
      {
        string Result = FstereoType;
        return Result;
      }
    }
    
    /// <summary>
    /// If this class is a sub class of another UmlClass.
    /// </summary>
    [Browsable(false)]
    public UmlClassImpl SuperClassImpl
    {
      get
      {
        UmlClassImpl Result = FSuperClassImpl;
        return Result;
      }
    }
    
    [Browsable(false)]
    public bool IsImplicit
    {
      get
      {
        bool Result = FisImplicit;
        return Result;
      }
      set
      {
        FisImplicit = value;
      }
    }
    
    /// <summary>
    /// Wrapper for eco members.
    /// </summary>
    [Browsable(false)]
    public EcoClassImpl EcoClassImpl1
    {
      get
      {
        EcoClassImpl Result = FecoClassImpl;
        return Result;
      }
    }
    
    /// <summary>
    /// Returns true if this class is really persistent by checking if the class as well as the association is
    /// declared persistent.
    /// </summary>
    public bool GetEffectivePersistent()
    {
      bool Result;
      // Returns false in three cases: the persistence tagged value is off, the class belongs to an
      // association that is not itself effectively persistent, or the class is abstract and no
      // subclass is persistent. For example, an abstract class tagged persistent with one
      // persistent concrete subclass returns true.
      if (!Elrevia.Eco.UmlRt.UmlTaggedValues.Persistence.GetIsPersistent(get_TaggedValues()) || (Fassociation != null && !Fassociation.EffectivePersistent()) || (IsAbstract && !this.GetHasPersistentSubClass())) {
        Result = false;
      }
      else {
        Result = true;
      }
      return Result;
    }
    
    public bool GetHasPersistentSubClass()
    {
      // Calls GetEffectivePersistent on each direct subclass, which can recurse again for abstract
      // subclasses, so the whole subtree is searched. It stops at the first persistent one and
      // returns false for a class with no subclasses.
      foreach (Object item in this.get_SubTypes()) {
        UmlClassImpl sub = item as UmlClassImpl;
        if (sub.GetEffectivePersistent()) {
          return true;
        }
      }
      return false;
    }
    
    public void SetSuperClass(UmlClassImpl SuperClass)
    {
      // Passing null only clears the link. Any other value also adds this class to the super
      // class's subclass list, which keeps SubTypes and GetHasPersistentSubClass in step with the
      // hierarchy.
      FSuperClassImpl = SuperClass;
      if (FSuperClassImpl != null) {
        SuperClass.FSubClasses.AddNamed (this);
      }
    }
    
    [Browsable(false)]
    public UmlClassCollection SubClasses
    {
      get
      {
        UmlClassCollection Result = FSubClasses;
        return Result;
      }
      set
      {
        // Replaces the whole collection, so subclasses registered earlier through SetSuperClass
        // are no longer listed unless the new collection holds them.
        FSubClasses = value;
      }
    }
    
    [Browsable(false)]
    public UmlAssociationImpl AssociationInfo
    {
      get
      {
        UmlAssociationImpl Result = Fassociation;
        return Result;
      }
      set
      {
        // Setting this changes IsAssociationClass, Association and the outcome of
        // GetEffectivePersistent.
        Fassociation = value;
      }
    }
    public void set_ObjectType(Type Value)
    {
      FobjectType = Value;
    }
    
    public void set_StateMachine(IStateMachine Value)
    {
      Fstatemachine = Value;
    }
    
    /// <summary>
    /// The id in xmi.
    /// </summary>
    [Browsable(false)]
    public string Id
    {
      get
      {
        string Result = Fid;
        return Result;
      }
      set
      {
        Fid = value;
      }
    }
    static UmlClassImpl()
    {
      // Makes sure BoldSystemRT's static initializer has run before this class's statics are used,
      // as in the other types here.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
    }
    private static void AddSizeConstraint([In] UmlClassImpl Self, IAssociationEnd Role, [In] string ExprFragment, [In] string moreless, int limit)
    {
      string qualifiedName;
      ConstraintImpl newConstraint;
      // ExprFragment is the operator ("<=" or ">="), and moreless is the loaded wording used in
      // the description. Adding " [operator]" to the name keeps the two constraints for one role
      // distinct, since a 2..5 end receives both.
      qualifiedName = string.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAutoMultiplicityConstraintModelName") + " [" + ExprFragment + "]", new object[] { Role.Name });
      // For a role named items with limit 5, the OCL expression is "self.items->size <= 5". The
      // description is filled with the role name, the wording, the limit and the role's type name.
      newConstraint = new ConstraintImpl(qualifiedName, string.Format(CultureInfo.InvariantCulture, @"self.{0}->size {1} {2}", new object[] { Role.Name, ExprFragment, limit }), string.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAutoMultiplicityConstraintDesc"), new object[] { Role.Name, moreless, limit, Role.Type_.Name }), true);
      Self.AddConstraint(newConstraint, Self);
    }
    private static void AddMandatoryConstraint([In] UmlClassImpl Self, IAssociationEnd Role)
    {
      string qualifiedName;
      ConstraintImpl newConstraint;
      // Uses the name format without an operator suffix, because a role gets at most one mandatory
      // constraint and never a size constraint along with it.
      qualifiedName = string.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAutoMultiplicityConstraintModelName"), new object[] { Role.Name });
      newConstraint = new ConstraintImpl(qualifiedName, string.Format(CultureInfo.InvariantCulture, @"self.{0}->notEmpty", new object[] { Role.Name }), string.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAutoMandatoryConstraintDesc"), new object[] { Role.Name }), true);
      Self.AddConstraint(newConstraint, Self);
    }
    
    public new bool IsSame (IModelElement value)
    {
      // Forwards to the base implementation, so identity comparison and GetIsSameHashCode follow
      // TModelElementWithSystem.
      bool Result = base.IsSame (value);
      return Result;
    }
    
    public new int GetIsSameHashCode ()
    {
      int Result = base.GetIsSameHashCode ();
      return Result;
    }
    
    string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
    public new string get_Name()
    {
      string Result = base.Name;
      return Result;
    }
    
    IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
    public new IConstraintCollection get_Constraints()
    {
      IConstraintCollection Result = base.Constraints;
      return Result;
    }
    
    ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
    public new ITaggedValueCollection get_TaggedValues()
    {
      ITaggedValueCollection Result = base.TaggedValues;
      return Result;
    }
    
    IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
    public new IPackage get_Package()
    {
      IPackage Result = base.Package;
      return Result;
    }
    
  }
  
  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]

  /// <summary>
  /// Collection class for UmlFeature
  /// </summary>
  public class UmlFeatureImplCollection : ModelElementNamedCollectionBase, IFeatureCollection
  {
    
    IFeature global::Elrevia.Eco.UmlRt.IFeatureCollection.this[int Index] { get { return get_Item(Index); } }
    public IFeature get_Item(int Index)
    {
      // "as UmlFeatureImpl" turns an entry of another type into null instead of throwing.
      IFeature Result = BaseGetItem(Index) as UmlFeatureImpl;
      return Result;
    }
    
    public IFeature GetItemByName(string Name)
    {
      IFeature Result = BaseGetItemByName(Name) as UmlFeatureImpl;
      // A name with no match, or a match that is not a UmlFeatureImpl, gives null, which is what
      // AddFeature relies on when it checks for a duplicate name.
      return Result;
    }
    static UmlFeatureImplCollection()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
    }
    
    public UmlFeatureImplCollection ()
    {
    }
    
    public new IEnumerator GetEnumerator()
    {
      IEnumerator Result = base.GetEnumerator ();
      return Result;
    }
    
    public new void CopyTo (Array arr, int index)
    {
      base.CopyTo (arr, index);
    }
    
    int global::System.Collections.ICollection.Count { get { return get_Count(); } }
    public new int get_Count()
    {
      int Result = base.Count;
      return Result;
    }
    
    Object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
    public new Object get_SyncRoot()
    {
      Object Result = base.SyncRoot;
      return Result;
    }
    
    bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
    public new bool get_IsSynchronized()
    {
      bool Result = base.IsSynchronized;
      return Result;
    }
    
  }
  
  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]

  /// <summary>
  /// A UmlFeature represents a feature in a UML class.
  /// </summary>
  public abstract class UmlFeatureImpl : TModelElementImpl, IFeature
  {
    
    private VisibilityKind Fvisibility;
    private UmlClassImpl FowningClass;
    private ScopeKind FownerScope;
    private string Fid;
  
    FeatureType global::Elrevia.Eco.UmlRt.IFeature.FeatureType { get { return get_FeatureType(); } }
    /// <summary>
    /// A type for this uml subject.
    /// </summary>
    public abstract FeatureType get_FeatureType();
    
    IEcoFeature global::Elrevia.Eco.UmlRt.IFeature.EcoFeature { get { return get_EcoFeature(); } }
    /// <summary>
    /// Wrapper.
    /// </summary>
    public abstract IEcoFeature get_EcoFeature();
    

    ScopeKind global::Elrevia.Eco.UmlRt.IFeature.OwnerScope { get { return get_OwnerScope(); } }
    public ScopeKind get_OwnerScope()
    {
      ScopeKind Result = FownerScope;
      return Result;
    }
    
    VisibilityKind global::Elrevia.Eco.UmlRt.IFeature.Visibility { get { return get_Visibility(); } }
    public VisibilityKind get_Visibility()
    {
      VisibilityKind Result = Fvisibility;
      return Result;
    }
    
    IClassifier global::Elrevia.Eco.UmlRt.IFeature.Owner { get { return get_Owner(); } }
    /// <summary>
    /// the owner class of the feature
    /// </summary>
    public IClassifier get_Owner()
    {
      IClassifier Result = FowningClass;
      return Result;
    }
    
    /// <summary>
    /// The owning class is fixed here and has no setter, so a feature stays attached to the class
    /// it was created for. Visibility and owner scope are set separately afterwards.
    /// </summary>
    public UmlFeatureImpl (UmlClassImpl ClassImpl, string Name) : base(Name)
    {
      FowningClass = ClassImpl;
      // Starts empty, as UmlClassImpl's Id does, until the Id setter assigns a value.
      Fid = "";
    }
    
    /// <summary>
    /// Class defining a feature
    /// </summary>
    [Browsable(false)]
    public UmlClassImpl OwningClass
    {
      get
      {
        UmlClassImpl Result = FowningClass;
        return Result;
      }
    }
    public void set_Visibility(VisibilityKind Value)
    {
      Fvisibility = Value;
    }
    
    public void set_OwnerScope(ScopeKind Value)
    {
      FownerScope = Value;
    }
    
    [Browsable(false)]
    public string Id
    {
      get
      {
        string Result = Fid;
        return Result;
      }
      set
      {
        Fid = value;
      }
    }
    static UmlFeatureImpl()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
    }
    
    public new bool IsSame (IModelElement value)
    {
      // Forwards to TModelElementImpl, so features compare the same way as other model elements.
      bool Result = base.IsSame (value);
      return Result;
    }
    
    public new int GetIsSameHashCode ()
    {
      int Result = base.GetIsSameHashCode ();
      return Result;
    }
    
    string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
    public new string get_Name()
    {
      string Result = base.Name;
      return Result;
    }
    
    IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
    public new IConstraintCollection get_Constraints()
    {
      IConstraintCollection Result = base.Constraints;
      return Result;
    }
    
    ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
    public new ITaggedValueCollection get_TaggedValues()
    {
      ITaggedValueCollection Result = base.TaggedValues;
      return Result;
    }
    
    IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
    public new IPackage get_Package()
    {
      IPackage Result = base.Package;
      return Result;
    }
    
  }
}
