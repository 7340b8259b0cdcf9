extern alias Server;
using System;
using System.Configuration;
using CoreClassesUnit;
using Elrevia.Eco.ObjectRepresentation;
using JaldeNoClientEcoSpace;
using Xunit;
using TEcoPersistenceMapperProvider = Server::EcoPersistenceMapperProvider.TEcoPersistenceMapperProvider;

namespace JaldeNo.Tests
{
    /// <summary>
    /// Runs a step in an application domain whose settings (appSettings) are the ones given, as
    /// the server's and the client's App.config hold them; what the step stores under "result"
    /// comes back.
    /// </summary>
    internal static class WithSettings
    {
        public static object Run(CrossAppDomainDelegate step, params string[] keysAndValues)
        {
            string config = System.IO.Path.GetTempFileName();
            System.Text.StringBuilder xml = new System.Text.StringBuilder("<configuration><appSettings>");
            for (int i = 0; i < keysAndValues.Length; i += 2)
                xml.AppendFormat("<add key=\"{0}\" value=\"{1}\" />", keysAndValues[i], System.Security.SecurityElement.Escape(keysAndValues[i + 1]));
            System.IO.File.WriteAllText(config, xml.Append("</appSettings></configuration>").ToString());
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = System.IO.Path.GetDirectoryName(typeof(WithSettings).Assembly.Location);
            setup.ConfigurationFile = config;
            AppDomain domain = AppDomain.CreateDomain("settings", null, setup);
            try
            {
                domain.DoCallBack(step);
                return domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
                System.IO.File.Delete(config);
            }
        }
    }

    public class ServerTests
    {
        private static int FreePort()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Url(int port)
        {
            return "tcp://localhost:" + port + "/JaldeNoServer";
        }

        // The server publishes its persistence mapper at HireServer.Url as TServerMain does; one
        // client saves through it, another client sees the object, and after its sync timer has
        // run, the first client's change to it.
        [Fact]
        public void ClientSavesThroughTheServerAndAnotherClientSeesItAfterSync()
        {
            using (Part001Database db = new Part001Database())
            {
                object seen = WithSettings.Run(SaveThroughServer,
                    "BdpJaldeNoConnection.ConnectionString", db.ConnectionString(db.Name),
                    "HireServer.Url", Url(FreePort()),
                    "DataSynchronisation.Interval", "100");
                Assert.Equal("1.2.3.4 then 1.2.3.5", seen);
            }
        }

        private static void SaveThroughServer()
        {
            TEcoPersistenceMapperProvider.GenerateDb();
            TEcoPersistenceMapperProvider.RegisterTcpServer(new Uri(ConfigurationManager.AppSettings["HireServer.Url"]).Port);

            TJaldeNoClientEcoSpace first = new TJaldeNoClientEcoSpace();
            first.Active = true;
            SystemSettings setting = new SystemSettings(first);
            setting.SettingName = "CurrentAppVersion";
            setting.SettingValue = "1.2.3.4";
            first.UpdateDatabase();

            TJaldeNoClientEcoSpace second = new TJaldeNoClientEcoSpace();
            second.Active = true;
            SystemSettings seen = (SystemSettings)second.OclService.Evaluate("SystemSettings.allInstances->select(SettingName = 'CurrentAppVersion')->first").AsObject;
            string before = seen.SettingValue;

            setting.SettingValue = "1.2.3.5";
            first.UpdateDatabase();
            // The clients' sync timers run while the messages are pumped.
            for (int i = 0; i < 60 && seen.SettingValue == before; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            AppDomain.CurrentDomain.SetData("result", before + " then " + seen.SettingValue);
        }

        // A client in client mode whose server is not running: activating its ecospace fails with
        // the connection's error (the program's exception handler logs it) and leaves it inactive.
        [Fact]
        public void ClientWithoutItsServerFailsToActivate()
        {
            object failure = WithSettings.Run(ActivateWithoutServer,
                "HireServer.Url", Url(FreePort()),
                "DataSynchronisation.Interval", "60000");
            Assert.Equal("System.Runtime.Remoting.RemotingException, active False", failure);
        }

        private static void ActivateWithoutServer()
        {
            TJaldeNoClientEcoSpace client = new TJaldeNoClientEcoSpace();
            Exception failure = Record.Exception(() => client.Active = true);
            AppDomain.CurrentDomain.SetData("result", (failure == null ? "none" : failure.GetType().FullName) + ", active " + client.Active);
        }
    }
}
