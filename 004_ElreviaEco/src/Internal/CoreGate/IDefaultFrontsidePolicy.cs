/*
 * Lists the collaborators a front-side policy is wired with: cache, undo service, persistence
 * handler, service provider, type system and variable factory. It also carries a string-length
 * enforcement switch and Activate and DeActivate. The object representation provider, object
 * factory service and locator owner are read-only here.
 */
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal.CoreGate {
	public interface IDefaultFrontsidePolicy {
		Cache.ICache Cache { get; set; }
		Services.IUndoService UndoService { get; set; }
		Framework.IPersistenceHandler PersistenceHandler { get; set; }
		ObjectRepresentation.IEcoServiceProvider ServiceProvider { get; set; }
		UmlRt.IEcoTypeSystem TypeSystem { get; set; }
		Services.IVariableFactoryService VariableFactory {get;set;}
		Framework.IObjectRepresentationProvider ObjectRepresentationProvider { get; }
		Services.IObjectFactoryService ObjectFactoryService { get; }
		object LocatorOwner { get; }
		bool EnforceStringLength { get; set; }
		void Activate();
		void DeActivate();

	}
}
