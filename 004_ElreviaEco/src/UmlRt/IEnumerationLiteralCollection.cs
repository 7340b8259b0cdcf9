namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Contains a collection of <see cref="IEnumerationLiteral" /> objects.
///</summary>
public interface IEnumerationLiteralCollection : System.Collections.ICollection
{

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IEnumerationLiteral this[int index]
    {
        // Lookup is by position only; this collection has no lookup by name.
        get;
    }
}

}
