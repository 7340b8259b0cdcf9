using Elrevia.Eco.Services;


namespace Elrevia.Eco.Internal.CoreGate
{
	/// <summary>
	/// Watches a cache for changes between Activate and Deactivate and records them in
	/// UndoableCache.
	/// </summary>
	public interface IDefaultUndoImpl
	{
		/// <summary>
		/// The cache that holds the changes recorded for undo, apart from the main Cache.
		/// </summary>
		Cache.ICache UndoableCache { get; }
		IUndoService UndoService { get; }
		
		/// <summary>
		/// Tells it to start listening for changes
		/// </summary>
		void Activate();
		/// <summary>
		/// Tells it to stop listening for changes
		/// </summary>
		void Deactivate();

		Framework.IObjectRepresentationProvider ObjectRepresentationProvider {get;set;}
		Cache.ICache Cache {get;set;}
		Framework.IPersistenceHandler PersistenceHandler {get;set;}

	}
}
