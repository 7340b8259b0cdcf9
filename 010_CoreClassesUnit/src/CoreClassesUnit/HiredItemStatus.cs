/*
 * Gives a hired item's status-change event typed access to a framework content object that stores
 * its fields in numbered member slots, 0 to 5. Plain properties read and write those slots
 * directly. Pickup and Return are worked out from StatusName rather than read from storage. The
 * object gets its content either passed in or created from the service provider. The nested list
 * adapter gives typed access to an untyped IList of these objects.
 */
namespace CoreClassesUnit {
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlCodeAttributes;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    
    [UmlElement(Id="c240a5e5-26a5-45e8-b24b-ea1f8ceca154")]
    [UmlMetaAttribute("stereotype", "Event")]
    public class HiredItemStatus : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// Backing store for every member. All property accessors go through it, so it must be set
        /// before any property is used.
        /// </summary>
        protected IContent eco_Content;
        
        /// <summary>
        /// Wraps content that already exists. AssertLoopbackUnassigned is called after the field is
        /// stored, so the content can check that it is not already bound to another object.
        /// </summary>
        public HiredItemStatus(IContent content) {
            this.eco_Content = content;
            content.AssertLoopbackUnassigned();
        }
        
        public IObjectInstance AsIObject() {
            IObjectInstance result = this.eco_Content.AsIObject();
            return result;
        }
        
        [UmlElement(Id="da42f489-cf8b-40c1-940c-722c2062cc3f", Index=3)]
        [Browsable(false)]
        public System.DateTime StatusDateTime {
            get {
                System.DateTime result = ((System.DateTime)(this.eco_Content.get_MemberByIndex(3)));
                return result;
            }
            set {
                this.eco_Content.set_MemberByIndex(3, value);
            }
        }
        
        [UmlElement(Id="78c7c704-e6ae-44fd-a8f2-83ed50821da1", Index=2)]
        [Browsable(false)]
        public string StatusName {
            get {
                // Uses an `as` cast, so a missing or non-string value in slot 2 comes back as null
                // rather than throwing.
                string result = (this.eco_Content.get_MemberByIndex(2) as string);
                return result;
            }
            set {
                this.eco_Content.set_MemberByIndex(2, value);
            }
        }
        
        [UmlElement("AssociationEnd", Id="43dfbd43-9e60-414d-957b-3c612790772b", Index=4)]
        [Browsable(false)]
        [UmlMetaAttribute("association", typeof(CoreClasses.StaffStatusChanges), Index=1)]
        [UmlMetaAttribute("multiplicity", '1')]
        public Staff StatusChangeStaff {
            get {
                // Slot 4 holds the staff end of the StaffStatusChanges association. The `as` cast
                // gives null if the slot is empty.
                Staff result = (this.eco_Content.get_MemberByIndex(4) as Staff);
                return result;
            }
            set {
                this.eco_Content.set_MemberByIndex(4, value);
            }
        }
        
        [UmlElement("AssociationEnd", Id="97e48850-b421-4992-bcaa-2267839d7cf2", Index=5)]
        [Browsable(false)]
        [UmlMetaAttribute("association", typeof(CoreClasses.StatusChanges), Index=1)]
        [UmlMetaAttribute("multiplicity", '1')]
        public HiredItem ParentItem {
            get {
                // Slot 5 holds the owning HiredItem through the StatusChanges association. It is
                // null when unset.
                HiredItem result = (this.eco_Content.get_MemberByIndex(5) as HiredItem);
                return result;
            }
            set {
                this.eco_Content.set_MemberByIndex(5, value);
            }
        }
        
        [UmlElement(Id="696eff9a-d745-4689-a4eb-2b5fc1e346fb", Index=1)]
        [UmlTaggedValue("Eco.DerivedSettable", "True")]
        [UmlTaggedValue("Eco.DerivationOCL", "self.StatusName = \'RETURN\'")]
        [Browsable(false)]
        [UmlTaggedValue("derived", "True")]
        [UmlTaggedValue("persistence", "transient")]
        public bool Return {
            get {
                bool result = this.StatusName == "RETURN";
                return result;
            }
            set {
                // Only true has an effect. Setting false leaves StatusName as it is, so on a
                // "RETURN" status Return stays true after being set to false.
                if (value) {
                    this.StatusName = "RETURN";
                }
            }
        }
        
        [UmlElement(Id="62ccc766-d6f8-452f-805c-ce6bad9bdce5", Index=0)]
        [UmlTaggedValue("Eco.DerivedSettable", "True")]
        [UmlTaggedValue("Eco.DerivationOCL", "self.StatusName = \'PICKUP\'")]
        [Browsable(false)]
        [UmlTaggedValue("derived", "True")]
        [UmlTaggedValue("persistence", "transient")]
        public bool Pickup {
            get {
                bool result = this.StatusName == "PICKUP";
                return result;
            }
            set {
                if (value) {
                    this.StatusName = "PICKUP";
                }
            }
        }
        
        /// <summary>
        /// Throws for every index, so this class never serves member reads through this method.
        /// </summary>
        public virtual object get_MemberByIndex(int index) {
            throw new System.IndexOutOfRangeException();
        }
        
        /// <summary>
        /// Slot writes arrive here for the two derived members. Index 0 and index 1 each unbox the
        /// value to bool and go through the Pickup and Return setters, so they end up changing
        /// StatusName. A null or non-bool value makes the unboxing throw. Every other index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public virtual void set_MemberByIndex(int index, object value) {
            switch (index) {
                    case 0:
                        this.Pickup = ((System.Boolean)(value));
                        break;
                    case 1:
                        this.Return = ((System.Boolean)(value));
                        break;
                    default:
                        throw new System.IndexOutOfRangeException();
            }
        }
        
        IObject IObjectProvider.AsIObject() {
            IObject result = this.eco_Content.AsIObject();
            return result;
        }
        
        /// <summary>
        /// Builds content only if none is set yet. It gets the content factory from the service
        /// provider, creates content bound to this object, and then marks the link as valid.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider) {
            if (this.eco_Content == null) {
                IInternalObjectContentFactory ContentFactory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                this.eco_Content = ContentFactory.CreateContent(this);
                this.eco_Content.LoopbackValid();
            }
        }
        
        /// <summary>
        /// Undoes Initialize after a failed construction. It reports the content to the factory as
        /// a failed creation and clears the field, so a second call does nothing.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider) {
            if ((this.eco_Content != null)) {
                IInternalObjectContentFactory ContentFactory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                ContentFactory.CreateContentFailed(this.eco_Content, this);
                this.eco_Content = null;
            }
        }
        
        /// <summary>
        /// Reads the raw stored value of slot 1, bypassing the StatusName derivation used by
        /// Return.
        /// </summary>
        protected bool _Return {
            get {
                bool result = ((System.Boolean)(this.eco_Content.get_MemberByIndex(1)));
                return result;
            }
        }
        
        /// <summary>
        /// Reads the raw stored value of slot 0, the counterpart of _Return for Pickup.
        /// </summary>
        protected bool _Pickup {
            get {
                bool result = ((System.Boolean)(this.eco_Content.get_MemberByIndex(0)));
                return result;
            }
        }
        
        /// <summary>
        /// Creates new content through Initialize. If anything after that throws, the catch
        /// releases the content and rethrows the original exception.
        /// </summary>
        public HiredItemStatus(IEcoServiceProvider serviceProvider) {
            this.Initialize(serviceProvider);
            try {
            }
            catch (System.Exception) {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// Leaves eco_Content unset, so property access needs content assigned first.
        /// </summary>
        public HiredItemStatus() {
        }
        
        /// <summary>
        /// Slot numbers used by the accessors above. Eco_MemberCount of 6 covers indices 0 through
        /// 5.
        /// </summary>
        public class Eco_LoopbackIndices {
            
            public const byte Eco_FirstMember = 0;
            
            public const byte Eco_MemberCount = 6;
            
            public const byte Pickup = 0;
            
            public const byte Return = 1;
            
            public const byte StatusName = 2;
            
            public const byte StatusDateTime = 3;
            
            public const byte StatusChangeStaff = 4;
            
            public const byte ParentItem = 5;
            
            public Eco_LoopbackIndices() {
            }
        }
        
        /// <summary>
        /// Typed view over a shared IList. Each call goes straight to Adaptee, so changes show in
        /// the underlying list.
        /// </summary>
        public class HiredItemStatusListAdapter : ObjectListAdapter, IHiredItemStatusList, ICollection, IEnumerable {
            HiredItemStatus IHiredItemStatusList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            public HiredItemStatusListAdapter(IList source) : 
                    base(source) {
            }
            
            [SpecialName()]
            public HiredItemStatus get_Item(int index) {
                // Returns null when the element at that index is not a HiredItemStatus. An index
                // out of range is left to the underlying list.
                HiredItemStatus result = (this.Adaptee[index] as HiredItemStatus);
                return result;
            }
            
            [SpecialName()]
            public void set_Item(int index, HiredItemStatus Value) {
                this.Adaptee[index] = ((object)(Value));
            }
            
            /// <summary>
            /// Returns the position given by IList.Add for the newly added element.
            /// </summary>
            public int Add(HiredItemStatus value) {
                int result = this.Adaptee.Add(value);
                return result;
            }
            
            public bool Contains(HiredItemStatus value) {
                bool result = this.Adaptee.Contains(value);
                return result;
            }
            
            public int IndexOf(HiredItemStatus value) {
                int result = this.Adaptee.IndexOf(value);
                return result;
            }
            
            public void Insert(int index, HiredItemStatus value) {
                this.Adaptee.Insert(index, value);
            }
            
            public void Remove(HiredItemStatus value) {
                this.Adaptee.Remove(value);
            }
        }
    }
}
