/*
 * Defines two persistent domain objects that keep no data in fields of their own: every attribute
 * is read and written through a content object by slot number, with typed properties, a typed
 * association list and typed list wrappers on top. An instance gets its content in one of two
 * ways: the framework hands it in at construction, or Initialize builds it from a content factory
 * found through a service provider. After that, every property access goes straight to that
 * content. The slot constants, the UmlElement Index values and the literal numbers passed by the
 * property accessors must all agree. Each static constructor first forces the unit class's type
 * initializer to run.
 */
using System;
using System.Collections;
using System.Reflection;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System.Runtime.InteropServices;
namespace FinanceClassesUnit
{
  namespace Units
  {
    using System;
    using System.Collections;
    public partial class FinanceClassesUnit
    {
    }
  }
}

namespace FinanceClassesUnit
{
  [TUnitName("FinanceClassesUnit")]
  [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("stereotype", "Thing")]
  [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="4b54dd86-51c9-4866-97c2-b7404f57746e")]
  public partial class BondType : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    public partial class Eco_LoopbackIndices
    {
      /// <summary>
      /// Slots for this object start at zero, so each constant below can be passed directly as a
      /// content index.
      /// </summary>
      public const byte Eco_FirstMember = 0;

      /// <summary>
      /// One past the last slot constant (MemberBonds = 6), so the valid slots are 0 through 6.
      /// </summary>
      public const byte Eco_MemberCount = 7;

      /// <summary>
      /// Each slot constant matches the literal index its property passes to the content. For
      /// example, IsCash is slot 5 and its accessors call get_MemberByIndex(5) and
      /// set_MemberByIndex(5, ...); renumber both together.
      /// </summary>
      public const byte BondName = 0;

      public const byte IsImprint = 1;

      public const byte DisplayOrder = 2;

      public const byte IsLicenceNumber = 3;

      public const byte IsCreditCardNumber = 4;

      public const byte IsCash = 5;

      /// <summary>
      /// The only slot holding an association rather than a scalar; its property reads it as an
      /// IList and wraps it.
      /// </summary>
      public const byte MemberBonds = 6;

      /// <summary>
      /// This and the helpers below forward to TObjectHelper: instance methods pass this, and
      /// static ones cast their metaclass Self to TClass before forwarding.
      /// </summary>
      public void Free()
      {
        Elrevia.Delphi.TObjectHelper.Free(this);
      }
      
      public Elrevia.Delphi.TClass ClassType()
      {
        return Elrevia.Delphi.TObjectHelper.ClassType(this);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static string ClassName(BondType.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.TClass)Self);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static bool ClassNameIs(BondType.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [In] string Name)
      {
        return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.TClass)Self, Name);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static Elrevia.Delphi.TClass ClassParent(BondType.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.TClass)Self);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static Type ClassInfo(BondType.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.TClass)Self);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static bool InheritsFrom(BondType.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, Elrevia.Delphi.TClass AClass)
      {
        return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.TClass)Self, AClass);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static MemberInfo MethodAddress(BondType.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [In] string AName)
      {
        return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.TClass)Self, AName);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static string MethodName(BondType.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, MemberInfo ACode)
      {
        return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.TClass)Self, ACode);
      }
      
      public object FieldAddress([In] string AName)
      {
        return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      }
      
      public void Dispatch(ref object Message)
      {
        Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }
      
      /// <summary>
      /// Runs the unit class's type initializer before this nested class is first used;
      /// RunClassConstructor does nothing if that initializer has already run.
      /// </summary>
      static Eco_LoopbackIndices()
      {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
      }
    }
    
    /// <summary>
    /// Holds all of the object's state. It stays null after the parameterless constructor, and
    /// Deinitialize sets it back to null; while null, every property and AsIObject throws
    /// NullReferenceException.
    /// </summary>
    protected Elrevia.Eco.ObjectImplementation.IContent eco_Content;
    
    /// <summary>
    /// The explicit interface version and the public AsIObject below both return the content's own
    /// object view, so both routes yield the same result.
    /// </summary>
    Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
    {
      Elrevia.Eco.ObjectRepresentation.IObject result = this.eco_Content.AsIObject();
      return result;
    }
    
    /// <summary>
    /// Stores the content first and then calls AssertLoopbackUnassigned on it, so the check itself
    /// belongs to the content; a null content throws NullReferenceException at that call with the
    /// field already set.
    /// </summary>
    public BondType(Elrevia.Eco.ObjectImplementation.IContent content)
    {
      this.eco_Content = content;
      content.AssertLoopbackUnassigned();
      return ;
      #line default
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="22e50729-0a29-47f4-a837-77799fb6df56", Index=0)]
    [System.ComponentModel.Browsable(false)]
    public string BondName
    {
      get
      {
        string result;
        #line default
        // The as-cast yields null both for an empty slot and for a value that is not a string, so
        // callers cannot tell the two apart.
        string tempResult = this.eco_Content.get_MemberByIndex(0) as string;
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        // The value is passed straight through with no checks here; any validation or change
        // tracking belongs to the content.
        this.eco_Content.set_MemberByIndex(0, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="2914204b-cc4c-444e-b61b-60913ae1b3d0", Index=1)]
    [System.ComponentModel.Browsable(false)]
    public bool IsImprint
    {
      get
      {
        bool result;
        #line default
        // An unboxing cast, unlike the string property: a null slot throws NullReferenceException
        // and a value of another type throws InvalidCastException.
        bool tempResult = ((bool)(this.eco_Content.get_MemberByIndex(1)));
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        this.eco_Content.set_MemberByIndex(1, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="3a183e77-c25e-4b2d-8d9c-bd45af5a2b9f", Index=2)]
    [System.ComponentModel.Browsable(false)]
    public int DisplayOrder
    {
      get
      {
        int result;
        #line default
        // Unboxing needs an exact boxed int, so a boxed long or short in this slot throws
        // InvalidCastException rather than converting.
        int tempResult = ((int)(this.eco_Content.get_MemberByIndex(2)));
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        // The int is boxed on the way in, which the getter's unboxing cast relies on.
        this.eco_Content.set_MemberByIndex(2, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="6bcee599-d697-4472-b199-062eb88e4a0c", Index=3)]
    [System.ComponentModel.Browsable(false)]
    public bool IsLicenceNumber
    {
      get
      {
        bool result;
        #line default
        bool tempResult = ((bool)(this.eco_Content.get_MemberByIndex(3)));
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        this.eco_Content.set_MemberByIndex(3, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="cd330147-e28a-4f49-9a9e-54cd66aa30e4", Index=4)]
    [System.ComponentModel.Browsable(false)]
    public bool IsCreditCardNumber
    {
      get
      {
        bool result;
        #line default
        bool tempResult = ((bool)(this.eco_Content.get_MemberByIndex(4)));
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        this.eco_Content.set_MemberByIndex(4, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="f78169b4-781d-4118-8d27-9e93809371ea", Index=5)]
    [System.ComponentModel.Browsable(false)]
    public bool IsCash
    {
      get
      {
        bool result;
        #line default
        bool tempResult = ((bool)(this.eco_Content.get_MemberByIndex(5)));
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        this.eco_Content.set_MemberByIndex(5, value);
        return ;
        #line default
      }
    }
    
    /// <summary>
    /// The attribute declares zero or more member bonds; neither bound is checked by the getter
    /// below.
    /// </summary>
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", "0..*")]
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(FinanceClasses.MemberBondTypes), Index=1)]
    [Elrevia.Eco.UmlCodeAttributes.UmlElement("AssociationEnd", Id="4b362dfc-69a3-4a16-a4ab-13c2e22b7a9e", Index=6)]
    [System.ComponentModel.Browsable(false)]
    public IMemberBondList MemberBonds
    {
      get
      {
        IMemberBondList result;
        #line default
        // Builds a new adapter on every read, so two reads give different adapter objects; a slot
        // value that is not an IList reaches the adapter as null.
        MemberBond.MemberBondListAdapter tempResult = new MemberBond.MemberBondListAdapter(this.eco_Content.get_MemberByIndex(6) as System.Collections.IList);
        #line hidden
        result = tempResult;
        return result;
      }
    }
    
    /// <summary>
    /// Unlike the explicit interface member above, this is callable directly on the class and is
    /// typed as IObjectInstance.
    /// </summary>
    public Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject()
    {
      Elrevia.Eco.ObjectRepresentation.IObjectInstance result;
      #line default
      Elrevia.Eco.ObjectRepresentation.IObjectInstance tempResult = this.eco_Content.AsIObject();
      #line hidden
      result = tempResult;
      return result;
    }
    
    /// <summary>
    /// Throws for every index; it does not serve the properties, which call the content's
    /// get_MemberByIndex instead.
    /// </summary>
    public virtual object get_MemberByIndex(int index)
    {
      throw new System.IndexOutOfRangeException();
    }
    
    /// <summary>
    /// Also rejects every index, matching the getter above.
    /// </summary>
    public virtual void set_MemberByIndex(int index, object value)
    {
      throw new System.IndexOutOfRangeException();
    }
    
    /// <summary>
    /// Creates content only when none is present, so an instance built from a content object keeps
    /// it. A provider with no registered factory makes the as-cast yield null and CreateContent
    /// throw NullReferenceException. LoopbackValid runs only after the field is assigned.
    /// </summary>
    protected void Initialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      if ((this.eco_Content == null))
      {
        Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
        this.eco_Content = factory.CreateContent(this);
        this.eco_Content.LoopbackValid();
      }
    }
    
    /// <summary>
    /// Hands the content back through CreateContentFailed and clears the field; when the field is
    /// already null it does nothing, so a second call has no effect.
    /// </summary>
    protected void Deinitialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      if ((this.eco_Content != null))
      {
        Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
        factory.CreateContentFailed(this.eco_Content, this);
        this.eco_Content = null;
      }
    }
    
    /// <summary>
    /// Builds its content at once through Initialize, so properties work as soon as this
    /// constructor returns.
    /// </summary>
    public BondType(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      this.Initialize(serviceProvider);
      try
      {
        return ;
      }
      catch (System.Exception E)
      {
        Elrevia.Delphi.Units.System.ExceptObject = E;
        this.Deinitialize(serviceProvider);
        throw;
      }
    }
    
    /// <summary>
    /// Leaves eco_Content null; content must be supplied through Initialize before any property or
    /// AsIObject is used.
    /// </summary>
    public BondType()
    {
    }
    
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    public Elrevia.Delphi.TClass ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static string ClassName(BondType.MetaBondType Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.TClass)Self);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static bool ClassNameIs(BondType.MetaBondType Self, [In] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.TClass)Self, Name);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static Elrevia.Delphi.TClass ClassParent(BondType.MetaBondType Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.TClass)Self);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static Type ClassInfo(BondType.MetaBondType Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.TClass)Self);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static bool InheritsFrom(BondType.MetaBondType Self, Elrevia.Delphi.TClass AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.TClass)Self, AClass);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static MemberInfo MethodAddress(BondType.MetaBondType Self, [In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.TClass)Self, AName);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static string MethodName(BondType.MetaBondType Self, MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.TClass)Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Typed view over an untyped IList: every member forwards to the wrapped list or to the base
    /// adapter and adds only casts.
    /// </summary>
    public class BondTypeListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IBondTypeList, System.Collections.IEnumerable, System.Collections.ICollection
    {
      /// <summary>
      /// The explicit ICollection members route to the public get_ methods, which read the base
      /// adapter, so both paths report the same values.
      /// </summary>
      int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
      public BondTypeListAdapter(System.Collections.IList source) : 
          base(source)
      {
      }
      
      public BondType this[int index]
      {
        get
        {
          BondType result;
          #line default
          // An element that is not a BondType comes back as null instead of raising a cast error.
          BondType tempResult = base.Adaptee[index] as BondType;
          #line hidden
          result = tempResult;
          return result;
        }
        
        set
        {
          // Any BondType, including null, is passed on; whether it is accepted is up to the
          // wrapped list.
          base.Adaptee[index] = value;
          return ;
          #line default
        }
      }
      
      public int Add(BondType value)
      {
        int result;
        #line default
        // Returns whatever the wrapped list reports, which under the IList contract is the new
        // position, or -1 when nothing was added.
        int tempResult = base.Adaptee.Add(value);
        #line hidden
        result = tempResult;
        return result;
      }
      
      public bool Contains(BondType value)
      {
        bool result;
        #line default
        bool tempResult = base.Adaptee.Contains(value);
        #line hidden
        result = tempResult;
        return result;
      }
      
      public int IndexOf(BondType value)
      {
        int result;
        #line default
        int tempResult = base.Adaptee.IndexOf(value);
        #line hidden
        result = tempResult;
        return result;
      }
      
      public void Insert(int index, BondType value)
      {
        // Index bounds are checked by the wrapped list, not here.
        base.Adaptee.Insert(index, value);
        return ;
        #line default
      }
      
      public void Remove(BondType value)
      {
        base.Adaptee.Remove(value);
        return ;
        #line default
      }
      
      /// <summary>
      /// Ensures the unit class's type initializer has run before the adapter is first used.
      /// </summary>
      static BondTypeListAdapter()
      {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
      }
      
      public void CopyTo(System.Array array, int index)
      {
        base.CopyTo(array, index);
      }
      
      /// <summary>
      /// Reads the base adapter's Count, not the wrapped list directly.
      /// </summary>
      public int get_Count()
      {
        int result;
        #line default
        int tempResult = base.Count;
        #line hidden
        result = tempResult;
        return result;
      }
      
      public object get_SyncRoot()
      {
        object result;
        #line default
        object tempResult = base.SyncRoot;
        #line hidden
        result = tempResult;
        return result;
      }
      
      public bool get_IsSynchronized()
      {
        bool result;
        #line default
        bool tempResult = base.IsSynchronized;
        #line hidden
        result = tempResult;
        return result;
      }
      
      /// <summary>
      /// The enumerator comes from the base adapter and yields untyped elements, so callers must
      /// cast each one.
      /// </summary>
      public System.Collections.IEnumerator GetEnumerator()
      {
        System.Collections.IEnumerator result;
        #line default
        System.Collections.IEnumerator tempResult = base.GetEnumerator();
        #line hidden
        result = tempResult;
        return result;
      }
      
      public void Clear()
      {
        base.Clear();
      }
      
      public void RemoveAt(int index)
      {
        base.RemoveAt(index);
      }
    }
    
    /// <summary>
    /// Triggers the unit class's type initializer before the first use of BondType; it runs at most
    /// once per process.
    /// </summary>
    static BondType()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
    }
  }
}

namespace FinanceClassesUnit
{
  [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("stereotype", "Thing")]
  [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="593c9367-1915-49b4-aaa9-5ba4a0c1b527")]
  [TUnitName("FinanceClassesUnit")]
  public partial class CreditCardDetails : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    public partial class Eco_LoopbackIndices
    {
      /// <summary>
      /// Slots here also start at zero and are independent of BondType's numbering.
      /// </summary>
      public const byte Eco_FirstMember = 0;

      /// <summary>
      /// Six slots, 0 through 5, with the association at slot 5.
      /// </summary>
      public const byte Eco_MemberCount = 6;

      /// <summary>
      /// As with BondType, each constant must equal the literal index its property passes to the
      /// content; for example, CardType is slot 4.
      /// </summary>
      public const byte NameOnCard = 0;

      public const byte CardNumber = 1;

      public const byte Expiry = 2;

      /// <summary>
      /// Stored as a string slot like the others; this class does not generate or check it.
      /// </summary>
      public const byte ID = 3;

      public const byte CardType = 4;

      /// <summary>
      /// The association slot, read as an IList and wrapped in a member bond list adapter.
      /// </summary>
      public const byte MemberBond = 5;

      /// <summary>
      /// Same TObjectHelper forwarding as in BondType: instance helpers pass this, and static ones
      /// cast the metaclass Self to TClass.
      /// </summary>
      public void Free()
      {
        Elrevia.Delphi.TObjectHelper.Free(this);
      }
      
      public Elrevia.Delphi.TClass ClassType()
      {
        return Elrevia.Delphi.TObjectHelper.ClassType(this);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static string ClassName(CreditCardDetails.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.TClass)Self);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static bool ClassNameIs(CreditCardDetails.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [In] string Name)
      {
        return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.TClass)Self, Name);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static Elrevia.Delphi.TClass ClassParent(CreditCardDetails.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.TClass)Self);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static Type ClassInfo(CreditCardDetails.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.TClass)Self);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static bool InheritsFrom(CreditCardDetails.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, Elrevia.Delphi.TClass AClass)
      {
        return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.TClass)Self, AClass);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static MemberInfo MethodAddress(CreditCardDetails.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [In] string AName)
      {
        return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.TClass)Self, AName);
      }
      
      [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
      public static string MethodName(CreditCardDetails.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, MemberInfo ACode)
      {
        return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.TClass)Self, ACode);
      }
      
      public object FieldAddress([In] string AName)
      {
        return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      }
      
      public void Dispatch(ref object Message)
      {
        Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }
      
      static Eco_LoopbackIndices()
      {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
      }
    }
    
    /// <summary>
    /// All card data lives in this content object; while it is null, every property read or write
    /// throws NullReferenceException.
    /// </summary>
    protected Elrevia.Eco.ObjectImplementation.IContent eco_Content;
    
    Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
    {
      Elrevia.Eco.ObjectRepresentation.IObject result = this.eco_Content.AsIObject();
      return result;
    }
    
    /// <summary>
    /// The field is set before the assert call, so a null content still throws at that call.
    /// </summary>
    public CreditCardDetails(Elrevia.Eco.ObjectImplementation.IContent content)
    {
      this.eco_Content = content;
      content.AssertLoopbackUnassigned();
      return ;
      #line default
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="4396b062-1bd2-48fe-8ae7-6caf93b9c3e0", Index=0)]
    [System.ComponentModel.Browsable(false)]
    public string NameOnCard
    {
      get
      {
        string result;
        #line default
        // The as-cast gives null for an empty slot and for a non-string value alike.
        string tempResult = this.eco_Content.get_MemberByIndex(0) as string;
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        this.eco_Content.set_MemberByIndex(0, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="7deeb07c-0ddd-44c8-ab3c-317e5d8979fa", Index=1)]
    [System.ComponentModel.Browsable(false)]
    public string CardNumber
    {
      get
      {
        string result;
        #line default
        string tempResult = this.eco_Content.get_MemberByIndex(1) as string;
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        // The card number is stored as a string exactly as given; no format or length check
        // happens here.
        this.eco_Content.set_MemberByIndex(1, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="93a5cd4a-b3d3-42e0-93de-e9ef7b7e3457", Index=2)]
    [System.ComponentModel.Browsable(false)]
    public string Expiry
    {
      get
      {
        string result;
        #line default
        // The expiry is kept as a string, so no date parsing or range check happens in this class.
        string tempResult = this.eco_Content.get_MemberByIndex(2) as string;
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        this.eco_Content.set_MemberByIndex(2, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="dd3f11c9-7772-4352-a878-f8f9347c38e3", Index=3)]
    [System.ComponentModel.Browsable(false)]
    public string ID
    {
      get
      {
        string result;
        #line default
        string tempResult = this.eco_Content.get_MemberByIndex(3) as string;
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        this.eco_Content.set_MemberByIndex(3, value);
        return ;
        #line default
      }
    }
    
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="f8ec0f50-0ea5-4056-af9a-96dde484341c", Index=4)]
    [System.ComponentModel.Browsable(false)]
    public string CardType
    {
      get
      {
        string result;
        #line default
        string tempResult = this.eco_Content.get_MemberByIndex(4) as string;
        #line hidden
        result = tempResult;
        return result;
      }
      
      set
      {
        this.eco_Content.set_MemberByIndex(4, value);
        return ;
        #line default
      }
    }
    
    /// <summary>
    /// The attribute declares one or more member bonds, but the getter checks neither bound.
    /// </summary>
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", "1..*")]
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(FinanceClasses.BondCardDetails), Index=0)]
    [Elrevia.Eco.UmlCodeAttributes.UmlElement("AssociationEnd", Id="fc7fe9ab-64b5-4646-abde-273fe30a1241", Index=5)]
    [System.ComponentModel.Browsable(false)]
    public IMemberBondList MemberBond
    {
      get
      {
        IMemberBondList result;
        #line default
        // The global:: prefix is required because inside this class the name MemberBond binds to
        // the property, not the type. BondType can write MemberBond unqualified because its
        // property is named MemberBonds.
        global::FinanceClassesUnit.MemberBond.MemberBondListAdapter tempResult = new global::FinanceClassesUnit.MemberBond.MemberBondListAdapter(this.eco_Content.get_MemberByIndex(5) as System.Collections.IList);
        #line hidden
        result = tempResult;
        return result;
      }
    }
    
    public Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject()
    {
      Elrevia.Eco.ObjectRepresentation.IObjectInstance result;
      #line default
      // Delegates to the content, so this throws NullReferenceException while no content is
      // present.
      Elrevia.Eco.ObjectRepresentation.IObjectInstance tempResult = this.eco_Content.AsIObject();
      #line hidden
      result = tempResult;
      return result;
    }
    
    /// <summary>
    /// Throws for every index; the properties use the content's indexer, not this one.
    /// </summary>
    public virtual object get_MemberByIndex(int index)
    {
      throw new System.IndexOutOfRangeException();
    }
    
    public virtual void set_MemberByIndex(int index, object value)
    {
      throw new System.IndexOutOfRangeException();
    }
    
    /// <summary>
    /// Builds content only when none exists, fetching the factory from the provider; with no
    /// factory registered, the as-cast yields null and CreateContent throws.
    /// </summary>
    protected void Initialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      if ((this.eco_Content == null))
      {
        Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
        this.eco_Content = factory.CreateContent(this);
        this.eco_Content.LoopbackValid();
      }
    }
    
    /// <summary>
    /// Returns the content through CreateContentFailed and clears the field; it has no effect once
    /// the field is null.
    /// </summary>
    protected void Deinitialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      if ((this.eco_Content != null))
      {
        Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
        factory.CreateContentFailed(this.eco_Content, this);
        this.eco_Content = null;
      }
    }
    
    /// <summary>
    /// Content exists as soon as Initialize returns, so the object is usable immediately
    /// afterwards.
    /// </summary>
    public CreditCardDetails(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      this.Initialize(serviceProvider);
      try
      {
        return ;
      }
      catch (System.Exception E)
      {
        Elrevia.Delphi.Units.System.ExceptObject = E;
        this.Deinitialize(serviceProvider);
        throw;
      }
    }
    
    /// <summary>
    /// Creates an object with no content; Initialize must run before any member that touches
    /// eco_Content.
    /// </summary>
    public CreditCardDetails()
    {
    }
    
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    public Elrevia.Delphi.TClass ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static string ClassName(CreditCardDetails.MetaCreditCardDetails Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.TClass)Self);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static bool ClassNameIs(CreditCardDetails.MetaCreditCardDetails Self, [In] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.TClass)Self, Name);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static Elrevia.Delphi.TClass ClassParent(CreditCardDetails.MetaCreditCardDetails Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.TClass)Self);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static Type ClassInfo(CreditCardDetails.MetaCreditCardDetails Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.TClass)Self);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static bool InheritsFrom(CreditCardDetails.MetaCreditCardDetails Self, Elrevia.Delphi.TClass AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.TClass)Self, AClass);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static MemberInfo MethodAddress(CreditCardDetails.MetaCreditCardDetails Self, [In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.TClass)Self, AName);
    }
    
    [Elrevia.Delphi.TMethod(TMethodImplementationFlags.Final)]
    public static string MethodName(CreditCardDetails.MetaCreditCardDetails Self, MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.TClass)Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Same typed wrapper pattern as BondTypeListAdapter, with casts to CreditCardDetails.
    /// </summary>
    public class CreditCardDetailsListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, ICreditCardDetailsList, System.Collections.IEnumerable, System.Collections.ICollection
    {
      /// <summary>
      /// Explicit ICollection members forward to the public get_ methods so both paths agree.
      /// </summary>
      int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
      public CreditCardDetailsListAdapter(System.Collections.IList source) : 
          base(source)
      {
      }
      
      public CreditCardDetails this[int index]
      {
        get
        {
          CreditCardDetails result;
          #line default
          // Elements of any other type come back as null rather than throwing.
          CreditCardDetails tempResult = base.Adaptee[index] as CreditCardDetails;
          #line hidden
          result = tempResult;
          return result;
        }
        
        set
        {
          base.Adaptee[index] = value;
          return ;
          #line default
        }
      }
      
      public int Add(CreditCardDetails value)
      {
        int result;
        #line default
        // Returns the position reported by the wrapped list, or -1 when the list does not add the
        // value.
        int tempResult = base.Adaptee.Add(value);
        #line hidden
        result = tempResult;
        return result;
      }
      
      public bool Contains(CreditCardDetails value)
      {
        bool result;
        #line default
        bool tempResult = base.Adaptee.Contains(value);
        #line hidden
        result = tempResult;
        return result;
      }
      
      public int IndexOf(CreditCardDetails value)
      {
        int result;
        #line default
        int tempResult = base.Adaptee.IndexOf(value);
        #line hidden
        result = tempResult;
        return result;
      }
      
      public void Insert(int index, CreditCardDetails value)
      {
        base.Adaptee.Insert(index, value);
        return ;
        #line default
      }
      
      public void Remove(CreditCardDetails value)
      {
        // Delegates to the wrapped list; under the IList contract, removing an absent value does
        // nothing.
        base.Adaptee.Remove(value);
        return ;
        #line default
      }
      
      /// <summary>
      /// Ensures the unit class's type initializer has run before the adapter's first use.
      /// </summary>
      static CreditCardDetailsListAdapter()
      {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
      }
      
      public void CopyTo(System.Array array, int index)
      {
        base.CopyTo(array, index);
      }
      
      public int get_Count()
      {
        int result;
        #line default
        int tempResult = base.Count;
        #line hidden
        result = tempResult;
        return result;
      }
      
      public object get_SyncRoot()
      {
        object result;
        #line default
        object tempResult = base.SyncRoot;
        #line hidden
        result = tempResult;
        return result;
      }
      
      public bool get_IsSynchronized()
      {
        bool result;
        #line default
        bool tempResult = base.IsSynchronized;
        #line hidden
        result = tempResult;
        return result;
      }
      
      public System.Collections.IEnumerator GetEnumerator()
      {
        System.Collections.IEnumerator result;
        #line default
        System.Collections.IEnumerator tempResult = base.GetEnumerator();
        #line hidden
        result = tempResult;
        return result;
      }
      
      /// <summary>
      /// Clears through the base adapter, emptying the wrapped list itself rather than only this
      /// view.
      /// </summary>
      public void Clear()
      {
        base.Clear();
      }
      
      public void RemoveAt(int index)
      {
        base.RemoveAt(index);
      }
    }
    
    /// <summary>
    /// Forces the unit class's type initializer to run before CreditCardDetails is first used;
    /// repeated calls do nothing.
    /// </summary>
    static CreditCardDetails()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
    }
  }
}
