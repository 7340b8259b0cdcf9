/*
 * Elements implementing this expose a single object key through GetHashKey.
 */
namespace Elrevia.Eco.Collections {
	public interface IHashBaseElement {
		object GetHashKey();
	}
}
