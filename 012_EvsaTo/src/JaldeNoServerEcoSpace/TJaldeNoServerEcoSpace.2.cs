/*
 * Declares the server EcoSpace TJaldeNoServerEcoSpace, built on DefaultEcoSpace and declared as
 * IHireEcoSpace so that code can reach its services through that interface; its body here is
 * empty.
 */
using Elrevia.Delphi;
using CoreClassesUnit;
using SnowClassesUnit;
using InventoryClassesUnit;
using FinanceClassesUnit;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence.Multi;
using Elrevia.Eco.Persistence;
using Elrevia.Data.Provider;
using Elrevia.Data.Schema;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using EvsaTo.JaldeNo;

namespace JaldeNoServerEcoSpace
{
	/// <summary>
	/// The EcoSpacePackage attributes list the Core, Snow, Inventory and Finance model packages
	/// this EcoSpace is declared with.
	/// </summary>
	[EcoSpace]
	[EcoSpacePackage(typeof(CoreClasses))]
	[EcoSpacePackage(typeof(SnowClasses))]
	[EcoSpacePackage(typeof(InventoryClasses))]
	[EcoSpacePackage(typeof(FinanceClasses))]
	[TUnitName("JaldeNoServerEcoSpace")]
	public class TJaldeNoServerEcoSpace : DefaultEcoSpace, IHireEcoSpace
	{
	}
}
