/*
 * Stores one named setting as a pair of strings, SettingName and SettingValue, kept in slots 0 and
 * 1 of an ECO content object rather than in fields. Barcode.GenerateBarcodeNumber reads the
 * instance named 'Barcode' through OCL, treats its value as an integer counter and writes the
 * incremented value back, creating the instance with "100" when none exists.
 * SystemSettingsListAdapter presents an untyped IList as a typed list of settings. The
 * Delphi-style helpers forward to TObjectHelper, and the static constructors force the
 * CoreClassesUnit unit's initializer to run first, as in Barcode.
 */
using System;
using Elrevia.Delphi.Units;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Delphi;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CoreClassesUnit
{
  [UmlElement(Id="fdfd2f61-3f7b-4684-aa66-4c1c55de2b6b")]
  [TUnitName("CoreClassesUnit")]
  public partial class SystemSettings : ILoopBack, IObjectProvider
  {
    /// <summary>
    /// Holds the content that stores both member values; it is null after the parameterless
    /// constructor and after Deinitialize, so property accessors and AsIObject throw
    /// NullReferenceException until content is attached.
    /// </summary>
    protected IContent eco_Content;

    /// <summary>
    /// Barcode.GenerateBarcodeNumber passes this view to the persistence service when it unloads
    /// the 'Barcode' setting.
    /// </summary>
    public IObjectInstance AsIObject()
    {
      global::Elrevia.Eco.ObjectRepresentation.IObjectInstance result = this.eco_Content.AsIObject();
      return result;
    }

    /// <summary>
    /// Wraps content the framework already created; the field is assigned before
    /// AssertLoopbackUnassigned is checked on the content.
    /// </summary>
    public SystemSettings(IContent content)
    {
      this.eco_Content = content;
      content.AssertLoopbackUnassigned();
    }

    public partial class Eco_LoopbackIndices
    {
      /// <summary>
      /// These constants must match the literals used by SettingName (0) and SettingValue (1);
      /// Eco_MemberCount is 2 because only those two slots exist.
      /// </summary>
      public const byte Eco_FirstMember = 0;
      public const byte Eco_MemberCount = 2;
      public const byte SettingName = 0;
      public const byte SettingValue = 1;

      public void Free()
      {
        Elrevia.Delphi.TObjectHelper.Free(this);
      }

      [return: TAliasType(typeof(TClass))]
      public TClass ClassType()
      {
        return Elrevia.Delphi.TObjectHelper.ClassType(this);
      }

      /// <summary>
      /// Class-level methods cast the metaclass Self to TClass and forward to TObjectHelper, while
      /// instance methods pass this directly.
      /// </summary>
      [TMethod(4)]
      public static string ClassName(MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassName((TClass)Self);
      }

      [TMethod(4)]
      public static bool ClassNameIs(MetaEco_LoopbackIndices Self, [In] string Name)
      {
        return Elrevia.Delphi.TObjectHelper.ClassNameIs((TClass)Self, Name);
      }

      [TMethod(4)]
      [return: TAliasType(typeof(TClass))]
      public static TClass ClassParent(MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassParent((TClass)Self);
      }

      [TMethod(4)]
      public static global::System.Type ClassInfo(MetaEco_LoopbackIndices Self)
      {
        return Elrevia.Delphi.TObjectHelper.ClassInfo((TClass)Self);
      }

      [TMethod(4)]
      public static bool InheritsFrom(MetaEco_LoopbackIndices Self, TClass AClass)
      {
        return Elrevia.Delphi.TObjectHelper.InheritsFrom((TClass)Self, AClass);
      }

      [TMethod(4)]
      public static MemberInfo MethodAddress(MetaEco_LoopbackIndices Self, [In] string AName)
      {
        return Elrevia.Delphi.TObjectHelper.MethodAddress((TClass)Self, AName);
      }

      [TMethod(4)]
      public static string MethodName(MetaEco_LoopbackIndices Self, MemberInfo ACode)
      {
        return Elrevia.Delphi.TObjectHelper.MethodName((TClass)Self, ACode);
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
      /// Runs the unit's type initializer, if it has not run yet, before this nested class is first
      /// used.
      /// </summary>
      static Eco_LoopbackIndices()
      {
        global::System.Type t=typeof(global::CoreClassesUnit.Units.CoreClassesUnit);
        RuntimeHelpers.RunClassConstructor(t.TypeHandle);
      }
    }

    /// <summary>
    /// Slot 0, with an Eco.Length of 50; the Barcode lookup compares it with 'Barcode' by equality
    /// in OCL, so a differently spelled name is not found and a new setting gets created.
    /// </summary>
    [UmlElement(Id="006277da-1c46-4dcd-9065-1cb0fe369ed6", Index=0)]
    [Browsable(false)]
    [UmlTaggedValue("Eco.Length", "50")]
    public string SettingName
    {
      get
      {
        // The cast throws InvalidCastException if the slot holds another type; an empty slot
        // yields null.
        string result = (string)this.eco_Content.get_MemberByIndex(0);
        return result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(0, value);
      }
    }

    /// <summary>
    /// Slot 1, kept as a string even when used as a number: GenerateBarcodeNumber parses it with
    /// Convert.ToInt32 and writes back the decimal string, so "100" becomes "101".
    /// </summary>
    [UmlElement(Id="110f4d38-7f56-4b85-91bf-ab62f2c67976", Index=1)]
    [Browsable(false)]
    [UmlTaggedValue("Eco.Length", "50")]
    public string SettingValue
    {
      get
      {
        // Same cast rule as SettingName; a null value here makes Barcode's counter parse as 0.
        string result = (string)this.eco_Content.get_MemberByIndex(1);
        return result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(1, value);
      }
    }

    /// <summary>
    /// The base versions serve no index: any call that reaches them throws
    /// IndexOutOfRangeException.
    /// </summary>
    public virtual object get_MemberByIndex(int index)
    {
      throw new IndexOutOfRangeException();
    }

    public virtual void set_MemberByIndex(int index, object value)
    {
      throw new IndexOutOfRangeException();
    }

    /// <summary>
    /// Returns the same content view as the public AsIObject, typed as IObject for IObjectProvider
    /// callers.
    /// </summary>
    IObject IObjectProvider.AsIObject()
    {
      IObject result = this.eco_Content.AsIObject();
      return result;
    }

    /// <summary>
    /// Creates content only when none is attached, so a second call keeps the first; LoopbackValid
    /// is called on the new content right after it is stored.
    /// </summary>
    protected void Initialize(IEcoServiceProvider serviceProvider)
    {
      if (this.eco_Content == null)
      {
        IInternalObjectContentFactory objectContentFactory = (IInternalObjectContentFactory)(serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)));

        this.eco_Content = objectContentFactory.CreateContent(this);
        this.eco_Content.LoopbackValid();
      }
    }

    /// <summary>
    /// Hands the content back to the factory as a failed creation and clears the field; when no
    /// content was stored it does nothing.
    /// </summary>
    protected void Deinitialize(IEcoServiceProvider serviceProvider)
    {
      if (this.eco_Content != null)
      {
        IInternalObjectContentFactory objectContentFactory = (IInternalObjectContentFactory)(serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)));

        objectContentFactory.CreateContentFailed(this.eco_Content, this);
        this.eco_Content = null;
      }
    }

    /// <summary>
    /// Barcode uses this constructor to create the missing 'Barcode' setting in its own object
    /// space; an exception in the try block is recorded in ExceptObject, the content is released
    /// and the exception is rethrown.
    /// </summary>
    public SystemSettings(IEcoServiceProvider serviceProvider)
    {
      this.Initialize(serviceProvider);
      try
      {
      }
      catch(global::System.Exception E)
      {
        Elrevia.Delphi.Units.System.ExceptObject = E;
        this.Deinitialize(serviceProvider);
        throw;
      }
    }

    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }

    [TMethod(4)]
    public static string ClassName(MetaSystemSettings Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName((TClass)Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(MetaSystemSettings Self, [In] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs((TClass)Self, Name);
    }

    [TMethod(4)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(MetaSystemSettings Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent((TClass)Self);
    }

    [TMethod(4)]
    public static global::System.Type ClassInfo(MetaSystemSettings Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo((TClass)Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(MetaSystemSettings Self, TClass AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom((TClass)Self, AClass);
    }

    [TMethod(4)]
    public static MemberInfo MethodAddress(MetaSystemSettings Self, [In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress((TClass)Self, AName);
    }

    [TMethod(4)]
    public static string MethodName(MetaSystemSettings Self, MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName((TClass)Self, ACode);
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
    /// Ensures the CoreClassesUnit unit's type initializer has run before any SystemSettings member
    /// is used.
    /// </summary>
    static SystemSettings()
    {
      global::System.Type t=typeof(global::CoreClassesUnit.Units.CoreClassesUnit);
      RuntimeHelpers.RunClassConstructor(t.TypeHandle);
    }

    /// <summary>
    /// Leaves eco_Content null; content must be attached before either property is read or written.
    /// </summary>
    public SystemSettings()
    {
    }

    /// <summary>
    /// Typed wrapper over the untyped IList in Adaptee: reads cast elements to SystemSettings,
    /// writes pass values straight through, and the explicit ICollection members route to the
    /// public get_ methods.
    /// </summary>
    public class SystemSettingsListAdapter : ObjectListAdapter, ISystemSettingsList, IEnumerable, ICollection
    {
      int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
      SystemSettings ISystemSettingsList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
      public SystemSettingsListAdapter(IList source)
        : base(source)
      {
      }

      [SpecialName()]
      public SystemSettings get_Item(int index)
      {
        // Throws InvalidCastException if the source list holds a non-SystemSettings element; a
        // null element comes back as null.
        SystemSettings result = (SystemSettings)(Adaptee[index]);
        return result;
      }

      [SpecialName()]
      public void set_Item(int index, SystemSettings Value)
      {
        Adaptee[index] = Value;
      }

      public int Add(SystemSettings value)
      {
        int result = Adaptee.Add(value);
        return result;
      }

      public bool Contains(SystemSettings value)
      {
        bool result = Adaptee.Contains(value);
        return result;
      }

      public int IndexOf(SystemSettings value)
      {
        int result = Adaptee.IndexOf(value);
        return result;
      }

      public void Insert(int index, SystemSettings value)
      {
        Adaptee.Insert(index, value);
      }

      public void Remove(SystemSettings value)
      {
        Adaptee.Remove(value);
      }

      /// <summary>
      /// Runs the unit's initializer before the adapter type is first used.
      /// </summary>
      static SystemSettingsListAdapter()
      {
        global::System.Type t=typeof(global::CoreClassesUnit.Units.CoreClassesUnit);
        RuntimeHelpers.RunClassConstructor(t.TypeHandle);
      }

      /// <summary>
      /// These new members hide the base versions and forward to them unchanged.
      /// </summary>
      public new void CopyTo(Array array, int index)
      {
        base.CopyTo(array, index);
      }

      public int get_Count()
      {
        int result = base.Count;
        return result;
      }

      public object get_SyncRoot()
      {
        object result = base.SyncRoot;
        return result;
      }

      public bool get_IsSynchronized()
      {
        bool result = base.IsSynchronized;
        return result;
      }

      public new IEnumerator GetEnumerator()
      {
        IEnumerator result = base.GetEnumerator();
        return result;
      }

      public new void Clear()
      {
        base.Clear();
      }

      public new void RemoveAt(int index)
      {
        base.RemoveAt(index);
      }
    }
  }
}
