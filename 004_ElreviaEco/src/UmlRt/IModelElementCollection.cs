namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Contains a collection of <see cref="IModelElement" /> objects.
///</summary>
public interface IModelElementCollection : System.Collections.ICollection
{
	/// <summary>
	/// Provides type safe access to the collection by specific name.
	/// </summary>
	/// <param name="name">The name of the element to retrieve from the collection.</param>
	IModelElement GetItemByName(string name);

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IModelElement this[int index]
    {
        // Indexed access; GetItemByName is the alternative when only the name is known.
        get;
    }
	
	/// <summary>
	/// Membership test taking any object, not only a model element.
	/// </summary>
	bool Contains(object value);
}


}
