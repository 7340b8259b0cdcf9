/*
 * Defines a model object for a scanned image tied to a Hire. Its two values are not kept in
 * fields: each property reads or writes a numbered slot of the content object held in eco_Content.
 * That content is either passed to the IContent constructor or built by a factory service during
 * the IEcoServiceProvider constructor, which releases partly built content and rethrows if setup
 * fails. Eco_LoopbackIndices names the slot numbers, ScannedImage at 0 and ParentHire at 1, and
 * ImageDetailsListAdapter presents an untyped IList as a typed list of these objects.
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
    
    
    [UmlElement(Id="fbedb8d8-09ab-4e1f-8b89-7d609b1c2f43")]
    [TUnitName("CoreClassesUnit")]
    public partial class ImageDetails : ILoopBack, IObjectProvider
    {
        
        /// <summary>
        /// Backing store for every property, read and written by slot number, so it must be
        /// non-null before any property or AsIObject is used. The IContent constructor and
        /// Initialize set it, Deinitialize clears it, and the parameterless constructor leaves it
        /// null.
        /// </summary>
        protected IContent eco_Content;
        
        /// <summary>
        /// Explicit IObjectProvider form, reachable only through an IObjectProvider reference; it
        /// makes the same content call as the public AsIObject below but types the result as
        /// IObject.
        /// </summary>
        IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
        {
            IObject result = this.eco_Content.AsIObject();
            return result;
        }
        
        /// <summary>
        /// Public form typed as IObjectInstance; like the explicit form, it throws
        /// NullReferenceException while eco_Content is null.
        /// </summary>
        public IObjectInstance AsIObject()
        {
            IObjectInstance result = this.eco_Content.AsIObject();
            return result;
        }
        
        /// <summary>
        /// Slot 0 (Eco_LoopbackIndices.ScannedImage). The as-cast makes the getter return null when
        /// the slot holds null or a value that is not a byte array, instead of throwing.
        /// </summary>
        [UmlElement(Id="0be6e466-059d-46fa-b6dc-5d14b33ade32", Index=0), Browsable(false)]
        public byte[] ScannedImage
        {
            get
            {
                byte[] result = this.eco_Content.get_MemberByIndex(0) as byte[];
                return result;
            }
            set
            {
                // Hands the array to the content as is; this setter neither copies nor checks it.
                this.eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        /// <summary>
        /// Slot 1 (Eco_LoopbackIndices.ParentHire), marked in metadata as the single-valued end of
        /// the association between Hire and ImageDetails. The as-cast gives null when the slot
        /// holds null or a non-Hire value.
        /// </summary>
        [UmlElement("AssociationEnd", Id="cb05a49d-a7cc-4f2e-8ff5-94c87c00103b", Index=1), UmlMetaAttribute(
            "multiplicity", '1'), UmlMetaAttribute("association", typeof(CoreClasses.HireParentHireImageDetailsHireImage), 
            Index=1), Browsable(false)]
        public Hire ParentHire
        {
            get
            {
                Hire result = this.eco_Content.get_MemberByIndex(1) as Hire;
                return result;
            }
            set
            {
                // Only stores the reference through the content object; this setter does not touch
                // the Hire object itself.
                this.eco_Content.set_MemberByIndex(1, value);
            }
        }
        
        /// <summary>
        /// Every index throws IndexOutOfRangeException here, so the object serves no slot itself;
        /// the properties above skip these methods and call the matching methods on eco_Content.
        /// They are virtual, so a subclass can override them.
        /// </summary>
        public virtual void set_MemberByIndex(int index, object value)
        {
            throw new System.IndexOutOfRangeException();
        }
        
        public virtual object get_MemberByIndex(int index)
        {
            throw new System.IndexOutOfRangeException();
        }
        
        /// <summary>
        /// Clean-up for a failed Initialize. It acts only when content exists, returns that content
        /// to the factory through CreateContentFailed, then clears the field. If CreateContent
        /// itself threw, eco_Content is still null and nothing happens.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content != null))
            {
                // The factory is looked up again from the same provider rather than kept from
                // Initialize; the as-cast yields null if the service is missing or of another
                // type.
                IInternalObjectContentFactory factory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                factory.CreateContentFailed(this.eco_Content, this);
                this.eco_Content = null;
            }
        }
        
        /// <summary>
        /// Builds content only while none exists, so a second call does nothing. CreateContent must
        /// run before LoopbackValid, which is called on the new content; if LoopbackValid throws,
        /// eco_Content is already set and Deinitialize will release it.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content == null))
            {
                // Without the factory service, factory is null and the next line throws
                // NullReferenceException, which the constructor handles like any other failure.
                IInternalObjectContentFactory factory = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
                this.eco_Content = factory.CreateContent(this);
                this.eco_Content.LoopbackValid();
            }
        }
        
        /// <summary>
        /// Wraps content built elsewhere. The field is set before the assertion runs, so a null
        /// content throws NullReferenceException on the assertion call and leaves the field null.
        /// </summary>
        public ImageDetails(IContent content) : 
                base()
        {
            this.eco_Content = content;
            content.AssertLoopbackUnassigned();
        }
        
        /// <summary>
        /// Builds content through the provider's factory. On any exception the exception is
        /// recorded, Deinitialize releases whatever content was made, and the bare throw rethrows
        /// the same exception with its stack trace.
        /// </summary>
        public ImageDetails(IEcoServiceProvider serviceProvider) : 
                base()
        {
            try
            {
                this.Initialize(serviceProvider);
            }
            catch (System.Exception e)
            {
                // Records the caught exception in the global ExceptObject slot before clean-up
                // runs.
                Elrevia.Delphi.Units.System.ExceptObject = e;
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// From here to the nested types, each member passes this object, or the class reference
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
        /// Class-level members take the class as an ImageDetailsClass argument named Self instead
        /// of working on an instance.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(ImageDetailsClass Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(ImageDetailsClass Self, [In()] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(ImageDetailsClass Self)
        {
            TClass result = TObjectHelper.ClassParent(Self);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(ImageDetailsClass Self)
        {
            System.Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(ImageDetailsClass Self, TClass AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(ImageDetailsClass Self, [In()] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        
        [TMethodAttribute(4u)]
        public static string MethodName(ImageDetailsClass Self, MemberInfo ACode)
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
        /// this type is first used; RunClassConstructor does nothing if it has already run.
        /// </summary>
        static ImageDetails()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
        }
        
        /// <summary>
        /// Leaves eco_Content null, so properties and AsIObject throw until content is present.
        /// </summary>
        public ImageDetails() : 
                base()
        {
        }
        
        public partial class Eco_LoopbackIndices
        {
            
            /// <summary>
            /// Two slots starting at 0, so the valid indexes are 0 and 1. These constants must stay
            /// equal to the Index values in the UmlElement attributes and to the literals in the
            /// property bodies, which repeat the numbers instead of reading them from here.
            /// </summary>
            public const byte Eco_FirstMember = 0;
            
            public const byte Eco_MemberCount = 2;
            
            public const byte ScannedImage = 0;
            
            public const byte ParentHire = 1;
            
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
        /// Typed view over an untyped IList that the base class keeps as Adaptee. Element access,
        /// Add, Contains, IndexOf, Insert and Remove go straight to Adaptee. CopyTo, Count,
        /// SyncRoot, IsSynchronized, GetEnumerator, Clear and RemoveAt go through
        /// ObjectListAdapter's own members.
        /// </summary>
        public class ImageDetailsListAdapter : ObjectListAdapter, IImageDetailsList, System.Collections.IEnumerable, System.Collections.ICollection
        {
            /// <summary>
            /// The explicit ICollection members forward to the public get_ methods, so both routes
            /// return the same values.
            /// </summary>
            int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
            /// <summary>
            /// The interface indexer is built from get_Item and set_Item below.
            /// </summary>
            ImageDetails IImageDetailsList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            public ImageDetailsListAdapter(IList source) : 
                    base(source)
            {
            }
            
            /// <summary>
            /// The as-cast returns null for an element that is not an ImageDetails instead of
            /// throwing; an out-of-range index is left to Adaptee.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            public ImageDetails get_Item(int index)
            {
                ImageDetails result = (base.Adaptee[index] as ImageDetails);
                return result;
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            public void set_Item(int index, ImageDetails Value)
            {
                base.Adaptee[index] = Value;
            }
            
            /// <summary>
            /// Returns what Adaptee.Add returns. Under the IList contract that is the new position
            /// (3 for a list that held 3 items) or -1 if nothing was added.
            /// </summary>
            public int Add(ImageDetails value)
            {
                int result = base.Adaptee.Add(value);
                return result;
            }
            
            /// <summary>
            /// Matching uses Adaptee's own comparison of items.
            /// </summary>
            public bool Contains(ImageDetails value)
            {
                bool result = base.Adaptee.Contains(value);
                return result;
            }
            
            public int IndexOf(ImageDetails value)
            {
                int result = base.Adaptee.IndexOf(value);
                return result;
            }
            
            public void Insert(int index, ImageDetails value)
            {
                base.Adaptee.Insert(index, value);
            }
            
            public void Remove(ImageDetails value)
            {
                base.Adaptee.Remove(value);
            }
            
            /// <summary>
            /// Same forced unit initialization as on the outer class.
            /// </summary>
            static ImageDetailsListAdapter()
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
