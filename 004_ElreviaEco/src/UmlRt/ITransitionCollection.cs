namespace Elrevia.Eco.UmlRt
{
using System.Collections;


///<summary>
/// Contains a collection of <see cref="ITransition" /> objects.
///</summary>
public interface ITransitionCollection : System.Collections.ICollection
{

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    ITransition this[int index]
    {
        // Lookup is by position only; this collection has no lookup by name.
        get;
    }
}

}
