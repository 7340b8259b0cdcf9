/*
 * Tests of the object-relational persistence layer against a PostgreSQL database, either shared by
 * a fixture or made for one test. PersistenceModel and PersistenceOldModel turn their packages
 * into type systems. PersistenceDatabase pairs a Part001Database, which creates the database, with
 * a mapper that NewMapper configures and that connects to the same database by name. Tests create
 * or evolve the schema, then save and fetch either as raw Datablock contents through
 * IPersistenceMapper or as model objects in a PersistenceSpace, and check the rows with
 * Server.Scalar. Reads mostly go through a second mapper or space built with Connect, so the
 * checks do not pass through the mapper that did the writing.
 */
using System;
using System.Collections.Specialized;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UmlRt;
using CoreClassesUnit;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The model's four packages, as the ecospaces name them.</summary>
    [EcoSpace]
    [EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses))]
    [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
    [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
    [EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses))]
    public sealed class PersistenceModel : ITypeSystemService
    {
        /// <summary>
        /// One shared instance; its type system is read by reflection from the package attributes
        /// above when the instance is made.
        /// </summary>
        public static readonly PersistenceModel Instance = new PersistenceModel();
        private readonly IEcoTypeSystem typeSystem = new Elrevia.Eco.Internal.ReflectionReader().Convert(typeof(PersistenceModel));
        public IEcoTypeSystem TypeSystem { get { return typeSystem; } }
        public IEcoServiceProvider StaticEcoServices { get { return null; } }
    }

    /// <summary>A fresh PostgreSQL database behind a PersistenceMapperBdp set up as TJaldeNoEcoSpace sets its own.</summary>
    public sealed class PersistenceDatabase : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the database already exists when
        /// the constructor points the mapper at it by name.
        /// </summary>
        public readonly Part001Database Server = new Part001Database();
        public readonly PersistenceMapperBdp Mapper = NewMapper();
        public readonly string Name;

        public PersistenceDatabase()
        {
            Name = Server.Name;
            // The mapper gets a connection of its own, apart from Server.Connection, which the
            // tests keep for raw SQL checks.
            Mapper.Connection = new Elrevia.Data.Provider.BdpConnection(Server.ConnectionString(Name));
            Mapper.Connection.ConnectionOptions = "transaction isolation=ReadCommitted;blobsize=1024";
        }

        /// <summary>
        /// Name and type pairs that NewMapper reads two at a time; an entry without its partner
        /// would make it read past the end.
        /// </summary>
        private static readonly object[] KeyMappers = {
            "DefaultEcoIdMapper", typeof(DefaultEcoIdMapper), "Attribute", typeof(AttributeKeyMapper),
            "AutoInc", typeof(AutoIncKeyMapper), "Guid", typeof(GuidKeyMapper) };

        /// <summary>
        /// Name and mapper type pairs in the same layout. System.Boolean and BooleanAsInteger name
        /// the same mapper, so either name gives integer storage.
        /// </summary>
        private static readonly object[] AttributeMappers = {
            "System.Char", typeof(Elrevia.Eco.Persistence.Default.CharAsChar),
            "System.String", typeof(Elrevia.Eco.Persistence.Default.StringAsVarChar),
            "System.DateTime", typeof(Elrevia.Eco.Persistence.SqlServer.DateTimeAsDateTime),
            "System.Guid", typeof(Elrevia.Eco.Persistence.Default.GuidAsVarChar32),
            "System.Boolean", typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger),
            "BooleanAsYN", typeof(Elrevia.Eco.Persistence.Default.BooleanAsYNChar),
            "System.Byte", typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteAsTinyInt),
            "System.SByte", typeof(Elrevia.Eco.Persistence.Default.SByteAsSmallInt),
            "System.Int16", typeof(Elrevia.Eco.Persistence.Default.Int16AsSmallint),
            "System.UInt16", typeof(Elrevia.Eco.Persistence.Default.UInt16AsLongInteger),
            "System.Int32", typeof(Elrevia.Eco.Persistence.Default.Int32AsInteger),
            "System.UInt32", typeof(Elrevia.Eco.Persistence.Default.UInt32AsLongInteger),
            "System.Int64", typeof(Elrevia.Eco.Persistence.SqlServer.Int64AsLongInteger),
            "System.UInt64", typeof(Elrevia.Eco.Persistence.Default.UInt64AsDecimal),
            "System.Single", typeof(Elrevia.Eco.Persistence.SqlServer.SingleAsReal),
            "System.Double", typeof(Elrevia.Eco.Persistence.Default.DoubleAsDouble),
            "System.Decimal", typeof(Elrevia.Eco.Persistence.SqlServer.DecimalAsDecimal),
            "System.TimeSpan", typeof(Elrevia.Eco.Persistence.SqlServer.TimeSpanAsDateTime),
            "AutoInc", typeof(Elrevia.Eco.Persistence.SqlServer.Int32AsAutoInc),
            "BooleanAsInteger", typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger),
            "System.Byte[]", typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteArrayAsImage),
            "StringAsText", typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.StringAsText) };

        public static PersistenceMapperBdp NewMapper()
        {
            PersistenceMapperBdp mapper = new PersistenceMapperBdp();
            mapper.CompatibilityMode = Elrevia.Eco.Persistence.ORMapping.EcoCompatibilityMode.V3;
            SqlDatabaseConfig config = mapper.SqlDatabaseConfig;
            config.BooleanTrueLiteral = "1";
            // The quoted parts put single quotes round the date, so 3 March 2006 is written as
            // '20060303'.
            config.DateTimeFormat = "\"'\"yyyyMMdd\"'\"";
            // Tick zero, the earliest value DateTime can hold.
            config.DefaultDateTime = new DateTime(0);
            config.DefaultStringLength = 255;
            config.DropIndexTemplate = "DROP INDEX <TableName>.<IndexName>";
            config.DropTableTemplate = "DROP TABLE <TableName>";
            config.FetchBlockSize = 250;
            for (int i = 0; i < KeyMappers.Length; i += 2)
                config.KeyMappers.Add(new KeyMapperDefinition { Name = (string)KeyMappers[i], Mapper = (Type)KeyMappers[i + 1] });
            // LEN is the same function the provider tests call by that name.
            config.LengthFunctionName = "LEN";
            config.MaxParamsInIdList = 20;
            for (int i = 0; i < AttributeMappers.Length; i += 2)
                config.PersistenceMappers.Add(new PersistenceMapperDefinition { Name = (string)AttributeMappers[i], Mapper = (Type)AttributeMappers[i + 1] });
            config.SQLforNotNull = "NOT NULL";
            config.SqlScriptCommentStart = "/* ";
            config.SqlScriptCommentStop = " */";
            config.SqlScriptCommitTransaction = "COMMIT";
            config.SqlScriptRollBackTransaction = "ROLLBACK";
            // The script settings shape generated SQL text; the refused-update test expects its
            // statement back ending in the ; given below.
            config.SqlScriptSeparator = "---";
            config.SqlScriptStartTransaction = "START TRANSACTION";
            config.SqlScriptTerminator = ";";
            config.SupportsConstraintsInCreateTable = true;
            // ECO is the prefix of the system tables such as ECO_TABLES and ECO_ID that the tests
            // below query.
            config.SystemTablePrefix = "ECO";
            config.UseSQL92Joins = true;
            return mapper;
        }

        /// <summary>Another mapper on the same database.</summary>
        public static PersistenceMapperBdp Connect(PersistenceDatabase db)
        {
            PersistenceMapperBdp mapper = NewMapper();
            // The connection object itself is shared, so both mappers work through the one
            // BdpConnection.
            mapper.Connection = db.Mapper.Connection;
            return mapper;
        }

        /// <summary>The model's schema, made in this database by the first test class that needs it.</summary>
        public void EnsureSchema()
        {
            // Customer serves as the marker: if that table exists, the schema counts as made and
            // nothing is created.
            if (!Mapper.DatabaseHasTable("Customer"))
                Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
        }

        public void Dispose()
        {
            // Handles a test left waiting for the idle queue read from this database: they do it before it goes.
            Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists();
            // The mapper's connections are closed before Server drops the database.
            Mapper.CloseConnections(true);
            Server.Dispose();
        }
    }

    public class PersistenceTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public PersistenceTests(PersistenceDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void SchemaScriptKeepsALinkClassesEndsInItsRow()
        {
            // Only generates the script and does not run it; the loop keeps the link class's
            // CREATE TABLE statement.
            StringCollection script = db.Mapper.CreateSchemaScript(PersistenceModel.Instance);
            string linkTable = null;
            foreach (string statement in script)
                if (statement.StartsWith("CREATE TABLE CategoryPackages "))
                    linkTable = statement;
            // If no such statement was found, linkTable stays null and these checks fail.
            // Otherwise both ends of the link get an INTEGER column in the link class's own row.
            Assert.Contains("Categories INTEGER", linkTable);
            Assert.Contains("Packages INTEGER", linkTable);
        }

        [Fact]
        public void SchemaCreatedForTheModel()
        {
            db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
            Assert.True(db.Mapper.DatabaseHasTable("Customer"));
            // ECO_TABLES is expected to list the link class's table exactly once.
            Assert.Equal(1L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM ECO_TABLES WHERE TABLENAME = 'CategoryPackages'")));
            Assert.Equal(0L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM Customer")));
        }
    }
}
namespace JaldeNo.Tests
{
    /// <summary>
    /// The same packages as PersistenceModel but without the inventory one, giving the older model
    /// that evolution starts from.
    /// </summary>
    [EcoSpace]
    [EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses))]
    [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
    [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
    public sealed class PersistenceOldModel : ITypeSystemService
    {
        public static readonly PersistenceOldModel Instance = new PersistenceOldModel();
        private readonly IEcoTypeSystem typeSystem = new Elrevia.Eco.Internal.ReflectionReader().Convert(typeof(PersistenceOldModel));
        public IEcoTypeSystem TypeSystem { get { return typeSystem; } }
        public IEcoServiceProvider StaticEcoServices { get { return null; } }
    }

    public class PersistenceEvolveTests
    {
        /// <summary>As the client does at start: a database made for the model without its inventory package is evolved to the whole model.</summary>
        [Fact]
        public void DatabaseOfAnOlderModelIsEvolved()
        {
            // A database of its own, disposed at the end, so the shared fixture database stays on
            // the full model.
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(PersistenceOldModel.Instance);
                // BarcodePrint is missing before evolution and present after it, so it comes only
                // from the inventory package.
                Assert.False(db.Mapper.DatabaseHasTable("BarcodePrint"));

                DBEvolutionForm.EvolveDB(db.Mapper, PersistenceModel.Instance, true);

                Assert.True(db.Mapper.DatabaseHasTable("BarcodePrint"));
                // The evolved table is also recorded in ECO_TABLES, like tables made directly.
                Assert.Equal(1L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM ECO_TABLES WHERE TABLENAME = 'PickingListLabel'")));
                // A second evolutor over the now-evolved database; its script must hold no CREATE
                // TABLE, showing that nothing is left to add.
                Elrevia.Eco.Internal.DefaultImpl.IDBEvolutor again = db.Mapper.GetEvolutor(PersistenceModel.Instance);
                again.CalculateScript();
                db.Mapper.ReturnEvolutor(again);
                Assert.DoesNotContain(again.GenerateDbScript(), statement => statement.StartsWith("CREATE TABLE"));
            }
        }

        /// <summary>An update refused for a closed database leaves it behind: the script made afterwards does not use it.</summary>
        [Fact]
        public void ScriptAfterARefusedUpdateLeavesTheDatabaseAlone()
        {
            // Only the configuration is needed; the mapper it comes from is never connected.
            SqlDatabaseConfig config = PersistenceDatabase.NewMapper().SqlDatabaseConfig;
            var script = new Elrevia.Eco.Internal.TBoldDataBaseEvolutorScript();
            script.AddSQLStatement("UPDATE Customer SET LastName = ''");
            // A BdpDatabase over a new connection that is never opened.
            var closed = new Elrevia.Eco.Persistence.Connection.Bdp.BdpDatabase(new Elrevia.Data.Provider.BdpConnection(), config);
            // Running the script against the unopened database is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => script.UpdateDatabase(closed, config));
            StringCollection lines = new StringCollection();
            script.GenerateScript(lines, config);
            // The statement is still in the script afterwards, and generating the script adds the
            // ; terminator from the configuration.
            Assert.True(lines.Contains("UPDATE Customer SET LastName = '';"));
        }
    }

    /// <summary>Saves, fetches, updates and deletes through the persistence mapper the ecospaces are lent.</summary>
    public class PersistenceMapperTests
    {
        /// <summary>
        /// The full model's type system, looked up below by class and member name.
        /// </summary>
        private static readonly IEcoTypeSystem Model = PersistenceModel.Instance.TypeSystem;

        private static IClass Class(string name) { return (IClass)Model.GetClassifierByName(name); }

        private static int Member(string className, string member)
        {
            // This index is the slot that ObjectContents' SetMember and GetMember take for the
            // member.
            return Class(className).EcoClass.AllStructuralFeatures.GetItemByName(member).EcoStructuralFeature.IndexInAllStructuralFeatures;
        }

        /// <summary>A new object's contents as the persistence handler sends them: each persistent attribute holds its type's empty value, each link kept in the row no object.</summary>
        private static ObjectContents New(Datablock block, string className)
        {
            IClass c = Class(className);
            // The object is keyed by an id built from the class index; after Save,
            // TranslateToNewId maps such ids to the stored ones.
            ObjectContents contents = block.GetEnsuredObjectContents(new Elrevia.Eco.Internal.InternalId(c.EcoClass.InternalIndex));
            contents.ExistenceState = ExistenceState.New;
            foreach (IStructuralFeature f in c.EcoClass.AllStructuralFeatures)
            {
                IAttribute a = f as IAttribute;
                int index = f.EcoStructuralFeature.IndexInAllStructuralFeatures;
                if (a != null && f.EcoStructuralFeature.Persistent)
                    contents.SetMember(index, a.Type_.ObjectType == typeof(string) ? "" : a.Type_.ObjectType.IsValueType ? Activator.CreateInstance(a.Type_.ObjectType) : null);
                else if (a == null && f.EcoStructuralFeature.Persistent && f.EcoStructuralFeature.IsStoredInObject)
                    contents.SetMember(index, new SingleAssociationEnd(null, -1));
            }
            return contents;
        }

        private static IdTranslationList Save(IPersistenceMapper mapper, Datablock block)
        {
            IdTranslationList translation;
            int version;
            SyncVersion syncVersion;
            UpdateResult result;
            // Only the result and the id translation are kept from the update.
            mapper.Update(block, null, out translation, out version, out syncVersion, out result);
            // A null result counts as success; a save the database refuses is expected to throw,
            // as the rollback test checks.
            Assert.False(result != null && result.Failed);
            return translation;
        }

        private static ObjectContents FetchAll(IPersistenceMapper mapper, string className, out int count)
        {
            ObjectIdList ids;
            // Gathers every id of the class. Only the contents of the first are returned, so
            // callers use this where one object is expected or just to count.
            mapper.FetchIDListWithCondition(new AllInstancesCondition(Class(className).EcoClass.InternalIndex), out ids, -1, 0);
            count = ids.Count;
            // With no ids nothing is fetched, count is 0 and null comes back.
            if (count == 0)
                return null;
            Datablock fetched;
            mapper.Fetch(ids, out fetched, new int[0]);
            return fetched.GetObjectContents(ids[0]);
        }

        [Fact]
        public void ObjectsWithTheirLinkAreSavedFetchedFreshUpdatedAndDeleted()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
                IPersistenceMapper mapper = db.Mapper.GetPersistenceMapper(PersistenceModel.Instance);
                Datablock block = new Datablock();
                ObjectContents customer = New(block, "Customer");
                customer.SetMember(Member("Customer", "CustomerNumber"), "C1");
                ObjectContents number = New(block, "AdditionalNumber");
                // The link is set on the AdditionalNumber side using the customer's unsaved id;
                // the fetch below expects the customer's stored id in its place.
                number.SetMember(Member("AdditionalNumber", "ParentCustomer"), new SingleAssociationEnd(customer.ObjectId, -1));
                IdTranslationList translation = Save(mapper, block);
                ObjectId customerId = translation.TranslateToNewId(customer.ObjectId);
                // The id the customer got on saving must be storable.
                Assert.True(customerId.IsStorable);

                // A second mapper on the same connection reads back what the first one wrote.
                IPersistenceMapper fresh = PersistenceDatabase.Connect(db).GetPersistenceMapper(PersistenceModel.Instance);
                int count;
                ObjectContents fetched = FetchAll(fresh, "Customer", out count);
                Assert.Equal(1, count);
                Assert.Equal("C1", fetched.GetMember(Member("Customer", "CustomerNumber")));
                ObjectContents fetchedNumber = FetchAll(fresh, "AdditionalNumber", out count);
                // The link read back points at the customer's stored id.
                Assert.Equal(customerId, ((SingleAssociationEnd)fetchedNumber.GetMember(Member("AdditionalNumber", "ParentCustomer"))).Id);
                ObjectIdList customerIds = new ObjectIdList();
                customerIds.Add(customerId);
                Datablock whole;
                fresh.Fetch(customerIds, out whole, null); // no member list: the whole object
                Assert.Equal("C1", whole.GetObjectContents(customerId).GetMember(Member("Customer", "CustomerNumber")));

                Datablock change = new Datablock();
                // The update block carries the object as Existing, the timestamp fetched with it
                // and only the member that changes, C1 to C2.
                ObjectContents changed = change.GetEnsuredObjectContents(customerId);
                changed.ExistenceState = ExistenceState.Existing;
                changed.Timestamp = fetched.Timestamp;
                changed.SetMember(Member("Customer", "CustomerNumber"), "C2");
                Save(fresh, change);
                Assert.Equal("C2", FetchAll(fresh, "Customer", out count).GetMember(Member("Customer", "CustomerNumber")));

                Datablock removal = new Datablock();
                // A deletion needs just the stored id and the Deleted state.
                removal.GetEnsuredObjectContents(translation.TranslateToNewId(number.ObjectId)).ExistenceState = ExistenceState.Deleted;
                Save(fresh, removal);
                FetchAll(fresh, "AdditionalNumber", out count);
                Assert.Equal(0, count);
                // The customer stays after its AdditionalNumber is deleted.
                Assert.Equal(1L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM Customer")));
            }
        }

        [Fact]
        public void SaveThatBreaksADatabaseRuleIsRolledBackWhole()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
                IPersistenceMapper mapper = db.Mapper.GetPersistenceMapper(PersistenceModel.Instance);
                Datablock block = new Datablock();
                New(block, "Customer").SetMember(Member("Customer", "CustomerNumber"), "C1");
                // A null AdditionalCustomerNumber breaks a database rule, so the save fails.
                New(block, "AdditionalNumber").SetMember(Member("AdditionalNumber", "AdditionalCustomerNumber"), null);
                Assert.ThrowsAny<Exception>(() => Save(mapper, block));
                // The customer from the same block is gone too, both from Customer and from Root,
                // so the failed save is undone as a whole.
                Assert.Equal(0L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM Customer")));
                Assert.Equal(0L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM Root")));
            }
        }

        [Fact]
        public void ManyToManyLinkIsKeptInItsLinkClassAndFetchedFromAnEnd()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
                IPersistenceMapper mapper = db.Mapper.GetPersistenceMapper(PersistenceModel.Instance);
                Datablock block = new Datablock();
                ObjectContents category = New(block, "Category");
                ObjectContents package = New(block, "Package");
                ObjectContents link = New(block, "CategoryPackages");
                // The link class object holds one end of the link in each of its two members.
                link.SetMember(Member("CategoryPackages", "Categories"), new SingleAssociationEnd(category.ObjectId, -1));
                link.SetMember(Member("CategoryPackages", "Packages"), new SingleAssociationEnd(package.ObjectId, -1));
                IdTranslationList translation = Save(mapper, block);

                ObjectIdList ids = new ObjectIdList();
                ids.Add(translation.TranslateToNewId(category.ObjectId));
                Datablock fetched;
                // Fetches only Category's Packages member, through a fresh mapper.
                PersistenceDatabase.Connect(db).GetPersistenceMapper(PersistenceModel.Instance).Fetch(ids, out fetched, new int[] { Member("Category", "Packages") });
                IndirectMultiAssociationEnd packages = (IndirectMultiAssociationEnd)fetched.GetObjectContents(ids[0]).GetMember(Member("Category", "Packages"));
                Assert.Equal(1L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM CategoryPackages WHERE Categories IS NOT NULL AND Packages IS NOT NULL")));
                // List1 holds the link objects and List2 the packages at the far end, one of each
                // here.
                Assert.Equal(new ObjectId[] { translation.TranslateToNewId(link.ObjectId) }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<ObjectId>(packages.List1)));
                Assert.Equal(new ObjectId[] { translation.TranslateToNewId(package.ObjectId) }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<ObjectId>(packages.List2)));
            }
        }

        [Fact]
        public void OclQueryWithAParameterIsEvaluatedInTheDatabase()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
                IPersistenceMapper mapper = db.Mapper.GetPersistenceMapper(PersistenceModel.Instance);
                Datablock block = new Datablock();
                New(block, "Customer").SetMember(Member("Customer", "CustomerNumber"), "C1");
                New(block, "Customer").SetMember(Member("Customer", "CustomerNumber"), "C2");
                Save(mapper, block);

                PersistenceSpace space = new PersistenceSpace(PersistenceDatabase.Connect(db));
                // The variable list passes wanted to the query by name.
                IModifiableVariableList variables = space.Service<IVariableFactoryService>().CreateVariableList();
                variables.AddConstant("wanted", "C2");
                // The OCL text goes to the persistence OCL service, which the test expects to
                // evaluate against the database and return the single matching customer.
                IObjectList found = space.Service<IOclPsService>().Execute(null, variables, "Customer.allInstances->select(CustomerNumber = wanted)", -1, 0);
                Assert.Equal(1, found.Count);
                Assert.Equal("C2", ((Customer)found[0].AsObject).CustomerNumber);
            }
        }

        [Fact]
        public void IdsReservedWhileABlockIsLeftAreNotHandedOutTwice()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                // The id table is made by hand, since no schema is created in this test.
                db.Server.Run("CREATE TABLE ECO_ID (BOLD_ID INTEGER NOT NULL)");
                DefaultEcoIdMapper ids = new DefaultEcoIdMapper();
                ids.Initialize(db.Mapper.SqlDatabaseConfig, null);
                Elrevia.Eco.Persistence.Connection.IDatabase database = db.Mapper.ConnectionPool.RetrieveDatabaseConnection(true);
                System.Collections.Generic.HashSet<object> handed = new System.Collections.Generic.HashSet<object>();
                // R reserves an id and N asks for a new one, giving five reservations mixed with
                // four requests. Each requested key must be new to the set, because HashSet.Add
                // returns false on a repeat.
                foreach (char step in "RRNRRNNRN")
                    if (step == 'R')
                        ids.ReserveId();
                    else
                        Assert.True(handed.Add(ids.NewIdPreUpdate(database, new DefaultId("new", 1)).Key));
                // The borrowed connection goes back to the pool.
                db.Mapper.ConnectionPool.ReturnDatabaseConnection(database);
            }
        }
    }

    public class PersistenceSpaceTests
    {
        /// <summary>A new customer with its own values for the attributes the database requires.</summary>
        private static Customer NewCustomer(PersistenceSpace space, string number)
        {
            // Fills every attribute the database requires, with DefaultDiscount set to 0.
            return new Customer(space) { CustomerNumber = number, FirstName = "Ann", LastName = "Lee", Address1 = "1 Main St", Suburb = "Jindabyne", Postcode = "2627", DefaultDiscount = 0 };
        }

        [Fact]
        public void NewObjectsWithTheirLinkAreSavedFromAnEcoSpaceAndFetchedInAFreshOne()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
                PersistenceSpace space = new PersistenceSpace(db.Mapper);
                Customer customer = NewCustomer(space, "C1");
                new AdditionalNumber(space) { AdditionalCustomerNumber = "A1", ParentCustomer = customer };
                // Saves every dirty object in one call; afterwards none may remain dirty.
                space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
                Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());
                // The join shows that the link is stored as the customer's ECO_ID in
                // AdditionalNumber's ParentCustomer column.
                Assert.Equal(1L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM AdditionalNumber a JOIN Customer c ON a.ParentCustomer = c.ECO_ID")));

                PersistenceSpace fresh = new PersistenceSpace(PersistenceDatabase.Connect(db));
                IObjectList customers = fresh.Service<IExtentService>().AllInstances(typeof(Customer));
                Assert.Equal(1, customers.Count);
                Customer fetched = (Customer)customers[0].AsObject;
                Assert.Equal("C1", fetched.CustomerNumber);
                AdditionalNumber number = (AdditionalNumber)fresh.Service<IExtentService>().AllInstances(typeof(AdditionalNumber))[0].AsObject;
                Assert.Equal("A1", number.AdditionalCustomerNumber);
                // Same, not just equal: the fresh space resolves the link in both directions to
                // the very objects it fetched.
                Assert.Same(fetched, number.ParentCustomer);
                Assert.Same(number, fetched.CustomerAdditionalNumber[0]);
            }
        }
    }

    /// <summary>The model's ecospace over the database.</summary>
    public class PersistenceSpace : ModelEcoSpace
    {
        public PersistenceSpace(PersistenceMapperBdp mapper)
        {
            // The mapper is in place before Active is set, so the space starts out over this
            // database.
            PersistenceMapper = mapper;
            Active = true;
        }

        /// <summary>
        /// Casts whatever the space returns for the requested service type to T.
        /// </summary>
        public T Service<T>() { return (T)GetEcoService(typeof(T)); }
    }
}
