/*
 * Exposes a stock record as typed properties whose values all live in one content object supplied
 * by the object framework, read and written by member index. Scalar attributes are cast or
 * converted from the stored slot, and association ends come back wrapped in typed list adapters
 * over the stored IList. The content comes from the constructor argument, or from a factory found
 * through a service provider when the service-provider constructor runs. Eco_LoopbackIndices names
 * the same indices the properties use. StockListAdapter gives typed access to a list of Stock
 * objects.
 */
namespace CoreClassesUnit {
    using System;
    using System.Collections;
    using Elrevia.Delphi;
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlCodeAttributes;
    
    
    [UmlElement(Id="2089cab3-d9ab-4b82-b312-8029f86c26af")]
    [TUnitName("CoreClassesUnit")]
    [UmlMetaAttribute("stereotype", "Thing")]
    public class Stock : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// Holds every member value. The parameterless constructor leaves it null, so any property
        /// access then throws NullReferenceException until Initialize or another path assigns it.
        /// </summary>
        protected IContent eco_Content;
        
        /// <summary>
        /// Returns whatever the content reports as its object instance; the explicit
        /// IObjectProvider implementation further down delegates the same way.
        /// </summary>
        public IObjectInstance AsIObject() {
            return this.eco_Content.AsIObject();
        }
        
        /// <summary>
        /// The field is assigned before AssertLoopbackUnassigned is called on the content, so the
        /// object already holds its content when that check runs.
        /// </summary>
        public Stock(IContent content) {
            this.eco_Content = content;
            content.AssertLoopbackUnassigned();
        }

        /// <summary>
        /// Leaves eco_Content null; Initialize fills it later only while it is still null.
        /// </summary>
        public Stock() {
        }
        
        [UmlElement(Id="4bb3622e-3dea-4222-a2e1-ae15baaa4a5f", Index=3)]
        [UmlTaggedValue("Eco.Length", "15")]
        [System.ComponentModel.Browsable(false)]
        public string StockCode {
            get {
                // The "as string" conversion yields null both for an empty slot and for a value of
                // another type. The Eco.Length tag of 15 is metadata and is not checked by this
                // setter.
                return this.eco_Content.get_MemberByIndex(3) as string;
            }
            set {
                this.eco_Content.set_MemberByIndex(3, value);
            }
        }
        
        [UmlElement(Id="563e57e5-80c3-4c93-8646-4fa09956ed43", Index=5)]
        [System.ComponentModel.Browsable(false)]
        [UmlTaggedValue("Eco.Length", "100")]
        public string StockDescription {
            get {
                return this.eco_Content.get_MemberByIndex(5) as string;
            }
            set {
                this.eco_Content.set_MemberByIndex(5, value);
            }
        }
        
        [UmlElement(Id="7917890c-a68f-4397-b55c-bc65bedb6c47", Index=7)]
        [System.ComponentModel.Browsable(false)]
        public bool Sized {
            get {
                // This is an unboxing cast, so a null slot throws NullReferenceException and any
                // value that is not a boxed bool throws InvalidCastException.
                return ((bool)(this.eco_Content.get_MemberByIndex(7)));
            }
            set {
                this.eco_Content.set_MemberByIndex(7, value);
            }
        }
        
        [UmlElement(Id="1ed41978-19ca-4bcb-b588-f92eeb2ea2e7", Index=0)]
        [System.ComponentModel.Browsable(false)]
        public double BondAmount {
            get {
                // Unboxing needs an exact boxed double. A slot holding a boxed int such as 5
                // throws InvalidCastException rather than giving 5.0.
                return ((double)(this.eco_Content.get_MemberByIndex(0)));
            }
            set {
                this.eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        [UmlElement(Id="451db2ff-29fd-4d9d-9ce3-5396d0791c11", Index=1)]
        [System.ComponentModel.Browsable(false)]
        public bool NonStockItem {
            get {
                return ((bool)(this.eco_Content.get_MemberByIndex(1)));
            }
            set {
                this.eco_Content.set_MemberByIndex(1, value);
            }
        }
        
        [UmlMetaAttribute("association", typeof(CoreClasses.StockCategories), Index=0)]
        [UmlMetaAttribute("multiplicity", '1')]
        [UmlElement("AssociationEnd", Index=8, Id="0ffa8400-db36-4b2f-8ce8-3a37883150ac")]
        [System.ComponentModel.Browsable(false)]
        public Category StockCategory {
            get {
                // A slot holding anything other than a Category, or nothing, reads as null.
                return this.eco_Content.get_MemberByIndex(8) as Category;
            }
            set {
                this.eco_Content.set_MemberByIndex(8, value);
            }
        }
        
        [UmlElement("AssociationEnd", Index=10, Id="4c1afced-38df-4f8c-a1d0-71d6a8a129c5")]
        [UmlMetaAttribute("association", typeof(CoreClasses.StockItems), Index=1)]
        [UmlMetaAttribute("multiplicity", "1..*")]
        [System.ComponentModel.Browsable(false)]
        [UmlMetaAttribute("aggregation", Elrevia.Eco.UmlRt.AggregationKind.Composite)]
        public IStockItemList Items {
            get {
                // A new adapter is built on every read, and there is no setter. Items are added or
                // removed through the returned list, which writes straight to the stored IList. A
                // slot that is not an IList hands the adapter null.
                return new StockItem.StockItemListAdapter(this.eco_Content.get_MemberByIndex(10) as IList);
            }
        }
        
        [UmlElement("AssociationEnd", Index=9, Id="3a9c4290-754d-4566-b2fe-4644fe214f8a")]
        [System.ComponentModel.Browsable(false)]
        [UmlMetaAttribute("association", typeof(CoreClasses.StockPricing), Index=1)]
        [UmlMetaAttribute("multiplicity", "0..*")]
        public IPricingList StockPrice {
            get {
                // Like Items, this wraps slot 9 in a fresh adapter on each call. Changes go
                // through the list, not through assignment.
                return new Pricing.PricingListAdapter(this.eco_Content.get_MemberByIndex(9) as IList);
            }
        }
        
        [UmlElement(Id="47818a9d-b2e0-48d9-827c-27b640889376", Index=2)]
        [System.ComponentModel.Browsable(false)]
        public bool CapDiscount {
            get {
                return ((bool)(this.eco_Content.get_MemberByIndex(2)));
            }
            set {
                this.eco_Content.set_MemberByIndex(2, value);
            }
        }
        
        [UmlElement(Id="59fae5b1-aed1-4992-aa5a-0e058e5636e7", Index=6)]
        [System.ComponentModel.Browsable(false)]
        public double MaximumDiscount {
            // This getter has the same exact-type unboxing rule as BondAmount.
            get {
                return ((double)(this.eco_Content.get_MemberByIndex(6)));
            }
            set {
                this.eco_Content.set_MemberByIndex(6, value);
            }
        }
        
        [UmlMetaAttribute("initialValue", "false")]
        [UmlElement(Id="5017f8dc-2a8e-4f7b-8224-511d1b02fbed", Index=4)]
        [System.ComponentModel.Browsable(false)]
        public bool NotActive {
            get {
                // The initialValue attribute of false is metadata only. This getter just unboxes
                // whatever slot 4 holds.
                return ((bool)(this.eco_Content.get_MemberByIndex(4)));
            }
            set {
                this.eco_Content.set_MemberByIndex(4, value);
            }
        }
        
        [UmlMetaAttribute("association", typeof(CoreClasses.GenericBooking), Index=0)]
        [UmlElement("AssociationEnd", Index=11, Id="4e94609c-0b53-484c-8b57-c332264315f9")]
        [UmlMetaAttribute("multiplicity", "0..*")]
        [System.ComponentModel.Browsable(false)]
        public IHiredItemList StockHired {
            get {
                // Returns a fresh adapter over slot 11 each time it is read.
                return new HiredItem.HiredItemListAdapter(this.eco_Content.get_MemberByIndex(11) as IList);
            }
        }
        
        [UmlElement("AssociationEnd", Index=12, Id="bd9cbff8-2758-4948-9e8e-b1b56ab8edb3")]
        [UmlMetaAttribute("multiplicity", "0..*")]
        [UmlMetaAttribute("association", typeof(CoreClasses.StockCommentStockCommentComments), Index=1)]
        [System.ComponentModel.Browsable(false)]
        public ICommentList Comments {
            get {
                // Returns a fresh adapter over slot 12 each time it is read.
                return new Comment.CommentListAdapter(this.eco_Content.get_MemberByIndex(12) as IList);
            }
        }
        
        /// <summary>
        /// Throws IndexOutOfRangeException for every index. The properties above never route
        /// through this method; they call the content directly.
        /// </summary>
        public virtual object get_MemberByIndex(int index) {
            throw new IndexOutOfRangeException();
        }
        
        /// <summary>
        /// Throws IndexOutOfRangeException for every index and value.
        /// </summary>
        public virtual void set_MemberByIndex(int index, object value) {
            throw new IndexOutOfRangeException();
        }
        
        IObject IObjectProvider.AsIObject() {
            return this.eco_Content.AsIObject();
        }
        
        /// <summary>
        /// Creates content only when none exists, so repeated calls are harmless. The factory is
        /// fetched with "as", so if the provider lacks that service the CreateContent call throws
        /// NullReferenceException. LoopbackValid is called only after the new content is stored in
        /// the field.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider) {
            if (this.eco_Content == null) {
                IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
                this.eco_Content = factory.CreateContent(this);
                this.eco_Content.LoopbackValid();
            }
        }
        
        /// <summary>
        /// Hands the current content back to the factory through CreateContentFailed, then clears
        /// the field. When the field is already null it does nothing.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider) {
            if (this.eco_Content != null) {
                IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
                factory.CreateContentFailed(this.eco_Content, this);
                this.eco_Content = null;
            }
        }
        
        /// <summary>
        /// Initialize runs before the try block. The catch handler undoes creation through
        /// Deinitialize and rethrows with "throw;", which keeps the original stack trace.
        /// </summary>
        public Stock(IEcoServiceProvider serviceProvider) {
            this.Initialize(serviceProvider);
            try {
            }
            catch (System.Exception) {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// These constants mirror the indices hard-coded in the properties. For example, StockCode
        /// = 3 matches get_MemberByIndex(3). Eco_MemberCount of 13 covers indices 0 through 12.
        /// </summary>
        public class Eco_LoopbackIndices {
            
            public const byte Eco_FirstMember = 0;
            
            public const byte Eco_MemberCount = 13;
            
            public const byte BondAmount = 0;
            
            public const byte NonStockItem = 1;
            
            public const byte CapDiscount = 2;
            
            public const byte StockCode = 3;
            
            public const byte NotActive = 4;
            
            public const byte StockDescription = 5;
            
            public const byte MaximumDiscount = 6;
            
            public const byte Sized = 7;
            
            public const byte StockCategory = 8;
            
            public const byte StockPrice = 9;
            
            public const byte Items = 10;
            
            public const byte StockHired = 11;
            
            public const byte Comments = 12;
        }
        
        /// <summary>
        /// Wraps a plain IList held as Adaptee. Typed calls pass straight through to it, so
        /// ordering and duplicate rules are those of the underlying list.
        /// </summary>
        public class StockListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IStockList, IEnumerable, ICollection {
            
            public StockListAdapter(IList source) : 
                    base(source) {
            }

            public new Stock this[int index] {
                get {
                    // An element that is not a Stock reads back as null instead of throwing.
                    return this.Adaptee[index] as Stock;
                }
                set {
                    this.Adaptee[index] = value;
                }
            }
            
            public int Add(Stock value) {
                // Returns the position reported by the underlying IList.Add.
                return this.Adaptee.Add(value);
            }
            
            public bool Contains(Stock value) {
                return this.Adaptee.Contains(value);
            }
            
            public int IndexOf(Stock value) {
                return this.Adaptee.IndexOf(value);
            }
            
            public void Insert(int index, Stock value) {
                this.Adaptee.Insert(index, value);
            }
            
            public void Remove(Stock value) {
                this.Adaptee.Remove(value);
            }

            /// <summary>
            /// The "new" members below hide the base versions only to put them on this type's
            /// surface. Each one calls base, so its behaviour is unchanged.
            /// </summary>
            public new void CopyTo(System.Array array, int index) {
                base.CopyTo(array, index);
            }
            
            public new int Count {
                get {
                    return base.Count;
                }
            }
            
            public new object SyncRoot {
                get {
                    return base.SyncRoot;
                }
            }
            
            public new bool IsSynchronized {
                get {
                    return base.IsSynchronized;
                }
            }
            
            public new IEnumerator GetEnumerator() {
                return base.GetEnumerator();
            }
            
            public new void Clear() {
                base.Clear();
            }
            
            public new void RemoveAt(int index) {
                base.RemoveAt(index);
            }
        }
    }
}
