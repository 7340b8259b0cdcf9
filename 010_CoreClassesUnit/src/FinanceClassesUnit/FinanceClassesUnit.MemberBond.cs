/*
 * Defines MemberBond, a model class whose eight values (an amount, a date, detail text, a bond
 * type, staff, card details, group members and a parent hire) are not held in fields; every
 * property reads or writes a numbered slot of the IContent object in eco_Content. The nested
 * Eco_LoopbackIndices class names those slot numbers, and the properties must use the same
 * numbers. The content comes either from the IContent constructor or from Initialize, which asks
 * the service provider's content factory to create it. MemberBondListAdapter gives a
 * MemberBond-typed view over an untyped IList by casting on the way out and delegating every call
 * to the wrapped list.
 */
namespace FinanceClassesUnit
{
    using Elrevia.Delphi;
    using Elrevia.Eco.ObjectImplementation;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlCodeAttributes;
    using static FinanceClassesUnit.FinanceClasses;
    
    
    [UmlMetaAttribute("stereotype", "Event")]
    [UmlElement(Id="ae5723e5-08e5-4b43-ae32-55a7009c13f1")]
    [TUnitName("FinanceClassesUnit")]
    public partial class MemberBond : ILoopBack, IObjectProvider
    {
        
        public partial class Eco_LoopbackIndices
        {
            
            /// <summary>
            /// Slots start at 0, so with Eco_MemberCount they span 0 to 7.
            /// </summary>
            public const byte Eco_FirstMember = 0;
            
            /// <summary>
            /// Equals the number of slot constants below (0 through 7), so adding a property means
            /// raising this count and giving it the next free index.
            /// </summary>
            public const byte Eco_MemberCount = 8;
            
            /// <summary>
            /// Must match the index literal used by the BondAmount property; the properties use
            /// literals rather than these constants, so both places must change together.
            /// </summary>
            public const byte BondAmount = 0;
            
            public const byte BondDate = 1;
            
            public const byte BondDetails = 2;
            
            public const byte MemberBondType = 3;
            
            public const byte BondStaff = 4;
            
            public const byte CardDetails = 5;
            
            public const byte GroupMembers = 6;
            
            public const byte ParentHire = 7;
            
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
            /// Each static helper receives the metaclass as Self, casts it to TClass and hands it
            /// to TObjectHelper, which produces the result.
            /// </summary>
            [TMethod(4u)]
            public static string ClassName(MemberBond.Eco_LoopbackIndices.MetaClass Self)
            {
                return TObjectHelper.ClassName(((TClass)(Self)));
            }
            
            [TMethod(4u)]
            public static bool ClassNameIs(MemberBond.Eco_LoopbackIndices.MetaClass Self, [In()] string Name)
            {
                return TObjectHelper.ClassNameIs(((TClass)(Self)), Name);
            }
            
            [return: TAliasType(typeof(TClass))]
            [TMethod(4u)]
            public static TClass ClassParent(MemberBond.Eco_LoopbackIndices.MetaClass Self)
            {
                return TObjectHelper.ClassParent(((TClass)(Self)));
            }
            
            [TMethod(4u)]
            public static Type ClassInfo(MemberBond.Eco_LoopbackIndices.MetaClass Self)
            {
                return TObjectHelper.ClassInfo(((TClass)(Self)));
            }
            
            [TMethod(4u)]
            public static bool InheritsFrom(MemberBond.Eco_LoopbackIndices.MetaClass Self, TClass AClass)
            {
                return TObjectHelper.InheritsFrom(((TClass)(Self)), AClass);
            }
            
            [TMethod(4u)]
            public static System.Reflection.MemberInfo MethodAddress(MemberBond.Eco_LoopbackIndices.MetaClass Self, [In()] string AName)
            {
                return TObjectHelper.MethodAddress(((TClass)(Self)), AName);
            }
            
            [TMethod(4u)]
            public static string MethodName(MemberBond.Eco_LoopbackIndices.MetaClass Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(((TClass)(Self)), ACode);
            }
            
            public object FieldAddress([In()] string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }
            
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
            
            /// <summary>
            /// Forces the FinanceClassesUnit type's static constructor to run before this class is
            /// first used, so unit-level setup has happened by then.
            /// </summary>
            static Eco_LoopbackIndices()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FinanceClassesUnit).TypeHandle);
            }
            
            public Eco_LoopbackIndices()
            {
            }
        }
        
        /// <summary>
        /// Every property of MemberBond follows the same pattern: the getter reads slot N of
        /// eco_Content and casts it, and the setter writes slot N; N must equal the matching
        /// Eco_LoopbackIndices constant.
        /// </summary>
        [UmlElement(Id="0add2c58-384f-4743-9c16-b18acd673bdd", Index=0)]
        [Browsable(false)]
        public double BondAmount
        {
            get
            {
                // The cast unboxes, so the slot must hold a boxed double; a boxed int or other
                // numeric type throws InvalidCastException.
                return ((double)(eco_Content.get_MemberByIndex(0)));
            }
            set
            {
                eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        [UmlElement(Id="4eeaa596-8cf0-451c-966d-46b923577524", Index=1)]
        [Browsable(false)]
        [UmlTaggedValue("Eco.AllowNULL", "True")]
        public System.DateTime BondDate
        {
            get
            {
                return ((System.DateTime)(eco_Content.get_MemberByIndex(1)));
            }
            set
            {
                eco_Content.set_MemberByIndex(1, value);
            }
        }
        
        [UmlElement(Id="50cdda24-905b-429f-8945-6fa97d9a7d34", Index=2)]
        [Browsable(false)]
        public string BondDetails
        {
            get
            {
                return ((string)(eco_Content.get_MemberByIndex(2)));
            }
            set
            {
                eco_Content.set_MemberByIndex(2, value);
            }
        }
        
        [UmlElement("AssociationEnd", Id="3644896a-0cc9-45c3-a1ec-b50b2ecf2dcb", Index=3)]
        [UmlMetaAttribute("multiplicity", '1')]
        [UmlMetaAttribute("association", typeof(MemberBondTypes), Index=0)]
        [Browsable(false)]
        public BondType MemberBondType
        {
            get
            {
                return ((BondType)(eco_Content.get_MemberByIndex(3)));
            }
            set
            {
                eco_Content.set_MemberByIndex(3, value);
            }
        }
        
        [UmlElement("AssociationEnd", Id="62cf0da5-1014-4b0b-b3ab-cd5e0cce69f0", Index=4)]
        [UmlMetaAttribute("multiplicity", '1')]
        [UmlMetaAttribute("association", "CoreClasses.StaffBonds", Index=1)]
        [Browsable(false)]
        public object BondStaff
        {
            get
            {
                return ((object)(eco_Content.get_MemberByIndex(4)));
            }
            set
            {
                eco_Content.set_MemberByIndex(4, value);
            }
        }
        
        [UmlElement("AssociationEnd", Id="7a881c38-9e42-4869-87b3-b6e34504e6fc", Index=5)]
        [UmlMetaAttribute("multiplicity", "0..1")]
        [UmlMetaAttribute("association", typeof(BondCardDetails), Index=1)]
        [Browsable(false)]
        public CreditCardDetails CardDetails
        {
            get
            {
                return ((CreditCardDetails)(eco_Content.get_MemberByIndex(5)));
            }
            set
            {
                eco_Content.set_MemberByIndex(5, value);
            }
        }
        
        [UmlElement("AssociationEnd", Id="cc8a23b0-0733-4365-a829-3794855c47b7", Index=6)]
        [UmlMetaAttribute("multiplicity", "1..*")]
        [UmlMetaAttribute("association", "CoreClasses.GroupMembersBonds", Index=1)]
        [Browsable(false)]
        public System.Collections.IList GroupMembers
        {
            get
            {
                // Builds a new ObjectListAdapter on every call around the content's list, so edits
                // through it reach the underlying list, but two calls return different wrapper
                // objects.
                return new ObjectListAdapter(((System.Collections.IList)(eco_Content.get_MemberByIndex(6))));
            }
        }
        
        [UmlElement("AssociationEnd", Id="d6831577-0861-4aac-b6a6-79cc6c17bb3c", Index=7)]
        [UmlMetaAttribute("multiplicity", '1')]
        [UmlMetaAttribute("association", "CoreClasses.HireBonds", Index=1)]
        [Browsable(false)]
        public object ParentHire
        {
            get
            {
                return ((object)(eco_Content.get_MemberByIndex(7)));
            }
            set
            {
                eco_Content.set_MemberByIndex(7, value);
            }
        }
        
        /// <summary>
        /// The single store for all property values; it is null after the parameterless constructor
        /// until Initialize assigns it, and every property accessor throws NullReferenceException
        /// in that state.
        /// </summary>
        protected IContent eco_Content;
        
        /// <summary>
        /// Both AsIObject versions return whatever the content's AsIObject gives; this explicit one
        /// answers IObjectProvider callers, the public one below answers callers holding
        /// MemberBond.
        /// </summary>
        IObject IObjectProvider.AsIObject()
        {
            IObject result = this.eco_Content.AsIObject();
            return result;
        }
        
        public MemberBond(IContent content)
        {
            this.eco_Content = content;
            // The field is set before the assertion, so if the content already has a loopback
            // object the exception leaves this instance pointing at that content.
            content.AssertLoopbackUnassigned();
        }
        
        public IObjectInstance AsIObject()
        {
            IObjectInstance result = this.eco_Content.AsIObject();
            return result;
        }
        
        /// <summary>
        /// Any index throws here; the properties above never call this method but go straight to
        /// eco_Content, so only an override gives it a result.
        /// </summary>
        public virtual object get_MemberByIndex(int index)
        {
            throw (new System.IndexOutOfRangeException());
        }
        
        public virtual void set_MemberByIndex(int index, object value)
        {
            throw (new System.IndexOutOfRangeException());
        }
        
        /// <summary>
        /// Only creates content when none exists, so a second call keeps the existing content. If
        /// the provider has no IInternalObjectContentFactory, the as-cast gives null and the next
        /// line throws NullReferenceException.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content == null))
            {
                IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
                this.eco_Content = factory.CreateContent(this);
                // Called after the content has been created with this object passed in, completing
                // the link between object and content.
                this.eco_Content.LoopbackValid();
            }
        }
        
        /// <summary>
        /// Undoes Initialize: it tells the factory that creation failed for this object and
        /// content, then clears the field so a repeated call does nothing.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content != null))
            {
                IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
                factory.CreateContentFailed(this.eco_Content, this);
                this.eco_Content = null;
            }
        }
        
        public MemberBond(IEcoServiceProvider serviceProvider)
        {
            // Initialize runs outside the try, so a failure inside it reaches the caller without
            // Deinitialize being called.
            this.Initialize(serviceProvider);
            try
            {
            }
            catch (Exception)
            {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// These members forward to TObjectHelper exactly as in Eco_LoopbackIndices, with this
        /// instance or its metaclass as the subject.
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
        
        [TMethod(4u)]
        public static string ClassName(MemberBond.MetaClass Self)
        {
            return TObjectHelper.ClassName(((TClass)(Self)));
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(MemberBond.MetaClass Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(((TClass)(Self)), Name);
        }
        
        [return: TAliasType(typeof(TClass))]
        [TMethod(4u)]
        public static TClass ClassParent(MemberBond.MetaClass Self)
        {
            return TObjectHelper.ClassParent(((TClass)(Self)));
        }
        
        [TMethod(4u)]
        public static Type ClassInfo(MemberBond.MetaClass Self)
        {
            return TObjectHelper.ClassInfo(((TClass)(Self)));
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(MemberBond.MetaClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(((TClass)(Self)), AClass);
        }
        
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MemberBond.MetaClass Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress(((TClass)(Self)), AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(MemberBond.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(((TClass)(Self)), ACode);
        }
        
        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static MemberBond()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FinanceClassesUnit).TypeHandle);
        }
        
        /// <summary>
        /// Leaves eco_Content null; use the IContent or service-provider constructor to get usable
        /// properties.
        /// </summary>
        public MemberBond()
        {
        }
        
        /// <summary>
        /// Wraps an untyped IList; Adaptee is the wrapped list, and every typed member passes
        /// straight through to it or to the ObjectListAdapter base.
        /// </summary>
        public class MemberBondListAdapter : ObjectListAdapter, IMemberBondList, System.Collections.IEnumerable, System.Collections.ICollection
        {
            /// <summary>
            /// Explicit ICollection members route to the public get_ methods so both access paths
            /// return the same values.
            /// </summary>
            int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
            MemberBond IMemberBondList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            public MemberBond get_Item(int index)
            {
                // The cast throws InvalidCastException if the wrapped list holds something other
                // than a MemberBond at that position.
                MemberBond result = ((MemberBond)(base.Adaptee[index]));
                return result;
            }
            
            public void set_Item(int index, MemberBond Value)
            {
                base.Adaptee[index] = Value;
            }
            
            public MemberBondListAdapter(System.Collections.IList source) : 
                    base(source)
            {
            }
            
            public int Add(MemberBond value)
            {
                // Returns the position the wrapped list reports for the new item, for example 3
                // when it already held three items.
                int result = base.Adaptee.Add(value);
                return result;
            }
            
            public bool Contains(MemberBond value)
            {
                bool result = base.Adaptee.Contains(value);
                return result;
            }

            /// <summary>
            /// Exposes the base enumerator publicly to satisfy IEnumerable; items come back
            /// untyped, so callers cast each one to MemberBond.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                System.Collections.IEnumerator result = base.GetEnumerator();
                return result;
            }
            
            public int IndexOf(MemberBond value)
            {
                int result = base.Adaptee.IndexOf(value);
                return result;
            }
            
            public void Insert(int index, MemberBond value)
            {
                base.Adaptee.Insert(index, value);
            }
            
            public void Remove(MemberBond value)
            {
                base.Adaptee.Remove(value);
            }
            
            /// <summary>
            /// Same class-constructor trigger as the outer class, needed because this nested type
            /// can be used on its own.
            /// </summary>
            static MemberBondListAdapter()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FinanceClassesUnit).TypeHandle);
            }
            
            public void CopyTo(System.Array array, int index)
            {
                base.CopyTo(array, index);
            }
            
            public int get_Count()
            {
                // Reads the base count, which reflects the wrapped list's current size.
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
