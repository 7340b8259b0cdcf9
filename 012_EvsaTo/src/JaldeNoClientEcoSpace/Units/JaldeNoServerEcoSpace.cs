/*
 * Defines the client eco space, which reaches its data through a remoting persistence client whose
 * URL comes from app settings. A Windows Forms timer periodically retrieves changes from the
 * persistence service, gives each one a discard or mark-dirty action, and applies them all. The
 * type system is built once per process behind a lock and shared, including with the server's
 * schema generation. The typed properties fetch ECO services through GetEcoService on each access,
 * and UpdateDatabase saves all dirty objects in one call.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.UmlCodeAttributes;
using CoreClassesUnit;
using FinanceClassesUnit;
using EvsaTo.JaldeNo;
using InventoryClassesUnit;
using SnowClassesUnit;
using EvsaTo.JaldeNo.Units;
using JaldeNoClientEcoSpace.Units;
using JaldeNoClientEcoSpace;
namespace JaldeNoClientEcoSpace.Units {
    using global::System;
    using global::Elrevia.Delphi;
    using global::Elrevia.Eco.Handles;
    using global::Elrevia.Eco.UmlCodeAttributes;
    using global::CoreClassesUnit;
    using global::FinanceClassesUnit;
    using global::EvsaTo.JaldeNo;
    using global::InventoryClassesUnit;
    using global::SnowClassesUnit;
    
    
    public sealed class JaldeNoClientEcoSpace {
        /// <summary>
        /// Initialises runtime support, the four class-package units and the IHireEcoSpace unit
        /// before Initialization, so the model types exist when the eco space type is first used.
        /// </summary>
        static JaldeNoClientEcoSpace() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InventoryClassesUnit.Units.InventoryClassesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.IHireEcoSpace).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        private class Implementation {
            
            private global::JaldeNoClientEcoSpace.TJaldeNoClientEcoSpace TJaldeNoClientEcoSpace;
        }
    }
}

namespace JaldeNoClientEcoSpace {
    
    
    /// <summary>
    /// The package attributes list the model classes this eco space holds; the unit static
    /// constructor above initialises their units.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("JaldeNoClientEcoSpace")]
    [Elrevia.Eco.UmlCodeAttributes.EcoSpaceAttribute()]
    [Elrevia.Eco.UmlCodeAttributes.EcoSpacePackageAttribute(typeof(CoreClassesUnit.CoreClasses))]
    [Elrevia.Eco.UmlCodeAttributes.EcoSpacePackageAttribute(typeof(SnowClassesUnit.SnowClasses))]
    [Elrevia.Eco.UmlCodeAttributes.EcoSpacePackageAttribute(typeof(FinanceClassesUnit.FinanceClasses))]
    [Elrevia.Eco.UmlCodeAttributes.EcoSpacePackageAttribute(typeof(InventoryClassesUnit.InventoryClasses))]
    public class TJaldeNoClientEcoSpace : Elrevia.Eco.Handles.DefaultEcoSpace, EvsaTo.JaldeNo.IHireEcoSpace, Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider {
        
        /// <summary>
        /// Talks to the remote persistence service and becomes this space's PersistenceMapper in
        /// InitializeComponent.
        /// </summary>
        private Elrevia.Eco.Persistence.Remoting.PersistenceMapperClient PersistenceMapperClient1;
        
        /// <summary>
        /// Drives the periodic synchronisation; a Windows Forms timer raises Tick through its
        /// thread's message loop, so it fires only while that loop runs.
        /// </summary>
        private System.Windows.Forms.Timer Timer1;
        
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Process-wide cache shared by every instance; it stays null until the first
        /// GetTypeSystemService call builds it.
        /// </summary>
        private static Elrevia.Eco.Services.ITypeSystemService fTypeSystemProvider;
        
        private static object fTypeSystemProviderLock;
        
        #region Component Designer generated code
        /// <summary>
        /// Reads HireServer.Url and DataSynchronisation.Interval from app settings, and
        /// AppSettingsReader.GetValue throws if either key is missing or can't be converted. The
        /// interval is in milliseconds: a setting of 30000 syncs every 30 seconds. The timer is
        /// added to the components container.
        /// </summary>
        private void InitializeComponent() {
            System.Configuration.AppSettingsReader resources = new System.Configuration.AppSettingsReader();
            this.components = new System.ComponentModel.Container();
            this.PersistenceMapperClient1 = new Elrevia.Eco.Persistence.Remoting.PersistenceMapperClient();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            // 
            // PersistenceMapperClient1
            // 
            this.PersistenceMapperClient1.Url = ((string)(resources.GetValue("HireServer.Url", typeof(string))));
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Interval = ((int)(resources.GetValue("DataSynchronisation.Interval", typeof(int))));
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // TJaldeNoClientEcoSpace
            // 
            this.PersistenceMapper = this.PersistenceMapperClient1;
        }
        #endregion
        
        /// <summary>
        /// Each tick retrieves pending changes into the persistence service, sets an action on each
        /// change, then applies them all.
        /// </summary>
        private void Timer1_Tick(object sender, System.EventArgs e) {
            PersistenceService.RetrieveChanges();
            Elrevia.Eco.Services.IChange[] changes = PersistenceService.GetChanges();
            if ((changes != null)) {
                foreach (Elrevia.Eco.Services.IChange change in changes) {
                    // Non-conflicting changes get oakMarkAsDirty and direct conflicts get
                    // oakDiscard, so every returned change has an action before ApplyAllChanges
                    // runs.
                    if ((!(change.IsDirectConflict))) {
                        change.Action = Elrevia.Eco.Services.ChangeActionKind.oakMarkAsDirty;
                    }
                    else {
                        change.Action = Elrevia.Eco.Services.ChangeActionKind.oakDiscard;
                    }
                }
            }
            // Runs even when GetChanges returned null, in which case this handler set no actions.
            PersistenceService.ApplyAllChanges();
        }
        
        // Delphi documentation:
        // <code>function TJaldeNoClientEcoSpace.GetTypeSystemProvider(): ITypeSystemService; begin </code>
        protected override Elrevia.Eco.Services.ITypeSystemService GetTypeSystemProvider() {
            // Returns the shared static type system instead of building a new one for each
            // instance.
            return GetTypeSystemService();
        }
        
        // Delphi documentation:
        // constructor TJaldeNoClientEcoSpace.Create;
        public TJaldeNoClientEcoSpace() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Creates the lock object here, so it exists before any call to GetTypeSystemService can
        /// run.
        /// </summary>
        static TJaldeNoClientEcoSpace() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JaldeNoClientEcoSpace.Units.JaldeNoClientEcoSpace).TypeHandle);
            // Class constructor
            // class constructor TJaldeNoClientEcoSpace.ClassCreate;
            fTypeSystemProviderLock = new object();
        }
        
        // Delphi documentation:
        // class function TJaldeNoClientEcoSpace.GetTypeSystemService(): ITypeSystemService; begin
        public static Elrevia.Eco.Services.ITypeSystemService GetTypeSystemService() {
            // Double-checked initialisation: the outer test skips the lock once the cache is set,
            // and the inner test stops a thread that waited on the lock from calling
            // MakeTypeService a second time.
            if ((fTypeSystemProvider == null)) {
                try {
                    System.Threading.Monitor.Enter(fTypeSystemProviderLock);
                    if ((fTypeSystemProvider == null)) {
                        fTypeSystemProvider = Elrevia.Eco.Handles.DefaultEcoSpace.MakeTypeService(typeof(TJaldeNoClientEcoSpace));
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(fTypeSystemProviderLock);
                }
            }
            return fTypeSystemProvider;
        }
        
        // Delphi documentation:
        // procedure TJaldeNoClientEcoSpace.UpdateDatabase;
        public void UpdateDatabase() {
            // Does nothing if either service is unavailable; otherwise all dirty objects go to the
            // database in one UpdateDatabaseWithList call.
            if ((PersistenceService != null)) {
                if ((DirtyListService != null)) {
                    PersistenceService.UpdateDatabaseWithList(DirtyListService.AllDirtyObjects());
                }
            }
        }
        
        /// <summary>
        /// Each service property looks the service up again on every access and casts it, so a null
        /// from GetEcoService stays null.
        /// </summary>
        public Elrevia.Eco.Services.IPersistenceService PersistenceService {
            get {
                return ((Elrevia.Eco.Services.IPersistenceService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IPersistenceService))));
            }
        }
        
        public Elrevia.Eco.Services.IDirtyListService DirtyListService {
            get {
                return ((Elrevia.Eco.Services.IDirtyListService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IDirtyListService))));
            }
        }
        
        public Elrevia.Eco.Services.IUndoService UndoService {
            get {
                return ((Elrevia.Eco.Services.IUndoService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IUndoService))));
            }
        }
        
        public Elrevia.Eco.Services.ITypeSystemService TypeSystemService {
            get {
                return ((Elrevia.Eco.Services.ITypeSystemService)(this.GetEcoService(typeof(Elrevia.Eco.Services.ITypeSystemService))));
            }
        }
        
        public Elrevia.Eco.Services.IOclService OclService {
            get {
                return ((Elrevia.Eco.Services.IOclService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IOclService))));
            }
        }
        
        public Elrevia.Eco.Services.IOclPsService OclPsService {
            get {
                return ((Elrevia.Eco.Services.IOclPsService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IOclPsService))));
            }
        }
        
        public Elrevia.Eco.Services.IObjectFactoryService ObjectFactoryService {
            get {
                return ((Elrevia.Eco.Services.IObjectFactoryService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IObjectFactoryService))));
            }
        }
        
        public Elrevia.Eco.Services.IVariableFactoryService VariableFactoryService {
            get {
                return ((Elrevia.Eco.Services.IVariableFactoryService)(this.GetEcoService(typeof(Elrevia.Eco.Services.IVariableFactoryService))));
            }
        }
        
        /// <summary>
        /// Only forwards to the base lookup, which backs all the typed service properties above.
        /// </summary>
        public override object GetEcoService(System.Type serviceType) {
            return base.GetEcoService(serviceType);
        }
    }
}
