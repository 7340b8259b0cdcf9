/*
 * Defines the client object space, which loads and saves the model objects of the four registered
 * packages through a remote persistence mapper instead of a local database. InitializeComponent
 * reads the server URL and a polling interval from the application settings and starts a Windows
 * Forms timer. Each tick pulls the changes made on the server and applies them to this space. The
 * type system is built once per process and shared by all instances through a lock-guarded static.
 * The typed service properties wrap GetEcoService, and UpdateDatabase saves every dirty object in
 * one call.
 */
namespace JaldeNoClientEcoSpace
{
    using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Elrevia.Eco;
	using Elrevia.Eco.Persistence;
	using Elrevia.Eco.Persistence.Remoting;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.UmlCodeAttributes;
	using Elrevia.Eco.Handles;
    using Elrevia.Eco.ObjectRepresentation;
using System.Configuration;
using EvsaTo.JaldeNo;
using System.Threading;

    [EcoSpace]
	[EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses))]
	[EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
	[EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
	[EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses))]
    [Elrevia.Delphi.TUnitName("JaldeNoClientEcoSpace")]
	public partial class TJaldeNoClientEcoSpace : Elrevia.Eco.Handles.DefaultEcoSpace, IHireEcoSpace
	{
		#region Designer generated code
		/// <summary>
		/// Remote mapper that carries all loads and saves to the server. Its URL comes from the
		/// HireServer.Url setting, and it is installed as the base persistence mapper at the end of
		/// InitializeComponent.
		/// </summary>
		private Elrevia.Eco.Persistence.Remoting.PersistenceMapperClient PersistenceMapperClient1;
		/// <summary>
		/// Polling timer for server changes. As a Windows Forms timer, its Tick runs on the UI
		/// thread's message loop, between the other messages on that thread.
		/// </summary>
		private System.Windows.Forms.Timer Timer1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// AppSettingsReader.GetValue throws if either setting is missing or cannot be converted,
		/// so both keys must be present for construction to succeed. Timer.Interval rejects a
		/// DataSynchronisation.Interval below 1. The timer is enabled here, before the space is
		/// activated.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.PersistenceMapperClient1 = new Elrevia.Eco.Persistence.Remoting.PersistenceMapperClient();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
			// 
			// PersistenceMapperClient1
			// 
            this.PersistenceMapperClient1.Url = ((string)(configurationAppSettings.GetValue("HireServer.Url", typeof(string))));
			// 
			// Timer1
			// 
			this.Timer1.Enabled = true;
            this.Timer1.Interval = ((int)(configurationAppSettings.GetValue("DataSynchronisation.Interval", typeof(int))));
			this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
			// 
			// TJaldeNoClientEcoSpace
			// 
            base.PersistenceMapper = this.PersistenceMapperClient1;
		}
		#endregion
        #region TypeSystem provider and type system service member
        private static Elrevia.Eco.Services.ITypeSystemService fTypeSystemProvider;
        private static object fTypeSystemProviderLock;
        #endregion

        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // Not active (its server not reached): nothing to fetch, and the error dialog's loop runs this timer.
            if (!this.Active) return;
            // Pulls the server's change list first, so GetChanges has the latest changes to
            // classify.
            this.PersistenceService.RetrieveChanges();
            IChange[] changes = this.PersistenceService.GetChanges();
            // Each change is only marked here, and nothing is applied until ApplyAllChanges.
            // Direct conflicts get Ignore and every other change gets Discard.
            foreach (IChange each in changes)
            {
                if (!each.IsDirectConflict)
                {
                    each.Action = ChangeActionKind.Discard;
                }
                else
                {
                    each.Action = ChangeActionKind.Ignore;
                }
            }
            // Acts on every retrieved change according to the action set in the loop above.
            this.PersistenceService.ApplyAllChanges();
        }



		/// <summary>
		/// Hands ECO the process-wide type system instead of building one per instance.
		/// </summary>
		protected override Elrevia.Eco.Services.ITypeSystemService GetTypeSystemProvider()
		{
			return GetTypeSystemService();
		}
        #region Constructing code
        public TJaldeNoClientEcoSpace()
		{
			// Required for Win32 Form Designer support
			InitializeComponent();
		}
		#endregion
        #region Type System Service member
        /// <summary>
        /// Runs once per process, before any instance or static member is used. Forcing the unit
        /// class constructor runs the package unit constructors, and the lock is created before
        /// GetTypeSystemService can need it.
        /// </summary>
        static TJaldeNoClientEcoSpace()
        {
            // Force class intialization of class(es) containing starter method = true
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.JaldeNoClientEcoSpace).TypeHandle);

            fTypeSystemProviderLock = new object();
        }
        /// <summary>
        /// Double-checked locking. The outer null test skips the lock once the type system exists.
        /// The inner test stops a thread that waited on the lock from building it a second time, so
        /// a successful MakeTypeService call happens once.
        /// </summary>
        public static Elrevia.Eco.Services.ITypeSystemService GetTypeSystemService()
        {
            if (fTypeSystemProvider == null)
            {
                try
                {
                    System.Threading.Monitor.Enter(fTypeSystemProviderLock);
                    if (fTypeSystemProvider == null)
                    {
                        fTypeSystemProvider = MakeTypeService(typeof(TJaldeNoClientEcoSpace));
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(fTypeSystemProviderLock);
                }
            }
            return fTypeSystemProvider;
        }
        #endregion
		/// <summary>
		/// Does nothing while either service is unavailable. Otherwise it sends all dirty objects
		/// to the server in a single update.
		/// </summary>
		public void UpdateDatabase() 
		{
            if (this.PersistenceService != null && this.DirtyListService != null)
            {
                this.PersistenceService.UpdateDatabaseWithList(this.DirtyListService.AllDirtyObjects());
            }
		}


        #region Generated Service Propeties
        public Elrevia.Eco.Services.IPersistenceService PersistenceService
        {
            get {
                return ((Elrevia.Eco.Services.IPersistenceService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IPersistenceService))));
            }
        }
        public Elrevia.Eco.Services.IDirtyListService DirtyListService
        {
            get {
                return ((Elrevia.Eco.Services.IDirtyListService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IDirtyListService))));
            }
        }
        public Elrevia.Eco.Services.IUndoService UndoService
        {
            get {
                return ((Elrevia.Eco.Services.IUndoService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IUndoService))));
            }
        }
        public Elrevia.Eco.Services.ITypeSystemService TypeSystemService
        {
            get {
                return ((Elrevia.Eco.Services.ITypeSystemService)(this.GetEcoService(typeof(Elrevia.Eco.Services.ITypeSystemService))));
            }
        }
        /// <summary>
        /// Declared new, so it hides the base OclService and resolves through GetEcoService like
        /// the other properties.
        /// </summary>
        public new Elrevia.Eco.Services.IOclService OclService
        {
            get {
                return ((Elrevia.Eco.Services.IOclService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IOclService))));
            }
        }
        public Elrevia.Eco.Services.IOclPsService OclPsService
        {
            get {
                return ((Elrevia.Eco.Services.IOclPsService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IOclPsService))));
            }
        }
        public Elrevia.Eco.Services.IObjectFactoryService ObjectFactoryService
        {
            get {
                return ((Elrevia.Eco.Services.IObjectFactoryService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IObjectFactoryService))));
            }
        }
        public Elrevia.Eco.Services.IVariableFactoryService VariableFactoryService
        {
            get {
                return ((Elrevia.Eco.Services.IVariableFactoryService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IVariableFactoryService))));
            }
        }
        /// <summary>
        /// Only forwards to the base lookup, and every service property above goes through here.
        /// </summary>
        public override object GetEcoService(Type serviceType)
        {
            return base.GetEcoService(serviceType);
        }
        #endregion
	}
}
