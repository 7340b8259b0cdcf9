/*
 * Runs the model's data-binding handles against a real WinForms DataGrid. A static constructor
 * starts a virtual X display when none is set. Each test gets a new instance from xUnit, so the
 * constructor rebuilds the setup every time: an active ecospace with two customers, a reference
 * handle, and an expression handle over them. The expression handle has two OCL columns and is
 * bound to a grid on a shown form. Tests that change the model call Idle before reading the grid,
 * so that the handle's list and the grid catch up.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>A DataGrid bound to handles over the model's objects, as the client's forms bind them.</summary>
    public class HandleTests
    {
        static HandleTests()
        {
            // The grid needs an X display: where there is none, a virtual one for this run.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))) return;
            // "-displayfd 1" makes Xvfb choose a free display number and write it to descriptor 1,
            // which is the redirected standard output read on the next line.
            var xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp") { UseShellExecute = false, RedirectStandardOutput = true });
            // The first output line is the bare display number, so "99" would become ":99". This
            // runs in the static constructor, before any instance builds a Form.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            // Stops the server when the test process exits, so it does not outlive the run.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => xvfb.Kill();
        }

        private readonly ModelEcoSpace space = new ModelEcoSpace { Active = true };
        private readonly ReferenceHandle rhRoot = new ReferenceHandle();
        private readonly ExpressionHandle customers = new ExpressionHandle();
        private readonly Form form = new Form();
        private readonly DataGrid grid = new DataGrid();

        public HandleTests()
        {
            // The root handle gives the expression handle its ecospace; the expression is
            // evaluated against it.
            rhRoot.EcoSpace = space;
            customers.RootHandle = rhRoot;
            // The list is ordered by CustomerNumber, so C1 is row 0 and C2 is row 1, even though
            // C2 is created first.
            customers.Expression = "Customer.allInstances->orderby(CustomerNumber)";
            // Without default properties, only the two columns added below are exposed; the first
            // test checks exactly that pair.
            customers.AddDefaultProperties = false;
            customers.Columns.AddRange(new AbstractColumn[] {
                new OclColumn { Name = "CustomerNumber", Expression = "CustomerNumber" },
                new OclColumn { Name = "Name", Expression = "FirstName + ' ' + LastName" } });
            new Customer(space) { CustomerNumber = "C2", FirstName = "Ben", LastName = "Bell" };
            new Customer(space) { CustomerNumber = "C1", FirstName = "Anna", LastName = "Ames" };
            form.Controls.Add(grid);
            // The grid binds to the handle itself, and the form's BindingContext is keyed by that
            // same handle object.
            grid.DataSource = customers;
            form.Show();
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string.
        /// </summary>
        private string Cell(int row, int column) => Convert.ToString(grid[row, column]);

        /// <summary>
        /// Pumps messages, brings every handle's binding list up to date with model changes, then
        /// pumps again so the grid sees the refreshed lists.
        /// </summary>
        private static void Idle()
        {
            Application.DoEvents();
            ElementHandle.EnsureAllBindingLists();
            Application.DoEvents();
        }

        [Fact]
        public void GridShowsTheHandlesRowsAndColumns()
        {
            // This is the CurrencyManager the grid uses for the handle; its Count is the number of
            // grid rows.
            var manager = (CurrencyManager)form.BindingContext[customers];
            Assert.Equal(2, manager.Count);
            Assert.Equal(new[] { "CustomerNumber", "Name" },
                manager.GetItemProperties().Cast<System.ComponentModel.PropertyDescriptor>().Select(p => p.Name));
            Assert.Equal("C1", Cell(0, 0));
            // Row 1 is C2, and its Name column joins FirstName, a space and LastName.
            Assert.Equal("Ben Bell", Cell(1, 1));
        }

        [Fact]
        public void AnEditedCellIsWrittenToTheObject()
        {
            // Row 1, column 0 is C2's CustomerNumber. Element [1] must still be the same customer,
            // because Idle is not called and the list is not reordered yet.
            grid[1, 0] = "C9";
            var customer = (Customer)((IElementCollection)customers.Element)[1].AsObject;
            Assert.Equal("Ben", customer.FirstName);
            Assert.Equal("C9", customer.CustomerNumber);
        }

        [Fact]
        public void CurrencyManagerHandleFollowsTheCurrentRow()
        {
            // Rooted on the customers handle and bound through the grid's binding context, this
            // handle's element is the grid's current row.
            var current = new CurrencyManagerHandle { RootHandle = customers, BindingContext = grid };
            var name = new ExpressionHandle { RootHandle = current, Expression = "FirstName" };
            Assert.Equal("Anna", name.Element.AsObject);
            // Moving the grid's current row changes what the dependent FirstName handle evaluates
            // to.
            grid.CurrentRowIndex = 1;
            Assert.Equal("Ben", name.Element.AsObject);
        }

        [Fact]
        public void ANewObjectAppearsInTheGridAndADeletedOneGoes()
        {
            // C0 sorts before C1, so after Idle it becomes row 0 and the count rises to 3.
            var added = new Customer(space) { CustomerNumber = "C0", FirstName = "Cal", LastName = "Cox" };
            Idle();
            var manager = (CurrencyManager)form.BindingContext[customers];
            Assert.Equal(3, manager.Count);
            Assert.Equal("Cal Cox", Cell(0, 1));
            ((ILoopBack)added).AsIObject().Delete();
            Idle();
            Assert.Equal(2, manager.Count);
            Assert.Equal("C1", Cell(0, 0));
        }

        [Fact]
        public void AChangedAttributeReordersTheGrid()
        {
            ((Customer)((IElementCollection)customers.Element)[0].AsObject).CustomerNumber = "C3";
            Idle();
            Assert.Equal("C2", Cell(0, 0));
            Assert.Equal("Anna Ames", Cell(1, 1));
        }

        [Fact]
        public void AGridColumnTakesItsMaxLengthFromTheModel()
        {
            // A separate grid over all customers, used only to host the styled column.
            var all = new ExpressionHandle { RootHandle = rhRoot, Expression = "Customer.allInstances" };
            var licence = new Elrevia.Eco.WinForm.EcoDataGridTextBoxColumn { MappingName = "LicenceNumber" };
            // The table style's empty MappingName is what the grid matches against this data
            // source.
            var style = new DataGridTableStyle { MappingName = "" };
            style.GridColumnStyles.Add(licence);
            var licences = new DataGrid { DataSource = all };
            licences.TableStyles.Add(style);
            form.Controls.Add(licences);
            // The column's text box limit is expected to come from the LicenceNumber attribute's
            // length, which is 25.
            Assert.Equal(25, licence.TextBox.MaxLength);
        }

        [Fact]
        public void OclPSHandleExecuteFillsItsListFromTheDatabase()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                // Builds the schema fresh in this database before anything is saved.
                db.Mapper.CreateDataBaseSchema(ModelEcoSpace.TypeSystemService);
                var first = new PersistenceSpace(db.Mapper);
                new SystemSettings(first) { SettingName = "Till", SettingValue = "1" };
                new SystemSettings(first) { SettingName = "Printer", SettingValue = "Docket" };
                // Writes both settings by passing every dirty object of the first space to the
                // persistence service.
                first.Service<Elrevia.Eco.Services.IPersistenceService>().UpdateDatabaseWithList(
                    first.Service<Elrevia.Eco.Services.IDirtyListService>().AllDirtyObjects());

                // A second space connected to the same database, so the handle's result can only
                // come from the stored rows.
                var root = new ReferenceHandle { EcoSpace = new PersistenceSpace(PersistenceDatabase.Connect(db)) };
                var found = new OclPSHandle { RootHandle = root, Expression = "SystemSettings.allInstances->select(SettingName = 'Printer')" };
                // As the customer search binds it: a read-only grid, shown empty until Execute.
                var psForm = new Form { Width = 600, Height = 400 };
                psForm.Controls.Add(new DataGrid { ReadOnly = true, Dock = DockStyle.Fill, DataSource = found });
                psForm.Show();
                // Before Execute, the handle's list is empty.
                Assert.Equal(0, ((CurrencyManager)psForm.BindingContext[found]).Count);
                found.Execute();
                Idle();
                Assert.Equal(1, ((CurrencyManager)psForm.BindingContext[found]).Count);
                // Only the Printer row matches the select; its SettingValue is read through the
                // handle's ITypedList property descriptor.
                Assert.Equal("Docket", ((System.ComponentModel.ITypedList)found).GetItemProperties(null)["SettingValue"].GetValue(found[0]));
            }
        }

        [Fact]
        public void MethodPanelsHostIsAsWideAsItsWidestMethodPanel()
        {
            using var host = new Panel();
            // The Hire class from the model's type system, whose methods the builder turns into
            // panels.
            var hire = (Elrevia.Eco.UmlRt.IClass)ModelEcoSpace.TypeSystemService.TypeSystem.GetClassifierByName("Hire");
            Elrevia.Eco.Windows.Forms.MethodCallBuilder.BuildControls(host, space, rhRoot, hire, new Elrevia.Eco.AutoContainers.AutoContainerArgs(
                space, false, Elrevia.Eco.AutoContainers.AutoContainerMemberVisibility.AllMembers, Elrevia.Eco.AutoContainers.ContainerReusage.NeverReuse, false));
            // The host panel's width must equal its widest child control.
            Assert.Equal(host.Controls.Cast<Control>().Max(c => c.Width), host.Width);
        }
    }
}
