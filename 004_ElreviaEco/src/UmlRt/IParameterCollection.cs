namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Contains a collection of <see cref="IParameter" /> objects.
///</summary>
public interface IParameterCollection : System.Collections.ICollection
{
	/// <summary>
	/// Provides type safe access to the collection by specific name.
	/// </summary>
	/// <param name="name">The name of the element to retrieve from the collection.</param>
	IParameter GetItemByName(string name);

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IParameter this[int index]
    {
        // Indexed access; GetItemByName is the alternative when only the name is known.
        get;
    }
}

}
