namespace Elrevia.Eco.UmlRt
{
using System.Collections;

///<summary>
/// Contains a collection of <see cref="IFeature" /> objects.
///</summary>
public interface IFeatureCollection : System.Collections.ICollection
{
	/// <summary>
	/// Provides type safe access to the collection by specific name.
	/// </summary>
	/// <param name="name">The name of the element to retrieve from the collection.</param>
	IFeature GetItemByName(string name);

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IFeature this[int index]
    {
        // Indexed access; GetItemByName is the alternative when only the name is known.
        get;
    }

}

}
