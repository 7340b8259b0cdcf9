/*
 * Declares a lookup that returns a persistence mapper for a type-system hash.
 */
namespace Elrevia.Eco.Persistence {

  public interface IRemotePersistenceMapperProvider {
    IPersistenceMapper GetPersistenceMapper(int typeSystemHash);
  }

} // namespace
