namespace Elrevia.Eco.UmlRt
{
/// <summary>
/// Whether a multi valued collection keeps its order.
/// </summary>
public enum OrderingKind
{
	/// <summary>
    /// The collection is ordered.
    /// </summary>
	Ordered,

	/// <summary>
    /// The collection is unordered.
    /// </summary>
	Unordered
}
}
