/*
 * Pairs a settable locator owner with a read-only cache locator factory.
 */
using Elrevia.Eco;

namespace Elrevia.Eco.Internal.CoreGate {
	public interface IDefaultLocatorFactory {
		object LocatorOwner { get; set; }
		AbstractDefaultCacheLocatorFactory Factory { get; }
		}
}
