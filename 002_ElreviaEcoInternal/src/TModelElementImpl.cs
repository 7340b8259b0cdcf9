using System;
using Elrevia.Eco.UmlRt;
using System.ComponentModel;

namespace Elrevia.Eco.Internal {
  public abstract partial class TModelElementImpl : IModelElement {
    /// <summary>
    /// Never reassigned after construction; constraint lookups and the duplicate-name error message
    /// both read it.
    /// </summary>
    private string fName;
    /// <summary>
    /// Stays null until the first AddConstraint, so elements without constraints allocate no
    /// collection.
    /// </summary>
    private ConstraintCollectionImpl fConstraints;
    private DefaultedTaggedValueImpl fTaggedValueImpl;
    /// <summary>
    /// Called from the base constructor, before the derived constructor body runs, so overrides
    /// must not read fields the derived constructor sets.
    /// </summary>
    protected abstract string GetUmlClassName();
    /// <summary>
    /// Never returns null: with no constraints added, callers get the shared empty collection
    /// instead.
    /// </summary>
    public IConstraintCollection Constraints {
      get {
        if (fConstraints == null) {
          return ConstraintCollectionImpl.Empty;
        }
        else {
          return fConstraints;
        }
      }
    }
    public ITaggedValueCollection TaggedValues {
      get {
        return fTaggedValueImpl;
      }
    }
    /// <summary>
    /// Reference identity: two distinct instances with equal names are not the same element.
    /// </summary>
    public bool IsSame(IModelElement value) {
      return (this) == (value);
    }
    /// <summary>
    /// Matches IsSame by using the default identity-based hash, so elements that are the same hash
    /// alike.
    /// </summary>
    public int GetIsSameHashCode() {
      return GetHashCode();
    }
    private IPackage fPackage;
    public string Name {
      get { return fName; }
    }
    public IPackage Package {
      get { return fPackage; }
      set { fPackage = value; }
    }
    /// <summary>
    /// The tagged-value defaults are chosen by the UML class name that the concrete subclass
    /// reports.
    /// </summary>
    protected TModelElementImpl(string Name) {
      fName = Name;
      fConstraints = null;
      fTaggedValueImpl = new DefaultedTaggedValueImpl(DefaultTaggedValues.GetDefaultForUmlClassName(GetUmlClassName()));
    }

    /// <summary>
    /// Constraint names must be unique per element, ignoring case, because the collection's lookup
    /// ignores case. A duplicate is reported through ErrorLogger and is not added; the first
    /// constraint with that name is kept.
    /// </summary>
    public void AddConstraint(IConstraint Constraint, IErrorLogger ErrorLogger) {
      if (fConstraints == null) {
        // Created lazily, so Constraints switches from the shared empty collection to this
        // instance after the first add.
        fConstraints = new ConstraintCollectionImpl();
      }
      if (fConstraints.GetItemByName(((IModelElement)Constraint).Name) == null) {
        fConstraints.AddNamed(Constraint);
      }
      else {
        ErrorLogger.InitializationError(false, "Element {0} contains multiple constraints named {1}", Name, ((IModelElement)Constraint).Name);
      }
    }
    [Browsable(false)]
    public DefaultedTaggedValueImpl TaggedValueImpl { 	get {
      return fTaggedValueImpl;
    } }
    
    public void Free() {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    ///<summary>Returns TClass, i.e. the metaclass for the instance</summary>
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
    public Elrevia.Delphi.DelphiClassRef ClassType() {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    ///<summary>Returns the name of the class as a string</summary>
    public static string ClassName(TModelElementImplClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    ///<summary>Returns true if type checking finds a class whose name matches Name in the inheritance chain of Self</summary>
    public static bool ClassNameIs(TModelElementImplClassRef Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    ///<summary>Returns the superclass of the class</summary>
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
    public static Elrevia.Delphi.DelphiClassRef ClassParent(TModelElementImplClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    ///<summary>Returns the type information for the class</summary>
    public static System.Type ClassInfo(TModelElementImplClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    ///<summary>Returns true if type checking finds a class that matches AClass in the inheritance chain of Self</summary>
    public static bool InheritsFrom(TModelElementImplClassRef Self, Elrevia.Delphi.DelphiClassRef AClass) {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    ///<summary>Returns the entry point to a method by its string identifier</summary>
    public static System.Reflection.MemberInfo MethodAddress(TModelElementImplClassRef Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    ///<summary>Returns the name of a published method when passed its routine entry point</summary>
    public static string MethodName(TModelElementImplClassRef Self, System.Reflection.MemberInfo ACode) {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    ///<summary>Returns a pointer to the member variable with name AName</summary>
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    ///<summary>Calls the dynamic method matching the passed Message ID</summary>
    public void Dispatch(ref object Message) {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Runs the unit's class constructor first, so unit-level initialization is done before any
    /// instance of this class exists.
    /// </summary>
    static TModelElementImpl() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
    }
  }

    /// <summary>The class reference of TModelElementImpl.</summary>
    public class TModelElementImplClassRef : Elrevia.Delphi.DelphiClassRef
    {
        public TModelElementImplClassRef() : base(typeof(TModelElementImpl)) { }
    }
}
