namespace Elrevia.Eco.UmlRt
{
///<summary>
/// StructuralFeature is an attribute or association end of a Classifier.  A StructuralFeature is a TypedElement that represents a structural characteristic of the Instances of a Classifier.  Its value may be a single link (a StructureInstance of a Classifier) or a collection of links.<p/>
/// For example, the Classifier Structured in the Collaborations package has several StructuralFeatures, including the partOfStructure StructuralFeature, which connects a nested Structured element to its owning container. This connection also doubles as an Association, so Structured is the type of the AssociationEnd partOfStructure.<p/>
///<hr/>
/// <b>Inherits from: </b><see cref="IFeature"/> and <see cref="IModelElement"/>
///</summary>

public interface IStructuralFeature : IFeature
{
    /// <summary>
    ///  This is the multiplicity of the structural feature.
    /// </summary>
	IMultiplicity Multiplicity
	{
		// How many values the feature may hold; it is checked with IsSingle and IsUnbounded.
		get;
	}

	/// <summary>
    ///  This defines the changeability of the structural feature. There are three abut: 
    /// Changeable, Addonly and Frozen. 
    ///  <ul>
    ///  <li> Changeable this attribute can be changed both from outside the object, i.e. via set-operation, as well
    /// as within the object, i.e. in operations. 
    ///  <li> Addonly this attribute can only have values added. The value can however not be removed or changed once it has been added to the multiplicity.
    /// <li> Frozen this attribute cannot be changed. In effect, this means that it is an readonly attribute.
    /// </ul>  
    /// </summary>
	ChangeableKind Changeability
	{
		// Whether the feature may be changed freely, only added to, or not changed at all.
		get;
	}

	IClassifier Type_
	{
		// The UML classifier of the feature's values.
		get;
	}

	IEcoStructuralFeature EcoStructuralFeature
	{
		// Runtime form of this structural feature.
		get;
	}
}
}
