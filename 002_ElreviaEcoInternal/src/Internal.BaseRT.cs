/*
 * Declares two callback contracts for keeping cached objects consistent when a reference held by
 * an owning object changes. Each method takes the locator that is affected and the locator of the
 * owner.
 */
namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// Adjusts indirect links when a referred locator is added to or removed from an owner;
	/// PreChange takes only the owner.
	/// </summary>
	public interface IIndirectController
	{
		void AdjustIndirectAdd(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal ReferredLocator, Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
		void AdjustIndirectRemove(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal ReferredLocator, Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
		void PreChange(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
	}

	/// <summary>
	/// Unlinks from an old locator or links to a new one, with separate cache, fcache and fetched
	/// variants for each direction.
	/// </summary>
	public interface IOtherEndController
	{
		void Unlink_cache(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OldLocator, Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
		void Unlink_fcache(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OldLocator, Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
		void Unlink_fetched(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OldLocator, Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
		void LinkTo_cache(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal NewLocator, Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
		void LinkTo_fcache(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal NewLocator, Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
		void LinkTo_fetched(Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal NewLocator, Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal OwningObject);
	}

}
