/*
 * Staff extends Person and stores its own persistent members in slots 12 to 23 of the content
 * object it inherits as eco_Content. Each property reads or writes its slot by number. Scalar
 * getters cast the stored object to the property type. Association getters wrap the stored IList
 * in a list adapter. Eco_LoopbackIndices lists those slot numbers by name. StaffListAdapter gives
 * an untyped IList a Staff-typed list interface. Each static constructor first makes the runtime
 * run the Units.CoreClassesUnit static constructor, so that unit is initialised before any of
 * these types is used.
 */
namespace CoreClassesUnit
{
    using Elrevia.Delphi;
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlCodeAttributes;
    using static CoreClassesUnit.CoreClasses;
    using static FinanceClassesUnit.FinanceClasses;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [UmlElement(Id="dac4e08b-619a-47bc-9a51-f7016feca3ef"), UmlMetaAttribute("stereotype", "Role"), TUnitName("CoreClassesUnit")]
    public partial class Staff : Person
    {
        /// <summary>
        /// The content object goes to the base constructor, and every property below reads and
        /// writes through eco_Content.
        /// </summary>
        public Staff(IContent content) : base(content)
        {
        }

        [Browsable(false), UmlTaggedValue("Eco.Length", "4"), UmlElement(Index=15, Id="fd47bf16-09b2-4fe1-9bd9-cbfc6d8a7105")]
        public string StaffCode
        {
            get
            {
                // The as-cast gives null when the slot is empty or holds something other than a
                // string. The Eco.Length value of 4 is only metadata, and the setter does not
                // check the length.
                string local = eco_Content.get_MemberByIndex(15) as string;
                return local;
            }
            set
            {
                eco_Content.set_MemberByIndex(15, value);
            }
        }

        [Browsable(false), UmlElement(Id="7698d453-0cfb-4fa2-9386-726df122e6ef", Index=13), UmlTaggedValue("Eco.AllowNULL", "true")]
        public int AccessLevel
        {
            get
            {
                // The stored object is unboxed with a direct cast, so slot 13 must hold a boxed
                // int for this read to succeed.
                int num = (int)eco_Content.get_MemberByIndex(13);
                return num;
            }
            set
            {
                eco_Content.set_MemberByIndex(13, value);
            }
        }

        [UmlElement(Id="20fb81a7-aaba-4edd-b154-cf0ab569a4cd", Index=12), Browsable(false), UmlTaggedValue("Eco.Length", "25"), UmlTaggedValue("Eco.AllowNULL", "true")]
        public string StaffPassword
        {
            get
            {
                // The Eco.Length and Eco.AllowNULL values are metadata only. The getter returns
                // whatever string is in slot 12, and the setter stores the value unchanged.
                string local = eco_Content.get_MemberByIndex(12) as string;
                return local;
            }
            set
            {
                eco_Content.set_MemberByIndex(12, value);
            }
        }

        [UmlElement("AssociationEnd", Id="dc9e2f25-6792-4f00-bd35-e335223e11a5", Index=22), UmlMetaAttribute("association", typeof(HireStaff), Index=0), UmlMetaAttribute("multiplicity", "0..*"), Browsable(false)]
        public IHireList Hire
        {
            get
            {
                // A new adapter is built on every read, so two reads of Hire never return the same
                // object by reference, although both wrap whatever list slot 22 holds.
                IHireList local = new Hire.HireListAdapter(eco_Content.get_MemberByIndex(22) as IList);
                return local;
            }
        }

        [UmlElement("AssociationEnd", Id="695891c0-2b38-4e9b-87f9-83aef8277648", Index=19), UmlMetaAttribute("association", typeof(StaffComments), Index=0), UmlMetaAttribute("multiplicity", "0..*"), Browsable(false)]
        public ICommentList StaffComment
        {
            get
            {
                // Like Hire, this wraps slot 19's list in a new CommentListAdapter on each call.
                ICommentList local = new Comment.CommentListAdapter(eco_Content.get_MemberByIndex(19) as IList);
                return local;
            }
        }

        [Browsable(false), UmlMetaAttribute("association", typeof(MovementsStaff), Index=0), UmlMetaAttribute("multiplicity", "0..*"), UmlElement("AssociationEnd", Id="dd8769b8-9079-451d-bff8-37e517a52f8b", Index=23)]
        public IStockMovementList Movements
        {
            get
            {
                // Slot 23 holds the list behind the MovementsStaff association, here given a
                // StockMovement-typed view.
                IStockMovementList local = new StockMovement.StockMovementListAdapter(eco_Content.get_MemberByIndex(23) as IList);
                return local;
            }
        }

        [Browsable(false), UmlMetaAttribute("association", typeof(StaffStatusChanges), Index=0), UmlMetaAttribute("multiplicity", "0..*"), UmlElement("AssociationEnd", Id="2e4ff0d4-1e54-48ce-bd32-a33bbf25ab92", Index=17)]
        public IHiredItemStatusList StaffItemStatuses
        {
            get
            {
                // Slot 17 matches the StaffItemStatuses constant and is wrapped in the
                // HiredItemStatus adapter.
                IHiredItemStatusList local = new HiredItemStatus.HiredItemStatusListAdapter(eco_Content.get_MemberByIndex(17) as IList);
                return local;
            }
        }

        [UmlElement("AssociationEnd", Id="77b4a0d3-0904-41fe-8d6c-125bc3373c88", Index=20), Browsable(false), UmlMetaAttribute("association", typeof(StaffPayment), Index=0), UmlMetaAttribute("multiplicity", "0..*")]
        public IList StaffPayments
        {
            get
            {
                // StaffPayments has no typed adapter, so callers get a plain ObjectListAdapter and
                // must cast each element themselves.
                IList local = new ObjectListAdapter(eco_Content.get_MemberByIndex(20) as IList);
                return local;
            }
        }

        /// <summary>
        /// The association is named by a string, not by typeof, and this end uses index 1 where the
        /// others in this class use 0.
        /// </summary>
        [UmlElement("AssociationEnd", Id="32c63419-5ddb-4511-bb25-b9343f21545a", Index=18), Browsable(false), UmlMetaAttribute("multiplicity", "0..*"), UmlMetaAttribute("association", "FinanceClasses.ZkeysStaff", Index=1)]
        public IList StaffZkeys
        {
            get
            {
                // Slot 18 matches the StaffZkeys constant in Eco_LoopbackIndices.
                IList local = new ObjectListAdapter(eco_Content.get_MemberByIndex(18) as IList);
                return local;
            }
        }

        [UmlElement("AssociationEnd", Index=0x15, Id="7e8c8a87-d072-4eb6-a6da-d962d082e48a"), UmlMetaAttribute("association", typeof(StaffBonds), Index=0), Browsable(false), UmlMetaAttribute("multiplicity", "0..*")]
        public IList StaffBond
        {
            get
            {
                // 0x15 is 21, the StaffBond slot in Eco_LoopbackIndices.
                IList local = new ObjectListAdapter(eco_Content.get_MemberByIndex(0x15) as IList);
                return local;
            }
        }

        [UmlMetaAttribute("initialValue", "false"), UmlElement(Index=0x10, Id="fd8ea41b-6fe4-44a4-9741-1bd5a1596726"), Browsable(false)]
        public bool NotActive
        {
            get
            {
                // 0x10 is 16, the NotActive slot. The model gives false as its initial value, and
                // the read unboxes a bool.
                bool flag = (bool) eco_Content.get_MemberByIndex(0x10);
                return flag;
            }
            set
            {
                eco_Content.set_MemberByIndex(0x10, value);
            }
        }

        [UmlElement(Index=14, Id="c4c2ae9b-66e7-4a03-b570-dfd5950d040a"), Browsable(false)]
        public int DisplayOrder
        {
            get
            {
                // Slot 14 holds DisplayOrder. Like AccessLevel, it is read by unboxing an int.
                int num = (int)eco_Content.get_MemberByIndex(14);
                return num;
            }
            set
            {
                eco_Content.set_MemberByIndex(14, value);
            }
        }

        /// <summary>
        /// This constructor builds the object through a service provider instead of an existing
        /// content object.
        /// </summary>
        public Staff(IEcoServiceProvider serviceProvider) : base(serviceProvider)
        {
            try
            {
            }
            catch (Exception)
            {
                // Deinitialize runs before the exception goes back up, so a half-built object is
                // released. The bare throw keeps the original stack trace.
                this.Deinitialize(serviceProvider);
                throw;
            }
        }

        static Staff()
        {
            // RunClassConstructor runs a type's static constructor at most once, so repeated calls
            // from the nested classes here cost nothing after the first.
            RuntimeHelpers.RunClassConstructor(typeof(Units.CoreClassesUnit).TypeHandle);
        }

        public Staff()
        {
        }

        public partial class Eco_LoopbackIndices
        {
            /// <summary>
            /// The members start at slot 12. The count of 24 is one past the highest slot, 23, so
            /// it covers slots 12 to 23 and everything below 12.
            /// </summary>
            public const byte Eco_FirstMember = 12;
            public const byte Eco_MemberCount = 24;
            /// <summary>
            /// The properties above repeat these numbers as literals, in decimal or hex. Changing a
            /// slot here means changing the matching literal in the property too.
            /// </summary>
            public const byte StaffPassword = 12;
            public const byte AccessLevel = 13;
            public const byte DisplayOrder = 14;
            public const byte StaffCode = 15;
            public const byte NotActive = 16;
            public const byte StaffItemStatuses = 17;
            public const byte StaffZkeys = 18;
            public const byte StaffComment = 19;
            public const byte StaffPayments = 20;
            public const byte StaffBond = 21;
            public const byte Hire = 22;
            public const byte Movements = 23;

            /// <summary>
            /// Free and the members after it forward to TObjectHelper, passing this instance or the
            /// Self metaclass cast to TClass.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }
            [return: TAliasType(typeof(TClass))]
            public TClass ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            /// <summary>
            /// Each static method marked TMethod(4) takes the metaclass as Self, casts it to TClass
            /// and hands it to the matching TObjectHelper call.
            /// </summary>
            [TMethod(4)]
            public static string ClassName(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassName((TClass) Self);
            }

            [TMethod(4)]
            public static bool ClassNameIs(MetaEco_LoopbackIndices Self, [In] string Name)
            {
                return TObjectHelper.ClassNameIs((TClass) Self, Name);
            }

            [TMethod(4)]
            [return: TAliasType(typeof(TClass))]
            public static TClass ClassParent(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassParent((TClass) Self);
            }

            [TMethod(4)]
            public static Type ClassInfo(MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassInfo((TClass) Self);
            }

            [TMethod(4)]
            public static bool InheritsFrom(MetaEco_LoopbackIndices Self, TClass AClass)
            {
                 // The class given by Self is passed together with AClass, and TObjectHelper's
                 // answer is returned unchanged.
                 return TObjectHelper.InheritsFrom((TClass) Self, AClass);            
            }

            [TMethod(4)]
            public static MemberInfo MethodAddress(MetaEco_LoopbackIndices Self, [In] string AName)
            {
                 // Name lookup and its result type, MemberInfo, come entirely from TObjectHelper.
                 // This wrapper adds only the cast of Self.
                 return TObjectHelper.MethodAddress((TClass) Self, AName);            
            }

            [TMethod(4)]
            public static string MethodName(MetaEco_LoopbackIndices Self, MemberInfo ACode)
            {
                 return TObjectHelper.MethodName((TClass) Self, ACode);            
            }

            public object FieldAddress([In] string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);                
            }

            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }

            static Eco_LoopbackIndices()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.CoreClassesUnit).TypeHandle);
            }

            public Eco_LoopbackIndices()
            {
            }
        }

        /// <summary>
        /// The adapter keeps its elements in the wrapped list, Adaptee. It adds Staff-typed methods
        /// on top of ObjectListAdapter to satisfy IStaffList.
        /// </summary>
        public class StaffListAdapter  : ObjectListAdapter, IStaffList, IEnumerable, ICollection
        {
            /// <summary>
            /// The explicit ICollection members route through the public get_ methods, which read
            /// the matching base properties.
            /// </summary>
            int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
            /// <summary>
            /// The IStaffList indexer delegates to get_Item and set_Item, so both views of an
            /// element come from the same Adaptee position.
            /// </summary>
            Staff IStaffList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            public StaffListAdapter(IList source) : base(source)
            {
            }

            [SpecialName]
            public Staff get_Item(int index)
            {
                // An element that is not a Staff comes back as null instead of raising a cast
                // exception.
                Staff local = base.Adaptee[index] as Staff;
                return local;
            }

            [SpecialName]
            public void set_Item(int index, Staff Value)
            {
                // The Staff parameter is the only type restriction, because the value is written
                // straight into Adaptee.
                base.Adaptee[index] = Value;
            }

            public int Add(Staff value)
            {
                // The return value is the index the wrapped list reports for the new element.
                int num = base.Adaptee.Add(value);
                return num;
            }

            public bool Contains(Staff value)
            {
                bool flag = base.Adaptee.Contains(value);
                return flag;
            }

            public int IndexOf(Staff value)
            {
                // The result is -1 when the wrapped list does not hold the value, following
                // IList.IndexOf.
                int num = base.Adaptee.IndexOf(value);
                return num;
            }

            public void Insert(int index, Staff value)
            {
                base.Adaptee.Insert(index, value);
            }

            public void Remove(Staff value)
            {
                // Removal and lookup use the wrapped list's own equality, so this class adds no
                // comparison of its own.
                base.Adaptee.Remove(value);
            }

            static StaffListAdapter()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.CoreClassesUnit).TypeHandle);
            }

            public void CopyTo(Array array, int index)
            {
                // CopyTo fills the array from position index using the base implementation.
                base.CopyTo(array, index);
            }

            public int get_Count()
            {
                int local = base.Count;
                 return local;
            }

            public object get_SyncRoot()
            {
                 object local = base.SyncRoot;
                return local;
            }

            public bool get_IsSynchronized()
            {
                bool local = base.IsSynchronized;
                 return local;
            }

            public IEnumerator GetEnumerator()
            {
                 // Enumeration uses the base enumerator, so its elements are typed as object, not
                 // Staff.
                 IEnumerator local = base.GetEnumerator();
                return local;
            }

            public void Clear()
            {
                base.Clear();
            }
            public void RemoveAt(int index)
            {
                // Clear and RemoveAt act on the base list directly and keep no state of their own.
                base.RemoveAt(index);
            }            
        }
    }
}
