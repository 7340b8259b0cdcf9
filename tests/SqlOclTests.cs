/*
 * Builds a PostgreSQL schema from the model and writes a fixed set of rows straight through the
 * persistence mapper. It then runs OCL select and reject queries through the ecospace's OclPs
 * service, so the database answers them. SqlOclDatabase is an xUnit class fixture: its constructor
 * seeds the rows once, and every test in SqlOclTests reads that same data without changing it.
 * Find reduces each query's result to a sorted, comma-joined list of one string attribute, so the
 * assertions compare plain strings whatever order the rows come back in.
 */
using System;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>Staff, stock of three kinds and hires saved in PostgreSQL, queried in the database from an ecospace over it.</summary>
    public sealed class SqlOclDatabase : IDisposable
    {
        /// <summary>
        /// Owns the database for the fixture's lifetime; Dispose passes its disposal on.
        /// </summary>
        private readonly PersistenceDatabase db = new PersistenceDatabase();
        /// <summary>
        /// The ecospace the tests query, built only after the rows are written.
        /// </summary>
        public readonly PersistenceSpace Space;

        public SqlOclDatabase()
        {
            // The schema has to exist before the Update at the end of the constructor can store
            // any rows.
            db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
            // One datablock collects every row, so a single Update call writes them all.
            Datablock block = new Datablock();
            // S2 is the only staff member marked NotActive, which lets each query on NotActive
            // tell it apart from S1 and S3.
            Row(block, "Staff", "StaffCode", "S1", "NotActive", false);
            Row(block, "Staff", "StaffCode", "S2", "NotActive", true);
            Row(block, "Staff", "StaffCode", "S3", "NotActive", false);
            // Each stock keeps its id so the items below can point at it. Package and RetailStock
            // rows are made as their own classes, which the type tests rely on, and Wax is the
            // only NonStockItem.
            ObjectId skis = Row(block, "Stock", "StockDescription", "Skis", "NonStockItem", false);
            ObjectId pack = Row(block, "Package", "StockDescription", "Ski pack", "NonStockItem", false);
            ObjectId wax = Row(block, "RetailStock", "StockDescription", "Wax", "NonStockItem", true);
            // A single-valued association is stored as a SingleAssociationEnd holding the parent's
            // id.
            Row(block, "StockItem", "ItemSize", "150", "ParentStock", new SingleAssociationEnd(skis, -1));
            Row(block, "StockItem", "ItemSize", "P1", "ParentStock", new SingleAssociationEnd(pack, -1));
            Row(block, "StockItem", "ItemSize", "W1", "ParentStock", new SingleAssociationEnd(wax, -1));
            // Three hires on consecutive days at different times give the date tests one hire
            // inside a single day and two before a later bound.
            Row(block, "Hire", "GroupNumber", "H1", "PickupDate", new DateTime(2026, 7, 8, 16, 0, 0));
            Row(block, "Hire", "GroupNumber", "H2", "PickupDate", new DateTime(2026, 7, 9, 10, 30, 0));
            Row(block, "Hire", "GroupNumber", "H3", "PickupDate", new DateTime(2026, 7, 10, 9, 0, 0));
            IdTranslationList translation;
            int version;
            SyncVersion syncVersion;
            UpdateResult result;
            // Writes the whole datablock; the id translation, version, sync version and result are
            // out parameters the fixture never reads.
            db.Mapper.GetPersistenceMapper(PersistenceModel.Instance).Update(block, null, out translation, out version, out syncVersion, out result);
            // The ecospace is made over PersistenceDatabase.Connect(db) after the Update, so its
            // queries run on rows already stored.
            Space = new PersistenceSpace(PersistenceDatabase.Connect(db));
        }

        /// <summary>A new row of the class: each persistent attribute its type's empty value, but the two given.</summary>
        private static ObjectId Row(Datablock block, string className, params object[] values)
        {
            // Finds the class by name in the model; the cast assumes the name belongs to a class.
            IClass c = (IClass)PersistenceModel.Instance.TypeSystem.GetClassifierByName(className);
            // A new internal id made from the class's index, returned so later rows can refer to
            // this one.
            ObjectId id = new Elrevia.Eco.Internal.InternalId(c.EcoClass.InternalIndex);
            ObjectContents contents = block.GetEnsuredObjectContents(id);
            // Marked New so that the Update treats the row as one to insert.
            contents.ExistenceState = ExistenceState.New;
            // Every persistent attribute starts with a value before the given pairs are applied:
            // strings get "", other value types their default and other reference types null. A
            // Staff row, for example, starts with StaffCode "" and NotActive false.
            foreach (IStructuralFeature f in c.EcoClass.AllStructuralFeatures)
            {
                IAttribute a = f as IAttribute;
                int index = f.EcoStructuralFeature.IndexInAllStructuralFeatures;
                if (a != null && f.EcoStructuralFeature.Persistent)
                    contents.SetMember(index, a.Type_.ObjectType == typeof(string) ? "" : a.Type_.ObjectType.IsValueType ? Activator.CreateInstance(a.Type_.ObjectType) : null);
                else if (a == null && f.EcoStructuralFeature.Persistent && f.EcoStructuralFeature.IsStoredInObject)
                    contents.SetMember(index, new SingleAssociationEnd(null, -1));
            }
            // values holds name and value pairs, so the loop steps by two: ("StaffCode", "S1",
            // "NotActive", false) sets StaffCode to "S1" and NotActive to false. The values must
            // come in pairs, and each name must be a member of the class.
            for (int i = 0; i < values.Length; i += 2)
                contents.SetMember(c.EcoClass.AllStructuralFeatures.GetItemByName((string)values[i]).EcoStructuralFeature.IndexInAllStructuralFeatures, values[i + 1]);
            return id;
        }

        /// <summary>The names the query finds in the database, in order.</summary>
        public string Find(string ocl, string name)
        {
            // Execute hands the OCL to the OclPs service and returns the matching objects.
            IObjectList found = Space.Service<IOclPsService>().Execute(ocl);
            string[] names = new string[found.Count];
            for (int i = 0; i < found.Count; i++)
                names[i] = (string)found[i].Properties[name].AsObject;
            // Sorting makes the result independent of the database's row order; when nothing
            // matches, the join gives an empty result.
            Array.Sort(names);
            return string.Join(",", names);
        }

        public void Dispose()
        {
            db.Dispose();
        }
    }

    /// <summary>
    /// Shares one SqlOclDatabase across its tests through xUnit's class fixture, so the rows are
    /// seeded once.
    /// </summary>
    public class SqlOclTests : IClassFixture<SqlOclDatabase>
    {
        private readonly SqlOclDatabase db;

        public SqlOclTests(SqlOclDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void AndOrNotBecomeSql()
        {
            // Only W1's parent is a NonStockItem, so negating that test keeps 150 and P1.
            Assert.Equal("150,P1", db.Find("StockItem.allInstances->select(not ParentStock.NonStockItem)", "ItemSize"));
            Assert.Equal("S1", db.Find("Staff.AllInstances->select((StaffCode = 'S1') and (not NotActive))", "StaffCode"));
            // S2 matches the code but is NotActive, so the and leaves nothing.
            Assert.Equal("", db.Find("Staff.AllInstances->select((StaffCode = 'S2') and (not NotActive))", "StaffCode"));
            Assert.Equal("S2,S3", db.Find("Staff.AllInstances->select((StaffCode = 'S2') or (StaffCode = 'S3'))", "StaffCode"));
            Assert.Equal("S1,S3", db.Find("Staff.AllInstances->select(not NotActive)", "StaffCode"));
            // reject drops S1 and every active member, which leaves only S2.
            Assert.Equal("S2", db.Find("Staff.AllInstances->reject((StaffCode = 'S1') or not NotActive)", "StaffCode"));
        }

        [Fact]
        public void TypeTestsBecomeSql()
        {
            // oclIsKindOf(Package) picks the package alone, and the reject on the next line keeps
            // the other two.
            Assert.Equal("Ski pack", db.Find("Stock.allInstances->select(oclIsKindOf(Package))", "StockDescription"));
            // The capitalised OclIsKindOf spelling is accepted as well.
            Assert.Equal("Skis,Wax", db.Find("Stock.allInstances->reject(OclIsKindOf(Package))", "StockDescription"));
            // oclIsTypeOf matches the exact class only. The Package and RetailStock rows count as
            // Stock by kind but are left out here.
            Assert.Equal("Skis", db.Find("Stock.allInstances->select(oclIsTypeOf(Stock))", "StockDescription"));
            Assert.Equal("Ski pack,Skis,Wax", db.Find("Stock.allInstances->select(oclIsKindOf(Stock))", "StockDescription"));
            // The type test also works through an association end: only W1's parent is a
            // RetailStock.
            Assert.Equal("W1", db.Find("StockItem.allInstances->select(ParentStock->oclIsTypeOf(RetailStock))", "ItemSize"));
        }

        [Fact]
        public void DateRangeSelectComparesTheStringsAsDates()
        {
            // H2 is the only hire picked up within the single day the two bounds span. The
            // comparison therefore has to read the strings as month-first date-times rather than
            // compare them as text.
            Assert.Equal("H2", db.Find("Hire.AllInstances->Select((PickupDate >= '07/09/2026 00:00') and (PickupDate <= '07/09/2026 23:59'))", "GroupNumber"));
            // A strict bound at midnight keeps H1 and H2 and drops H3, which is picked up later
            // that morning.
            Assert.Equal("H1,H2", db.Find("Hire.AllInstances->select(PickupDate < '07/10/2026')", "GroupNumber"));
        }
    }
}
