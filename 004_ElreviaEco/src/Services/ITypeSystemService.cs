/*
 * Exposes the type system and the static ECO service provider.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.UmlRt;

	public interface ITypeSystemService
	{
		IEcoTypeSystem TypeSystem { get; }

		IEcoServiceProvider StaticEcoServices { get; }
	}
}
