/*
 * Gathers the services an OCL service implementation is configured with: external ids, extents,
 * versions, undo, persistence, variable and object factories, the cache and the object
 * representation provider.
 */
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal.CoreGate {
	public interface IDefaultOclService {
		Services.IExternalIdService ExternalIdService {get;set;}
		Services.IExtentService ExtentService {get;set;}
		Services.IVersionService VersionService {get;set;}
		Services.IUndoService UndoService {get;set;}
		Services.IPersistenceService PersistenceService {get;set;}
		Services.IVariableFactoryService VariableFactory {get;set;}
		Services.IObjectFactoryService ObjectFactory {get;set;}
		Cache.ICache Cache {get;set;}
		Framework.IObjectRepresentationProvider ObjectRepresentationProvider {get;set;}
		/// <summary>
		/// OclService is the only read-only member; every other property is a settable dependency.
		/// </summary>
		Services.IOclService OclService { get; }
	}
}
