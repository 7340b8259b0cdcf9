/*
 * Defines three collection types that differ only in their kind and name. Each one passes an
 * existing collection type to CollectionTypeBase, together with a name made by replacing
 * "Collection" in that type's name, and reports a fixed CollectionTypeKind. Kind overrides the
 * base getter. Every other classifier and model-element member is a public method that forwards to
 * the matching CollectionTypeBase getter, and explicit interface implementations route the
 * interface members to those methods. Each class runs BoldSystemRT's class constructor before its
 * own statics are used.
 */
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
	/// Set flavour of a collection type: everything except Kind and the derived name comes from
	/// CollectionTypeBase.
	/// </summary>
	internal sealed class SetType : CollectionTypeBase, ISetType
	{
        
		CollectionTypeKind global::Elrevia.Eco.UmlRt.ICollectionType.Kind { get { return get_Kind(); } }
		/// <summary>
		/// Overrides the base getter, and the explicit ICollectionType.Kind above routes to it, so
		/// either access path reports Set.
		/// </summary>
		public override CollectionTypeKind get_Kind()
		{
			CollectionTypeKind _result = CollectionTypeKind.Set;
			return _result;
		}
        
		/// <summary>
		/// The name is built before the base constructor runs. A base type named
		/// "IntegerCollection" gives "IntegerSet". Replace changes every occurrence, and a name
		/// without "Collection" is left unchanged, so the set then has its base type's name. A null
		/// BaseType fails at this cast before CollectionTypeBase is reached.
		/// </summary>
		public SetType(ICollectionType BaseType) : 
				base(BaseType, ((IModelElement)(BaseType)).Name.Replace("Collection", "Set"))
		{
		}
        
		/// <summary>
		/// Forces BoldSystemRT's static constructor to run before any static use of SetType.
		/// </summary>
		static SetType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
		}
        
		/// <summary>
		/// Identity and its hash code forward to CollectionTypeBase, so sets compare the way that
		/// base compares them.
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
        
		string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
		public string get_Name()
		{
			string _result = base.get_Name();
			return _result;
		}
        
		IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
		public IConstraintCollection get_Constraints()
		{
			IConstraintCollection _result = base.get_Constraints();
			return _result;
		}
        
		ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
		public ITaggedValueCollection get_TaggedValues()
		{
			ITaggedValueCollection _result = base.get_TaggedValues();
			return _result;
		}
        
		IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
		public IPackage get_Package()
		{
			IPackage _result = base.get_Package();
			return _result;
		}
        
		/// <summary>
		/// The classifier getters from here down only forward to CollectionTypeBase; the explicit
		/// interface properties above each getter make ISetType callers reach them.
		/// </summary>
		System.Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
		public System.Type get_ObjectType()
		{
			System.Type _result = base.get_ObjectType();
			return _result;
		}
        
		IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
		public IClassifierCollection get_SubTypes()
		{
			IClassifierCollection _result = base.get_SubTypes();
			return _result;
		}
        
		IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
		public IClassifierCollection get_SuperTypes()
		{
			IClassifierCollection _result = base.get_SuperTypes();
			return _result;
		}
        
		IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
		public IFeatureCollection get_Features()
		{
			IFeatureCollection _result = base.get_Features();
			return _result;
		}
        
		ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
		public ClassifierType get_ClassifierType()
		{
			ClassifierType _result = base.get_ClassifierType();
			return _result;
		}
        
		IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
		public IEcoClassifier get_EcoClassifier()
		{
			IEcoClassifier _result = base.get_EcoClassifier();
			return _result;
		}
        
		ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
		public ICollectionType get_CollectionType()
		{
			ICollectionType _result = base.get_CollectionType();
			return _result;
		}
        
		/// <summary>
		/// Element type and collection kinds come unchanged from the base implementation.
		/// </summary>
		IClassifier global::Elrevia.Eco.UmlRt.ICollectionType.ElementType { get { return get_ElementType(); } }
		public IClassifier get_ElementType()
		{
			IClassifier _result = base.get_ElementType();
			return _result;
		}
        
		ICollectionKinds global::Elrevia.Eco.UmlRt.ICollectionType.CollectionKinds { get { return get_CollectionKinds(); } }
		public ICollectionKinds get_CollectionKinds()
		{
			ICollectionKinds _result = base.get_CollectionKinds();
			return _result;
		}
	}
    
	/// <summary>
	/// Sequence flavour: same structure as SetType, differing only in Kind and the word that
	/// replaces "Collection".
	/// </summary>
	internal sealed class SequenceType : CollectionTypeBase, ISequenceType
	{
        
		CollectionTypeKind global::Elrevia.Eco.UmlRt.ICollectionType.Kind { get { return get_Kind(); } }
		/// <summary>
		/// Reports Sequence through both the override and the explicit ICollectionType.Kind
		/// property.
		/// </summary>
		public override CollectionTypeKind get_Kind()
		{
			CollectionTypeKind _result = CollectionTypeKind.Sequence;
			return _result;
		}
        
		/// <summary>
		/// "IntegerCollection" becomes "IntegerSequence"; the same Replace rules and null behaviour
		/// as in SetType apply.
		/// </summary>
		public SequenceType(ICollectionType BaseType) : 
				base(BaseType, ((IModelElement)(BaseType)).Name.Replace("Collection", "Sequence"))
		{
		}
        
		/// <summary>
		/// Ensures BoldSystemRT's class constructor has run before SequenceType's statics are used.
		/// </summary>
		static SequenceType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
		}
        
		/// <summary>
		/// Equality and hashing defer to CollectionTypeBase.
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
        
		string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
		public string get_Name()
		{
			string _result = base.get_Name();
			return _result;
		}
        
		IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
		public IConstraintCollection get_Constraints()
		{
			IConstraintCollection _result = base.get_Constraints();
			return _result;
		}
        
		ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
		public ITaggedValueCollection get_TaggedValues()
		{
			ITaggedValueCollection _result = base.get_TaggedValues();
			return _result;
		}
        
		IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
		public IPackage get_Package()
		{
			IPackage _result = base.get_Package();
			return _result;
		}
        
		/// <summary>
		/// Forwarding getters for ISequenceType's classifier members; none of them adds logic.
		/// </summary>
		System.Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
		public System.Type get_ObjectType()
		{
			System.Type _result = base.get_ObjectType();
			return _result;
		}
        
		IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
		public IClassifierCollection get_SubTypes()
		{
			IClassifierCollection _result = base.get_SubTypes();
			return _result;
		}
        
		IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
		public IClassifierCollection get_SuperTypes()
		{
			IClassifierCollection _result = base.get_SuperTypes();
			return _result;
		}
        
		IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
		public IFeatureCollection get_Features()
		{
			IFeatureCollection _result = base.get_Features();
			return _result;
		}
        
		ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
		public ClassifierType get_ClassifierType()
		{
			ClassifierType _result = base.get_ClassifierType();
			return _result;
		}
        
		IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
		public IEcoClassifier get_EcoClassifier()
		{
			IEcoClassifier _result = base.get_EcoClassifier();
			return _result;
		}
        
		ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
		public ICollectionType get_CollectionType()
		{
			ICollectionType _result = base.get_CollectionType();
			return _result;
		}
        
		/// <summary>
		/// Element type is whatever CollectionTypeBase reports.
		/// </summary>
		IClassifier global::Elrevia.Eco.UmlRt.ICollectionType.ElementType { get { return get_ElementType(); } }
		public IClassifier get_ElementType()
		{
			IClassifier _result = base.get_ElementType();
			return _result;
		}
        
		ICollectionKinds global::Elrevia.Eco.UmlRt.ICollectionType.CollectionKinds { get { return get_CollectionKinds(); } }
		public ICollectionKinds get_CollectionKinds()
		{
			ICollectionKinds _result = base.get_CollectionKinds();
			return _result;
		}
	}
    
	/// <summary>
	/// Ordered-set flavour: again only Kind and the substituted name differ from the other two
	/// classes.
	/// </summary>
	internal sealed class OrderedSetType : CollectionTypeBase, IOrderedSetType
	{
        
		CollectionTypeKind global::Elrevia.Eco.UmlRt.ICollectionType.Kind { get { return get_Kind(); } }
		/// <summary>
		/// Reports OrderedSet through both the override and the explicit ICollectionType.Kind
		/// property.
		/// </summary>
		public override CollectionTypeKind get_Kind()
		{
			CollectionTypeKind _result = CollectionTypeKind.OrderedSet;
			return _result;
		}
        
		/// <summary>
		/// "IntegerCollection" becomes "IntegerOrderedSet". As with the other two kinds, every
		/// "Collection" in the name is replaced, and a missing one leaves the name as it was.
		/// </summary>
		public OrderedSetType(ICollectionType BaseType) : 
				base(BaseType, ((IModelElement)(BaseType)).Name.Replace("Collection", "OrderedSet"))
		{
		}
        
		/// <summary>
		/// Triggers BoldSystemRT's class constructor before OrderedSetType's statics are used.
		/// </summary>
		static OrderedSetType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
		}
        
		/// <summary>
		/// IsSame and GetIsSameHashCode defer to CollectionTypeBase.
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
        
		string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
		public string get_Name()
		{
			string _result = base.get_Name();
			return _result;
		}
        
		IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
		public IConstraintCollection get_Constraints()
		{
			IConstraintCollection _result = base.get_Constraints();
			return _result;
		}
        
		ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
		public ITaggedValueCollection get_TaggedValues()
		{
			ITaggedValueCollection _result = base.get_TaggedValues();
			return _result;
		}
        
		IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
		public IPackage get_Package()
		{
			IPackage _result = base.get_Package();
			return _result;
		}
        
		/// <summary>
		/// Remaining classifier getters forward to the base so the explicit IOrderedSetType members
		/// resolve here.
		/// </summary>
		System.Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
		public System.Type get_ObjectType()
		{
			System.Type _result = base.get_ObjectType();
			return _result;
		}
        
		IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
		public IClassifierCollection get_SubTypes()
		{
			IClassifierCollection _result = base.get_SubTypes();
			return _result;
		}
        
		IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
		public IClassifierCollection get_SuperTypes()
		{
			IClassifierCollection _result = base.get_SuperTypes();
			return _result;
		}
        
		IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
		public IFeatureCollection get_Features()
		{
			IFeatureCollection _result = base.get_Features();
			return _result;
		}
        
		ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
		public ClassifierType get_ClassifierType()
		{
			ClassifierType _result = base.get_ClassifierType();
			return _result;
		}
        
		IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
		public IEcoClassifier get_EcoClassifier()
		{
			IEcoClassifier _result = base.get_EcoClassifier();
			return _result;
		}
        
		ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
		public ICollectionType get_CollectionType()
		{
			ICollectionType _result = base.get_CollectionType();
			return _result;
		}
        
		IClassifier global::Elrevia.Eco.UmlRt.ICollectionType.ElementType { get { return get_ElementType(); } }
		public IClassifier get_ElementType()
		{
			IClassifier _result = base.get_ElementType();
			return _result;
		}
        
		/// <summary>
		/// Collection kinds come straight from CollectionTypeBase.
		/// </summary>
		ICollectionKinds global::Elrevia.Eco.UmlRt.ICollectionType.CollectionKinds { get { return get_CollectionKinds(); } }
		public ICollectionKinds get_CollectionKinds()
		{
			ICollectionKinds _result = base.get_CollectionKinds();
			return _result;
		}
	}
}
