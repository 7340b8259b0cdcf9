/*
 * Defines a model object, Comment, that keeps no field values of its own: every property reads or
 * writes a numbered slot in an injected content object. Slots 0 to 5 hold the text, the date, and
 * links to a Staff, a StockItem, a Stock and a Hire, and the nested constants class repeats those
 * numbers. The object gets its content in one of two ways: it is handed one, or it asks a service
 * provider for a factory that creates it, and that content is rolled back if setup fails. A nested
 * adapter exposes an untyped list as a list of Comment. Each static constructor forces the unit
 * class's static constructor to run before the type is used.
 */
namespace CoreClassesUnit
{
  using Elrevia.Delphi;
  using CoreClassesUnit.Units;


  // UML Class: 'Comment'

  [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="a081727b-c7ec-44f2-b590-0a93db8e3484")]
  [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("stereotype", "Event")]
  [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
  public partial class Comment :
    Elrevia.Eco.ObjectImplementation.ILoopBack,
    Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Backing store for all state. It is null after the parameterless constructor, so every
    /// property and AsIObject throws a NullReferenceException until it is set.
    /// </summary>
    protected Elrevia.Eco.ObjectImplementation.IContent eco_Content;

    /// <summary>
    /// Explicit interface form of AsIObject. It forwards to the same content call as the public
    /// overload below, so both return the same object.
    /// </summary>
    Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
    {
      Elrevia.Eco.ObjectRepresentation.IObject __result = this.eco_Content.AsIObject();
      return __result;
    }

    public Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject()
    {
      Elrevia.Eco.ObjectRepresentation.IObjectInstance __result = this.eco_Content.AsIObject();
      return __result;
    }

    /// <summary>
    /// Assigns the content first, then calls AssertLoopbackUnassigned on it. That call is made on
    /// the content passed in, with no null check, so a null argument throws.
    /// </summary>
    public Comment(Elrevia.Eco.ObjectImplementation.IContent content)
    {
      this.eco_Content = content;
      content.AssertLoopbackUnassigned();
    }

    /// <summary>
    /// The Index value in this attribute must match the slot number that the accessor uses and the
    /// matching constant in Eco_LoopbackIndices. Here all three are 0.
    /// </summary>
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Index=0, Id="407058fe-087c-4788-821f-8b53dd8a7e6f")]
    [System.ComponentModel.Browsable(false)]
    public string Details
    {
      get
      {
        // The as cast turns a stored value of any other type into null instead of throwing, and a
        // stored null also comes back as null.
        string __result = this.eco_Content.get_MemberByIndex(0) as string;
        return __result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(0, value);
      }
    }

    [Elrevia.Eco.UmlCodeAttributes.UmlElement(Index=1, Id="5913399b-b835-4d9f-9b32-9f116b21927e")]
    [System.ComponentModel.Browsable(false)]
    public string CommentDate
    {
      get
      {
        string __result = this.eco_Content.get_MemberByIndex(1) as string;
        return __result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(1, value);
      }
    }

    /// <summary>
    /// This link is declared with multiplicity '1', unlike the other links, which are "0..1". The
    /// setter still passes any value, including null, straight to slot 2.
    /// </summary>
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", '1')]
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(CoreClasses.StaffComments), Index=1)]
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(AssociationEnd=true, Index=2, Id="95ff0210-45af-4321-b697-b9eeb89c7415")]
    [System.ComponentModel.Browsable(false)]
    public Staff CommentStaff
    {
      get
      {
        Staff __result = this.eco_Content.get_MemberByIndex(2) as Staff;
        return __result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(2, value);
      }
    }

    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", "0..1")]
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(CoreClasses.StockItemCommentStockItemCommentComments), Index=0)]
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(AssociationEnd=true, Index=3, Id="c6f8c519-8221-4b0c-b4a2-bec3c8623c5c")]
    [System.ComponentModel.Browsable(false)]
    public StockItem CommentStockItem
    {
      get
      {
        StockItem __result = this.eco_Content.get_MemberByIndex(3) as StockItem;
        return __result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(3, value);
      }
    }

    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", "0..1")]
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(CoreClasses.StockCommentStockCommentComments), Index=0)]
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(AssociationEnd=true, Index=4, Id="dfe6f13f-534a-4442-821d-21a2d79bf251")]
    [System.ComponentModel.Browsable(false)]
    public Stock CommentStock
    {
      get
      {
        Stock __result = this.eco_Content.get_MemberByIndex(4) as Stock;
        return __result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(4, value);
      }
    }

    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(CoreClasses.HireComments), Index=1)]
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", "0..1")]
    [Elrevia.Eco.UmlCodeAttributes.UmlElement(AssociationEnd=true, Index=5, Id="f6a41929-3e24-483d-af69-5443a729e7c1")]
    [System.ComponentModel.Browsable(false)]
    public Hire CommentHire
    {
      get
      {
        Hire __result = this.eco_Content.get_MemberByIndex(5) as Hire;
        return __result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(5, value);
      }
    }

    /// <summary>
    /// This base version throws for every index, including 0 to 5. The properties above never call
    /// it: they call eco_Content's method of the same name, not this one.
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
    /// Forces the unit's static constructor to run before Comment is first used, so any setup it
    /// does is in place first.
    /// </summary>
    static Comment()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
    }

    /// <summary>
    /// Runs only when no content exists yet, so a second call does nothing. It looks up the content
    /// factory through the provider, creates content tied to this object, then marks the loopback
    /// valid. The as cast means a missing factory service leaves __factory null, and the next line
    /// then throws.
    /// </summary>
    protected void Initialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      if ((this.eco_Content == null))
      {
        Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory __factory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
        this.eco_Content = __factory.CreateContent(this);
        this.eco_Content.LoopbackValid();
      }
    }

    /// <summary>
    /// Undoes Initialize. It passes the content and this object to CreateContentFailed and clears
    /// the field, so a later Initialize would create fresh content.
    /// </summary>
    protected void Deinitialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      if ((this.eco_Content != null))
      {
        Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory __factory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
        __factory.CreateContentFailed(this.eco_Content, this);
        this.eco_Content = null;
      }
    }

    /// <summary>
    /// Initialize runs before the try, so an exception from Initialize itself skips this catch.
    /// Only exceptions raised inside the try trigger Deinitialize, and the bare throw rethrows them
    /// with their original stack.
    /// </summary>
    public Comment(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
    {
      this.Initialize(serviceProvider);
      try
      {
      }
      catch (System.Exception)
      {
        this.Deinitialize(serviceProvider);
        throw;
      }
    }

    /// <summary>
    /// Leaves eco_Content null. Content must be supplied before any member that uses it is called,
    /// for example by a subclass calling Initialize.
    /// </summary>
    public Comment()
    {
    }

    /// <summary>
    /// Free, ClassType and FieldAddress pass this instance to TObjectHelper. The static members
    /// below pass the metaclass argument Self instead.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: Elrevia.Delphi.TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
    public static string ClassName(Comment.MetaComment Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
    public static bool ClassNameIs(Comment.MetaComment Self, [System.Runtime.InteropServices.In()] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
    [return: Elrevia.Delphi.TAliasType(typeof(TClass))]
    public static TClass ClassParent(Comment.MetaComment Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
    public static System.Type ClassInfo(Comment.MetaComment Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
    public static bool InheritsFrom(Comment.MetaComment Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
    public static System.Reflection.MemberInfo MethodAddress(Comment.MetaComment Self, [System.Runtime.InteropServices.In()] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
    public static string MethodName(Comment.MetaComment Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    public partial class Eco_LoopbackIndices
    {
      public void Free()
      {
        TObjectHelper.Free(this);
      }

      [return: Elrevia.Delphi.TAliasType(typeof(TClass))]
      public TClass ClassType()
      {
        return TObjectHelper.ClassType(this);
      }

      [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
      public static string ClassName(Comment.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return TObjectHelper.ClassName(Self);
      }

      [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
      public static bool ClassNameIs(Comment.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [System.Runtime.InteropServices.In()] string Name)
      {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
      [return: Elrevia.Delphi.TAliasType(typeof(TClass))]
      public static TClass ClassParent(Comment.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return TObjectHelper.ClassParent(Self);
      }

      [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
      public static System.Type ClassInfo(Comment.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
      {
        return TObjectHelper.ClassInfo(Self);
      }

      [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
      public static bool InheritsFrom(Comment.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, TClass AClass)
      {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }

      [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
      public static System.Reflection.MemberInfo MethodAddress(Comment.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [System.Runtime.InteropServices.In()] string AName)
      {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [Elrevia.Delphi.TMethod(Elrevia.Delphi.TMethodKind.@static)]
      public static string MethodName(Comment.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, System.Reflection.MemberInfo ACode)
      {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
      {
        return TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref object Message)
      {
        TObjectHelper.Dispatch(this, ref Message);
      }

      /// <summary>
      /// Applies the same static-constructor ordering as Comment to this nested type.
      /// </summary>
      static Eco_LoopbackIndices()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
      }

      /// <summary>
      /// Slot numbers for Comment's members. These values must stay in step with the UmlElement
      /// Index attributes and the numbers used in the property accessors.
      /// </summary>
      public const byte Eco_FirstMember = 0;

      /// <summary>
      /// Equals the number of slots, 0 through 5, counted from Eco_FirstMember.
      /// </summary>
      public const byte Eco_MemberCount = 6;

      public const byte Details = 0;

      public const byte CommentDate = 1;

      public const byte CommentStaff = 2;

      public const byte CommentStockItem = 3;

      public const byte CommentStock = 4;

      public const byte CommentHire = 5;
    }

    /// <summary>
    /// Wraps an untyped IList passed to the base constructor and adds Comment-typed members that
    /// read and write that list through Adaptee.
    /// </summary>
    public class CommentListAdapter :
      Elrevia.Eco.ObjectImplementation.ObjectListAdapter,
      ICommentList
    {
      public CommentListAdapter(System.Collections.IList source)
          : 
              base(source)
      {
      }

      static CommentListAdapter()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
      }

      [System.Runtime.CompilerServices.IndexerName("Item")]
      public Comment this[int index]
      {
        get
        {
          // The as cast returns null for an element that is not a Comment. An index outside the
          // list is handled by the wrapped list.
          Comment __result = this.Adaptee[index] as Comment;
          return __result;
        }
        set
        {
          // Stores the value directly, with no type check of its own, so a null value goes
          // straight to the wrapped list.
          this.Adaptee[index] = value;
        }
      }

      public int Add(Comment value)
      {
        // Returns whatever position the wrapped IList.Add reports for the new element.
        int __result = this.Adaptee.Add(value);
        return __result;
      }

      public bool Contains(Comment value)
      {
        bool __result = this.Adaptee.Contains(value);
        return __result;
      }

      public int IndexOf(Comment value)
      {
        int __result = this.Adaptee.IndexOf(value);
        return __result;
      }

      public void Insert(int index, Comment value)
      {
        this.Adaptee.Insert(index, value);
      }

      public void Remove(Comment value)
      {
        this.Adaptee.Remove(value);
      }

      /// <summary>
      /// This and the remaining members forward to the base adapter and add no behaviour of their
      /// own.
      /// </summary>
      public void CopyTo(System.Array array, int index)
      {
        base.CopyTo(array, index);
      }

      public int Count
      {
        get
        {
          int __result = base.Count;
          return __result;
        }
      }

      public object SyncRoot
      {
        get
        {
          object __result = base.SyncRoot;
          return __result;
        }
      }

      public bool IsSynchronized
      {
        get
        {
          bool __result = base.IsSynchronized;
          return __result;
        }
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        System.Collections.IEnumerator __result = base.GetEnumerator();
        return __result;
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
  }
}
