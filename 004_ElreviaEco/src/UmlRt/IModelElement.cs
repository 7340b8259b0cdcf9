namespace Elrevia.Eco.UmlRt
{
///<summary>
/// <p>
/// <hr/>
/// <b>Specializations:</b> IActionState, IPackage, IStructuralFeature, etc.
/// </p>
///</summary>
public interface IModelElement
{
	///<summary>
	/// Returns true if the elements are the same in memory.
	/// </summary>	
	bool IsSame(IModelElement value);

	///<summary>
	/// Returns a hashcode so it can be uniquly identified in several hash tables.
	/// </summary>	
	int GetIsSameHashCode();

	/// <summary>
	/// specifies the name of the model element.
	/// </summary>
	string Name
	{
		// The element name, which the named collections use for GetItemByName.
		get; 
	}

	/// <summary>
	/// specifies the collection of constraints associated with the model element.
	/// </summary>
	IConstraintCollection Constraints
	{
		get;
	}

	/// <summary>
	/// specifies the collection of tagged values associated with the model element.
	/// </summary>
	ITaggedValueCollection TaggedValues
	{
		// Custom tag and value pairs attached to the element.
		get;
	}



	/// <summary>
	/// Returns the package containing the model element.
	/// </summary>
	IPackage Package
	{
		// The package that contains this element.
		get;
	}

	
}

}
