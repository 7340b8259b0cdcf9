/*
 * Extends IPersistenceHandler with Activate and Deactivate and switches for optimistic locking and
 * whole-object updates. It also takes a settable change handler, cache, object representation
 * provider and persistence mapper.
 */
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Framework;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Cache;
using Elrevia.Eco.DataRepresentation;

namespace Elrevia.Eco.Internal.CoreGate
{
	public interface IDefaultPersistenceHandlerImpl : IPersistenceHandler
	{
		void Activate();
		void Deactivate();
		
		bool OptimisticLocking { get; set; }
		bool UpdateWholeObjects { get; set; }
		IChangeHandler ChangeHandler { get; set; }
		ICache Cache { get; set; }
		IObjectRepresentationProvider ObjectRepresentationProvider { get; set; }

		IPersistenceMapper PersistenceMapper {get; set;}
	} // End of IDefaultPersistenceHandlerImpl
}
