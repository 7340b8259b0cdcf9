namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Contains a collection of <see cref="IStateRepresentationPart" /> objects.
///</summary>
public interface IStateRepresentationPartCollection : System.Collections.ICollection
{

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IStateRepresentationPart this[int index]
    {
        // Lookup is by position only; this collection has no lookup by name.
        get;
    }
}

}
