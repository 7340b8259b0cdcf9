/*
 * Read-only vertex queries: untriggered outgoing, whether it is final, and its top simple region.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IEcoVertex
	{
		bool HasUntriggeredOutgoing { get; }

		bool IsFinalState { get; }

		IRegion TopSimpleRegion { get; }
	}
}
