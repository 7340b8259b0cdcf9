/*
 * Defines two model-backed event classes, BarcodePrint and PickingListLabel, whose properties hold
 * no fields of their own but read and write numbered member slots of an IContent object kept in
 * eco_Content. A new instance gets that content in one of two ways: from a content factory looked
 * up on a service provider, or ready-made through the IContent constructor. Each class nests
 * Eco_LoopbackIndices, whose byte constants name the slot numbers the properties use. Each also
 * nests a list adapter that gives an untyped IList a typed face. The remaining members forward
 * Delphi-style object operations to TObjectHelper.
 */
namespace InventoryClassesUnit
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlCodeAttributes;
    
    
    [UmlElement(Id="0d378b97-975c-4a61-bb46-d48e666a72bb")]
    [TUnitName("InventoryClassesUnit")]
    [UmlMetaAttribute("stereotype", "Event")]
    public partial class BarcodePrint : ILoopBack, IObjectProvider
    {
        
        /// <summary>
        /// Holds the object's state store, and every property below reads and writes through it.
        /// One of the two constructors must set it before any property is touched, because while it
        /// is null each accessor throws a NullReferenceException.
        /// </summary>
        protected IContent eco_Content;
        
        /// <summary>
        /// Explicit IObjectProvider implementation that returns the content's IObject view; the
        /// public AsIObject below returns the same content typed as IObjectInstance.
        /// </summary>
        IObject IObjectProvider.AsIObject()
        {
            return eco_Content.AsIObject();
        }
        
        /// <summary>
        /// Stored in slot 1 (Eco_LoopbackIndices.BarcodeNumber). The getter uses an as-cast, so a
        /// slot holding null or a non-string value reads back as null rather than throwing.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement(Id="595c3059-6056-4c47-843e-e257bd688616", Index=1)]
        public string BarcodeNumber
        {
            get
            {
                return (eco_Content.get_MemberByIndex(1) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(1, value);
            }
        }
        
        /// <summary>
        /// Stored in slot 0. The getter unboxes with a direct cast, so unlike the string properties
        /// it throws: NullReferenceException if the slot holds null, InvalidCastException for any
        /// value that is not a boxed int.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement(Id="2e0dafe6-ccb7-4a5a-8142-f609e0ae1d82", Index=0)]
        public int Quantity
        {
            get
            {
                return ((int)(eco_Content.get_MemberByIndex(0)));
            }
            set
            {
                eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        /// <summary>
        /// Slot 3 holds the single end of the association named in the attribute. The property is
        /// typed object, so neither accessor checks what kind of object is stored or returned.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement("AssociationEnd", Index=3, Id="40058b9b-5624-4bc8-a93a-b67338af234e")]
        [UmlMetaAttribute("multiplicity", '1')]
        [UmlMetaAttribute("association", "CoreClasses.BarcodePrintBarcodesToPrintStockItemParentStockItem", Index=0)]
        public object ParentStockItem
        {
            get
            {
                return ((object)(eco_Content.get_MemberByIndex(3)));
            }
            set
            {
                eco_Content.set_MemberByIndex(3, value);
            }
        }
        
        /// <summary>
        /// Slot 2. The Eco.Length tagged value of 50 is model metadata carried in the attribute;
        /// the setter itself passes a string of any length through to the content unchanged.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlTaggedValue("Eco.Length", "50")]
        [UmlElement(Id="bd915922-004b-47e5-8cf9-a68362babb2e", Index=2)]
        public string LocationName
        {
            get
            {
                return (eco_Content.get_MemberByIndex(2) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(2, value);
            }
        }
        
        /// <summary>
        /// Public counterpart of the explicit IObjectProvider.AsIObject; both forward to the same
        /// content and differ only in the declared return type.
        /// </summary>
        public IObjectInstance AsIObject()
        {
            return eco_Content.AsIObject();
        }
        
        /// <summary>
        /// This class stores no members itself, so any index that reaches this base version throws
        /// IndexOutOfRangeException. Being virtual, it can be overridden by a derived class to
        /// serve indices of its own.
        /// </summary>
        public virtual object get_MemberByIndex(int index)
        {
            throw new IndexOutOfRangeException();
        }
        
        /// <summary>
        /// Setter counterpart of get_MemberByIndex, which in this base version throws for every
        /// index.
        /// </summary>
        public virtual void set_MemberByIndex(int index, object value)
        {
            throw new IndexOutOfRangeException();
        }
        
        /// <summary>
        /// Creates the content store only when none exists, so a second call does nothing. The
        /// factory is fetched from the service provider with an as-cast; if the provider returns no
        /// such service the cast yields null and CreateContent throws. LoopbackValid is called only
        /// after eco_Content has been assigned.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider)
        {
            if ((eco_Content == null))
            {
                IInternalObjectContentFactory _contentFactory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                eco_Content = _contentFactory.CreateContent(this);
                eco_Content.LoopbackValid();
            }
        }
        
        /// <summary>
        /// Undoes Initialize by handing the partly built content back to the factory through
        /// CreateContentFailed, then clearing eco_Content so a later Initialize would create fresh
        /// content. Does nothing when no content exists.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider)
        {
            if ((eco_Content != null))
            {
                IInternalObjectContentFactory _contentFactory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                _contentFactory.CreateContentFailed(eco_Content, this);
                eco_Content = null;
            }
        }
        
        /// <summary>
        /// Creates a new object: Initialize builds the content before anything else runs.
        /// </summary>
        public BarcodePrint(IEcoServiceProvider serviceProvider)
        {
            Initialize(serviceProvider);
            try
            {
            }
            catch (Exception __exception)
            {
                // The caught exception is recorded in ExceptObject before cleanup. Deinitialize
                // then releases the content, and throw rethrows the original exception with its
                // stack trace intact.
                Elrevia.Delphi.Units.System.ExceptObject = __exception;
                Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// Wraps content that already exists instead of asking a factory for it. Initialize is not
        /// called, so the caller must supply the content; a null argument throws at
        /// AssertLoopbackUnassigned, which runs after the field is set.
        /// </summary>
        public BarcodePrint(IContent content)
        {
            eco_Content = content;
            content.AssertLoopbackUnassigned();
        }
        
        /// <summary>
        /// Free, ClassType and the static and instance members below forward Delphi TObject-style
        /// operations to TObjectHelper, passing this or the metaclass Self.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        public Elrevia.Delphi.TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// The static forms take a MetaBarcodePrint metaclass as Self in place of an instance.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(MetaBarcodePrint Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(MetaBarcodePrint Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4u)]
        public static Elrevia.Delphi.TClass ClassParent(MetaBarcodePrint Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4u)]
        public static Type ClassInfo(MetaBarcodePrint Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(MetaBarcodePrint Self, Elrevia.Delphi.TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaBarcodePrint Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(MetaBarcodePrint Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref, so TObjectHelper can replace the caller's message object.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        public partial class Eco_LoopbackIndices
        {
            /// <summary>
            /// The nested index class carries the same TObjectHelper forwarders as its outer class.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }
            
            public Elrevia.Delphi.TClass ClassType()
            {
                return TObjectHelper.ClassType(this);
            }
            
            [TMethod(4u)]
            public static string ClassName(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassName(Self);
            }
            
            [TMethod(4u)]
            public static bool ClassNameIs(MetaEco_LoopbackIndices Self, [In] string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }
            
            [TMethod(4u)]
            public static Elrevia.Delphi.TClass ClassParent(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassParent(Self);
            }
            
            [TMethod(4u)]
            public static Type ClassInfo(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }
            
            [TMethod(4u)]
            public static bool InheritsFrom(MetaEco_LoopbackIndices Self, Elrevia.Delphi.TClass AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }
            
            [TMethod(4u)]
            public static MemberInfo MethodAddress(MetaEco_LoopbackIndices Self, [In] string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }
            
            [TMethod(4u)]
            public static string MethodName(MetaEco_LoopbackIndices Self, MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }
            
            public object FieldAddress([In] string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }
            
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
            
            /// <summary>
            /// Slot numbering starts at Eco_FirstMember and spans Eco_MemberCount slots, so
            /// BarcodePrint uses slots 0 to 3 (0 + 4 - 1).
            /// </summary>
            public const byte Eco_FirstMember = 0;
            
            public const byte Eco_MemberCount = 4;
            
            /// <summary>
            /// Each constant equals the Index in the matching property's UmlElement attribute and
            /// the number that property's accessors pass to eco_Content. Adding or renumbering a
            /// member means changing the attribute, the accessors, this constant and
            /// Eco_MemberCount together.
            /// </summary>
            public const byte Quantity = 0;
            
            public const byte BarcodeNumber = 1;
            
            public const byte LocationName = 2;
            
            public const byte ParentStockItem = 3;
        }

        /// <summary>
        /// Presents an untyped IList as a list of BarcodePrint. Every call forwards either to the
        /// wrapped list (base.Adaptee) or to the ObjectListAdapter base; the members marked new
        /// re-declare base members publicly on this type.
        /// </summary>
        public class BarcodePrintListAdapter : ObjectListAdapter, IBarcodePrintList, ICollection, IEnumerable
        {
            
            public BarcodePrintListAdapter(IList source) : 
                    base(source)
            {
            }
            
            [SpecialNameAttribute()]
            public new BarcodePrint this[int index]
            {
                // An entry that is not a BarcodePrint reads back as null because of the as-cast,
                // while the setter stores any value without a type check.
                get
                {
                    return (base.Adaptee[index] as BarcodePrint);
                }
                set
                {
                    base.Adaptee[index] = value;
                }
            }
            
            /// <summary>
            /// Returns whatever index the wrapped list's Add reports.
            /// </summary>
            public int Add(BarcodePrint value)
            {
                return base.Adaptee.Add(value);
            }
            
            /// <summary>
            /// Contains, IndexOf and Remove rely on the wrapped list's own equality test.
            /// </summary>
            public bool Contains(BarcodePrint value)
            {
                return base.Adaptee.Contains(value);
            }
            
            public int IndexOf(BarcodePrint value)
            {
                return base.Adaptee.IndexOf(value);
            }
            
            /// <summary>
            /// Bounds checking for Insert is left to the wrapped list.
            /// </summary>
            public void Insert(int index, BarcodePrint value)
            {
                base.Adaptee.Insert(index, value);
            }
            
            public void Remove(BarcodePrint value)
            {
                base.Adaptee.Remove(value);
            }
            
            /// <summary>
            /// CopyTo through RemoveAt hide the base members with new and call straight through to
            /// ObjectListAdapter, so their behaviour is the base class's.
            /// </summary>
            public new void CopyTo(Array array, int index)
            {
                base.CopyTo(array, index);
            }
            
            public new int Count
            {
                get
                {
                    return base.Count;
                }
            }
            
            public new object SyncRoot
            {
                get
                {
                    return base.SyncRoot;
                }
            }
            
            public new bool IsSynchronized
            {
                get
                {
                    return base.IsSynchronized;
                }
            }
            
            public new IEnumerator GetEnumerator()
            {
                return base.GetEnumerator();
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
    
    [UmlElement(Id="fa8b9c7a-5c29-43f1-8690-7228bf39ce45")]
    [TUnitName("InventoryClassesUnit")]
    [UmlMetaAttribute("stereotype", "Event")]
    public partial class PickingListLabel : ILoopBack, IObjectProvider
    {
        
        /// <summary>
        /// Same role as in BarcodePrint: the seven string properties below read and write its slots
        /// 0 to 6, so it must be set before any of them is used.
        /// </summary>
        protected IContent eco_Content;
        
        IObject IObjectProvider.AsIObject()
        {
            return eco_Content.AsIObject();
        }
        
        /// <summary>
        /// Slot 2. Properties are declared in a different order from their slot numbers, so the
        /// Index in each attribute, not the position in the file, decides the slot.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement(Id="230ffb56-d83f-48ba-a048-6635411401d0", Index=2)]
        public string StockCode
        {
            get
            {
                return (eco_Content.get_MemberByIndex(2) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(2, value);
            }
        }
        
        /// <summary>
        /// Slot 1; a null or non-string value reads back as null through the as-cast.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement(Id="2038a39a-7b98-42bf-84c7-3942ff34a553", Index=1)]
        public string StockDescription
        {
            get
            {
                return (eco_Content.get_MemberByIndex(1) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(1, value);
            }
        }
        
        /// <summary>
        /// Slot 3, stored as a string like every member of this class.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement(Id="4537d38f-6ae1-41e1-9839-3d26801f57bf", Index=3)]
        public string ItemSize
        {
            get
            {
                return (eco_Content.get_MemberByIndex(3) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(3, value);
            }
        }
        
        /// <summary>
        /// Slot 0, the first slot.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement(Id="18505b3c-f544-41cb-abb7-a44f6891c4c5", Index=0)]
        public string CustomerName
        {
            get
            {
                return (eco_Content.get_MemberByIndex(0) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        /// <summary>
        /// Slot 5, though declared before GroupName at slot 4; despite its name it is stored and
        /// returned as a string.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement(Id="9547e0a6-3806-4f54-a14b-d6bf02787853", Index=5)]
        public string GroupNumber
        {
            get
            {
                return (eco_Content.get_MemberByIndex(5) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(5, value);
            }
        }
        
        [BrowsableAttribute(false)]
        [UmlElement(Id="93ca92fb-5376-461c-87cb-eaa923820ce2", Index=4)]
        public string GroupName
        {
            get
            {
                return (eco_Content.get_MemberByIndex(4) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(4, value);
            }
        }
        
        /// <summary>
        /// Slot 6, the last of the seven slots (Eco_MemberCount of 7 gives indices 0 to 6).
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElement(Id="ea09f35a-0fb5-4be1-a2d7-2e05cf8c3666", Index=6)]
        public string Settings
        {
            get
            {
                return (eco_Content.get_MemberByIndex(6) as string);
            }
            set
            {
                eco_Content.set_MemberByIndex(6, value);
            }
        }
        
        public IObjectInstance AsIObject()
        {
            return eco_Content.AsIObject();
        }
        
        /// <summary>
        /// As in BarcodePrint, the base version serves no index and throws for each one.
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
        /// Same guarded creation as BarcodePrint.Initialize: content is made once, from the factory
        /// found on the provider, and marked valid only after it is assigned.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider)
        {
            if ((eco_Content == null))
            {
                IInternalObjectContentFactory _contentFactory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                eco_Content = _contentFactory.CreateContent(this);
                eco_Content.LoopbackValid();
            }
        }
        
        /// <summary>
        /// Releases the content through CreateContentFailed and clears the field; does nothing when
        /// eco_Content is already null.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider)
        {
            if ((eco_Content != null))
            {
                IInternalObjectContentFactory _contentFactory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                _contentFactory.CreateContentFailed(eco_Content, this);
                eco_Content = null;
            }
        }
        
        /// <summary>
        /// Builds content through Initialize before anything else runs.
        /// </summary>
        public PickingListLabel(IEcoServiceProvider serviceProvider)
        {
            Initialize(serviceProvider);
            try
            {
            }
            catch (Exception __exception)
            {
                // Records the exception, releases the content and rethrows, the same sequence as
                // in BarcodePrint.
                Elrevia.Delphi.Units.System.ExceptObject = __exception;
                Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// Adopts existing content without calling Initialize; a null argument throws at
        /// AssertLoopbackUnassigned.
        /// </summary>
        public PickingListLabel(IContent content)
        {
            eco_Content = content;
            content.AssertLoopbackUnassigned();
        }
        
        /// <summary>
        /// Forwarders to TObjectHelper, identical to those in BarcodePrint apart from the
        /// MetaPickingListLabel metaclass type.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        public Elrevia.Delphi.TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4u)]
        public static string ClassName(MetaPickingListLabel Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(MetaPickingListLabel Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4u)]
        public static Elrevia.Delphi.TClass ClassParent(MetaPickingListLabel Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4u)]
        public static Type ClassInfo(MetaPickingListLabel Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(MetaPickingListLabel Self, Elrevia.Delphi.TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaPickingListLabel Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(MetaPickingListLabel Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        public partial class Eco_LoopbackIndices
        {
            /// <summary>
            /// Same forwarders as in BarcodePrint's nested index class.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }
            
            public Elrevia.Delphi.TClass ClassType()
            {
                return TObjectHelper.ClassType(this);
            }
            
            [TMethod(4u)]
            public static string ClassName(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassName(Self);
            }
            
            [TMethod(4u)]
            public static bool ClassNameIs(MetaEco_LoopbackIndices Self, [In] string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }
            
            [TMethod(4u)]
            public static Elrevia.Delphi.TClass ClassParent(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassParent(Self);
            }
            
            [TMethod(4u)]
            public static Type ClassInfo(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }
            
            [TMethod(4u)]
            public static bool InheritsFrom(MetaEco_LoopbackIndices Self, Elrevia.Delphi.TClass AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }
            
            [TMethod(4u)]
            public static MemberInfo MethodAddress(MetaEco_LoopbackIndices Self, [In] string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }
            
            [TMethod(4u)]
            public static string MethodName(MetaEco_LoopbackIndices Self, MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }
            
            public object FieldAddress([In] string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }
            
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
            
            /// <summary>
            /// PickingListLabel spans seven slots starting at 0, so valid indices run from 0 to 6.
            /// </summary>
            public const byte Eco_FirstMember = 0;
            
            public const byte Eco_MemberCount = 7;
            
            /// <summary>
            /// These constants must match the Index of each property's UmlElement attribute. For
            /// example, StockCode is 2 both here and in its getter call get_MemberByIndex(2).
            /// </summary>
            public const byte CustomerName = 0;
            
            public const byte StockDescription = 1;
            
            public const byte StockCode = 2;
            
            public const byte ItemSize = 3;
            
            public const byte GroupName = 4;
            
            public const byte GroupNumber = 5;
            
            public const byte Settings = 6;
        }
        
        /// <summary>
        /// Typed view over an IList of PickingListLabel, built the same way as
        /// BarcodePrintListAdapter.
        /// </summary>
        public class PickingListLabelListAdapter : ObjectListAdapter, IPickingListLabelList, ICollection, IEnumerable
        {
            
            public PickingListLabelListAdapter(IList source) : 
                    base(source)
            {
            }
            
            [SpecialNameAttribute()]
            public new PickingListLabel this[int index]
            {
                // Returns null for any entry that is not a PickingListLabel; the setter does no
                // type check.
                get
                {
                    return (base.Adaptee[index] as PickingListLabel);
                }
                set
                {
                    base.Adaptee[index] = value;
                }
            }
            
            /// <summary>
            /// Add returns the wrapped list's index for the new entry. Contains, IndexOf, Insert
            /// and Remove likewise leave comparison and bounds checks to the wrapped list.
            /// </summary>
            public int Add(PickingListLabel value)
            {
                return base.Adaptee.Add(value);
            }
            
            public bool Contains(PickingListLabel value)
            {
                return base.Adaptee.Contains(value);
            }
            
            public int IndexOf(PickingListLabel value)
            {
                return base.Adaptee.IndexOf(value);
            }
            
            public void Insert(int index, PickingListLabel value)
            {
                base.Adaptee.Insert(index, value);
            }
            
            public void Remove(PickingListLabel value)
            {
                base.Adaptee.Remove(value);
            }
            
            /// <summary>
            /// The members from here on hide the base ones with new and only call through to
            /// ObjectListAdapter.
            /// </summary>
            public new void CopyTo(Array array, int index)
            {
                base.CopyTo(array, index);
            }
            
            public new int Count
            {
                get
                {
                    return base.Count;
                }
            }
            
            public new object SyncRoot
            {
                get
                {
                    return base.SyncRoot;
                }
            }
            
            public new bool IsSynchronized
            {
                get
                {
                    return base.IsSynchronized;
                }
            }
            
            /// <summary>
            /// The enumerator comes from the base class, so its Current is typed object rather than
            /// PickingListLabel.
            /// </summary>
            public new IEnumerator GetEnumerator()
            {
                return base.GetEnumerator();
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
