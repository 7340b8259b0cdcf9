namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Contains a collection of <see cref="IQualifier" /> objects.
///</summary>
public interface IQualifierCollection : System.Collections.ICollection
{

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    IQualifier this[int index]
    {
        // Lookup is by position only; this collection has no lookup by name.
        get;
    }
}
}
