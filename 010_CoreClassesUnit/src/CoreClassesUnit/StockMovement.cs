/*
 * Defines a model object that records a change against one StockItem. It holds a details text, a
 * change date, a cost, a quantity, the adjusted StockItem, a Staff manager, and lists of removed
 * and added barcodes. Each property reads or writes a numbered slot of the content object in
 * eco_Content, and the slot numbers 0 to 7 in Eco_LoopbackIndices do not follow the order in which
 * the properties are declared. Content comes through the IContent constructor or from a factory
 * service in the IEcoServiceProvider constructor, which releases partly built content and rethrows
 * on failure. StockMovementListAdapter gives a typed list over an untyped IList.
 */
namespace CoreClassesUnit
{
    using Elrevia.Delphi;
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlCodeAttributes;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [UmlElement(Id="958376d0-095a-4c7a-8946-d1ce48795899"), TUnitName("CoreClassesUnit")]
    [UmlMetaAttribute("stereotype", "Event")]
    public partial class StockMovement : ILoopBack, IObjectProvider
    {
        
        /// <summary>
        /// Backing store for all eight property slots; it must be non-null before any property or
        /// AsIObject is used. The IContent constructor and Initialize set it, Deinitialize clears
        /// it, and the parameterless constructor leaves it null.
        /// </summary>
        protected IContent eco_Content;
        
        /// <summary>
        /// The field is set before the assertion runs, so a null content throws
        /// NullReferenceException on the assertion call and leaves the field null.
        /// </summary>
        public StockMovement(IContent content) : 
                base()
        {
            this.eco_Content = content;
            content.AssertLoopbackUnassigned();
        }
        
        /// <summary>
        /// Typed as IObjectInstance; the explicit IObjectProvider form further down makes the same
        /// content call typed as IObject.
        /// </summary>
        public IObjectInstance AsIObject()
        {
            IObjectInstance result = this.eco_Content.AsIObject();
            return result;
        }
        
        /// <summary>
        /// Slot 1, although declared first. The unboxing cast throws NullReferenceException if the
        /// slot holds null and InvalidCastException if it holds anything other than a boxed
        /// DateTime, unlike the as-casts used by the reference-typed properties.
        /// </summary>
        [UmlElement(Id="56a62cd9-5528-4667-ab05-ff461c7631e3", Index=1), Browsable(false)]
        public System.DateTime DateChanged
        {
            get
            {
                System.DateTime result = ((System.DateTime)(this.eco_Content.get_MemberByIndex(1)));
                return result;
            }
            set
            {
                // The DateTime is boxed on the way in, and the getter unboxes it on the way back.
                this.eco_Content.set_MemberByIndex(1, value);
            }
        }
        
        /// <summary>
        /// Slot 3. Unboxing needs exactly a boxed int: a boxed long or short holding 5 throws
        /// InvalidCastException instead of converting.
        /// </summary>
        [UmlElement(Id="91079fc0-8764-4d90-9c82-77b38e3b005a", Index=3), Browsable(false)]
        public int Quantity
        {
            get
            {
                int result = ((int)(this.eco_Content.get_MemberByIndex(3)));
                return result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(3, value);
            }
        }
        
        /// <summary>
        /// Slot 2. The same exact-type rule applies, so a boxed int 5 in this slot makes the getter
        /// throw, even though 5 would convert to 5.0 in ordinary code. Writing through this setter
        /// always stores a boxed double, so such values read back.
        /// </summary>
        [UmlElement(Id="6f29468c-be36-4d05-b71f-865f22e1c213", Index=2), Browsable(false)]
        public double Cost
        {
            get
            {
                double result = ((double)(this.eco_Content.get_MemberByIndex(2)));
                return result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(2, value);
            }
        }
        
        /// <summary>
        /// Slot 0; null or a non-string stored value reads as null.
        /// </summary>
        [UmlElement(Id="4d931e2a-7586-474f-b41f-21ae291adde8", Index=0), Browsable(false)]
        public string Details
        {
            get
            {
                string result = this.eco_Content.get_MemberByIndex(0) as string;
                return result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        /// <summary>
        /// Slot 4, the single-valued end of the association typed CoreClasses.StockMovements; reads
        /// null when the slot holds null or a non-StockItem value.
        /// </summary>
        [UmlElement("AssociationEnd", Id="3edf20e5-7566-4572-92b8-7671b472dacd", Index=4), UmlMetaAttribute(
            "multiplicity", '1'), UmlMetaAttribute("association", typeof(CoreClasses.StockMovements), Index=0), 
         Browsable(false)]
        public StockItem AdjustedStockItem
        {
            get
            {
                StockItem result = this.eco_Content.get_MemberByIndex(4) as StockItem;
                return result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(4, value);
            }
        }
        
        /// <summary>
        /// Slot 7, the highest slot, links to Staff; like the other single references, it reads
        /// null when the stored value is null or of another type.
        /// </summary>
        [UmlElement("AssociationEnd", Id="ce14909e-b20f-43b3-a8ce-6111db53b9f8", Index=7), UmlMetaAttribute(
            "multiplicity", '1'), UmlMetaAttribute("association", typeof(CoreClasses.MovementsStaff), Index=1), 
         Browsable(false)]
        public Staff Manager
        {
            get
            {
                Staff result = this.eco_Content.get_MemberByIndex(7) as Staff;
                return result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(7, value);
            }
        }
        
        /// <summary>
        /// Slot 6 is a multi-valued association end. Each read wraps the slot in a new
        /// Barcode.BarcodeListAdapter, so two reads give different wrapper objects over the same
        /// underlying list. There is no setter, so changes go through the returned list. If the
        /// slot does not hold an IList, the adapter is built over null.
        /// </summary>
        [UmlElement("AssociationEnd", Id="c1ab087c-75e7-4cf1-8b14-432a7a540594", Index=6), UmlMetaAttribute(
            "multiplicity", "0..*"), UmlMetaAttribute("association", typeof(CoreClasses.BarcodeAddedBarcodesStockMovementStockAdded), 
            Index=0), Browsable(false)]
        public IBarcodeList AddedBarcodes
        {
            get
            {
                IBarcodeList result = new Barcode.BarcodeListAdapter(this.eco_Content.get_MemberByIndex(6) as IList);
                return result;
            }
        }
        
        /// <summary>
        /// Slot 5, built the same way as AddedBarcodes. Both slots hold the same type, so swapping
        /// 5 and 6 here or in Eco_LoopbackIndices would silently exchange removed and added
        /// barcodes.
        /// </summary>
        [UmlElement("AssociationEnd", Id="80d5d3a3-6350-4f23-9733-4ae8c02e2f0e", Index=5), UmlMetaAttribute(
            "multiplicity", "0..*"), UmlMetaAttribute("association", typeof(CoreClasses.BarcodeRemovedBarcodesStockMovementStockRemoved), 
            Index=0), Browsable(false)]
        public IBarcodeList RemovedBarcodes
        {
            get
            {
                IBarcodeList result = new Barcode.BarcodeListAdapter(this.eco_Content.get_MemberByIndex(5) as IList);
                return result;
            }
        }
        
        /// <summary>
        /// Every index throws IndexOutOfRangeException here, so the object serves no slot itself;
        /// the properties call the matching methods on eco_Content instead. Both methods are
        /// virtual and can be overridden.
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
        /// Explicit IObjectProvider form, reachable only through an IObjectProvider reference.
        /// </summary>
        IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
        {
            IObject result = this.eco_Content.AsIObject();
            return result;
        }
        
        /// <summary>
        /// Builds content only while none exists, so a repeat call does nothing. CreateContent must
        /// come before LoopbackValid, which is called on the new content; if LoopbackValid throws,
        /// the field is already set and Deinitialize will release it.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content == null))
            {
                // A missing or mistyped factory service leaves factory null, and the next line
                // then throws NullReferenceException inside the constructor's try block.
                IInternalObjectContentFactory factory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                this.eco_Content = factory.CreateContent(this);
                this.eco_Content.LoopbackValid();
            }
        }
        
        /// <summary>
        /// Acts only when content exists: it returns the content to the factory through
        /// CreateContentFailed, then clears the field. If CreateContent itself threw, the field is
        /// still null and this does nothing.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content != null))
            {
                IInternalObjectContentFactory factory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                factory.CreateContentFailed(this.eco_Content, this);
                this.eco_Content = null;
            }
        }
        
        /// <summary>
        /// On any exception during Initialize, it records the exception, releases partly built
        /// content through Deinitialize, and rethrows the same exception with its stack trace.
        /// </summary>
        public StockMovement(IEcoServiceProvider serviceProvider) : 
                base()
        {
            try
            {
                this.Initialize(serviceProvider);
            }
            catch (System.Exception e)
            {
                // Stores the caught exception in the global ExceptObject slot before clean-up
                // runs.
                Elrevia.Delphi.Units.System.ExceptObject = e;
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// From here to the nested types, each member forwards this object, or the class reference
        /// Self, to TObjectHelper and returns its result unchanged.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            TClass result = TObjectHelper.ClassType(this);
            return result;
        }
        
        /// <summary>
        /// Class-level members take the class as a StockMovementClass argument named Self.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(StockMovementClass Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(StockMovementClass Self, [In()] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(StockMovementClass Self)
        {
            TClass result = TObjectHelper.ClassParent(Self);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(StockMovementClass Self)
        {
            System.Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(StockMovementClass Self, TClass AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(StockMovementClass Self, [In()] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static string MethodName(StockMovementClass Self, MemberInfo ACode)
        {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }
        
        public object FieldAddress([In()] string AName)
        {
            object result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }
        
        /// <summary>
        /// Message is passed by reference, so TObjectHelper can replace the caller's value.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Forces the static constructor of CoreClassesUnit.Units.CoreClassesUnit to run before
        /// this type is first used; a repeat call has no effect.
        /// </summary>
        static StockMovement()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
        }
        
        /// <summary>
        /// Leaves eco_Content null, so every property and AsIObject throws until content is
        /// present.
        /// </summary>
        public StockMovement() : 
                base()
        {
        }
        
        public partial class Eco_LoopbackIndices
        {
            
            /// <summary>
            /// Eight slots, 0 through 7. Each constant must match the Index in its property's
            /// UmlElement attribute and the literal in that property's getter and setter. For
            /// example, Cost is 2 and Quantity is 3 even though Quantity is declared first in the
            /// class.
            /// </summary>
            public const byte Eco_FirstMember = 0;
            
            public const byte Eco_MemberCount = 8;
            
            public const byte Details = 0;
            
            public const byte DateChanged = 1;
            
            public const byte Cost = 2;
            
            public const byte Quantity = 3;
            
            public const byte AdjustedStockItem = 4;
            
            public const byte RemovedBarcodes = 5;
            
            public const byte AddedBarcodes = 6;
            
            public const byte Manager = 7;
            
            /// <summary>
            /// The nested index type forwards to TObjectHelper in the same way as the outer class.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }
            
            [return: TAliasType(typeof(TClass))]
            public TClass ClassType()
            {
                TClass result = TObjectHelper.ClassType(this);
                return result;
            }
            
            [TMethodAttribute(4u)]
            public static string ClassName(LoopbackIndicesClass Self)
            {
                string result = TObjectHelper.ClassName(Self);
                return result;
            }
            
            [TMethodAttribute(4u)]
            public static bool ClassNameIs(LoopbackIndicesClass Self, [In()] string Name)
            {
                bool result = TObjectHelper.ClassNameIs(Self, Name);
                return result;
            }
            
            [TMethodAttribute(4u)]
            [return: TAliasType(typeof(TClass))]
            public static TClass ClassParent(LoopbackIndicesClass Self)
            {
                TClass result = TObjectHelper.ClassParent(Self);
                return result;
            }
            
            [TMethodAttribute(4u)]
            public static System.Type ClassInfo(LoopbackIndicesClass Self)
            {
                System.Type result = TObjectHelper.ClassInfo(Self);
                return result;
            }
            
            [TMethodAttribute(4u)]
            public static bool InheritsFrom(LoopbackIndicesClass Self, TClass AClass)
            {
                bool result = TObjectHelper.InheritsFrom(Self, AClass);
                return result;
            }
            
            [TMethodAttribute(4u)]
            public static System.Reflection.MemberInfo MethodAddress(LoopbackIndicesClass Self, [In()] string AName)
            {
                System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
                return result;
            }
            
            [TMethodAttribute(4u)]
            public static string MethodName(LoopbackIndicesClass Self, MemberInfo ACode)
            {
                string result = TObjectHelper.MethodName(Self, ACode);
                return result;
            }
            
            public object FieldAddress([In()] string AName)
            {
                object result = TObjectHelper.FieldAddress(this, AName);
                return result;
            }
            
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
            
            /// <summary>
            /// Same forced unit initialization as on the outer class.
            /// </summary>
            static Eco_LoopbackIndices()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            }
            
            public Eco_LoopbackIndices() : 
                    base()
            {
            }
        }
        
        /// <summary>
        /// Typed view over an untyped IList kept by the base class as Adaptee. Typed element
        /// access, Add, Contains, IndexOf, Insert and Remove go straight to Adaptee; the collection
        /// members further down go through ObjectListAdapter.
        /// </summary>
        public class StockMovementListAdapter : ObjectListAdapter, IStockMovementList, System.Collections.IEnumerable, System.Collections.ICollection
        {
            /// <summary>
            /// The explicit ICollection members forward to the public get_ methods, so both routes
            /// agree.
            /// </summary>
            int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
            /// <summary>
            /// The interface indexer is built from get_Item and set_Item.
            /// </summary>
            StockMovement IStockMovementList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            public StockMovementListAdapter(IList source) : 
                    base(source)
            {
            }
            
            /// <summary>
            /// The as-cast yields null for an element that is not a StockMovement instead of
            /// throwing; index range checks are left to Adaptee.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            public StockMovement get_Item(int index)
            {
                StockMovement result = (base.Adaptee[index] as StockMovement);
                return result;
            }
            
            /// <summary>
            /// The parameter type limits what can be stored through this adapter, although Adaptee
            /// itself can still hold other types.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            public void set_Item(int index, StockMovement Value)
            {
                base.Adaptee[index] = Value;
            }
            
            /// <summary>
            /// Returns Adaptee.Add's result, which under the IList contract is the new item's
            /// position or -1 if nothing was added.
            /// </summary>
            public int Add(StockMovement value)
            {
                int result = base.Adaptee.Add(value);
                return result;
            }
            
            /// <summary>
            /// Matching uses Adaptee's own comparison of items.
            /// </summary>
            public bool Contains(StockMovement value)
            {
                bool result = base.Adaptee.Contains(value);
                return result;
            }
            
            public int IndexOf(StockMovement value)
            {
                int result = base.Adaptee.IndexOf(value);
                return result;
            }
            
            /// <summary>
            /// An index outside 0 to Count is left for Adaptee to reject.
            /// </summary>
            public void Insert(int index, StockMovement value)
            {
                base.Adaptee.Insert(index, value);
            }
            
            public void Remove(StockMovement value)
            {
                base.Adaptee.Remove(value);
            }
            
            static StockMovementListAdapter()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            }
            
            /// <summary>
            /// This member and all after it call ObjectListAdapter's members rather than Adaptee
            /// directly.
            /// </summary>
            public void CopyTo(System.Array array, int index)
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
            
            public System.Collections.IEnumerator GetEnumerator()
            {
                System.Collections.IEnumerator result = base.GetEnumerator();
                return result;
            }
            
            /// <summary>
            /// Empties the list through the base class; the StockMovement objects themselves are
            /// not freed here.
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
    }
}
