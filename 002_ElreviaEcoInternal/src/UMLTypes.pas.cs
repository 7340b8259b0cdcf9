namespace Elrevia.Eco.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Security;
	using Elrevia.Delphi;
	using Elrevia.Eco;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Internal;
	using Elrevia.Eco.UmlRt;
    
	/// <summary>
	/// Collection type whose Kind is Set. Its name is derived from the base collection type's name,
	/// and every interface member below only forwards to CollectionTypeBase.
	/// </summary>
	internal sealed class SetType : CollectionTypeBase, ISetType
	{
        
		public override CollectionTypeKind get_Kind()
		{
			CollectionTypeKind _result = CollectionTypeKind.Set;
			return _result;
		}
        
		/// <summary>
		/// Only the first "Collection" in the base name matters here because Replace changes every
		/// occurrence. For example "IntegerCollection" becomes "IntegerSet", but a base name
		/// without "Collection" is kept unchanged, so two kinds could then share one name.
		/// </summary>
		public SetType(ICollectionType BaseType) : 
				base(BaseType, ((IModelElement)(BaseType)).Name.Replace("Collection", "Set"))
		{
		}
        
		/// <summary>
		/// Forces the BoldSystemRT unit's class constructor to run before this type is used, so
		/// that unit-level state is initialised first. Every class in these files does the same, so
		/// keep this line when adding new types.
		/// </summary>
		static SetType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
		}
        
		/// <summary>
		/// These explicit forwards map the interface members onto the inherited implementations.
		/// Removing one changes which member the interface binds to.
		/// </summary>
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
        
		public string get_Name()
		{
			string _result = base.get_Name();
			return _result;
		}
        
		public IConstraintCollection get_Constraints()
		{
			IConstraintCollection _result = base.get_Constraints();
			return _result;
		}
        
		public ITaggedValueCollection get_TaggedValues()
		{
			ITaggedValueCollection _result = base.get_TaggedValues();
			return _result;
		}
        
		public IPackage get_Package()
		{
			IPackage _result = base.get_Package();
			return _result;
		}
        
		public System.Type get_ObjectType()
		{
			System.Type _result = base.get_ObjectType();
			return _result;
		}
        
		public IClassifierCollection get_SubTypes()
		{
			IClassifierCollection _result = base.get_SubTypes();
			return _result;
		}
        
		public IClassifierCollection get_SuperTypes()
		{
			IClassifierCollection _result = base.get_SuperTypes();
			return _result;
		}
        
		public IFeatureCollection get_Features()
		{
			IFeatureCollection _result = base.get_Features();
			return _result;
		}
        
		public ClassifierType get_ClassifierType()
		{
			ClassifierType _result = base.get_ClassifierType();
			return _result;
		}
        
		public IEcoClassifier get_EcoClassifier()
		{
			IEcoClassifier _result = base.get_EcoClassifier();
			return _result;
		}
        
		public ICollectionType get_CollectionType()
		{
			ICollectionType _result = base.get_CollectionType();
			return _result;
		}
        
		public IClassifier get_ElementType()
		{
			IClassifier _result = base.get_ElementType();
			return _result;
		}
        
		public ICollectionKinds get_CollectionKinds()
		{
			ICollectionKinds _result = base.get_CollectionKinds();
			return _result;
		}
	}
    
	/// <summary>
	/// Collection type whose Kind is Sequence. It mirrors SetType and differs only in the Kind
	/// value and the name suffix.
	/// </summary>
	internal sealed class SequenceType : CollectionTypeBase, ISequenceType
	{
        
		public override CollectionTypeKind get_Kind()
		{
			CollectionTypeKind _result = CollectionTypeKind.Sequence;
			return _result;
		}
        
		/// <summary>
		/// For example "IntegerCollection" becomes "IntegerSequence". A base name containing no
		/// "Collection" passes through unchanged.
		/// </summary>
		public SequenceType(ICollectionType BaseType) : 
				base(BaseType, ((IModelElement)(BaseType)).Name.Replace("Collection", "Sequence"))
		{
		}
        
		static SequenceType()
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
        
		public string get_Name()
		{
			string _result = base.get_Name();
			return _result;
		}
        
		public IConstraintCollection get_Constraints()
		{
			IConstraintCollection _result = base.get_Constraints();
			return _result;
		}
        
		public ITaggedValueCollection get_TaggedValues()
		{
			ITaggedValueCollection _result = base.get_TaggedValues();
			return _result;
		}
        
		public IPackage get_Package()
		{
			IPackage _result = base.get_Package();
			return _result;
		}
        
		public System.Type get_ObjectType()
		{
			System.Type _result = base.get_ObjectType();
			return _result;
		}
        
		public IClassifierCollection get_SubTypes()
		{
			IClassifierCollection _result = base.get_SubTypes();
			return _result;
		}
        
		public IClassifierCollection get_SuperTypes()
		{
			IClassifierCollection _result = base.get_SuperTypes();
			return _result;
		}
        
		public IFeatureCollection get_Features()
		{
			IFeatureCollection _result = base.get_Features();
			return _result;
		}
        
		public ClassifierType get_ClassifierType()
		{
			ClassifierType _result = base.get_ClassifierType();
			return _result;
		}
        
		public IEcoClassifier get_EcoClassifier()
		{
			IEcoClassifier _result = base.get_EcoClassifier();
			return _result;
		}
        
		public ICollectionType get_CollectionType()
		{
			ICollectionType _result = base.get_CollectionType();
			return _result;
		}
        
		public IClassifier get_ElementType()
		{
			IClassifier _result = base.get_ElementType();
			return _result;
		}
        
		public ICollectionKinds get_CollectionKinds()
		{
			ICollectionKinds _result = base.get_CollectionKinds();
			return _result;
		}
	}
    
	/// <summary>
	/// Collection type whose Kind is OrderedSet. It mirrors SetType and differs only in the Kind
	/// value and the name suffix.
	/// </summary>
	internal sealed class OrderedSetType : CollectionTypeBase, IOrderedSetType
	{
        
		public override CollectionTypeKind get_Kind()
		{
			CollectionTypeKind _result = CollectionTypeKind.OrderedSet;
			return _result;
		}
        
		/// <summary>
		/// For example "IntegerCollection" becomes "IntegerOrderedSet".
		/// </summary>
		public OrderedSetType(ICollectionType BaseType) : 
				base(BaseType, ((IModelElement)(BaseType)).Name.Replace("Collection", "OrderedSet"))
		{
		}
        
		static OrderedSetType()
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
        
		public string get_Name()
		{
			string _result = base.get_Name();
			return _result;
		}
        
		public IConstraintCollection get_Constraints()
		{
			IConstraintCollection _result = base.get_Constraints();
			return _result;
		}
        
		public ITaggedValueCollection get_TaggedValues()
		{
			ITaggedValueCollection _result = base.get_TaggedValues();
			return _result;
		}
        
		public IPackage get_Package()
		{
			IPackage _result = base.get_Package();
			return _result;
		}
        
		public System.Type get_ObjectType()
		{
			System.Type _result = base.get_ObjectType();
			return _result;
		}
        
		public IClassifierCollection get_SubTypes()
		{
			IClassifierCollection _result = base.get_SubTypes();
			return _result;
		}
        
		public IClassifierCollection get_SuperTypes()
		{
			IClassifierCollection _result = base.get_SuperTypes();
			return _result;
		}
        
		public IFeatureCollection get_Features()
		{
			IFeatureCollection _result = base.get_Features();
			return _result;
		}
        
		public ClassifierType get_ClassifierType()
		{
			ClassifierType _result = base.get_ClassifierType();
			return _result;
		}
        
		public IEcoClassifier get_EcoClassifier()
		{
			IEcoClassifier _result = base.get_EcoClassifier();
			return _result;
		}
        
		public ICollectionType get_CollectionType()
		{
			ICollectionType _result = base.get_CollectionType();
			return _result;
		}
        
		public IClassifier get_ElementType()
		{
			IClassifier _result = base.get_ElementType();
			return _result;
		}
        
		public ICollectionKinds get_CollectionKinds()
		{
			ICollectionKinds _result = base.get_CollectionKinds();
			return _result;
		}
	}
}
