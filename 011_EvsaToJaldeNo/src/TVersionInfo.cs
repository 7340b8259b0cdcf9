/*
 * Decides whether the database must be evolved to match the running build by comparing the first
 * two dot-separated parts of a stored version string with the application's product version.
 * CheckVersion reads the stored version itself over a connection built from the config file's
 * connection string and runs the evolution when those parts differ. CheckClientVersion gets the
 * stored version from a TUtility and shows a message and exits on a mismatch. IsEvolveRequired
 * also stores the third part in PreviousBuildNumber and sets EvolveRequired, so both fields
 * reflect the most recent check.
 */
using System;
using System.Xml.Xsl;
using System.Windows;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Data.Provider;
using Elrevia.Eco.Persistence;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.VersionInfo")]
    public class TVersionInfo
    {
        /// <summary>
        /// Third part of the stored version; Convert.ToInt32 throws if that part is not numeric.
        /// </summary>
        public int PreviousBuildNumber;
        public bool EvolveRequired;
        internal bool IsEvolveRequired(string aVersion, out string[] PreviousVersionString, out string[] NewVersionString)
        {
            bool result;
            result = false;
            PreviousVersionString = aVersion.Split('.');
            PreviousBuildNumber = System.Convert.ToInt32(PreviousVersionString[2]);
            NewVersionString = System.Windows.Forms.Application.ProductVersion.Split('.');
            if ((String.Compare(PreviousVersionString[0], NewVersionString[0], System.StringComparison.OrdinalIgnoreCase) != 0) || (String.Compare(PreviousVersionString[1], NewVersionString[1], System.StringComparison.OrdinalIgnoreCase) != 0))
            {
                EvolveRequired = true;
                result = true;
            }
            return result;
        }
        internal string GetCurrentAppVersionViaSQL()
        {
            string Result;
            string test;
            BdpConnection Conn;
            BdpCommand Cmd;
            Cmd = null;
            Configuration.ConfigSettings Configurator = new Configuration.ConfigSettings(System.Windows.Forms.Application.ProductName + ".exe.config");
            Configurator.SectionName = "appSettings";
            test = Configurator.GetValue("BdpJaldeNoConnection.ConnectionString");
            Result = "1.0.0.0";
            Conn = new BdpConnection(test);
            try
            {
                Conn.Open();
                Cmd = Conn.CreateCommand();
                Cmd.CommandText = "SELECT SettingValue FROM dbo.SystemSettings WHERE SettingName = 'CurrentAppVersion'";
                Result = Cmd.ExecuteScalar() as string;
                if (String.Compare(Result, (string)null, System.StringComparison.OrdinalIgnoreCase) == 0) Result = "1.0.0.0";
            }
            finally
            {
                // Cmd stays null if Open throws, so it is closed only when it was created; the
                // connection is closed in every case.
                if (Cmd != null)
                {
                    Cmd.Close();
                    TObjectHelper.Free(Cmd);
                }
                Conn.Close();
                TObjectHelper.Free(Conn);
            }
            return Result;
        }
        public TVersionInfo() : base()
        {
            this.PreviousBuildNumber = 0;
            this.EvolveRequired = false;
        }
        public bool CheckVersion(System.Windows.Forms.Form CallingForm, bool IsServer, PersistenceMapperBdp aHirePersistenceMapper, IHireEcoSpace EcoSpace)
        {
            string[] NewVersionString;
            string[] OldVersionString;
            bool Result = false;
            // The stored version is read before any prompt, so a database read failure propagates
            // before the user sees anything.
            string DBVersion = GetCurrentAppVersionViaSQL();
            if (IsEvolveRequired(DBVersion, out OldVersionString, out NewVersionString))
            {
                // The message shown depends on IsServer; only the server text asks for all clients
                // to be logged out before continuing.
                if ((IsServer))
                    uUtilities.ZaldaRen(CallingForm, "Ready to Evolve Database.\r\nLog Out ALL Clients Then Press OK.");
                else uUtilities.ZaldaRen(CallingForm, "Press OK to Evolve Database");
                try
                {
                    DBEvolutionForm.EvolveDB((IPersistenceMapperDb)aHirePersistenceMapper, EcoSpace.TypeSystemService, true);
                }
                catch (System.Exception)
                {
                    uUtilities.ZalroVio(CallingForm, "Database Update Failed. Press OK to Close");
                    Application.Exit();
                }
                Result = true;
            }
            return Result;
        }
        /// <summary>
        /// Mismatches are tested in order "stored part greater" first, using OR across major and
        /// minor. Example: stored "3.1" against client "2.4" takes the first branch on the major
        /// part, and stored "2.3" against client "2.4" takes the second branch on the minor part.
        /// </summary>
        public bool CheckClientVersion(System.Windows.Forms.Form CallingForm, TUtility Utility)
        {
            string[] NewVersionString;
            string[] OldVersionString;
            bool Result = false;
            string DBVersion = Utility.GetCurrentAppVersion(Application.ProductVersion);
            if (IsEvolveRequired(DBVersion, out OldVersionString, out NewVersionString))
                if ((String.Compare(OldVersionString[0], NewVersionString[0], System.StringComparison.OrdinalIgnoreCase) > 0) || (String.Compare(OldVersionString[1], NewVersionString[1], System.StringComparison.OrdinalIgnoreCase) > 0))
                {
                    uUtilities.ZalroVio(CallingForm, "This Client is an Older Version Than the Server.\r\nThe Client Application Cannot Run\r\nUntil it is Upgraded to the Same Version as the Server");
                    Application.Exit();
                }
                else if ((String.Compare(OldVersionString[0], NewVersionString[0], System.StringComparison.OrdinalIgnoreCase) < 0) || (String.Compare(OldVersionString[1], NewVersionString[1], System.StringComparison.OrdinalIgnoreCase) < 0))
                {
                    uUtilities.ZalroVio(CallingForm, "This Client is an Newer Version Than the Server.\r\nThe Client Application Cannot Run\r\nUntil The Server is Upgraded.");
                    Application.Exit();
                }
            return Result;
        }
    }
}
