/*
 * Extends ICache with activation, deactivation, a persistence flag and a settable locator factory.
 */
namespace Elrevia.Eco.Internal.CoreGate {
	public interface IDefaultCacheImpl : Cache.ICache {
		void Activate();
		void Deactivate();

		bool Persistent { get; set; }

		AbstractDefaultCacheLocatorFactory LocatorFactory { get; set; }

	}
}
