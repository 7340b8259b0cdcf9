/*
 * Keeps the model's simple value types and lets callers find them. SimpleTypeImpl wraps a .NET
 * type with a non-null default value, its own collection type and a table of converters to other
 * classifiers. Conformance checks and value conversion both read that table, and
 * AsObjectFromString turns text into values of the wrapped type. SimpleTypeImplCollection finds
 * these types by name and also by wrapped .NET type, and Add keeps the two lookups in step.
 * UmlPackageCollection gives a typed view of packages over the same named-collection base.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Collections;
	using Elrevia.Delphi;
	using Elrevia.Eco;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Internal;
	using Elrevia.Eco.UmlRt;
    
	/// <summary>
	/// Named collection of simple types with a second index from each item's ObjectType to the
	/// item; in this class only Add writes to both indexes.
	/// </summary>
	public sealed class SimpleTypeImplCollection : ModelElementNamedCollectionBase, IClassifierCollection
	{
        
		/// <summary>
		/// Maps a System.Type to its registered simple type; it starts empty and is written here
		/// only by Add.
		/// </summary>
		internal Hashtable fTypeByObjectType;
        
		IClassifier global::Elrevia.Eco.UmlRt.IClassifierCollection.this[int Index] { get { return get_Item(Index); } }
		/// <summary>
		/// The direct cast throws InvalidCastException for a stored item that is not a
		/// SimpleTypeImpl, where GetSimpleTypeImplByNamex returns null instead.
		/// </summary>
		public IClassifier get_Item(int Index)
		{
			IClassifier _result = (SimpleTypeImpl)(this.BaseGetItem(Index));
			return _result;
		}
        
		public IClassifier GetItemByName(string Name)
		{
			IClassifier _result = (SimpleTypeImpl)(this.BaseGetItemByName(Name));
			return _result;
		}
        
		public SimpleTypeImplCollection()
		{
			this.fTypeByObjectType = new Hashtable();
		}
        
		/// <summary>
		/// Adds by name first, then records the type mapping. If two added types wrap the same
		/// System.Int32, the second replaces the first in the type index, so
		/// GetSimpleTypeImplByType finds only the second.
		/// </summary>
		public void Add(ISimpleType Item)
		{
			this.AddNamed(Item);
			this.fTypeByObjectType[Item.ObjectType] = Item;
		}
        
		public SimpleTypeImpl GetSimpleTypeImplByNamex(string Name)
		{
			SimpleTypeImpl _result = this.BaseGetItemByName(Name) as SimpleTypeImpl;
			return _result;
		}
        
		/// <summary>
		/// Matches only the exact Type key, so typeof(int?) does not find a type registered for
		/// typeof(int). Returns null when nothing is registered for the key or the entry is not a
		/// SimpleTypeImpl.
		/// </summary>
		public SimpleTypeImpl GetSimpleTypeImplByType(System.Type Type_)
		{
			SimpleTypeImpl _result = this.fTypeByObjectType[Type_] as SimpleTypeImpl;
			return _result;
		}
        
		/// <summary>
		/// RunClassConstructor makes BoldSystemRT's static constructor run before this class's
		/// statics are first used.
		/// </summary>
		static SimpleTypeImplCollection()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
		}
        
		public IEnumerator GetEnumerator()
		{
			IEnumerator _result = base.GetEnumerator();
			return _result;
		}
        
		public void CopyTo(Array arr, int index)
		{
			base.CopyTo(arr, index);
		}
        
		/// <summary>
		/// The explicit ICollection members route to these public getters, which only forward to
		/// the base collection.
		/// </summary>
		int global::System.Collections.ICollection.Count { get { return get_Count(); } }
		public int get_Count()
		{
			int _result = base.Count;
			return _result;
		}
        
		object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
		public object get_SyncRoot()
		{
			object _result = base.SyncRoot;
			return _result;
		}
        
		bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
		public bool get_IsSynchronized()
		{
			bool _result = base.IsSynchronized;
			return _result;
		}
	}
    
	/// <summary>
	/// Simple classifier backed by a .NET type. It conforms to itself and to each classifier that
	/// AddConversion gave a converter. It has no sub- or supertypes and no features, and IsA treats
	/// only the same element as related.
	/// </summary>
	public abstract class SimpleTypeImpl : TSimpleModelElementWithSystem, ISimpleType, IEcoSimpleType, IEcoClassifier
	{
        
		private System.Type fObjectType;
        
		/// <summary>
		/// Returned by AsObjectFromString for null or empty text; the constructor rejects null, so
		/// every constructed instance has a value here.
		/// </summary>
		private object fDefaultContent;
        
		private ICollectionType fCollectionTypeInfo;
        
		/// <summary>
		/// Maps a target classifier to its ITypeConverter. Keys are matched with
		/// ModelElementSameHash's provider and comparer rather than default object equality.
		/// </summary>
		private Hashtable fTypeConverters;
        
		System.Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
		public System.Type get_ObjectType()
		{
			System.Type _result = this.fObjectType;
			return _result;
		}
        
		ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
		public abstract ClassifierType get_ClassifierType();
        
		IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
		/// <summary>
		/// Each call builds a new collection that this type never fills, so changes to it are not
		/// kept.
		/// </summary>
		public IClassifierCollection get_SubTypes()
		{
			IClassifierCollection _result = new SimpleTypeImplCollection();
			return _result;
		}
        
		IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
		public IClassifierCollection get_SuperTypes()
		{
			IClassifierCollection _result = new SimpleTypeImplCollection();
			return _result;
		}
        
		IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
		public IFeatureCollection get_Features()
		{
			IFeatureCollection _result = new UmlFeatureImplCollection();
			return _result;
		}
        
		IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
		public IEcoClassifier get_EcoClassifier()
		{
			IEcoClassifier _result = this;
			return _result;
		}
        
		ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
		public ICollectionType get_CollectionType()
		{
			ICollectionType _result = this.fCollectionTypeInfo;
			return _result;
		}
        
		IEcoSimpleType global::Elrevia.Eco.UmlRt.ISimpleType.EcoSimpleType { get { return get_EcoSimpleType(); } }
		public IEcoSimpleType get_EcoSimpleType()
		{
			IEcoSimpleType _result = this;
			return _result;
		}
        
		/// <summary>
		/// IsA only tests IsSame, so the result is non-null only when one type reports IsSame with
		/// the other. For two different simple types, both checks fail and the result is null; a
		/// classifier that is not a SimpleTypeImpl also gives null.
		/// </summary>
		public IClassifier LeastCommonType(IClassifier Classifier)
		{
			SimpleTypeImpl OtherType = Classifier as SimpleTypeImpl;
			IClassifier _result;
			if ((OtherType != null))
			{
				if (this.IsA(OtherType))
				{
					_result = OtherType;
				}
				else
				{
					if (OtherType.IsA(this))
					{
						_result = this;
					}
					else
					{
						_result = null;
					}
				}
			}
			else
			{
				_result = null;
			}
			return _result;
		}
        
		/// <summary>
		/// After AddConversion(realType, c), ConformsTo(realType) is true. An unregistered target
		/// finds null in the table and returns false.
		/// </summary>
		public bool ConformsTo(IClassifier CompareElement)
		{
			if (((IModelElement)(CompareElement)).IsSame(((IModelElement)(this))))
			{
				return true;
			}
			else
			{
				return (this.fTypeConverters[CompareElement] != null);
			}
		}
        
		object global::Elrevia.Eco.UmlRt.IEcoSimpleType.DefaultContent { get { return get_DefaultContent(); } }
		public object get_DefaultContent()
		{
			object _result = this.fDefaultContent;
			return _result;
		}
        
		public object ConvertAsObject(object value, IClassifier toType)
		{
			if ((toType == null))
			{
				throw (new ArgumentNullException("toType"));
			}
			else
			{
				// The identity check comes before the converter lookup, so converting to this same
				// type returns the value unchanged, even null, without needing a converter.
				if (((IModelElement)(toType)).IsSame(((IModelElement)(this))))
				{
					return value;
				}
				else
				{
					ITypeConverter Converter;
					Converter = ((ITypeConverter)(this.fTypeConverters[toType]));
					if ((Converter != null))
					{
						// A null value passes through as null and the converter is not called.
						if ((value == null))
						{
							return null;
						}
						else
						{
							return Converter.Convert(value);
						}
					}
					else
					{
						// No registered converter means no conformance; the exception carries both
						// type names.
						throw (new ArgumentNonConformException(this.get_Name(), ((IModelElement)(toType)).Name));
					}
				}
			}
		}
        
		public bool IsA(IClassifier aType)
		{
			bool _result = this.IsSame(((IModelElement)(aType)));
			return _result;
		}
        
		IEcoTypeSystem global::Elrevia.Eco.UmlRt.IEcoClassifier.TypeSystem { get { return get_TypeSystem(); } }
		public IEcoTypeSystem get_TypeSystem()
		{
			IEcoTypeSystem _result = base.EcoTypeSystem;
			return _result;
		}
        
		bool global::Elrevia.Eco.UmlRt.IEcoClassifier.IsAbstract { get { return get_IsAbstract(); } }
		public bool get_IsAbstract()
		{
			bool _result = false;
			return _result;
		}
        
		/// <summary>
		/// The string "&lt;NULL&gt;" in any case, such as "&lt;null&gt;", gives null. Null or empty
		/// text gives fDefaultContent. Enumerations go through Enum.Parse, and all other types go
		/// through TBoxed.CreateBoxedFromString.
		/// </summary>
		public object AsObjectFromString(string value)
		{
			System.Exception Inner;
			try
			{
				// string.Compare accepts a null value and returns non-zero here, so null input
				// goes on to the IsNullOrEmpty test.
				if ((string.Compare(value, "<NULL>", true, System.Globalization.CultureInfo.InvariantCulture) == 0))
				{
					return null;
				}
				else
				{
					if (!string.IsNullOrEmpty(value))
					{
						if ((this.get_ClassifierType() == ClassifierType.Enumeration))
						{
							// Enum.Parse without ignoreCase matches member names case-sensitively;
							// an unknown name throws and is rewrapped below.
							return System.Enum.Parse(this.get_ObjectType(), value);
						}
						else
						{
							return TBoxed.CreateBoxedFromString(this.get_ObjectType(), value, false);
						}
					}
					else
					{
						return this.fDefaultContent;
					}
				}
			}
			catch (System.Exception E)
			{
				// Every failure is rethrown as an ArgumentException that names this type and the
				// rejected text. The message uses the current culture, and the original exception
				// is kept as InnerException.
				Inner = E;
				System.Globalization.CultureInfo culInfo;
				culInfo = System.Globalization.CultureInfo.CurrentCulture;
				string formatString;
				formatString = Elrevia.Eco.Internal.Units.RTModelConst.sCannotSetElementToValue;
				object[] argv;
				argv = new object[] {
						this.get_Name(),
						value};
				throw (new ArgumentException(string.Format(culInfo, formatString, argv), Inner));
			}
		}
        
		protected ITypeConverter GetTypeConverter(IClassifier ToType)
		{
			ITypeConverter _result = ((ITypeConverter)(this.fTypeConverters[ToType]));
			return _result;
		}
        
		/// <summary>
		/// The base constructor runs first, then a null DefaultContent throws before any field of
		/// this class is assigned.
		/// </summary>
		public SimpleTypeImpl(string Name, System.Type ObjectType, EcoTypeSystemImpl SystemTypeInfo, object DefaultContent) : 
				base(Name, SystemTypeInfo)
		{
			if ((DefaultContent == null))
			{
				throw (new ArgumentNullException("DefaultContent"));
			}
			else
			{
				this.fTypeConverters = new Hashtable(ModelElementSameHash.HashCodeProvider, ModelElementSameHash.Comparer);
				this.fObjectType = ObjectType;
				this.fCollectionTypeInfo = new CollectionTypeImpl(this, SystemTypeInfo);
				this.fDefaultContent = DefaultContent;
			}
		}
        
		/// <summary>
		/// Registers or replaces the converter for ToType, and a second call with a matching key
		/// overwrites the first. ConformsTo and ConvertAsObject read this table.
		/// </summary>
		public void AddConversion(IClassifier ToType, ITypeConverter Converter)
		{
			this.fTypeConverters[ToType] = Converter;
		}
        
		static SimpleTypeImpl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
		}
        
		public bool IsSame(IModelElement value)
		{
			bool _result = base.IsSame(value);
			return _result;
		}
        
		public int GetIsSameHashCode()
		{
			int _result = base.GetIsSameHashCode();
			return _result;
		}
        
		string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
		public string get_Name()
		{
			string _result = base.Name;
			return _result;
		}
        
		IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
		public IConstraintCollection get_Constraints()
		{
			IConstraintCollection _result = base.Constraints;
			return _result;
		}
        
		ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
		public ITaggedValueCollection get_TaggedValues()
		{
			ITaggedValueCollection _result = base.TaggedValues;
			return _result;
		}
        
		IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
		public IPackage get_Package()
		{
			IPackage _result = base.Package;
			return _result;
		}
	}
    
	/// <summary>
	/// Typed view that casts stored items to IPackage; an item that does not implement IPackage
	/// makes get_Item and GetItemByName throw InvalidCastException.
	/// </summary>
	public sealed class UmlPackageCollection : ModelElementNamedCollectionBase, IPackageCollection
	{
        
		IPackage global::Elrevia.Eco.UmlRt.IPackageCollection.this[int Index] { get { return get_Item(Index); } }
		public IPackage get_Item(int Index)
		{
			IPackage _result = ((IPackage)(this.BaseGetItem(Index)));
			return _result;
		}
        
		public IPackage GetItemByName(string Name)
		{
			IPackage _result = ((IPackage)(this.BaseGetItemByName(Name)));
			return _result;
		}
        
		static UmlPackageCollection()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
		}
        
		public UmlPackageCollection()
		{
		}
        
		public IEnumerator GetEnumerator()
		{
			IEnumerator _result = base.GetEnumerator();
			return _result;
		}
        
		public void CopyTo(Array arr, int index)
		{
			base.CopyTo(arr, index);
		}
        
		int global::System.Collections.ICollection.Count { get { return get_Count(); } }
		public int get_Count()
		{
			int _result = base.Count;
			return _result;
		}
        
		object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
		public object get_SyncRoot()
		{
			object _result = base.SyncRoot;
			return _result;
		}
        
		bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
		public bool get_IsSynchronized()
		{
			bool _result = base.IsSynchronized;
			return _result;
		}
	}
}
