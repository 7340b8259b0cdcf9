/*
 * Category keeps none of its data in fields: each of its fifteen properties reads or writes one
 * slot of eco_Content, and the slot number matches both the Index in that property's
 * UmlElementAttribute and the constant of the same name in Eco_LoopbackIndices. The content comes
 * either straight through the IContent constructor or from a content factory that Initialize looks
 * up in a service provider. Deinitialize hands the content back to that factory when construction
 * fails. The three association properties wrap the list held in their slot in a typed adapter, and
 * CategoryListAdapter gives the same typed view over lists of Category. The class-level members
 * forward to TObjectHelper, and each static constructor first forces
 * CoreClassesUnit.Units.CoreClassesUnit to initialize.
 */
namespace CoreClassesUnit
{

	#region Category

	[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("stereotype", "Thing")]
	[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "46242529-42c9-4247-b780-41b64e4d6ff3")]
	[global::Elrevia.Delphi.TUnitNameAttribute("CoreClassesUnit")]
	public partial class Category: global::Elrevia.Eco.ObjectImplementation.ILoopBack, global::Elrevia.Eco.ObjectRepresentation.IObjectProvider 
	{
		#region Eco Implementation

		/// <summary>
		/// Backing store for every property and for both AsIObject methods. It is null until a
		/// constructor or Initialize assigns it, and any of those members used while it is null
		/// throws NullReferenceException.
		/// </summary>
		protected global::Elrevia.Eco.ObjectImplementation.IContent eco_Content = null;

		public global::Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject()
		{
			// The content supplies the object-instance view; Category adds nothing of its own.
			global::Elrevia.Eco.ObjectRepresentation.IObjectInstance result = eco_Content.AsIObject();
			return result;
		}

		public Category(global::Elrevia.Eco.ObjectImplementation.IContent content)
		{
			// The field is assigned before AssertLoopbackUnassigned runs, so eco_Content is
			// already set even if that assertion throws.
			this.eco_Content = content;
			content.AssertLoopbackUnassigned();
		}

		#region Loopback Member Declarations

		public partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Slot numbers into the content. Each constant equals the Index of the property with
			/// the same name, so changing one without the other makes that name read another
			/// member's data. Category's members start at 0 and run through 14, which gives the
			/// count of 15.
			/// </summary>
			public const byte Eco_FirstMember= 0;
			public const byte Eco_MemberCount= 15;
			public const byte IsSnowBoard= 0;
			public const byte CategoryName= 1;
			public const byte PrintPickingListLabels= 2;
			public const byte UseCategoryPricing= 3;
			public const byte IsBoot= 4;
			public const byte ExtraDays= 5;
			public const byte PrintPickingListReport= 6;
			public const byte IsJacket= 7;
			public const byte DisplayOrder= 8;
			public const byte DisplayOrderString= 9;
			public const byte RequiresDIN= 10;
			public const byte IsTrouser= 11;
			public const byte Packages= 12;
			public const byte CategoryPrices= 13;
			public const byte CategoryStock= 14;

			public void Free()
			{
				// Instance helpers pass this to TObjectHelper, while the static ones below pass
				// the metaclass.
				global::Elrevia.Delphi.TObjectHelper.Free(this);
			}

			[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.TClass))]
			public global::Elrevia.Delphi.TClass ClassType()
			{
				return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
			}

			/// <summary>
			/// Class-level methods receive the metaclass as Self, cast it to TClass and forward to
			/// TObjectHelper unchanged.
			/// </summary>
			[global::Elrevia.Delphi.TMethodAttribute(4u)]
			public static string ClassName(Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
			{
				return global::Elrevia.Delphi.TObjectHelper.ClassName(((global::Elrevia.Delphi.TClass) Self));
			}

			[global::Elrevia.Delphi.TMethodAttribute(4u)]
			public static bool ClassNameIs(Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [global::System.Runtime.InteropServices.In] string Name)
			{
				return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(((global::Elrevia.Delphi.TClass) Self), Name);
			}

			[global::Elrevia.Delphi.TMethodAttribute(4u)]
			[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.TClass))]
			public static global::Elrevia.Delphi.TClass ClassParent(Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
			{
				return global::Elrevia.Delphi.TObjectHelper.ClassParent(((global::Elrevia.Delphi.TClass) Self));
			}

			[global::Elrevia.Delphi.TMethodAttribute(4u)]
			public static global::System.Type ClassInfo(Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
			{
				return global::Elrevia.Delphi.TObjectHelper.ClassInfo(((global::Elrevia.Delphi.TClass) Self));
			}

			[global::Elrevia.Delphi.TMethodAttribute(4u)]
			public static bool InheritsFrom(Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, global::Elrevia.Delphi.TClass AClass)
			{
				return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(((global::Elrevia.Delphi.TClass) Self), AClass);
			}

			[global::Elrevia.Delphi.TMethodAttribute(4u)]
			public static global::System.Reflection.MemberInfo MethodAddress(Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [global::System.Runtime.InteropServices.In] string AName)
			{
				return global::Elrevia.Delphi.TObjectHelper.MethodAddress(((global::Elrevia.Delphi.TClass) Self), AName);
			}

			[global::Elrevia.Delphi.TMethodAttribute(4u)]
			public static string MethodName(Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, global::System.Reflection.MemberInfo ACode)
			{
				return global::Elrevia.Delphi.TObjectHelper.MethodName(((global::Elrevia.Delphi.TClass) Self), ACode);
			}

			public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
			{
				return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
			}

			public void Dispatch(ref object Message)
			{
				global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}
			/// <summary>
			/// Forces the static constructor of CoreClassesUnit.Units.CoreClassesUnit to run before
			/// this nested type is first used; RunClassConstructor does nothing if that constructor
			/// has already run.
			/// </summary>
			static Eco_LoopbackIndices()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			}
			
			public Eco_LoopbackIndices() 
				: base()
			{
			}
		}
		
		#endregion

		#endregion

		#region Properties

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "1ae42435-6e63-4ba8-9cda-c89a1fdc798b", Index = 0)]
		[global::System.ComponentModel.Browsable(false)]
		public bool IsSnowBoard
		{
			get
			{
				// The unboxing cast needs a boxed bool in slot 0: null throws
				// NullReferenceException and any other type throws InvalidCastException, rather
				// than yielding false. The other bool properties follow the same rule.
				bool result = (bool) eco_Content.get_MemberByIndex(0);
				return result;
			}
			set
			{
				// Writes go straight to the content with no checks here.
				eco_Content.set_MemberByIndex(0, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlTaggedValueAttribute("Eco.Length", "100")]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "1d1ea21f-edfc-4722-a21e-c3b1e5403b91", Index = 1)]
		[global::System.ComponentModel.Browsable(false)]
		public string CategoryName
		{
			get
			{
				// The slot is read twice. When it holds null or anything other than a string the
				// property returns null instead of throwing, unlike the bool and int properties.
				string result = (eco_Content.get_MemberByIndex(1) is string) ? (string) eco_Content.get_MemberByIndex(1) : default(string);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(1, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("initialValue", "true")]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "30954a5e-0514-4429-8728-09f7bb0546a1", Index = 2)]
		[global::System.ComponentModel.Browsable(false)]
		public bool PrintPickingListLabels
		{
			get
			{
				// The initialValue meta-attribute is only metadata on the property; this getter
				// applies no default and just unboxes whatever slot 2 holds.
				bool result = (bool) eco_Content.get_MemberByIndex(2);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(2, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "4c9998fe-bf97-440d-96b0-0c7f377c31bb", Index = 3)]
		[global::System.ComponentModel.Browsable(false)]
		public bool UseCategoryPricing
		{
			get
			{
				bool result = (bool) eco_Content.get_MemberByIndex(3);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(3, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "82242a16-5f54-4f8f-8cc6-24e141068865", Index = 4)]
		[global::System.ComponentModel.Browsable(false)]
		public bool IsBoot
		{
			get
			{
				bool result = (bool) eco_Content.get_MemberByIndex(4);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(4, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "9dc19066-f158-488b-a880-8ba56fb2e1a1", Index = 5)]
		[global::System.ComponentModel.Browsable(false)]
		public int ExtraDays
		{
			get
			{
				// Slot 5 must hold a boxed int. A long, for example, throws InvalidCastException
				// because unboxing needs the exact type, and null throws NullReferenceException.
				int result = (int) eco_Content.get_MemberByIndex(5);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(5, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "a563572e-7727-4730-83b7-e6061648975d", Index = 6)]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("initialValue", "true")]
		[global::System.ComponentModel.Browsable(false)]
		public bool PrintPickingListReport
		{
			get
			{
				bool result = (bool) eco_Content.get_MemberByIndex(6);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(6, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "ba42e256-33a3-4d2b-beff-a654f546538a", Index = 7)]
		[global::System.ComponentModel.Browsable(false)]
		public bool IsJacket
		{
			get
			{
				bool result = (bool) eco_Content.get_MemberByIndex(7);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(7, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "c9fcd01d-5c1b-4da3-a51c-f7aba589dfd9", Index = 8)]
		[global::System.ComponentModel.Browsable(false)]
		public int DisplayOrder
		{
			get
			{
				int result = (int) eco_Content.get_MemberByIndex(8);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(8, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "d21fc5b0-840a-411b-a415-0b9ee148c76b", Index = 9)]
		[global::System.ComponentModel.Browsable(false)]
		public string DisplayOrderString
		{
			get
			{
				// Kept in its own slot 9, apart from DisplayOrder in slot 8; nothing in this class
				// keeps the two in step.
				string result = (eco_Content.get_MemberByIndex(9) is string) ? (string) eco_Content.get_MemberByIndex(9) : default(string);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(9, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "ef378c39-6990-49d9-b359-0d315a8dc8dd", Index = 10)]
		[global::System.ComponentModel.Browsable(false)]
		public bool RequiresDIN
		{
			get
			{
				bool result = (bool) eco_Content.get_MemberByIndex(10);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(10, value);
			}
		}

		/// <summary>
		/// True if this category is for trousers
		/// </summary>
		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "fe670ac1-7d63-45ca-95be-bb2beb3dccb2", Index = 11)]
		[global::System.ComponentModel.Browsable(false)]
		public bool IsTrouser
		{
			get
			{
				bool result = (bool) eco_Content.get_MemberByIndex(11);
				return result;
			}
			set
			{
				eco_Content.set_MemberByIndex(11, value);
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("multiplicity", "0..*")]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute("AssociationEnd", Index = 12, Id = "580cd97f-ec31-4877-891c-10d83237dfef")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("association", typeof(CoreClasses.CategoryPackages), Index = 0)]
		public IPackageList Packages
		{
			get
			{
				// A new adapter is built on every read over whatever slot 12 holds. If that value
				// is not an IList, the as-cast hands null to the adapter. There is no setter, so
				// callers change the association through the adapter's Add, Insert and Remove.
				IPackageList result = new Package.PackageListAdapter(eco_Content.get_MemberByIndex(12) as System.Collections.IList);
				return result;
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("multiplicity", "0..*")]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute("AssociationEnd", Index = 13, Id = "a137627a-2d18-45b3-a618-bb87668913b9")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("association", typeof(CoreClasses.CategoryPricing), Index = 0)]
		public IPricingList CategoryPrices
		{
			get
			{
				// Same pattern for slot 13, wrapped in Pricing's adapter.
				IPricingList result = new Pricing.PricingListAdapter(eco_Content.get_MemberByIndex(13) as System.Collections.IList);
				return result;
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute("AssociationEnd", Index = 14, Id = "e10d7717-ea4f-44cb-af1d-0f7822342c4a")]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("aggregation", global::Elrevia.Eco.UmlRt.AggregationKind.Composite)]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("multiplicity", "0..*")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("association", typeof(CoreClasses.StockCategories), Index = 1)]
		public IStockList CategoryStock
		{
			get
			{
				// Slot 14 is marked as the composite end of StockCategories by its aggregation
				// meta-attribute; reading it wraps the list the same way as the other two
				// association properties.
				IStockList result = new Stock.StockListAdapter(eco_Content.get_MemberByIndex(14) as System.Collections.IList);
				return result;
			}
		}

		#endregion

		#region .ctor and .dtor

		public Category(global::Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
		{
			// Initialize runs before the try block, so the content already exists when any code
			// inside it runs. If that code throws, the exception is stored in ExceptObject,
			// Deinitialize returns the content to the factory, and the original exception is
			// rethrown.
			this.Initialize(serviceProvider);
			try
			{
			}
			catch(global::System.Exception e)
			{
				global::Elrevia.Delphi.Units.System.ExceptObject = e;
				this.Deinitialize(serviceProvider);
				throw;
			}
		}

		/// <summary>
		/// Leaves eco_Content null. Properties throw until content is supplied, which only this
		/// class or a derived class can do through the protected Initialize.
		/// </summary>
		public Category()
		{
		}

		#endregion

		#region IObjectProvider Members

		global::Elrevia.Eco.ObjectRepresentation.IObject global::Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
		{ 
			// Explicit IObjectProvider implementation. It returns the same eco_Content.AsIObject()
			// call as the public AsIObject, typed here as IObject.
			global::Elrevia.Eco.ObjectRepresentation.IObject result = eco_Content.AsIObject();
			return result;
		}
		#endregion

		#region IMemberAccess Members

		public virtual object get_MemberByIndex([global::System.Runtime.InteropServices.In] int index)
		{
			// Category serves none of its members through this method, so every index, 0 through
			// 14 included, throws IndexOutOfRangeException. The properties read eco_Content
			// directly, and a derived class can override this because it is virtual.
			throw new global::System.IndexOutOfRangeException(); 
		}

		public virtual void set_MemberByIndex([global::System.Runtime.InteropServices.In] int index, object value)
		{
			throw new global::System.IndexOutOfRangeException(); 
		}
		#endregion

		#region Methods

		protected void Initialize(global::Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
		{
			// Does nothing when content is already present, so a second call keeps the first
			// content.
			if (this.eco_Content == null) 
			{
				// If the provider has no such service, the as-cast yields null and the next line
				// throws NullReferenceException.
				global::Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(global::Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as global::Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
				this.eco_Content = factory.CreateContent(this);
				// LoopbackValid is called only after the field holds the new content.
				eco_Content.LoopbackValid();
			}
		}

		protected void Deinitialize(global::Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
		{
			// Counterpart to Initialize for a failed construction. It reports the content through
			// CreateContentFailed and then clears the field, so a second call does nothing.
			if (this.eco_Content != null) 
			{
				global::Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(global::Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as global::Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
				factory.CreateContentFailed(eco_Content, this);
				this.eco_Content = null;
			}
		}
		#endregion

		#region ICollectable Members

		public void Free()
		{
			global::Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.TClass))]
		public global::Elrevia.Delphi.TClass ClassType()
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(Category.MetaCategory Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassName(((global::Elrevia.Delphi.TClass) Self));
		} 

		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(Category.MetaCategory Self, [global::System.Runtime.InteropServices.In] string Name)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(((global::Elrevia.Delphi.TClass) Self), Name);
		} 

		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.TClass))]
		public static global::Elrevia.Delphi.TClass ClassParent(Category.MetaCategory Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassParent(((global::Elrevia.Delphi.TClass) Self));
		} 

		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(Category.MetaCategory Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassInfo(((global::Elrevia.Delphi.TClass) Self));
		} 

		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(Category.MetaCategory Self, global::Elrevia.Delphi.TClass AClass)
		{
			return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(((global::Elrevia.Delphi.TClass) Self), AClass);
		} 

		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(Category.MetaCategory Self, [global::System.Runtime.InteropServices.In] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodAddress(((global::Elrevia.Delphi.TClass) Self), AName);
		} 

		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(Category.MetaCategory Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodName(((global::Elrevia.Delphi.TClass) Self), ACode);
		} 

		public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion

		#region  Cleanup code 

		static Category()
		{
			// Same forced initialization as in Eco_LoopbackIndices, run before Category is first
			// used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
		}

		#endregion

		#region CategoryListAdapter

		/// <summary>
		/// Typed view over an untyped IList of Category objects; Package.Categories returns one.
		/// Reads cast each element with as, while writes and searches pass values to Adaptee
		/// unchanged.
		/// </summary>
		public class CategoryListAdapter: global::Elrevia.Eco.ObjectImplementation.ObjectListAdapter, ICategoryList, global::System.Collections.IEnumerable, global::System.Collections.ICollection
		{
			/// <summary>
			/// The explicit ICollection members route to the public get_ methods, which read the
			/// base class's values.
			/// </summary>
			int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
			/// <summary>
			/// The ICategoryList indexer forwards to get_Item and set_Item.
			/// </summary>
			Category ICategoryList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
			public CategoryListAdapter(global::System.Collections.IList source) 
				: base(source)
			{
			}
			#region ICategoryList Members

			[global::System.Runtime.CompilerServices.SpecialName]
			public Category get_Item(int index)
			{
				// For a list holding a Category and then some other object, index 1 returns null
				// rather than throwing.
				Category result = Adaptee[index] as Category;
				return result;
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			public void set_Item(int index, Category Value)
			{
				Adaptee[index] = Value;
			}
			public int Add(Category value)
			{
				// Returns the position reported by Adaptee.Add.
				int result = Adaptee.Add(value);
				return result;
			}
			
			public bool Contains(Category value)
			{
				bool result = Adaptee.Contains(value);
				return result;
			}
			
			public int IndexOf(Category value)
			{
				// Equality and the not-found result are whatever Adaptee.IndexOf uses.
				int result = Adaptee.IndexOf(value);
				return result;
			}
			
			public void Insert(int index, Category value)
			{
				Adaptee.Insert(index, value);
			}
			
			public void Remove(Category value)
			{
				Adaptee.Remove(value);
			}
			
			#endregion
			
			static CategoryListAdapter()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			}

			#region ICollection Members

			public void CopyTo([global::System.Runtime.InteropServices.In] global::System.Array array, int index)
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
			#endregion

			#region IEnumerable Members

			public global::System.Collections.IEnumerator GetEnumerator()
			{
				// Enumerates through the base class, so elements come back untyped and callers
				// cast them themselves.
				global::System.Collections.IEnumerator result = base.GetEnumerator();
				return result;
			}

			public void Clear()
			{
				base.Clear();
			}

			public void RemoveAt(int index)
			{
				// Clear and RemoveAt act on the base class's list rather than going through
				// Adaptee here.
				base.RemoveAt(index);
			}
			#endregion
		}
		
		#endregion

	}

	#endregion

}
