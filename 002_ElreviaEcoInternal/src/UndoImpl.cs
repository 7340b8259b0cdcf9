/*
 * Provides undo by pairing a TBoldUndoHandler with an UndoCacheWrapper built around it. The
 * ObjectRepresentationProvider, PersistenceHandler and Cache properties read and write straight
 * through to the handler. Setting Cache also makes that cache the wrapper's NextCache. All three
 * must be set before activation, which checks them and then activates the handler before the
 * wrapper.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Eco;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.Internal;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Services;
using Elrevia.Eco.Support;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>This class handles undo. It holds a handler for BoldUndo.</summary>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldUndoHandler")]
	public sealed class UndoImpl : EcoSpacePartWithTypeSystem, IDefaultUndoImpl
	{
		/// <summary>
		/// Both fields are created only in the constructor and never reassigned, so they stay
		/// non-null for the object's lifetime.
		/// </summary>
		private UndoCacheWrapper fUndoableCache;
		private TBoldUndoHandler fUndoService;
		IUndoService global::Elrevia.Eco.Internal.CoreGate.IDefaultUndoImpl.UndoService { get { return get_UndoService(); } }
		/// <summary>Service used for undo.</summary>
		public IUndoService get_UndoService()
		{
			IUndoService res = fUndoService;
			return res;
		}

		ICache global::Elrevia.Eco.Internal.CoreGate.IDefaultUndoImpl.UndoableCache { get { return get_UndoableCache(); } }
		/// <summary>Cache that enables undo.</summary>
		public ICache get_UndoableCache()
		{
			ICache res = fUndoableCache;
			return res;
		}

		IObjectRepresentationProvider global::Elrevia.Eco.Internal.CoreGate.IDefaultUndoImpl.ObjectRepresentationProvider { get { return get_ObjectRepresentationProvider(); } set { set_ObjectRepresentationProvider(value); } }
		public IObjectRepresentationProvider get_ObjectRepresentationProvider()
		{
			IObjectRepresentationProvider res = fUndoService.ObjectRepresentationProvider;
			return res;
		}
		public void set_ObjectRepresentationProvider(IObjectRepresentationProvider value)
		{
			fUndoService.ObjectRepresentationProvider = value;
		}

		IPersistenceHandler global::Elrevia.Eco.Internal.CoreGate.IDefaultUndoImpl.PersistenceHandler { get { return get_PersistenceHandler(); } set { set_PersistenceHandler(value); } }
		public IPersistenceHandler get_PersistenceHandler()
		{
			IPersistenceHandler res = fUndoService.PersistenceHandler;
			return res;
		}
		public void set_PersistenceHandler(IPersistenceHandler value)
		{
			fUndoService.PersistenceHandler = value;
		}

		ICache global::Elrevia.Eco.Internal.CoreGate.IDefaultUndoImpl.Cache { get { return get_Cache(); } set { set_Cache(value); } }
		public ICache get_Cache()
		{
			ICache res = fUndoService.Cache;
			return res;
		}
		/// <summary>
		/// The handler and the wrapper's NextCache get the same cache, so both work against one
		/// cache. If only one of them were set, they would point at different caches.
		/// </summary>
		public void set_Cache(ICache value)
		{
			fUndoService.Cache = value;
			fUndoableCache.NextCache = value;
		}

		/// <summary>
		/// Each dependency is passed to EnsurePropertySet with its name before anything is
		/// activated. The handler then starts before the wrapper that is built on it.
		/// </summary>
		protected override void DoActivate()
		{
			EnsurePropertySet(this.get_ObjectRepresentationProvider(), "ObjectRepresentationProvider");
			EnsurePropertySet(this.get_Cache(), "Cache");
			EnsurePropertySet(this.get_PersistenceHandler(), "PersistenceHandler");
			fUndoService.Activate();
			fUndoableCache.Activate();
		}

		protected override void DoDeactivate()
		{
			// Deactivation uses the same order as activation: the handler first, then the wrapper.
			fUndoService.Deactivate();
			fUndoableCache.Deactivate();
		}

		public UndoImpl(IEcoTypeSystem TypeSystem) : base(TypeSystem)
		{
			// The handler is created first because the wrapper is constructed around it.
			fUndoService = new TBoldUndoHandler(TypeSystem);
			fUndoableCache = new UndoCacheWrapper(fUndoService);
		}

		static UndoImpl()
		{
			// Runs the static constructor of Units.BoldUndoHandler before this class is used.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldUndoHandler).TypeHandle);
		}

		/// <summary>
		/// Activate and Deactivate hide the base members with public ones that only call the base
		/// implementation.
		/// </summary>
		public new void Activate()
		{
			base.Activate();
		}

		public new void Deactivate()
		{
			base.Deactivate();
		}
	}
}
