/*
 * Hands out and takes back a database evolutor, and creates a database schema from a type system
 * service and a clean-up configuration.
 */
namespace Elrevia.Eco.Persistence
{
	using Elrevia.Eco.Internal.DefaultImpl;
	using Elrevia.Eco.Services;

	public interface IPersistenceMapperDb
	{
		IDBEvolutor GetEvolutor(
			ITypeSystemService typeSystemService);

		void ReturnEvolutor(IDBEvolutor evolutor);

		void CreateDataBaseSchema(
			ITypeSystemService typeSystemService, IConfigureCleanPS configureCleanPS);
	}
}
