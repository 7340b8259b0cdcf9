using System.ComponentModel;

using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence
{
  /// <summary>
  /// A component that an ecospace names as its persistence mapper: it lends out an
  /// IPersistenceMapper for a type system, which is given back through ReturnPersistenceMapper.
  /// </summary>
  public abstract class PersistenceMapper : Component
  {
    public abstract IPersistenceMapper GetPersistenceMapper(ITypeSystemService typeSystemService);

    public abstract void ReturnPersistenceMapper(IPersistenceMapper persistenceMapper);

    /// <summary>
    /// Closes the connections the mapper holds; force closes those in use too.
    /// </summary>
    public virtual void CloseConnections(bool force)
    {
    }
  }
}
