/*
 * Represents a barcode whose state lives in an ECO content object, eco_Content, rather than in
 * fields of its own. Every property reads or writes a numbered member slot through the content,
 * and the slot numbers are listed in the nested Eco_LoopbackIndices class. GenerateBarcodeNumber
 * finds or creates the SystemSettings instance named 'Barcode' through an OCL query, increments
 * its counter, appends a check digit and stores the padded result in BarcodeNumber.
 * BarcodeListAdapter gives a typed view over an untyped IList of barcodes, and each static
 * constructor forces the CoreClassesUnit unit's initializer to run before the type is used.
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
  [UmlElement(Id="ec154949-35c5-4cc9-83df-2fae7f492dea")]
  [UmlMetaAttribute("stereotype", "Description")]
  [TUnitName("CoreClassesUnit")]
  public partial class Barcode : ILoopBack, IObjectProvider
  {
    /// <summary>
    /// Holds the content that stores every member value. It is null after the parameterless
    /// constructor and after Deinitialize, and all property accessors and AsIObject dereference it,
    /// so they throw NullReferenceException until content is attached.
    /// </summary>
    protected IContent eco_Content;

    /// <summary>
    /// GenerateBarcodeNumber uses this view to reach the service provider for the OCL and
    /// persistence services.
    /// </summary>
    public IObjectInstance AsIObject()
    {
      global::Elrevia.Eco.ObjectRepresentation.IObjectInstance result = this.eco_Content.AsIObject();
      return result;
    }

    /// <summary>
    /// Wraps content the framework already created; the field is assigned before
    /// AssertLoopbackUnassigned is called on that content.
    /// </summary>
    public Barcode(IContent content)
    {
      this.eco_Content = content;
      content.AssertLoopbackUnassigned();
    }

    public partial class Eco_LoopbackIndices
    {
      /// <summary>
      /// These constants must match the index literals used by the properties below (BarcodeNumber
      /// 0, NotActive 1, ScannedItems 2, StockRemoved 3, ParentStockItem 4, StockAdded 5).
      /// Eco_MemberCount is 6 because slots 0 through 5 are in use, and renumbering one side alone
      /// makes a property read the wrong slot.
      /// </summary>
      public const byte Eco_FirstMember = 0;
      public const byte Eco_MemberCount = 6;
      public const byte BarcodeNumber = 0;
      public const byte NotActive = 1;
      public const byte ScannedItems = 2;
      public const byte StockRemoved = 3;
      public const byte ParentStockItem = 4;
      public const byte StockAdded = 5;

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
      /// Class-level methods take the metaclass as Self and cast it to TClass before forwarding to
      /// TObjectHelper; instance methods such as Free pass this directly.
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
      /// RunClassConstructor runs the unit's type initializer only if it has not run yet, so the
      /// unit is set up before this nested class is first used.
      /// </summary>
      static Eco_LoopbackIndices()
      {
        global::System.Type t=typeof(global::CoreClassesUnit.Units.CoreClassesUnit);
        RuntimeHelpers.RunClassConstructor(t.TypeHandle);
      }
    }

    /// <summary>
    /// Stored in slot 0 with an Eco.Length of 20; GenerateBarcodeNumber writes values of at least
    /// six characters here.
    /// </summary>
    [UmlElement(Id="0176557e-f205-4d17-973d-d5a26e665eab", Index=0)]
    [Browsable(false)]
    [UmlTaggedValue("Eco.Length", "20")]
    public string BarcodeNumber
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

    [UmlElement("AssociationEnd", Id="0217d3f0-d738-46bb-91ca-6cf8e8340e0b", Index=2)]
    [UmlMetaAttribute("multiplicity", "0..*")]
    [UmlMetaAttribute("association", typeof(CoreClasses.BarcodesScanned), Index=1)]
    [Browsable(false)]
    public IHiredItemList ScannedItems
    {
      get
      {
        // Builds a new adapter on every read, each over the list in slot 2, so changes through any
        // adapter reach the same list; with no setter, items are added or removed through the list
        // itself.
        IHiredItemList result = new HiredItem.HiredItemListAdapter((IList)this.eco_Content.get_MemberByIndex(2));
        return result;
      }
    }

    [UmlElement(Id="e91fdc0f-095c-41d9-8fbe-c4fc96ea1d0e")]
    public void GenerateBarcodeNumber()
    {
      SystemSettings SystemSetting;
      string BarcodeSettingint;
      string BarcodeNo;
      byte CheckNo;
      IElement BarcodeSettingTmp;
      // Both services come from this object's own service provider, so the setting is looked up
      // and created in the same object space as the barcode.
      global::Elrevia.Eco.Services.IOclService OclServ = (IOclService)(this.AsIObject().ServiceProvider.GetEcoService(typeof(IOclService)));

      // Takes the first SystemSettings instance whose SettingName is 'Barcode'; if several exist,
      // only that one is read and updated.
      BarcodeSettingTmp = OclServ.Evaluate("SystemSettings.AllInstances->select(SettingName = 'Barcode')->First");

      // AsObject is null when no matching setting exists, which sends control to the branch that
      // creates one.
      if (BarcodeSettingTmp.AsObject != null)
      {
        // The found setting is unloaded through the persistence service before its SettingValue is
        // read and incremented below.
        SystemSetting = (SystemSettings)(BarcodeSettingTmp.AsObject);
        ((IPersistenceService)(this.AsIObject().ServiceProvider.GetEcoService(typeof(IPersistenceService)))).Unload((IObject)SystemSetting.AsIObject());
      }
      else
      {
        // A first call creates the setting with counter "100", so the first generated base number
        // is 101.
        SystemSetting = new SystemSettings(this.AsIObject().ServiceProvider);
        SystemSetting.SettingName = "Barcode";
        SystemSetting.SettingValue = "100";
      }

      // SettingValue must parse as an Int32, or Convert.ToInt32 throws FormatException or
      // OverflowException before the setting is updated; the incremented counter is written back
      // before the number is assembled.
      BarcodeSettingint = Convert.ToString(Convert.ToInt32(SystemSetting.SettingValue) + 1);
      SystemSetting.SettingValue = BarcodeSettingint;
      // For a non-negative counter n % 7 lies between 0 and 6, so CheckNo lies between 2 and 8 and
      // is one digit; for example 101 % 7 = 3 gives CheckNo 5.
      CheckNo = (byte)(8 - ((Convert.ToInt32(BarcodeSettingint)) % 7));
      // The check digit is appended as text, not added: counter "101" and CheckNo 5 give "1015".
      BarcodeNo = (BarcodeSettingint + CheckNo.ToString());
      // PadLeft only lengthens strings shorter than six characters: "1015" becomes "001015", while
      // a counter of 10000 or more already yields six or more characters and is left unchanged.
      BarcodeNo = BarcodeNo.PadLeft(6, '0');
      this.BarcodeNumber = BarcodeNo;
    }

    /// <summary>
    /// Typed wrapper over the untyped IList in Adaptee: reads cast elements to Barcode, writes pass
    /// values straight through, and the explicit ICollection members route to the public get_
    /// methods.
    /// </summary>
    public class BarcodeListAdapter : ObjectListAdapter, IBarcodeList, IEnumerable, ICollection
    {
      int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
      Barcode IBarcodeList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
      public BarcodeListAdapter(IList source)
        : base(source)
      {
      }

      [SpecialName()]
      public Barcode get_Item(int index)
      {
        // Throws InvalidCastException if the source list holds a non-Barcode element; a null
        // element comes back as null.
        Barcode result = (Barcode)(Adaptee[index]);
        return result;
      }

      [SpecialName()]
      public void set_Item(int index, Barcode Value)
      {
        Adaptee[index] = Value;
      }

      public int Add(Barcode value)
      {
        int result = Adaptee.Add(value);
        return result;
      }

      public bool Contains(Barcode value)
      {
        bool result = Adaptee.Contains(value);
        return result;
      }

      public int IndexOf(Barcode value)
      {
        int result = Adaptee.IndexOf(value);
        return result;
      }

      public void Insert(int index, Barcode value)
      {
        Adaptee.Insert(index, value);
      }

      public void Remove(Barcode value)
      {
        Adaptee.Remove(value);
      }

      static BarcodeListAdapter()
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

    [UmlElement("AssociationEnd", Id="38457920-9389-42b5-a7ec-d486707709b6", Index=3)]
    [UmlMetaAttribute("multiplicity", '1')]
    [UmlMetaAttribute("association", typeof(CoreClasses.BarcodeRemovedBarcodesStockMovementStockRemoved), Index=1)]
    [Browsable(false)]
    public StockMovement StockRemoved
    {
      get
      {
        // Slot 3; the cast throws InvalidCastException for a value of another type and returns
        // null for an empty slot.
        StockMovement result = (StockMovement)(this.eco_Content.get_MemberByIndex(3));
        return result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(3, value);
      }
    }

    [UmlElement("AssociationEnd", Id="671cf712-08df-4517-9231-91efb8bd4209", Index=4)]
    [UmlMetaAttribute("multiplicity", '1')]
    [UmlMetaAttribute("association", typeof(CoreClasses.ItemBarcodes), Index=0)]
    [Browsable(false)]
    public StockItem ParentStockItem
    {
      get
      {
        // Slot 4, read with the same cast rules as StockRemoved.
        StockItem result = (StockItem)(this.eco_Content.get_MemberByIndex(4));
        return result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(4, value);
      }
    }

    [UmlElement("AssociationEnd", Id="916a013a-8810-461e-ba94-fd8c940151d5", Index=5)]
    [UmlMetaAttribute("multiplicity", '1')]
    [UmlMetaAttribute("association", typeof(CoreClasses.BarcodeAddedBarcodesStockMovementStockAdded), Index=1)]
    [Browsable(false)]
    public StockMovement StockAdded
    {
      get
      {
        // Slot 5, read with the same cast rules as StockRemoved.
        StockMovement result = (StockMovement)(this.eco_Content.get_MemberByIndex(5));
        return result;
      }
      set
      {
        this.eco_Content.set_MemberByIndex(5, value);
      }
    }

    [UmlElement(Id="abac904e-9065-48c9-ac4a-cd3acb31e5bd", Index=1)]
    [Browsable(false)]
    [UmlMetaAttribute("initialValue", "false")]
    public bool NotActive
    {
      get
      {
        // Unboxing to bool throws NullReferenceException if slot 1 is null and
        // InvalidCastException if it holds a non-bool.
        bool result = (bool)this.eco_Content.get_MemberByIndex(1);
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
    /// Creates content only when none is attached, so a second call keeps the first content;
    /// LoopbackValid is called on the new content right after it is stored.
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
    /// Hands the content back to the factory as a failed creation and clears the field; it does
    /// nothing when no content was stored.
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
    /// Creates a new barcode in the object space reached through serviceProvider; an exception in
    /// the try block is recorded in ExceptObject, the content is released through Deinitialize, and
    /// the exception is rethrown.
    /// </summary>
    public Barcode(IEcoServiceProvider serviceProvider)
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
    public static string ClassName(MetaBarcode Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName((TClass)Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(MetaBarcode Self, [In] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs((TClass)Self, Name);
    }

    [TMethod(4)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(MetaBarcode Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent((TClass)Self);
    }

    [TMethod(4)]
    public static global::System.Type ClassInfo(MetaBarcode Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo((TClass)Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(MetaBarcode Self, TClass AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom((TClass)Self, AClass);
    }

    [TMethod(4)]
    public static MemberInfo MethodAddress(MetaBarcode Self, [In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress((TClass)Self, AName);
    }

    [TMethod(4)]
    public static string MethodName(MetaBarcode Self, MemberInfo ACode)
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

    static Barcode()
    {
      global::System.Type t=typeof(global::CoreClassesUnit.Units.CoreClassesUnit);
      RuntimeHelpers.RunClassConstructor(t.TypeHandle);
    }

    /// <summary>
    /// Leaves eco_Content null; content must be attached before any property or AsIObject is used.
    /// </summary>
    public Barcode()
    {
    }
  }
}
