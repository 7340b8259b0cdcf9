/*
 * Exposes a locator's settable content array and its data-layer ObjectId.
 */
namespace Elrevia.Eco.Internal.CoreGate {
	public interface IDefaultCacheLocatorInternal {
		object[] Contents { get; set; }
		DataRepresentation.ObjectId ObjectId { get; set; }
	}
}
