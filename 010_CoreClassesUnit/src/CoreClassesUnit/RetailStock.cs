/*
 * Extends Stock with one more stored member, AskPrice, held in the content slot right after the
 * inherited members. The constructors hand construction to Stock. The nested list adapter offers
 * typed access to an untyped IList of retail stock.
 */
namespace CoreClassesUnit {
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlCodeAttributes;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    
    [UmlElement(Id="4eb4fe6e-f580-4bd4-a0f6-546a5990bea4")]
    public class RetailStock : Stock {
        
        public RetailStock(IContent content) : 
                base(content) {
        }
        
        [UmlElement(Id="de5b4e70-a43f-4f14-b1dd-0b05b6726772", Index=13)]
        [Browsable(false)]
        public bool AskPrice {
            get {
                bool result = ((System.Boolean)(this.eco_Content.get_MemberByIndex(13)));
                return result;
            }
            set {
                this.eco_Content.set_MemberByIndex(13, value);
            }
        }
        
        /// <summary>
        /// Stock's constructor does the setup first. Any later failure is passed to Deinitialize
        /// before the exception is rethrown.
        /// </summary>
        public RetailStock(IEcoServiceProvider serviceProvider) : 
                base(serviceProvider) {
            try {
            }
            catch (System.Exception) {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// Sets no content here, so AskPrice cannot be used until content is assigned.
        /// </summary>
        public RetailStock() {
        }
        
        public class Eco_LoopbackIndices {
            
            /// <summary>
            /// Slots 0 to 12 sit below this subclass's first member. AskPrice is its only addition,
            /// which brings the total to 14.
            /// </summary>
            public const byte Eco_FirstMember = 13;
            
            public const byte Eco_MemberCount = 14;
            
            public const byte AskPrice = 13;
            
            public Eco_LoopbackIndices() {
            }
        }
        
        /// <summary>
        /// Each call forwards to the wrapped IList.
        /// </summary>
        public class RetailStockListAdapter : ObjectListAdapter, IRetailStockList, ICollection, IEnumerable {
            RetailStock IRetailStockList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            public RetailStockListAdapter(IList source) : 
                    base(source) {
            }
            
            [SpecialName()]
            public RetailStock get_Item(int index) {
                // Elements that are not RetailStock come back as null.
                RetailStock result = (this.Adaptee[index] as RetailStock);
                return result;
            }
            
            [SpecialName()]
            public void set_Item(int index, RetailStock Value) {
                this.Adaptee[index] = ((object)(Value));
            }
            
            public int Add(RetailStock value) {
                int result = this.Adaptee.Add(value);
                return result;
            }
            
            public bool Contains(RetailStock value) {
                bool result = this.Adaptee.Contains(value);
                return result;
            }
            
            public int IndexOf(RetailStock value) {
                int result = this.Adaptee.IndexOf(value);
                return result;
            }
            
            public void Insert(int index, RetailStock value) {
                this.Adaptee.Insert(index, value);
            }
            
            public void Remove(RetailStock value) {
                this.Adaptee.Remove(value);
            }
        }
    }
}
