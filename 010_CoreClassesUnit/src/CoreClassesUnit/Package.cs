/*
 * Package is a Stock subclass that adds two association members in content slots 13 and 14.
 * Categories is the other end of the CategoryPackages association that Category.Packages exposes,
 * and HiredPackageItems holds hired-item links. Each property wraps the list in its slot in a
 * typed adapter that is rebuilt on every read. Its constructors pass the content or service
 * provider on to Stock. PackageListAdapter gives a typed view over lists of Package and is what
 * Category.Packages returns.
 */
namespace CoreClassesUnit
{

	#region Package

	[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("stereotype", "Thing")]
	[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute(Id = "6e1ee018-3bb4-4b8c-a276-b0e37ffe0beb")]
	[global::Elrevia.Delphi.TUnitNameAttribute("CoreClassesUnit")]
	public partial class Package: Stock 
	{

		#region Properties

		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("multiplicity", "1..*")]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute("AssociationEnd", Index = 13, Id = "898a1772-405f-4fdc-a251-df26d7bca19a")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("association", typeof(CoreClasses.CategoryPackages), Index = 1)]
		public ICategoryList Categories
		{
			get
			{
				// The 1..* multiplicity is only metadata; this getter returns the list in slot 13
				// whatever its size. A new CategoryListAdapter is built on each read, and there is
				// no setter, so changes go through the adapter.
				ICategoryList result = new Category.CategoryListAdapter(eco_Content.get_MemberByIndex(13) as System.Collections.IList);
				return result;
			}
		}

		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("association", typeof(CoreClasses.HiredPackage), Index = 1)]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlMetaAttributeAttribute("multiplicity", "0..*")]
		[global::Elrevia.Eco.UmlCodeAttributes.UmlElementAttribute("AssociationEnd", Index = 14, Id = "e3ef38dc-c577-4055-b44f-c0c28796e2cb")]
		[global::System.ComponentModel.Browsable(false)]
		public IHiredItemList HiredPackageItems
		{
			get
			{
				// Slot 14 is wrapped in HiredItem's adapter. Like Categories, it is read-only and
				// rebuilt on each access; a non-IList value in the slot reaches the adapter as
				// null.
				IHiredItemList result = new HiredItem.HiredItemListAdapter(eco_Content.get_MemberByIndex(14) as System.Collections.IList);
				return result;
			}
		}

		#endregion

		#region .Ctor and .dtor

		/// <summary>
		/// Passes existing content straight to the base constructor and adds nothing.
		/// </summary>
		public Package(global::Elrevia.Eco.ObjectImplementation.IContent content)
			: base(content)
		{
		}

		public Package(global::Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
			: base(serviceProvider)
		{
			// The base constructor does the set-up before this try block. If code inside it
			// throws, the exception is stored in ExceptObject, Deinitialize releases the content,
			// and the exception is rethrown.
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
		/// Calls Stock's parameterless constructor implicitly and sets up no content itself.
		/// </summary>
		public Package()
		{
		}

		#region Loopback Member Declarations

		public partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Package's own members occupy slots 13 and 14, so counting from 0 gives 15; slots
			/// below 13 are not declared in this class. Each constant must match the Index on the
			/// property of the same name.
			/// </summary>
			public const byte Eco_FirstMember= 13;
			public const byte Eco_MemberCount= 15;
			public const byte Categories= 13;
			public const byte HiredPackageItems= 14;

			public void Free()
			{
				global::Elrevia.Delphi.TObjectHelper.Free(this);
			}

			[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.TClass))]
			public global::Elrevia.Delphi.TClass ClassType()
			{
				return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
			}

			/// <summary>
			/// Class-level methods cast the metaclass Self to TClass and forward to TObjectHelper,
			/// as in Category's nested class.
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
			static Eco_LoopbackIndices()
			{
				// Forces CoreClassesUnit.Units.CoreClassesUnit to initialize before this nested
				// type is used; repeat calls do nothing.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			}
			
			public Eco_LoopbackIndices() 
				: base()
			{
			}
		}
		
		#endregion

		#endregion

		#region  Cleanup code 

		static Package()
		{
			// Same forced initialization, run before Package is first used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
		}

		#endregion

		#region PackageListAdapter

		/// <summary>
		/// Typed view over the list in Category.Packages. get_Item's as-cast returns null for an
		/// element that is not a Package, and every write and search passes the value to Adaptee
		/// unchanged.
		/// </summary>
		public class PackageListAdapter: global::Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IPackageList, global::System.Collections.IEnumerable, global::System.Collections.ICollection
		{
			/// <summary>
			/// Explicit ICollection members route through the public get_ methods to the base
			/// class.
			/// </summary>
			int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
			Package IPackageList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
			public PackageListAdapter(global::System.Collections.IList source) 
				: base(source)
			{
			}
			#region IPackageList Members

			[global::System.Runtime.CompilerServices.SpecialName]
			public Package get_Item(int index)
			{
				Package result = Adaptee[index] as Package;
				return result;
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			public void set_Item(int index, Package Value)
			{
				Adaptee[index] = Value;
			}
			
			public int Add(Package value)
			{
				// Returns the index reported by Adaptee.Add.
				int result = Adaptee.Add(value);
				return result;
			}
			
			public bool Contains(Package value)
			{
				bool result = Adaptee.Contains(value);
				return result;
			}
			
			public int IndexOf(Package value)
			{
				int result = Adaptee.IndexOf(value);
				return result;
			}
			
			public void Insert(int index, Package value)
			{
				Adaptee.Insert(index, value);
			}
			
			public void Remove(Package value)
			{
				Adaptee.Remove(value);
			}
			
			#endregion
			
			static PackageListAdapter()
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
				// Enumerates through the base class, so elements come back untyped.
				global::System.Collections.IEnumerator result = base.GetEnumerator();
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

	}

	#endregion

}
