// Stand-in for SQL Server's administration library (SQLDMO): a server login, and the backup and the
// restore of one database. The database is PostgreSQL's; the server's own tools (psql, pg_dump,
// pg_restore, createdb, dropdb, found on the PATH) do the work. Only the members the project calls.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SQLDMO
{
    public interface SQLServer
    {
        void Connect(object ServerName, object Login, object Password);
    }

    public interface Backup
    {
        string Devices { get; set; }
        string Files { get; set; }
        string Database { get; set; }
        void SQLBackup(SQLServer Server);
    }

    public interface Restore
    {
        string Devices { get; set; }
        string Files { get; set; }
        string Database { get; set; }
        bool ReplaceDatabase { get; set; }
        void SQLRestore(SQLServer Server);
    }

    public class SQLServerClass : SQLServer
    {
        private string FHost, FLogin, FPassword;

        /// <summary>Logs in to the server; a refused login throws with the server's message.</summary>
        public void Connect(object ServerName, object Login, object Password)
        {
            FHost = ServerName as string;
            FLogin = Login as string;
            FPassword = Password as string;
            Run("psql", "-d", "postgres", "-c", "SELECT 1");
        }

        /// <summary>Runs one of the server's tools under this login. A tool that fails throws with
        /// what it wrote.</summary>
        internal void Run(string Tool, params string[] Args)
        {
            var login = new[] { "-w" }.Concat(FHost == null ? new string[0] : new[] { "-h", FHost })
                .Concat(FLogin == null ? new string[0] : new[] { "-U", FLogin });
            var info = new ProcessStartInfo(Tool, string.Join(" ", login.Concat(Args).Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true
            };
            if (FPassword != null) info.EnvironmentVariables["PGPASSWORD"] = FPassword;
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEndAsync();
                string errors = process.StandardError.ReadToEnd();
                output.Wait();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new Exception(string.IsNullOrWhiteSpace(errors) ? Tool + " failed with exit code " + process.ExitCode : errors.Trim());
            }
        }

        /// <summary>The file's path as the tools want it: the code writes Windows folder separators.</summary>
        internal static string LocalPath(string Files)
        {
            return Files.Replace('\\', Path.DirectorySeparatorChar);
        }
    }

    public class BackupClass : Backup
    {
        public string Devices { get; set; }
        public string Files { get; set; }
        public string Database { get; set; }

        /// <summary>Writes the whole database into the file Files.</summary>
        public void SQLBackup(SQLServer Server)
        {
            ((SQLServerClass)Server).Run("pg_dump", "-Fc", "-f", SQLServerClass.LocalPath(Files), Database);
        }
    }

    public class RestoreClass : Restore
    {
        public string Devices { get; set; }
        public string Files { get; set; }
        public string Database { get; set; }
        public bool ReplaceDatabase { get; set; }

        /// <summary>Makes the database anew from the backup file Files. A file that is not a backup
        /// throws before the database is touched; without ReplaceDatabase an existing database is kept
        /// and the restore fails.</summary>
        public void SQLRestore(SQLServer Server)
        {
            var server = (SQLServerClass)Server;
            string file = SQLServerClass.LocalPath(Files);
            server.Run("pg_restore", "-l", file);
            if (ReplaceDatabase) server.Run("dropdb", "--if-exists", "--force", Database);
            server.Run("createdb", Database);
            server.Run("pg_restore", "--no-owner", "-d", Database, file);
        }
    }
}
