namespace Elrevia.Eco.Handles
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using Elrevia.Eco.Framework;
	using Elrevia.Eco.Framework.DefaultImpl;
	using Elrevia.Eco.ObjectImplementation;
	using Elrevia.Eco.Persistence;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.Services.Impl;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// The ecospace a program derives its own from: the type system of the packages its
	/// [EcoSpacePackage] attributes name, a cache with its front side, undo, and persistence
	/// through PersistenceMapper when one is set. Setting Active builds the parts (Initialize),
	/// activates them and registers their services.
	/// </summary>
	public class DefaultEcoSpace : EcoSpace
	{
		private PersistenceMapper m_PersistenceMapper;
		private IPersistenceMapper m_LentMapper;
		private ITypeSystemService m_TypeSystemService;
		private bool m_Initialized;
		private readonly ArrayList m_Parts = new ArrayList();

		/// <summary>
		/// Where the objects are stored; none keeps them in memory only. Set before activation.
		/// </summary>
		[DefaultValue(null)]
		public PersistenceMapper PersistenceMapper
		{
			get { return m_PersistenceMapper; }
			set
			{
				if (Active)
					throw new InvalidOperationException("PersistenceMapper");
				m_PersistenceMapper = value;
			}
		}

		/// <summary>
		/// The type system service of the ecospace's class; a derived ecospace shares one per
		/// class (see MakeTypeService).
		/// </summary>
		protected virtual ITypeSystemService GetTypeSystemProvider()
		{
			return MakeTypeService(GetType());
		}

		/// <summary>
		/// Reads the type system of the packages that ecoSpaceType's [EcoSpacePackage] attributes name.
		/// </summary>
		public static ITypeSystemService MakeTypeService(Type ecoSpaceType)
		{
			return new TypeSystemServiceImpl(ecoSpaceType).TypeSystemService;
		}

		public override bool Active
		{
			get { return base.Active; }
			set
			{
				if (value == base.Active)
					return;
				if (value)
				{
					if (!m_Initialized)
						Initialize();
					foreach (EcoSpacePart part in m_Parts)
						part.Activate();
				}
				else
				{
					for (int i = m_Parts.Count - 1; i >= 0; i--)
						((EcoSpacePart)m_Parts[i]).Deactivate();
				}
				base.Active = value;
			}
		}

		/// <summary>
		/// Builds the parts of the ecospace and registers their services; Active calls it once.
		/// </summary>
		public virtual void Initialize()
		{
			if (m_Initialized)
				return;
			m_TypeSystemService = GetTypeSystemProvider();
			IEcoTypeSystem typeSystem = m_TypeSystemService.TypeSystem;

			CacheImpl cache = new CacheImpl(typeSystem);
			LocatorFactory locatorFactory = new LocatorFactory();
			FrontsidePolicy frontside = new FrontsidePolicy();
			PersistenceHandlerImpl persistence = new PersistenceHandlerImpl(typeSystem);
			UndoImpl undo = new UndoImpl(typeSystem);
			VariableFactoryServiceImpl variableFactory = new VariableFactoryServiceImpl(typeSystem);
			OclServicesImpl ocl = new OclServicesImpl(typeSystem);
			ChangeHandlerImpl changeHandler = new ChangeHandlerImpl();
			PersistenceServiceImpl persistenceService = new PersistenceServiceImpl(typeSystem);
			ExtentServiceImpl extent = new ExtentServiceImpl(typeSystem);
			DirtyListServiceImpl dirtyList = new DirtyListServiceImpl();
			VersionServiceImpl version = new VersionServiceImpl();
			IObjectRepresentationProvider representation = frontside.ObjectRepresentationProvider;
			IPersistenceHandler persistenceHandler = persistence.PersistenceHandler;

			locatorFactory.LocatorOwner = frontside.LocatorOwner;
			cache.LocatorFactory = locatorFactory.Factory;
			cache.Persistent = m_PersistenceMapper != null;

			// Without a mapper the handler stores nothing (IsPersistent is false).
			if (m_PersistenceMapper != null)
			{
				m_LentMapper = m_PersistenceMapper.GetPersistenceMapper(m_TypeSystemService);
				persistence.PersistenceMapper = m_LentMapper;
			}
			persistence.Cache = cache.Cache;
			persistence.ObjectRepresentationProvider = representation;
			persistence.ChangeHandler = changeHandler;
			changeHandler.Cache = cache.Cache;
			changeHandler.ObjectRepresentationProvider = representation;
			changeHandler.PersistenceHandler = persistenceHandler;

			undo.Cache = cache.Cache;
			undo.PersistenceHandler = persistenceHandler;
			undo.ObjectRepresentationProvider = representation;

			frontside.Cache = undo.UndoableCache;
			frontside.UndoService = undo.UndoService;
			frontside.PersistenceHandler = persistenceHandler;
			frontside.ServiceProvider = this;
			frontside.TypeSystem = typeSystem;
			frontside.VariableFactory = variableFactory;
			variableFactory.ObjectFactoryService = frontside.ObjectFactoryService;

			persistenceService.Cache = cache.Cache;
			persistenceService.ObjectRepresentationProvider = representation;
			persistenceService.PersistenceHandler = persistenceHandler;
			persistenceService.ChangeHandler = changeHandler;

			extent.Cache = cache.Cache;
			extent.ObjectRepresentationProvider = representation;
			extent.PersistenceHandler = persistenceHandler;
			extent.PersistenceService = persistenceService;

			dirtyList.Cache = cache.Cache;
			dirtyList.ObjectRepresentationProvider = representation;
			dirtyList.VariableFactoryService = variableFactory;

			version.Cache = cache.Cache;
			version.ObjectRepresentationProvider = representation;
			version.PersistenceHandler = persistenceHandler;

			ocl.Cache = undo.UndoableCache;
			ocl.ObjectRepresentationProvider = representation;
			ocl.VariableFactory = variableFactory;
			ocl.ObjectFactory = frontside.ObjectFactoryService;
			ocl.UndoService = undo.UndoService;
			ocl.VersionService = version;
			ocl.PersistenceService = persistenceService;
			ocl.ExtentService = extent;

			// Activated in this order, deactivated in the reverse.
			m_Parts.AddRange(new EcoSpacePart[] {
				cache, persistence, undo, variableFactory, frontside, persistenceService, extent, dirtyList, version });

			RegisterEcoService(typeof(ITypeSystemService), m_TypeSystemService);
			RegisterEcoService(typeof(IOclService), ocl.OclService);
			RegisterEcoService(typeof(IOclPsService), ocl.OclPsService);
			RegisterEcoService(typeof(IActionLanguageService), ocl.ActionLanguageService);
			RegisterEcoService(typeof(IVariableFactoryService), variableFactory);
			RegisterEcoService(typeof(IObjectFactoryService), frontside.ObjectFactoryService);
			RegisterEcoService(typeof(IInternalObjectContentFactory), frontside.InternalObjectContentFactory);
			RegisterEcoService(typeof(IObjectRepresentationProvider), representation);
			RegisterEcoService(typeof(IUndoService), undo.UndoService);
			RegisterEcoService(typeof(IPersistenceService), persistenceService);
			RegisterEcoService(typeof(IExtentService), extent);
			RegisterEcoService(typeof(IDirtyListService), dirtyList);
			RegisterEcoService(typeof(IVersionService), version);
			m_Initialized = true;
		}

		/// <summary>
		/// The service registered with the ecospace, else the type system's static one.
		/// </summary>
		public override object GetEcoService(Type serviceType)
		{
			object result = base.GetEcoService(serviceType);
			// The type system is there before activation: the programs evolve the database with it first.
			if (result == null && serviceType == typeof(ITypeSystemService))
				result = GetTypeSystemProvider();
			if (result == null && m_TypeSystemService != null && m_TypeSystemService.StaticEcoServices != null)
				result = m_TypeSystemService.StaticEcoServices.GetEcoService(serviceType);
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Active = false;
				if (m_LentMapper != null)
				{
					m_PersistenceMapper.ReturnPersistenceMapper(m_LentMapper);
					m_LentMapper = null;
				}
			}
			base.Dispose(disposing);
		}
	}
}
