namespace Elrevia.Eco.UmlRt
{
using System.Collections;


///<summary>
/// Contains a collection of <see cref="IState" /> objects.
///</summary>
public interface IStateCollection : System.Collections.ICollection
{

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IState this[int index]
    {
        // Lookup is by position only; this collection has no lookup by name.
        get;
    }
	
	/// <summary>
	/// Membership test taking any object, not only a state.
	/// </summary>
	bool Contains(object value);
}

}
