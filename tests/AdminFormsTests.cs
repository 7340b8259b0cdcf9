/*
 * Drives the client's system-defaults form and its access check against a database of the test's
 * own. Each test body is a delegate handed to WithSettings.Run with the connection string setting
 * pointed at that database, and it leaves its answer under "result" in the AppDomain data, which
 * OnOwnDatabase returns as a string. Start must run first in every body: it evolves the schema
 * through CheckVersion, activates the space and installs the shared frmMain.Utility and
 * SystemDefaults that the forms read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The options, registration and system access jobs through their forms.</summary>
    public class AdminFormsTests
    {
        /// <summary>The client's ecospace on the test's own database, started as TfrmMain starts it (schema evolved on first use).</summary>
        private static JaldeNoEcoSpace.TJaldeNoEcoSpace Start()
        {
            // Set first, so relative paths the client opens at start resolve in the folder that
            // holds the test assembly.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(AdminFormsTests).Assembly.Location);
            var space = new JaldeNoEcoSpace.TJaldeNoEcoSpace(false);
            Boxes(() => new TVersionInfo().CheckVersion(null, false, space.HirePersistenceMapper, space));
            // Activated only after CheckVersion has evolved the schema; the shared frmMain.Utility
            // and SystemDefaults are then built on the active space.
            space.Active = true;
            frmMain.Utility = new TUtility(space);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            return space;
        }

        private static string OnOwnDatabase(CrossAppDomainDelegate step)
        {
            using (Part001Database db = new Part001Database())
                return (string)WithSettings.Run(step, "BdpJaldeNoConnection.ConnectionString", db.ConnectionString(db.Name));
        }

        [Fact]
        public void AnOptionChangedInTheOptionsFormIsReadBackAfterARestart()
        {
            // Traced: the child age reads 14 before, the form sets 11 and presses OK, and after
            // the restart both SystemDefaults and the reloaded form read 11, so the value came
            // back from the database.
            Assert.Equal("14 11 11", OnOwnDatabase(ChangeChildAgeAndRestart));
        }

        private static void ChangeChildAgeAndRestart()
        {
            var space = Start();
            string before = frmMain.SystemDefaults.MaximumAgeForChild.ToString();
            using (var form = new TSystemDefaultsForm(space))
            {
                Click(form, "TSystemSettings_Load");
                Field<NumericUpDown>(form, "udChildAge").Value = 11;
                Click(form, "btnOK_Click");
            }
            // Deactivating this space means the second Start reads the option afresh rather than
            // from objects already in memory.
            space.Active = false;

            var again = Start();
            using (var form = new TSystemDefaultsForm(again))
            {
                Click(form, "TSystemSettings_Load");
                AppDomain.CurrentDomain.SetData("result", before + " " + frmMain.SystemDefaults.MaximumAgeForChild + " " + Field<NumericUpDown>(form, "udChildAge").Value);
            }
        }

        [Fact]
        public void AccessOKRefusesAReportToAStaffMemberBelowItsLevel()
        {
            // The same staff lookup lets a member at the level through, so the refusal is the level's.
            Assert.Equal("False 1 True; True 0 8", OnOwnDatabase(AskForReports));
        }

        /// <summary>
        /// Expected "False 1 True; True 0 8": Ann at level 2 is refused for REPORTS, which needs
        /// level 5, with a count of 1 from AccessWith and no StaffMember; Bob at level 5 is let in
        /// with a count of 0 and becomes StaffMember.
        /// </summary>
        private static void AskForReports()
        {
            var space = Start();
            new CoreClassesUnit.SystemAccess(space) { Area = "REPORTS", AccessLevel = 5 };
            new CoreClassesUnit.Staff(space) { StaffCode = "7", StaffPassword = "pw", AccessLevel = 2, FirstName = "Ann", LastName = "Low" };
            new CoreClassesUnit.Staff(space) { StaffCode = "8", StaffPassword = "pw", AccessLevel = 5, FirstName = "Bob", LastName = "High" };
            space.UpdateDatabase();
            var access = new TSystemAccess(space);
            int boxes;
            bool refused = CustomerFormsTests.AccessWith(access, "REPORTS", "7", "pw", out boxes, true);
            string result = refused + " " + boxes + " " + (access.StaffMember == null);
            bool allowed = CustomerFormsTests.AccessWith(access, "REPORTS", "8", "pw", out boxes, true);
            AppDomain.CurrentDomain.SetData("result", result + "; " + allowed + " " + boxes + " " + access.StaffMember.StaffCode);
        }
    }
}
