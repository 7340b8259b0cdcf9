namespace Elrevia.Eco.UmlRt
{
using System.Collections;


///<summary>
/// Contains a collection of <see cref="IRegion" /> objects.
///</summary>
public interface IRegionCollection : System.Collections.ICollection
{
	/// <summary>
	/// Provides type safe access to the collection by specific name.
	/// </summary>
	/// <param name="name">The name of the element to retrieve from the collection.</param>
	IRegion GetItemByName(string name);

	/// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    /// <param name="index">The index in the collection to look for an element.</param>
    IRegion this[int index]
    {
        // Indexed access; GetItemByName is the alternative when only the name is known.
        get;
    }
}

}
