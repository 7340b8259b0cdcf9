/*
 * Accepts commit blocks, returning a SyncVersion, and exposes a SyncRoot object.
 */
using Elrevia.Eco.Persistence;

namespace Elrevia.Eco.Internal.DefaultImpl
{
	public interface ISyncSink
	{
		object SyncRoot {get;}

		SyncVersion submit(CommitBlock commitBlock);
	}
}
