/*
 * Checks that a staff member written through one ecospace shows up in the staff form's grid when a
 * second ecospace reads the database. StoredHireSpace adapts a database-backed PersistenceSpace to
 * the client's IHireEcoSpace by exposing each service through Service<T>. Its constructor also
 * replaces the main form's shared Utility with one over this space. The test seeds through a plain
 * PersistenceSpace, opens TfrmStaff on a StoredHireSpace, and pumps messages and binding lists
 * before it reads the grid.
 */
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The model ecospace on a PostgreSQL database, as the client's forms take it.</summary>
    public class StoredHireSpace : PersistenceSpace, EvsaTo.JaldeNo.IHireEcoSpace
    {
        /// <summary>
        /// frmMain.Utility is set through the type, so each new space replaces the one every form
        /// reads.
        /// </summary>
        public StoredHireSpace(Elrevia.Eco.Persistence.PersistenceMapperBdp mapper) : base(mapper) { EvsaTo.JaldeNo.Units.frmMain.Utility = new EvsaTo.JaldeNo.TUtility(this); }
        public IPersistenceService PersistenceService => Service<IPersistenceService>();
        public IDirtyListService DirtyListService => Service<IDirtyListService>();
        public IUndoService UndoService => Service<IUndoService>();
        public ITypeSystemService TypeSystemService => Service<ITypeSystemService>();
        public IOclService OclService => Service<IOclService>();
        public IOclPsService OclPsService => Service<IOclPsService>();
        public IObjectFactoryService ObjectFactoryService => Service<IObjectFactoryService>();
        public IVariableFactoryService VariableFactoryService => Service<IVariableFactoryService>();
        /// <summary>
        /// Saves every object the dirty list holds in one call.
        /// </summary>
        public void UpdateDatabase() => PersistenceService.UpdateDatabaseWithList(DirtyListService.AllDirtyObjects());
    }

    public class StaffListTests
    {
        /// <summary>A staff member saved in the database is a row of TfrmStaff's grid in a fresh ecospace.</summary>
        [Fact]
        public void StaffSavedInTheDatabaseAreListedInAFreshEcospace()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(ModelEcoSpace.TypeSystemService);
                // A separate space does the writing, so the form's space can find the staff member
                // only through the database.
                var first = new PersistenceSpace(db.Mapper);
                new Staff(first) { StaffCode = "7", FirstName = "Ann", LastName = "Lee", Address1 = "1 Main St", Suburb = "Jindabyne", Postcode = "2627" };
                // Without this save the second space would have nothing to list.
                first.Service<IPersistenceService>().UpdateDatabaseWithList(first.Service<IDirtyListService>().AllDirtyObjects());

                var space = new StoredHireSpace(PersistenceDatabase.Connect(db));
                // SystemDefaults is shared through frmMain, so it is pointed at this space before
                // the form is made.
                EvsaTo.JaldeNo.Units.frmMain.SystemDefaults = new EvsaTo.JaldeNo.TSystemDefaults(space);
                var frame = new EvsaTo.JaldeNo.TfrmStaff(space) { Dock = DockStyle.Fill };
                var form = new Form { Width = 800, Height = 600 };
                form.Controls.Add(frame);
                form.Show();
                // Messages are pumped before and after the binding lists are ensured, so the grid
                // holds its rows by the time it is read.
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                Application.DoEvents();
                var grid = FormDriver.Field<DataGrid>(frame, "dgStaff");
                // The grid's currency manager counts its rows: one saved staff member gives one
                // row, with the code in the first cell.
                Assert.Equal(1, ((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember]).Count);
                Assert.Equal("7", grid[0, 0]);
            }
        }
    }
}
