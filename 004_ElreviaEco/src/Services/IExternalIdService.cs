/*
 * Converts between objects and their string ids, in both directions.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;

	public interface IExternalIdService
	{
		string IdForObject(IObject obj);

		IObjectInstance ObjectForId(string id);
	}
}
