/*
 * Enumerates the normal, undoing and redoing states, and declares a handler that is given a cache
 * member or a whole cache object by its locator.
 */
namespace Elrevia.Eco.Internal
{
	public enum TBoldUndoState : byte
	{
		busNormal,
		busUndoing,
		busRedoing
	}

	public interface IUndohandler
	{
		void HandleCacheMember(Elrevia.Eco.Cache.ICache cache, Elrevia.Eco.Cache.Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature);
		void HandleCacheObject(Elrevia.Eco.Cache.ICache cache, Elrevia.Eco.Cache.Locator locator, bool RegardAsExisting);
	}

}
