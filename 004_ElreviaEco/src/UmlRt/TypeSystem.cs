/*
 * Declares the runtime model's contracts: the type system that finds classifiers by name or .NET
 * type, the predefined types, the class and feature views, tagged value lookup, and the parts of a
 * state machine. Only interfaces are declared, with no behaviour of their own. States, regions and
 * transitions refer to each other, so a state sits in a region and may itself hold regions.
 */
namespace Elrevia.Eco.UmlRt
{
	using System;
	using System.Reflection;

	/// <summary>
	/// The runtime model: every class, data type, association and package, looked up by name or
	/// by the .NET type that implements it.
	/// </summary>
	public interface IEcoTypeSystem : IModelElement
	{
		IClassifier GetClassifierByName(string name);
		IClassifier GetClassifierByType(Type type);
		IClass GetClassByType(Type type);
		bool IsRunnable { get; }
		bool IsBrowsable { get; }
		string NonRunnableReason { get; }
		string[] Errors { get; }
		IClassCollection AllClasses { get; }
		IClassifierCollection AllDatatypes { get; }
		IAssociationCollection AllAssociations { get; }
		IEcoPredefinedTypes PredefinedTypes { get; }
		bool GenerateDefaultRegions { get; }
		string RegionDefinitions { get; }
		IPackageCollection Packages { get; }
	}

	/// <summary>
	/// The types every model has.
	/// </summary>
	public interface IEcoPredefinedTypes
	{
		IDataType Byte { get; }
		IDataType SByte { get; }
		IDataType Int16 { get; }
		IDataType UInt16 { get; }
		IDataType UInt32 { get; }
		IDataType Int32 { get; }
		IDataType Int64 { get; }
		IDataType Single { get; }
		IDataType Double { get; }
		IDataType Boolean { get; }
		IDataType Char { get; }
		IDataType Decimal { get; }
		IDataType String_ { get; }
		IDataType DateTime { get; }
		IDataType TimeSpan { get; }
		IClass NullType { get; }
		IClass RootClassType { get; }
		ICollectionType GenericCollectionType { get; }
		IEnumerationType OclSortDirection { get; }
	}

	/// <summary>
	/// Runtime form of a class: its place in the type system and all its features, own and
	/// inherited.
	/// </summary>
	public interface IEcoClass : IEcoClassifier
	{
		string Id { get; }
		string DefaultStringRepresentation { get; }
		bool Versioned { get; }
		IStructuralFeatureCollection AllStructuralFeatures { get; }
		IMethodCollection AllMethods { get; }
		int FirstOwnStructuralFeatureIndex { get; }
		IClass SuperClass { get; }
		bool Persistent { get; }
		bool IsLinkClass { get; }
		int InternalIndex { get; }
		bool GenerateDefaultRegion { get; }
		/// <summary>
		/// Typed with the same enum that the Eco.OptimisticLocking tagged value parses into.
		/// </summary>
		OptimisticLockingMode OptimisticLockingMode { get; }
		string GetDerivationOcl(IStructuralFeature feature);
	}

	public interface IDataType : IClassifier
	{
	}

	/// <summary>
	/// These collection interfaces add no members; which kind a collection is can be told only by
	/// which of them it implements.
	/// </summary>
	public interface ISetType : ICollectionType
	{
	}

	public interface IBagType : ICollectionType
	{
	}

	public interface ISequenceType : ICollectionType
	{
	}

	public interface IOrderedSetType : ICollectionType
	{
	}

	/// <summary>
	/// A tuple type counts as a data type, not as a collection type.
	/// </summary>
	public interface ITupleType : IDataType
	{
	}

	/// <summary>
	/// An attribute, association end or method of a classifier.
	/// </summary>
	public interface IFeature : IModelElement
	{
		FeatureType FeatureType { get; }
		IEcoFeature EcoFeature { get; }
		ScopeKind OwnerScope { get; }
		VisibilityKind Visibility { get; }
		IClassifier Owner { get; }
	}

	/// <summary>
	/// Runtime form of an attribute or association end.
	/// </summary>
	public interface IEcoStructuralFeature : IEcoFeature
	{
		int IndexInAllStructuralFeatures { get; }
		int LoopbackIndex { get; }
		bool Persistent { get; }
		bool IsDerived { get; }
		bool IsReverseDerived { get; }
		bool IsStoredInObject { get; }
		bool IsDelayedFetch { get; }
		bool HasUserCode { get; }
		SaveAction SaveAction { get; }
		MethodInfo DeriveAndSubscribeMethod { get; }
		PropertyInfo PropertyInfo { get; }
	}

	public interface IStereotype : IModelElement
	{
	}

	/// <summary>
	/// Being an ICollection, it also offers Count and enumeration; FindValue in EcoTaggedValues
	/// reads it only through GetItemByTag and treats a null item as a missing tag.
	/// </summary>
	public interface ITaggedValueCollection : System.Collections.ICollection
	{
		ITaggedValue GetItemByTag(string tag);
		ITaggedValue this[int index] { get; }
	}

	/// <summary>
	/// A state or pseudostate of a state machine region.
	/// </summary>
	public interface IVertex : IModelElement
	{
		ITransitionCollection Outgoing { get; }
		ITransitionCollection Incoming { get; }
		IRegion Container { get; }
		IEcoVertex EcoVertex { get; }
		string FullStatemachineName { get; }
	}

	/// <summary>
	/// Both a vertex, held by a region through IVertex.Container, and an IRegionContainer, which
	/// IRegion.Container can point back to, so regions and states can nest.
	/// </summary>
	public interface IState : IVertex, IRegionContainer
	{
		IActivity Entry { get; }
		IActivity Exit { get; }
		IEcoState EcoState { get; }
		bool IsSimple { get; }
		bool IsComposite { get; }
		bool IsOrthogonal { get; }
	}

	/// <summary>
	/// Adds no members; a final state is told apart from other states by its type alone.
	/// </summary>
	public interface IFinalState : IState
	{
	}

	/// <summary>
	/// Unlike the vertex and region interfaces, it does not extend IModelElement, so none of that
	/// interface's members are available on a transition.
	/// </summary>
	public interface ITransition
	{
		IExpression Guard { get; }
		IVertex Source { get; }
		IVertex Target { get; }
		IRegion Region { get; }
		ITrigger Trigger { get; }
		IActivity Effect { get; }
	}

	public interface IRegion : IModelElement
	{
		ITransitionCollection Transitions { get; }
		IVertexCollection Vertexes { get; }
		IRegionContainer Container { get; }
		IEcoRegion EcoRegion { get; }
		string FullStatemachineName { get; }
	}

	/// <summary>
	/// Also not an IModelElement; it is reached through IRegion.EcoRegion.
	/// </summary>
	public interface IEcoRegion
	{
		IAttribute StateAttribute { get; }
		IStateNamedCollection States { get; }
		IPseudostate InitialState { get; }
		IStateCollection AllSimpleStates { get; }
		IStateCollection AllStates { get; }
		bool IsTopLevel { get; }
	}
}
