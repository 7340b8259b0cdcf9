using System;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal {
  public partial class TSimpleModelElementImpl : IModelElement {
    /// <summary>
    /// Set once by the constructor and never changed.
    /// </summary>
    private string fName;
    /// <summary>
    /// This element never holds constraints; every instance returns the same shared empty
    /// collection.
    /// </summary>
    public IConstraintCollection Constraints {
      get {
        return ConstraintCollectionImpl.Empty;
      }
    }
    /// <summary>
    /// Tagged values are always the shared empty collection, unlike TModelElementImpl, which builds
    /// defaults from its UML class name.
    /// </summary>
    public ITaggedValueCollection TaggedValues {
      get {
        return TaggedValueCollectionImpl.Empty;
      }
    }
    /// <summary>
    /// Reference identity, as in TModelElementImpl.
    /// </summary>
    public bool IsSame(IModelElement value) {
      return (this) == (value);
    }
    /// <summary>
    /// Matches IsSame by using the default identity-based hash.
    /// </summary>
    public int GetIsSameHashCode() {
      return GetHashCode();
    }
    public string Name {
      get { return fName; }
    }
    /// <summary>
    /// Always null: this lightweight element belongs to no package and has no setter.
    /// </summary>
    public IPackage Package {
      get { return null; }
    }
    /// <summary>
    /// The name is stored as given; null and duplicate names are not checked here.
    /// </summary>
    public TSimpleModelElementImpl(string Name) {
      fName = Name;
    }
    
    public void Free() {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    ///<summary>Returns TClass, i.e. the metaclass for the instance</summary>
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
    public Elrevia.Delphi.DelphiClassRef ClassType() {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    ///<summary>Returns the name of the class as a string</summary>
    public static string ClassName(TSimpleModelElementImplClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    ///<summary>Returns true if type checking finds a class whose name matches Name in the inheritance chain of Self</summary>
    public static bool ClassNameIs(TSimpleModelElementImplClassRef Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    ///<summary>Returns the superclass of the class</summary>
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
    public static Elrevia.Delphi.DelphiClassRef ClassParent(TSimpleModelElementImplClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    ///<summary>Returns the type information for the class</summary>
    public static System.Type ClassInfo(TSimpleModelElementImplClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    ///<summary>Returns true if type checking finds a class that matches AClass in the inheritance chain of Self</summary>
    public static bool InheritsFrom(TSimpleModelElementImplClassRef Self, Elrevia.Delphi.DelphiClassRef AClass) {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    ///<summary>Returns the entry point to a method by its string identifier</summary>
    public static System.Reflection.MemberInfo MethodAddress(TSimpleModelElementImplClassRef Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    ///<summary>Returns the name of a published method when passed its routine entry point</summary>
    public static string MethodName(TSimpleModelElementImplClassRef Self, System.Reflection.MemberInfo ACode) {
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
    /// Runs the unit's class constructor before this class is first used.
    /// </summary>
    static TSimpleModelElementImpl() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
    }
  }

    /// <summary>The class reference of TSimpleModelElementImpl.</summary>
    public class TSimpleModelElementImplClassRef : Elrevia.Delphi.DelphiClassRef
    {
        public TSimpleModelElementImplClassRef() : base(typeof(TSimpleModelElementImpl)) { }
    }
}
