using System;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal {
	public partial class ModelElementCollectionBase {
		/// <summary>
		/// Holds items in insertion order until Sort is called; index access, enumeration and
		/// CopyTo all follow this order.
		/// </summary>
		private ArrayList fList;
		public IModelElement this[int Index] {
			get { return (IModelElement)(BaseGetItem(Index)); }
		}
		public bool Contains(object Item) {
				// Uses the list's equality check, not the name lookup, so an item counts as
				// contained only if it equals an entry in the list.
				return (fList.Contains(Item));
		}
		public System.Collections.IEnumerator GetEnumerator() {
			// The enumerator comes straight from the list, so adding or sorting during enumeration
			// invalidates it.
			return fList.GetEnumerator();
		}
		public void CopyTo(Array arr, int index) {
			// Throws if arr is too small to hold Count items from index onward, as
			// ArrayList.CopyTo does.
			fList.CopyTo(arr, index); 
		}
		protected object BaseGetItem(int index) {
			// Throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
			return fList[index];
		}
		protected ModelElementCollectionBase() {
			fList = new ArrayList();
		}

		public object SyncRoot {
			// Callers that lock to coordinate access lock on the inner list itself.
			get { return fList; }
		}

		public bool IsSynchronized {
			// No synchronization is done here; concurrent writers must lock SyncRoot themselves.
			get { return false; }
		}


		[Browsable(false)]
		public int Count {
			get { return fList.Count; }
		}
		protected void Add(object Item) {
			// Protected so that subclasses control insertion; named subclasses go through AddNamed
			// to keep the name lookup in step.
			fList.Add(Item);
		}
		public void Sort(IComparer Comparer)
		{
			// Reorders only the list. The name lookup is unaffected, so GetItemByName results do
			// not change.
			fList.Sort(Comparer);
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
    public static string ClassName(ModelElementCollectionBaseClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    ///<summary>Returns true if type checking finds a class whose name matches Name in the inheritance chain of Self</summary>
    public static bool ClassNameIs(ModelElementCollectionBaseClassRef Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    ///<summary>Returns the superclass of the class</summary>
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
    public static Elrevia.Delphi.DelphiClassRef ClassParent(ModelElementCollectionBaseClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    ///<summary>Returns the type information for the class</summary>
    public static System.Type ClassInfo(ModelElementCollectionBaseClassRef Self) {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    ///<summary>Returns true if type checking finds a class that matches AClass in the inheritance chain of Self</summary>
    public static bool InheritsFrom(ModelElementCollectionBaseClassRef Self, Elrevia.Delphi.DelphiClassRef AClass) {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    ///<summary>Returns the entry point to a method by its string identifier</summary>
    public static System.Reflection.MemberInfo MethodAddress(ModelElementCollectionBaseClassRef Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    ///<summary>Returns the name of a published method when passed its routine entry point</summary>
    public static string MethodName(ModelElementCollectionBaseClassRef Self, System.Reflection.MemberInfo ACode) {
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
    static ModelElementCollectionBase() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
    }
  }

	/// <summary>The class reference of ModelElementCollectionBase.</summary>
	public class ModelElementCollectionBaseClassRef : Elrevia.Delphi.DelphiClassRef
	{
		public ModelElementCollectionBaseClassRef() : base(typeof(ModelElementCollectionBase)) { }
	}
}
