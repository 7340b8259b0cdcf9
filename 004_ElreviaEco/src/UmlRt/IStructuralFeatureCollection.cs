namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Contains a collection of <see cref="IStructuralFeature" /> objects.
///</summary>
public interface IStructuralFeatureCollection : System.Collections.ICollection
{
	/// <summary>
	/// Provides type safe access to the collection by specific name.
	/// </summary>
	/// <param name="name">The name of the element to retrieve from the collection.</param>
	IStructuralFeature GetItemByName(string name);

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IStructuralFeature this[int index]
    {
        // Indexed access; GetItemByName is the alternative when only the name is known.
        get;
    }
}

}
