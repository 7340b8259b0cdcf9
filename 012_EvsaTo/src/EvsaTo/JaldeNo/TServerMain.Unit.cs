/*
 * Declares the server's main form class TServerMain as a partial TEcoWinForm with an empty body
 * here, and ServerMain, whose static constructor initializes the units the server form depends on
 * before anything else in ServerMain runs.
 */
using System.Runtime.CompilerServices;
using EvsaTo.JaldeNo.Units;
using System.Windows.Forms;
using JaldeNoServerEcoSpace.Units;
using Elrevia.Eco.Services;
using JaldeNoServerEcoSpace;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.ObjectRepresentation;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Net.Sockets;
using Invisibles;
using Elrevia.Eco.Persistence.Multi;
using Elrevia.Data.Schema;
using Elrevia.Eco.Handles;
using Elrevia.Data.Provider;
using Elrevia.Delphi;
using System.Security.Cryptography;

namespace EvsaTo.JaldeNo
{
	[TUnitName("EvsaTo.JaldeNo.ServerMain")]
	public partial class TServerMain : TEcoWinForm
	{
	}

	namespace Units
	{
		public sealed class ServerMain
		{
			static ServerMain()
			{
				// Each type initializer runs at most once, so the shared Delphi system unit is not
				// reinitialized even though several of the units listed below also reference it.
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(JaldeNoServerEcoSpace.Units.JaldeNoServerEcoSpace).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EcoPersistenceMapperProvider.Units.EcoPersistenceMapperProvider).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(VersionInfo).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(PostEvolveActions).TypeHandle);
				// Dummy is reached only after every dependency above has been initialized.
				Dummy();
			}
			public static void Dummy()
			{
			}
		}
	}
}
