using System;
using System.Runtime.InteropServices;

using Elrevia.Delphi;
namespace CoreClassesUnit
{
    #region Classes

    /// <summary>
    /// This class represents the C# side of the class CustomerClass.
    /// 
    ///  The C# version of the contained features are listed below. Features with
    ///  unknown types are skipped.
    /// 
    ///  Operations
    /// 
    ///    function new(const _serviceProvider: IEcoServiceProvider): CustomerClass;
    ///    function ClassType: TClass;
    ///    class function ClassName(Self: TClass): string;
    ///    class function ClassNameIs(Self: TClass; const Name: string): Boolean;
    ///    class function ClassParent(Self: TClass): TClass;
    ///    class function ClassInfo(Self: TClass): Pointer;
    ///    class function InheritsFrom(Self: TClass; AClass: TClass): Boolean;
    ///    class function MethodAddress(Self: TClass; const AName: string): CodePointer;
    ///    class function MethodName(Self: TClass; ACode: CodePointer): string;
    ///    function FieldAddress(const AName: string): Pointer;
    ///    procedure Dispatch(var Message);
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id="40ad9250-3f99-4936-8628-4dab5b3b5b36")]
    public partial class CustomerClass : 
        Elrevia.Eco.ObjectImplementation.ILoopBack, 
        Elrevia.Eco.ObjectRepresentation.IObjectProvider
    {
        protected Elrevia.Eco.ObjectImplementation.IContent eco_Content;
        Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
        {
            Elrevia.Eco.ObjectRepresentation.IObject result = this.eco_Content.AsIObject();
            return (Elrevia.Eco.ObjectRepresentation.IObject)(result);
        }
        public Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject()
        {
            Elrevia.Eco.ObjectRepresentation.IObjectInstance result = this.eco_Content.AsIObject();
            return (Elrevia.Eco.ObjectRepresentation.IObjectInstance)(result);
        }
        /// <summary>
        /// Generic accessor that sets the value for an indexed member.
        /// </summary>
        /// <param name="index">The index of the member to be set.</param>
        /// <param name="value">The new value of the member.</param>
        public virtual void set_MemberByIndex(int index, object value)
        {
            // This class declares no members of its own to reach by index, so every index is
            // rejected; its properties go through eco_Content, not through this accessor.
            throw new IndexOutOfRangeException();
        }
        /// <summary>
        /// Generic accessor that retrieves the value for an indexed member.
        /// </summary>
        /// <param name="index">The index of the member to be retrieved.</param>
        /// <returns>The value of the member.</returns>
        public virtual object get_MemberByIndex(int index)
        {
            // The same holds for reads: any index throws, whatever its value.
            throw new IndexOutOfRangeException();
        }
        /// <summary>
        /// Index=0 here must match the slot read and written below and the ClassDescription
        /// constant in Eco_LoopbackIndices.
        /// </summary>
        [Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id="31029be4-bfc3-4ea8-a0da-7babf76507dd", Index=0), System.ComponentModel.BrowsableAttribute( false)]
        public string ClassDescription
        {
            get
            {
                // The "as" cast makes this return null both when slot 0 is empty and when it holds
                // something other than a string, so callers cannot tell those cases apart.
                string result = eco_Content.get_MemberByIndex(0) as string;
                return (string)(result);
            }
            set
            {
                eco_Content.set_MemberByIndex(0, value);
            }
        }
        /// <summary>
        /// Index=1 here must match the slot used below and the DefaultDiscount constant in
        /// Eco_LoopbackIndices.
        /// </summary>
        [Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id="f3f7cace-7553-48eb-8016-e0836af05d99", Index=1), System.ComponentModel.BrowsableAttribute( false)]
        public double DefaultDiscount
        {
            get
            {
                // The unboxing cast assumes slot 1 always holds a boxed double; a null or a value
                // of another boxed type throws NullReferenceException or InvalidCastException
                // instead of yielding 0.
                double result = (double)(object)eco_Content.get_MemberByIndex(1);
                return (double)(result);
            }
            set
            {
                eco_Content.set_MemberByIndex(1, value);
            }
        }
        /// <summary>
        /// <para>
        /// This read only property maps to the eCo list property
        /// </para>
        /// <para>
        /// Customers.
        /// </para>
        /// </summary>
        /// <returns>
        /// An ICustomerList instance representing the eCo property.
        /// </returns>
        [Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute("AssociationEnd", Index=2, Id="e8e7f189-584c-4013-96b4-55ab5ff0079e"), Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("association", typeof(CoreClasses.CustomerCustomersCustomerClassCustomerClass), Index=1), Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("multiplicity", "0..*"), System.ComponentModel.BrowsableAttribute( false)]
        public ICustomerList Customers
        {
            get
            {
                // A fresh adapter is built on every read, so two reads give two wrapper objects
                // over the same underlying list; changes through either one reach the same eCo
                // list.
                ICustomerList result = new Customer.CustomerListAdapter(this.eco_Content.get_MemberByIndex(2) as System.Collections.IList);
                return (ICustomerList)(result);
            }
        }
        /// <summary>
        /// Internal method used by generated code to deinitialize the corresponding
        /// eCo object when creation fails.
        /// </summary>
        protected void Deinitialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
        {
            // The null check makes a second call harmless, and clearing the field afterwards stops
            // later accessors from reaching content the factory has already been told failed.
            if (eco_Content != null)
            {
                Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory result = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
                result.CreateContentFailed(eco_Content, this);
                eco_Content = null;
            }
        }
        /// <summary>
        /// Internal method used by constructors in generated code in order to initialize
        /// the generated class from an ECO service provider.
        /// </summary>
        protected void Initialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
        {
            if (eco_Content == null)
            {
                Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory result = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
                // CreateContent is handed this object as the loopback, and LoopbackValid must
                // follow before any member accessor runs, since every property reads through
                // eco_Content.
                eco_Content = result.CreateContent(this);
                eco_Content.LoopbackValid();
            }
        }
        public CustomerClass(Elrevia.Eco.ObjectImplementation.IContent content)
        {
            eco_Content = content;
            // This constructor adopts content that was already created elsewhere, so it only
            // asserts no other object is bound to it; a null content throws here with the field
            // already assigned.
            content.AssertLoopbackUnassigned();
        }
        /// <summary>
        /// Creates a CustomerClass eCo object in the operating context from which
        ///  the service provider is retrieved.
        /// </summary>
        public CustomerClass(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
        {
            // Initialize runs outside the try, so if content creation itself fails there is
            // nothing to roll back; only failures after it reach Deinitialize.
            Initialize(serviceProvider);
            try
            {
            }
            catch(System.Exception exception)
            {
                // The exception is stored in the runtime unit's field before cleanup, and the bare
                // throw then rethrows it with its original stack.
                Elrevia.Delphi.Units.System.ExceptObject = exception;
                // Cleanup happens before the rethrow so the half-built eCo object is handed back
                // to the content factory instead of staying in the space.
                Deinitialize(serviceProvider);
                throw;
            }
        }
        /// <summary>
        /// Destroys the object. See the TObject.Destroy documentation for more information.
        /// </summary>
        public void Free()
        {
            // Free hands this object to the runtime helper; it has no effect on the eCo content
            // this object wraps.
            TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4)]
        public static string ClassName(MetaCustomerClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4)]
        public static bool ClassNameIs(MetaCustomerClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
        [TMethodAttribute(4)]
        public static TClass ClassParent(MetaCustomerClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4)]
        public static Type ClassInfo(MetaCustomerClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4)]
        public static bool InheritsFrom(MetaCustomerClass Self, Elrevia.Delphi.TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(MetaCustomerClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4)]
        public static string MethodName(MetaCustomerClass Self, System.Reflection.MemberInfo ACode)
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

		#region Adapter classes for version-safe input assignments

		/// <summary>
        /// This class is a list adapter that implements the interface
		/// ICustomerClassList. It enables you to pass your
        /// own component lists in place of types of lists that are
        /// part of the generated API for your model.
        /// 
        /// The following summary was delivered from the corresponding class in the
        /// underlying model: Defines a list type for CustomerClass.
		/// </summary>
        public class CustomerClassListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, ICustomerClassList, System.Collections.IEnumerable, System.Collections.ICollection
		{
			int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
			CustomerClass ICustomerClassList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
			#region Constructors and generated properties

			/// <summary>
            /// Creates an instance of the ICustomerClassList wrapping the given list.
			/// </summary>
            public CustomerClassListAdapter(System.Collections.IList source) : 
                    base(source) {}
		
		
            /// <summary>
            /// Obtains or assigns a value for specific list items.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public CustomerClass get_Item(int index)
            {
                // An item that is not a CustomerClass comes back as null rather than throwing,
                // unlike the indexer of ClassListAdapter.
                CustomerClass result = this.Adaptee[index] as CustomerClass;
                return (CustomerClass)(result);
            }
            /// <summary>
            /// Obtains or assigns a value for specific list items.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public void set_Item(int index, CustomerClass Value)
            {
                // The value is stored as an object, so the typed setter adds no check beyond the
                // CustomerClass parameter type.
                this.Adaptee[index] = (object)Value;
            }

			#endregion
    
			#region Generated wrappers for underlying list's methods

            /// <summary>
            /// Adds an instance of type CustomerClass to the list.
            /// </summary>
            public int Add(CustomerClass value)
            {
                // The returned position is whatever the wrapped list reports for the added item.
                int result = this.Adaptee.Add(value);
                return (int)(result);
            }
            /// <summary>
            /// Retrieves a value indicating whether the provided instance of type
            /// CustomerClass is contained in the list.
            /// </summary>
            public bool Contains(CustomerClass value)
            {
                bool result = this.Adaptee.Contains(value);
                return (bool)(result);
            }
            public int IndexOf(CustomerClass value)
            {
                int result = this.Adaptee.IndexOf(value);
                return (int)(result);
            }
            /// <summary>
            /// Inserts an instance of type CustomerClass into the list at the
            /// specified index.
            /// </summary>
            public void Insert(int index, CustomerClass value)
            {
                this.Adaptee.Insert(index, value);
            }
            /// <summary>
            /// Removes an instance of the type CustomerClass from the list.
            /// </summary>
            public void Remove(CustomerClass value)
            {
                this.Adaptee.Remove(value);
            }
			#endregion

            static CustomerClassListAdapter()
            {
                // Forcing the unit's class constructor first makes sure unit-level initialisation
                // has run before this type is used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            }

            #region List methods not inherited from CollectionBase

            public void CopyTo(System.Array array, int index)
            {
                base.CopyTo(array, index);
            }

            public int get_Count()
            {
                // These wrappers expose the base members as Delphi-style get_ methods for the
                // ICollection contract the class declares.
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

            #endregion
		}

		#endregion
        static CustomerClass()
        {
            // The unit's class constructor is run here so unit-level state is set up before any
            // CustomerClass is created.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
        }
        /// <summary>
        /// This parameterless constructor leaves eco_Content null, so every property accessor
        /// throws until content is assigned.
        /// </summary>
        public CustomerClass()
        {
        }
        public partial class Eco_LoopbackIndices
        {
            /// <summary>
            /// These constants record the slot layout the property accessors rely on: members start
            /// at 0 and there are 3 of them, so the valid slots are 0, 1 and 2.
            /// </summary>
            public const byte Eco_FirstMember = (byte)0;
            public const byte Eco_MemberCount = (byte)3;
            public const byte ClassDescription = (byte)0;
            public const byte DefaultDiscount = (byte)1;
            public const byte Customers = (byte)2;
            public void Free()
            {
                TObjectHelper.Free(this);
            }
            [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
            public TClass ClassType()
            {
                return TObjectHelper.ClassType(this);
            }
            [TMethodAttribute(4)]
            public static string ClassName(MetaLoopbackIndices Self)
            {
                return TObjectHelper.ClassName(Self);
            }
            [TMethodAttribute(4)]
            public static bool ClassNameIs(MetaLoopbackIndices Self, [In] string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }
            [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
            [TMethodAttribute(4)]
            public static TClass ClassParent(MetaLoopbackIndices Self)
            {
                return TObjectHelper.ClassParent(Self);
            }
            [TMethodAttribute(4)]
            public static Type ClassInfo(MetaLoopbackIndices Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }
            [TMethodAttribute(4)]
            public static bool InheritsFrom(MetaLoopbackIndices Self, Elrevia.Delphi.TClass AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }
            [TMethodAttribute(4)]
            public static System.Reflection.MemberInfo MethodAddress(MetaLoopbackIndices Self, [In] string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }
            [TMethodAttribute(4)]
            public static string MethodName(MetaLoopbackIndices Self, System.Reflection.MemberInfo ACode)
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
            static Eco_LoopbackIndices()
            {
                // The same unit initialisation is forced before the index table is first touched.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            }
        }

        #region ClassListAdapter

	    /// <summary>
        /// This class is a list adapter that implements the interface
	    /// IClassList. It enables you to pass your
        /// own component lists in place of types of lists that are
        /// part of the generated API for your model.
	    /// </summary>
        public class ClassListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IClassList, System.Collections.IEnumerable, System.Collections.ICollection
	    {
		    int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }

		    #region Constructors and generated properties

		    /// <summary>
            /// Creates an instance of the IClassList wrapping the given list.
		    /// </summary>
            public ClassListAdapter(System.Collections.IList source) : 
                    base(source) {}

		
            /// <summary>
            /// Obtains or assigns a value for specific list items.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public CustomerClass this[int index]
		    {
			    get
			    {				
                    // The direct cast throws InvalidCastException for an item of another type,
                    // while a null item passes through as null.
                    return (CustomerClass)Adaptee[index];
			    }
			    set
			    {
                    Adaptee[index] = value;
			    }
		    }

		    #endregion
    
            #region Generated wrappers for underlying list's methods

            /// <summary>
            /// Adds an instance of type CustomerClass to the list.
            /// </summary>
            public int Add(CustomerClass value)
		    {
			    return Adaptee.Add(value);
            }       
            /// <summary>
            /// Retrieves a value indicating whether the provided instance of type
            /// CustomerClass is contained in the list.
            /// </summary>
            public bool Contains(CustomerClass value)
		    {
			    return Adaptee.Contains(value);
		    }       
            public int IndexOf(CustomerClass value)
		    {
			    return Adaptee.IndexOf(value);
		    }       
            /// <summary>
            /// Inserts an instance of type CustomerClass into the list at the
            /// specified index.
            /// </summary>
            public void Insert(int index, CustomerClass value)
		    {
			    Adaptee.Insert(index, value);
		    }       
            /// <summary>
            /// Removes an instance of the type CustomerClass from the list.
            /// </summary>
            public void Remove(CustomerClass value)
		    {
			    Adaptee.Remove(value);
		    }
		    #endregion

            static ClassListAdapter()
            {
                // As with the other adapter, the unit's initialisation is run before this type is
                // used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            }
		
            #region List methods not inherited from CollectionBase

            public void CopyTo(System.Array array, int index)
            {
                base.CopyTo (array, index);
            }

            public int get_Count()
            {
                return base.Count;
            }

            public object get_SyncRoot()
            {
                return base.SyncRoot;
            }

            public bool get_IsSynchronized()
            {
                return base.IsSynchronized;
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return base.GetEnumerator();
            }

            public void Clear()
            {
                base.Clear();
            }

            public void RemoveAt(int index)
            {
                base.RemoveAt(index);
            }

            #endregion

	    }

	    #endregion
    }
    [Elrevia.Delphi.TUnitNameAttribute("CoreClassesUnit")]
    public partial class TPackageSummary
    {
        public CoreClassesUnit.Package PackageObject;
        /// <summary>
        /// The counters start at zero, so ItemsPresent is 0 for a summary nobody has filled in.
        /// </summary>
        public double ItemsTotal = 0;
        public int ItemCount = 0;
        public int MissingItemsCount = 0;
        public string PackageCode;
        /// <summary>
        /// Unlike ItemsTotal, this field has no explicit initialiser, but as a double it still
        /// starts at 0.
        /// </summary>
        public double TotalPrice;
        internal int GetItemsPresent()
        {
            // Nothing keeps MissingItemsCount at or below ItemCount, so the result can be
            // negative; with 5 items and 2 missing this gives 3, with 2 items and 5 missing it
            // gives -3.
            int result = this.ItemCount - this.MissingItemsCount;
            return (int)(result);
        }
        [System.ComponentModel.BrowsableAttribute( false)]
        public int ItemsPresent
        {
            get
            {
                // This is computed on every read and never stored, so it always follows the
                // current ItemCount and MissingItemsCount.
                int result = GetItemsPresent();
                return (int)(result);
            }
        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4)]
        public static string ClassName(MetaPackageSummary Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4)]
        public static bool ClassNameIs(MetaPackageSummary Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
        [TMethodAttribute(4)]
        public static TClass ClassParent(MetaPackageSummary Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4)]
        public static Type ClassInfo(MetaPackageSummary Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4)]
        public static bool InheritsFrom(MetaPackageSummary Self, Elrevia.Delphi.TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(MetaPackageSummary Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4)]
        public static string MethodName(MetaPackageSummary Self, System.Reflection.MemberInfo ACode)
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
        static TPackageSummary()
        {
            // The unit is initialised before the first summary is used, as for the other types in
            // this file.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
        }
    }

	#endregion
}
