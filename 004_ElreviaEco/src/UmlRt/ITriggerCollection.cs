namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Contains a collection of <see cref="ITrigger" /> objects.
///</summary>
public interface ITriggerCollection : System.Collections.ICollection
{

    /// <summary>
    /// Provides access to the collection by index.
    /// </summary>
    ITrigger this[int index]
    {
        // Lookup is by position only; this collection has no lookup by name.
        get;
    }
}

}
