namespace Elrevia.Eco.UmlRt
{
using System.Collections;

///<summary>
/// Contains a collection of <see cref="IPackage" /> objects.
///</summary>
public interface IPackageCollection : System.Collections.ICollection
{
	/// <summary>
	/// Provides type safe access to the collection by specific name.
	/// </summary>
	/// <param name="name">The name of the element to retrieve from the collection.</param>
	IPackage GetItemByName(string name);

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IPackage this[int index]
    {
        // Indexed access; GetItemByName is the alternative when only the name is known.
        get;
    }
}
}
