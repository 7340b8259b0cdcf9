/*
 * Domain classes whose attribute values live outside the object in an IContent and are read and
 * written by member index through get_MemberByIndex and set_MemberByIndex. SystemAccess is a root
 * class; HireLocation and Boot derive from Person and StockItem, and their own members start at
 * index 12. Each class can be built two ways: from an IEcoServiceProvider, which obtains content
 * from a factory, or from an IContent that already exists. The nested Eco_LoopbackIndices
 * constants repeat the indices that the accessors pass as literals. The nested list adapters
 * present an untyped IList as a typed list by casting each item.
 */
namespace CoreClassesUnit {
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using Elrevia.Delphi;
    using Elrevia.Eco.UmlCodeAttributes;
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.Interfaces;
    using System.Collections;
    
    
    /// <summary>
    /// Keeps two attributes, AccessLevel at index 0 and Area at index 1, in eco_Content, and
    /// exposes that content as an object through both AsIObject methods.
    /// </summary>
    [UmlElement(Id="06e62adc-9f70-4d75-b258-e87b159c66ef")]
    public class SystemAccess : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// The constants must match both the Index in each UmlElement attribute and the literal
        /// passed by each accessor. Eco_MemberCount is the first index plus the number of own
        /// members, here 0 + 2 = 2.
        /// </summary>
        public class Eco_LoopbackIndices {
            
            public const byte Eco_FirstMember = 0;
            
            public const byte Eco_MemberCount = 2;
            
            public const byte AccessLevel = 0;
            
            public const byte Area = 1;
            
            public Eco_LoopbackIndices() {
            }
        }
        
        /// <summary>
        /// Holds all attribute state for the instance. Every property accessor and both AsIObject
        /// methods dereference it, so it must be assigned before any of them is used. Initialize
        /// assigns it only while it is null, and Deinitialize sets it back to null.
        /// </summary>
        protected IContent eco_Content;
        
        /// <summary>
        /// Returns the content's object view typed as IObjectInstance. The explicit
        /// IObjectProvider.AsIObject makes the same call but returns it as IObject.
        /// </summary>
        public IObjectInstance AsIObject() {
            IObjectInstance @as;
            @as = eco_Content.AsIObject();
            return @as;
        }
        
        /// <summary>
        /// Binds to content created elsewhere. The field is assigned before the content is asked to
        /// assert that its loopback is unassigned, so the assertion runs on content already stored
        /// here.
        /// </summary>
        public SystemAccess(IContent content) {
            this.eco_Content = content;
            content.AssertLoopbackUnassigned();
        }
        
        [UmlElement(Id="b41d0993-36ec-4beb-a944-119063235c77", Index=1)]
        [Browsable(false)]
        public string Area {
            get {
                // The as-cast gives null when the stored member is missing or is not a string, so
                // callers can see null here without an exception.
                string @as = eco_Content.get_MemberByIndex(1) as string;
                return @as;
            }
            set {
                this.eco_Content.set_MemberByIndex(1, value);
            }
        }
        
        [UmlElement(Id="24de941b-9bae-4712-b15b-f0f6efd42af5", Index=0)]
        [Browsable(false)]
        public int AccessLevel {
            get {
                // A direct cast unboxes the stored object. A null member throws
                // NullReferenceException, and a boxed value of any other type throws
                // InvalidCastException.
                int @as = ((int)(this.eco_Content.get_MemberByIndex(0)));
                return @as;
            }
            set {
                this.eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        /// <summary>
        /// Wraps the IList passed to the constructor, which the methods reach through Adaptee.
        /// Typed methods forward to that list, and the explicit ICollection members and indexer
        /// route through the public get_ and set_ methods.
        /// </summary>
        public class SystemAccessListAdapter : ObjectListAdapter, ISystemAccessList, IEnumerable, ICollection {
            int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
            SystemAccess ISystemAccessList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            public SystemAccessListAdapter(IList source) : 
                    base(source) {
            }
            
            [SpecialName]
            public SystemAccess get_Item(int index) {
                // Returns null rather than throwing when the item at index is not a SystemAccess.
                // An out-of-range index still fails inside the wrapped list.
                SystemAccess @as = Adaptee[index] as SystemAccess;
                return @as;
            }
            
            [SpecialName]
            public void set_Item(int index, SystemAccess Value) {
                Adaptee[index] = Value;
            }
            
            public int Add(SystemAccess value) {
                // Returns whatever index the wrapped IList.Add reports for the new item.
                int @as = Adaptee.Add(value);
                return @as;
            }
            
            public bool Contains(SystemAccess value) {
                bool @as = Adaptee.Contains(value);
                return @as;
            }
            
            public int IndexOf(SystemAccess value) {
                int @as = Adaptee.IndexOf(value);
                return @as;
            }
            
            public void Insert(int index, SystemAccess value) {
                Adaptee.Insert(index, value);
            }
            
            public void Remove(SystemAccess value) {
                Adaptee.Remove(value);
            }
            
            public void CopyTo(System.Array array, int index) {
                base.CopyTo(array, index);
            }
            
            public int get_Count() {
                int @as = Count;
                return @as;
            }
            
            public object get_SyncRoot() {
                object @as = SyncRoot;
                return @as;
            }
            
            public bool get_IsSynchronized() {
                bool @as = IsSynchronized;
                return @as;
            }
            
            public IEnumerator GetEnumerator() {
                IEnumerator @as = base.GetEnumerator();
                return @as;
            }
            
            public void Clear() {
                base.Clear();
            }
            
            public void RemoveAt(int index) {
                base.RemoveAt(index);
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the SystemAccess class.
        /// </summary>
        /// <param name="serviceProvider">An entity providing the services supported by Eco. Generally this is the component EcoSpaceStandard</param>
        protected void Initialize(IEcoServiceProvider serviceProvider) {
            // The null check makes a repeated call a no-op. The factory is looked up as a service;
            // if the lookup does not yield an IInternalObjectContentFactory, the as-cast gives
            // null and CreateContent throws. LoopbackValid is called only after the new content is
            // stored in the field.
            if ((this.eco_Content == null)) {
                IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
                eco_Content = factory.CreateContent(this);
                eco_Content.LoopbackValid();
            }
        }
        
        protected void Deinitialize(IEcoServiceProvider serviceProvider) {
            // Hands the content back to the factory as a failed creation and clears the field, so
            // a later Initialize would create fresh content.
            if ((this.eco_Content != null)) {
                IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
                factory.CreateContentFailed(this.eco_Content, this);
                this.eco_Content = null;
            }
        }
        
        /// <summary>
        /// Creates content first. Any exception in the try body undoes that creation through
        /// Deinitialize, and the bare throw rethrows with the original stack trace.
        /// </summary>
        public SystemAccess(IEcoServiceProvider serviceProvider) {
            this.Initialize(serviceProvider);
            try {
            }
            catch (System.Exception) {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// Together with set_MemberByIndex, this is the instance's own index-based member access.
        /// This class handles no index, so every call throws IndexOutOfRangeException unless a
        /// subclass overrides it.
        /// </summary>
        public virtual object get_MemberByIndex(int index) {
            throw new System.IndexOutOfRangeException();
        }
        
        public virtual void set_MemberByIndex(int index, object value) {
            throw new System.IndexOutOfRangeException();
        }
        
        /// <summary>
        /// An explicit interface implementation, so it is reached only through an IObjectProvider
        /// reference. It returns the same content view as the public AsIObject.
        /// </summary>
        IObject IObjectProvider.AsIObject() {
            IObject @as;
            @as = eco_Content.AsIObject();
            return @as;
        }
    }
    
    /// <summary>
    /// Adds five attributes at indices 12 to 16 on top of Person. Two of them, LocationName and
    /// Phone, are derived and have no setter.
    /// </summary>
    [UmlElement(Id="242c9257-1347-4963-8819-ae91eff386f0")]
    [UmlMetaAttribute("stereotype", "place")]
    public class HireLocation : Person {
        
        /// <summary>
        /// Counting 12 + 5 gives 17: ABN 12, Phone 13, AgreementTerms2 14, LocationName 15,
        /// AgreementTerms1 16.
        /// </summary>
        public class Eco_LoopbackIndices {
            
            public const byte Eco_FirstMember = 12;
            
            public const byte Eco_MemberCount = 17;
            
            public const byte ABN = 12;
            
            public const byte Phone = 13;
            
            public const byte AgreementTerms2 = 14;
            
            public const byte LocationName = 15;
            
            public const byte AgreementTerms1 = 16;
            
            public Eco_LoopbackIndices() {
            }
        }
        
        public class HireLocationListAdapter : ObjectListAdapter, IHireLocationList, IEnumerable, ICollection {
            int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
            HireLocation IHireLocationList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            public HireLocationListAdapter(IList source) : 
                    base(source) {
            }
            
            [SpecialName]
            public HireLocation get_Item(int index) {
                // Yields null for an item that is not a HireLocation, following the same as-cast
                // rule as the other adapters.
                HireLocation @as = Adaptee[index] as HireLocation;
                return @as;
            }
            
            [SpecialName]
            public void set_Item(int index, HireLocation Value) {
                Adaptee[index] = Value;
            }
            
            public int Add(HireLocation value) {
                int @as = Adaptee.Add(value);
                return @as;
            }
            
            public bool Contains(HireLocation value) {
                bool @as = Adaptee.Contains(value);
                return @as;
            }
            
            public int IndexOf(HireLocation value) {
                int @as = Adaptee.IndexOf(value);
                return @as;
            }
            
            public void Insert(int index, HireLocation value) {
                Adaptee.Insert(index, value);
            }
            
            public void Remove(HireLocation value) {
                Adaptee.Remove(value);
            }
            
            public void CopyTo(System.Array array, int index) {
                base.CopyTo(array, index);
            }
            
            public int get_Count() {
                int @as = Count;
                return @as;
            }
            
            public object get_SyncRoot() {
                object @as = SyncRoot;
                return @as;
            }
            
            public bool get_IsSynchronized() {
                bool @as = IsSynchronized;
                return @as;
            }
            
            public IEnumerator GetEnumerator() {
                IEnumerator @as = base.GetEnumerator();
                return @as;
            }
            
            public void Clear() {
                base.Clear();
            }
            
            public void RemoveAt(int index) {
                base.RemoveAt(index);
            }
        }
        
        /// <summary>
        /// The length of 15 is recorded only as a tagged value, and the setter passes any string
        /// straight to the content.
        /// </summary>
        [UmlTaggedValue("Eco.Length", "15")]
        [Browsable(false)]
        [UmlElement(Id="2a508de7-c701-4c7a-93a9-7b91d02743f8", Index=12)]
        public string ABN {
            get {
                string @as = eco_Content.get_MemberByIndex(12) as string;
                return @as;
            }
            set {
                this.eco_Content.set_MemberByIndex(12, value);
            }
        }
        
        /// <summary>
        /// The index, 16, is what binds this property to its slot; the order of the properties in
        /// the source has no effect.
        /// </summary>
        [UmlElement(Id="f93942d6-f79a-4d97-9661-1792bac5de62", Index=16)]
        [Browsable(false)]
        public string AgreementTerms1 {
            get {
                string @as = eco_Content.get_MemberByIndex(16) as string;
                return @as;
            }
            set {
                this.eco_Content.set_MemberByIndex(16, value);
            }
        }
        
        /// <summary>
        /// Stored at index 14, between Phone and LocationName, even though it is named after
        /// AgreementTerms1.
        /// </summary>
        [UmlElement(Id="9240f7c8-2dfe-4574-a10d-f319fcab8d9c", Index=14)]
        [Browsable(false)]
        public string AgreementTerms2 {
            get {
                string @as = eco_Content.get_MemberByIndex(14) as string;
                return @as;
            }
            set {
                this.eco_Content.set_MemberByIndex(14, value);
            }
        }
        
        /// <summary>
        /// Person's constructor runs first. If the try body throws, the inherited Deinitialize
        /// releases the content before the exception is rethrown.
        /// </summary>
        public HireLocation(IEcoServiceProvider serviceProvider) : 
                base(serviceProvider) {
            try {
            }
            catch (System.Exception) {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// Public string property LocationName
        /// </summary>
        [Browsable(false)]
        [UmlTaggedValue("derived", "True")]
        [UmlElement(Id="dc422680-d277-4655-adbc-3c1f08941a2e", Index=15)]
        [UmlTaggedValue("persistence", "transient")]
        [UmlTaggedValue("Eco.DerivationOCL", "self.FirstName")]
        public string LocationName {
            // Read-only. The tagged values mark it as derived from self.FirstName and transient,
            // and the getter only reads whatever the content holds at index 15.
            get {
                string @as = eco_Content.get_MemberByIndex(15) as string;
                return @as;
            }
        }
        
        /// <summary>
        /// Public string property Phone
        /// </summary>
        [UmlTaggedValue("Eco.DerivationOCL", "self.HomePhone")]
        [Browsable(false)]
        [UmlElement(Id="86c0ce8b-de53-4b0d-81fb-c3b76034beb9", Index=13)]
        [UmlTaggedValue("persistence", "transient")]
        [UmlTaggedValue("derived", "True")]
        public string Phone {
            // Read-only. The tagged values mark it as derived from self.HomePhone and transient,
            // and the value is read from index 13.
            get {
                string @as = eco_Content.get_MemberByIndex(13) as string;
                return @as;
            }
        }
        
        /// <summary>
        /// Passes existing content straight to Person's constructor with no extra setup.
        /// </summary>
        public HireLocation(IContent content) : 
                base(content) {
        }
    }
    
    /// <summary>
    /// Adds a single attribute, SoleLength at index 12, on top of StockItem.
    /// </summary>
    [UmlMetaAttribute("stereotype", "thing")]
    [UmlElement(Id="0d1f3d0e-bd2e-4011-99bc-c9df2ec04f8e")]
    public class Boot : StockItem {
        
        /// <summary>
        /// Counting 12 + 1 gives 13, so SoleLength is the only member Boot adds.
        /// </summary>
        public class Eco_LoopbackIndices {
            
            public const byte Eco_FirstMember = 12;
            
            public const byte Eco_MemberCount = 13;
            
            public const byte SoleLength = 12;
            
            public Eco_LoopbackIndices() {
            }
        }
        
        public class BootListAdapter : ObjectListAdapter, IBootList, IEnumerable, ICollection {
            int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
            Boot IBootList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            public BootListAdapter(IList source) : 
                    base(source) {
            }
            
            [SpecialName]
            public Boot get_Item(int index) {
                // Returns null when the slot holds an object that is not a Boot.
                Boot @as = Adaptee[index] as Boot;
                return @as;
            }
            
            [SpecialName]
            public void set_Item(int index, Boot Value) {
                Adaptee[index] = Value;
            }
            
            public int Add(Boot value) {
                int @as = Adaptee.Add(value);
                return @as;
            }
            
            public bool Contains(Boot value) {
                bool @as = Adaptee.Contains(value);
                return @as;
            }
            
            public int IndexOf(Boot value) {
                int @as = Adaptee.IndexOf(value);
                return @as;
            }
            
            public void Insert(int index, Boot value) {
                Adaptee.Insert(index, value);
            }
            
            public void Remove(Boot value) {
                Adaptee.Remove(value);
            }
            
            public void CopyTo(System.Array array, int index) {
                base.CopyTo(array, index);
            }
            
            public int get_Count() {
                int @as = Count;
                return @as;
            }
            
            public object get_SyncRoot() {
                object @as = SyncRoot;
                return @as;
            }
            
            public bool get_IsSynchronized() {
                bool @as = IsSynchronized;
                return @as;
            }
            
            public IEnumerator GetEnumerator() {
                IEnumerator @as = base.GetEnumerator();
                return @as;
            }
            
            public void Clear() {
                base.Clear();
            }
            
            public void RemoveAt(int index) {
                base.RemoveAt(index);
            }
        }
        
        [UmlElement(Id="b5fcda3f-8f6d-4758-8a54-1037c8dddeec", Index=12)]
        [Browsable(false)]
        public int SoleLength {
            get {
                // Unboxes to int like AccessLevel, so a null or non-int member at index 12 throws
                // instead of returning a default.
                int @as = ((int)(eco_Content.get_MemberByIndex(12)));
                return @as;
            }
            set {
                this.eco_Content.set_MemberByIndex(12, value);
            }
        }
        
        /// <summary>
        /// StockItem's constructor runs first. If the try body throws, the inherited Deinitialize
        /// runs before the rethrow.
        /// </summary>
        public Boot(IEcoServiceProvider serviceProvider) : 
                base(serviceProvider) {
            try {
            }
            catch (System.Exception) {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// Uses existing content without going through the factory, so Initialize and Deinitialize
        /// are not involved.
        /// </summary>
        public Boot(IContent content) : 
                base(content) {
        }
    }
}
