/*
 * Exercises the model through ModelEcoSpace, a DefaultEcoSpace over the core, snow, inventory and
 * finance packages whose type system is built once and kept in a static field. EcoSpaceTests run
 * in memory and cover creation and extents, links seen from both ends, undo and redo of one
 * attribute, and a derived total. PersistentEcoSpaceTests give the same ecospace a persistence
 * mapper and create the schema from that shared type system. They save by passing the dirty list
 * to the persistence service, and show how a second ecospace sees the first's saved changes,
 * either through Unload or through a sync handler's change list.
 */
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>An ecospace over the model's four packages that stores nothing.</summary>
    [EcoSpace]
    [EcoSpacePackage(typeof(CoreClasses))]
    [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
    [EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses))]
    [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
    public class ModelEcoSpace : DefaultEcoSpace
    {
        /// <summary>
        /// Built from this class's package attributes when the class is first used;
        /// GetTypeSystemProvider hands it to every instance and the persistent tests create their
        /// schema from it, so schema and spaces share one model.
        /// </summary>
        public static readonly ITypeSystemService TypeSystemService = MakeTypeService(typeof(ModelEcoSpace));

        protected override ITypeSystemService GetTypeSystemProvider()
        {
            return TypeSystemService;
        }

        public T Service<T>() { return (T)GetEcoService(typeof(T)); }

        public IUndoService Undo { get { return (IUndoService)GetEcoService(typeof(IUndoService)); } }
    }

    public class EcoSpaceTests
    {
        /// <summary>
        /// Activated before it is returned, with no persistence mapper set, so the test's objects
        /// live only in memory.
        /// </summary>
        private static ModelEcoSpace Space()
        {
            ModelEcoSpace space = new ModelEcoSpace();
            space.Active = true;
            return space;
        }

        [Fact]
        public void ObjectsAreCreatedWithTheirAttributesAndFoundInTheirExtent()
        {
            ModelEcoSpace space = Space();
            Customer customer = new Customer(space) { CustomerNumber = "C1" };
            Assert.Equal("C1", customer.CustomerNumber);
            IObject obj = ((ILoopBack)customer).AsIObject();
            Assert.Equal("Customer", obj.UmlClass.Name);
            IExtentService extent = space.Service<IExtentService>();
            // The Person extent is expected to contain the customer, while the Staff extent stays
            // empty because no Staff was created.
            Assert.True(extent.AllInstances(typeof(Person)).Contains(obj));
            Assert.Equal(0, extent.AllInstances(typeof(Staff)).Count);
        }

        [Fact]
        public void LinkIsSeenFromBothEndsAndGoesWithUnlinkAndDelete()
        {
            ModelEcoSpace space = Space();
            Customer customer = new Customer(space);
            GroupMember member = new GroupMember(space) { MemberCustomer = customer };
            Assert.True(customer.GroupMember.Contains(member));
            // Clearing the single-valued end must empty the list on the customer, and adding to
            // that list must set the single end back.
            member.MemberCustomer = null;
            Assert.Equal(0, customer.GroupMember.Count);
            customer.GroupMember.Add(member);
            Assert.Same(customer, member.MemberCustomer);
            ((ILoopBack)member).AsIObject().Delete();
            // Deleting the member also removes it from the customer's list.
            Assert.Equal(0, customer.GroupMember.Count);
        }

        [Fact]
        public void UndoAndRedoAnAttributeChange()
        {
            ModelEcoSpace space = Space();
            Customer customer = new Customer(space) { CustomerNumber = "C1" };
            // Only the change made between StartUndoBlock and UndoBlock under the same name is
            // undone; the C1 set at creation stays.
            space.Undo.StartUndoBlock("rename");
            customer.CustomerNumber = "C2";
            space.Undo.UndoBlock("rename");
            Assert.Equal("C1", customer.CustomerNumber);
            space.Undo.RedoBlock("rename");
            Assert.Equal("C2", customer.CustomerNumber);
        }

        [Fact]
        public void DerivedMemberFollowsItsSources()
        {
            ModelEcoSpace space = Space();
            // Amount is expected to be derived from the linked payments: 50 plus 20 gives 70, and
            // unlinking the 50 leaves 20 with Quantity 1.
            FinanceClassesUnit.ZkeyTenderSummary summary = new FinanceClassesUnit.ZkeyTenderSummary(space);
            FinanceClassesUnit.Payment cash = new FinanceClassesUnit.Payment(space) { Amount = 50, PaymentZkey = summary };
            new FinanceClassesUnit.Payment(space) { Amount = 20, PaymentZkey = summary };
            Assert.Equal(70, summary.Amount);
            cash.PaymentZkey = null;
            Assert.Equal(20, summary.Amount);
            Assert.Equal(1, summary.Quantity);
            // OCL counts one summary, since the two payments do not add to the ZkeyTenderSummary
            // extent.
            Assert.Equal(1, space.Service<IOclService>().Evaluate("ZkeyTenderSummary.allInstances->size").AsObject);
        }
    }

    /// <summary>Two ecospaces on one PostgreSQL database.</summary>
    public class PersistentEcoSpaceTests
    {
        /// <summary>
        /// Like the in-memory helper, but the mapper is set before activation so the space loads
        /// from and saves to the database.
        /// </summary>
        private static ModelEcoSpace Space(Elrevia.Eco.Persistence.PersistenceMapper mapper)
        {
            ModelEcoSpace space = new ModelEcoSpace { PersistenceMapper = mapper };
            space.Active = true;
            return space;
        }

        /// <summary>
        /// Saving sends every dirty object to the database in one call; an empty dirty list
        /// afterwards confirms nothing was left unsaved.
        /// </summary>
        private static void Save(ModelEcoSpace space)
        {
            space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
            Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());
        }

        [Fact]
        public void UnloadRereadsAnotherEcoSpacesSavedChangeButKeepsAnUnsavedOne()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(ModelEcoSpace.TypeSystemService);
                ModelEcoSpace first = Space(db.Mapper);
                SystemSettings setting = new SystemSettings(first) { SettingName = "Version", SettingValue = "1" };
                Save(first);
                // The second space reaches the database through its own connection, so it shares
                // no objects with the first space.
                ModelEcoSpace second = Space(PersistenceDatabase.Connect(db));
                SystemSettings seen = (SystemSettings)second.Service<IExtentService>().AllInstances(typeof(SystemSettings))[0].AsObject;
                Assert.Equal("1", seen.SettingValue);

                setting.SettingValue = "2";
                Save(first);
                IPersistenceService persistence = second.Service<IPersistenceService>();
                // The first space's saved change to 2 is not seen here until the object is
                // unloaded, after which the next read fetches it.
                Assert.Equal("1", seen.SettingValue);
                persistence.Unload(((ILoopBack)seen).AsIObject());
                Assert.Equal("2", seen.SettingValue);

                setting.SettingName = "AppVersion";
                Save(first);
                // Now the database holds AppVersion while this space holds an unsaved 3; after
                // Unload the local value is kept and the name stays Version.
                seen.SettingValue = "3";
                persistence.Unload(((ILoopBack)seen).AsIObject());
                Assert.Equal("3", seen.SettingValue);
                Assert.Equal("Version", seen.SettingName);
            }
        }

        [Fact]
        public void ChangeSavedElsewhereToAMemberChangedHereIsAConflictAppliedOnlyOnceDecided()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(ModelEcoSpace.TypeSystemService);
                // Both spaces in this test share db.Mapper, so this SyncHandler serves both and
                // RetrieveChanges can report to one what the other saved.
                db.Mapper.SyncHandler = new Elrevia.Eco.Persistence.SyncHandler();
                ModelEcoSpace first = Space(db.Mapper);
                SystemSettings setting = new SystemSettings(first) { SettingName = "Version", SettingValue = "1" };
                Save(first);
                ModelEcoSpace second = Space(db.Mapper);
                SystemSettings seen = (SystemSettings)second.Service<IExtentService>().AllInstances(typeof(SystemSettings))[0].AsObject;
                IPersistenceService persistence = second.Service<IPersistenceService>();
                Assert.Equal("Version", seen.SettingName);
                // The first retrieval finds nothing, since no other space has saved since this one
                // loaded.
                persistence.RetrieveChanges();
                Assert.Empty(persistence.GetChanges());

                setting.SettingName = "AppVersion";
                setting.SettingValue = "2";
                Save(first);
                seen.SettingValue = "mine";
                persistence.RetrieveChanges();
                IChange[] changes = persistence.GetChanges();
                // The first space changed both members, but only SettingValue was also changed
                // here, so exactly one change is a direct conflict.
                IChange conflict = Assert.Single(changes, c => c.IsDirectConflict);
                Assert.Equal(ChangeKind.MemberChanged, conflict.Kind);
                // With no action chosen, applying changes nothing: every change stays pending and
                // the old name is still shown.
                persistence.ApplyAllChanges();
                Assert.Equal(changes.Length, persistence.GetChanges().Length);
                Assert.Equal("Version", seen.SettingName);

                // As the client's sync timer decides: what it changed too is kept, the rest reread.
                foreach (IChange change in changes)
                    change.Action = change.IsDirectConflict ? ChangeActionKind.Ignore : ChangeActionKind.Discard;
                persistence.ApplyAllChanges();
                Assert.Empty(persistence.GetChanges());
                Assert.Equal("AppVersion", seen.SettingName);
                Assert.Equal("mine", seen.SettingValue);
            }
        }
    }
}
