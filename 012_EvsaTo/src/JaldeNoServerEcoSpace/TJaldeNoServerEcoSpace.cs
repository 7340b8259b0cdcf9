/*
 * Defines an object space whose persistence goes through a remote persistence mapper at the URL in
 * the HireServer.Url application setting. The type system for the four registered model packages
 * is built once per process and shared by every instance; it is created lazily under a lock. Each
 * service property fetches a framework service through GetEcoService, and UpdateDatabase saves all
 * dirty objects through the persistence service.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Remoting;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using EvsaTo.JaldeNo;

namespace JaldeNoServerEcoSpace
{
	[TUnitName("JaldeNoServerEcoSpace"), EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses)), EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses)), EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses)), EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses)), EcoSpace]
	public class TJaldeNoServerEcoSpace : DefaultEcoSpace, IHireEcoSpace
	{
		/// <summary>
		/// Created in InitializeComponent with its URL read from the application configuration;
		/// AppSettingsReader.GetValue throws if the HireServer.Url key is missing.
		/// </summary>
		private PersistenceMapperClient PersistenceMapperClient1;
		private void InitializeComponent()
		{
			AppSettingsReader appSettingsReader = new AppSettingsReader();
			this.PersistenceMapperClient1 = new PersistenceMapperClient();

			this.PersistenceMapperClient1.Url = appSettingsReader.GetValue("HireServer.Url", typeof(string)) as string;
			base.PersistenceMapper = this.PersistenceMapperClient1;
		}

		/// <summary>
		/// Hands the framework the shared type system instead of building one per instance.
		/// </summary>
		protected override ITypeSystemService GetTypeSystemProvider()
		{
			ITypeSystemService ret_val;

			ret_val = TJaldeNoServerEcoSpace.GetTypeSystemService();
			return ret_val;
		}

		public TJaldeNoServerEcoSpace(): base()
		{
			this.InitializeComponent();
		}

		static TJaldeNoServerEcoSpace()
		{
			TJaldeNoServerEcoSpace.fTypeSystemProvider = null;
			TJaldeNoServerEcoSpace.fTypeSystemProviderLock = new object();
		}

		public override void Initialize()
		{
			base.Initialize();
		}

		/// <summary>
		/// Builds the type system from this class's package attributes on first use. The null test
		/// is repeated inside the lock so that two threads racing on the first call create only one
		/// instance; later calls skip the lock.
		/// </summary>
		public static ITypeSystemService GetTypeSystemService()
		{
			ITypeSystemService ret_val;

			if (TJaldeNoServerEcoSpace.fTypeSystemProvider == null)
			{
				try
				{
					System.Threading.Monitor.Enter(TJaldeNoServerEcoSpace.fTypeSystemProviderLock);
					if (TJaldeNoServerEcoSpace.fTypeSystemProvider == null)
					{
						TJaldeNoServerEcoSpace.fTypeSystemProvider = DefaultEcoSpace.MakeTypeService(typeof(TJaldeNoServerEcoSpace));
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(TJaldeNoServerEcoSpace.fTypeSystemProviderLock);
				}
			}
			ret_val = TJaldeNoServerEcoSpace.fTypeSystemProvider;
			return ret_val;
		}

		/// <summary>
		/// Saves every dirty object in one call, and does nothing when either service is
		/// unavailable.
		/// </summary>
		public void UpdateDatabase()
		{
			IObjectList Objects;

			if ((this.PersistenceService != null) && (this.DirtyListService != null))
			{
				Objects = this.DirtyListService.AllDirtyObjects();
				this.PersistenceService.UpdateDatabaseWithList(Objects);
			}
		}

		public IPersistenceService PersistenceService
		{
			get
			{
				IPersistenceService ret_val;

				ret_val = this.GetEcoService(typeof(IPersistenceService)) as IPersistenceService;
				return ret_val;
			}
		}

		public IDirtyListService DirtyListService
		{
			get
			{
				IDirtyListService ret_val;

				ret_val = this.GetEcoService(typeof(IDirtyListService)) as IDirtyListService;
				return ret_val;
			}
		}

		public IUndoService UndoService
		{
			get
			{
				IUndoService ret_val;

				ret_val = this.GetEcoService(typeof(IUndoService)) as IUndoService;
				return ret_val;
			}
		}

		public ITypeSystemService TypeSystemService
		{
			get
			{
				ITypeSystemService ret_val;

				ret_val = this.GetEcoService(typeof(ITypeSystemService)) as ITypeSystemService;
				return ret_val;
			}
		}

		public IOclService OclService
		{
			get
			{
				IOclService ret_val;

				ret_val = this.GetEcoService(typeof(IOclService)) as IOclService;
				return ret_val;
			}
		}

		public IOclPsService OclPsService
		{
			get
			{
				IOclPsService ret_val;

				ret_val = this.GetEcoService(typeof(IOclPsService)) as IOclPsService;
				return ret_val;
			}
		}

		public IObjectFactoryService ObjectFactoryService
		{
			get
			{
				IObjectFactoryService ret_val;

				ret_val = this.GetEcoService(typeof(IObjectFactoryService)) as IObjectFactoryService;
				return ret_val;
			}
		}

		public IVariableFactoryService VariableFactoryService
		{
			get
			{
				IVariableFactoryService ret_val;

				ret_val = this.GetEcoService(typeof(IVariableFactoryService)) as IVariableFactoryService;
				return ret_val;
			}
		}

		/// <summary>
		/// Only delegates to the base class; every typed service property above goes through it.
		/// </summary>
		public override object GetEcoService(Type serviceType)
		{
			object ret_val;

			ret_val = base.GetEcoService(serviceType);
			return ret_val;
		}

		/// <summary>
		/// Shared by all instances; null until GetTypeSystemService first runs.
		/// </summary>
		private static ITypeSystemService fTypeSystemProvider;
		private static object fTypeSystemProviderLock;
	}
}
