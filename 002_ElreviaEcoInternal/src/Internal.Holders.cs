/*
 * Wraps a fetch list and a cache locator, each in a one-field struct whose layout the runtime
 * chooses.
 */
using System.Runtime.InteropServices;

namespace Elrevia.Eco.Internal
{
	[StructLayout(LayoutKind.Auto)]
	internal struct FetchListHolder
	{
		public System.Collections.IList FetchList;
	}

	[StructLayout(LayoutKind.Auto)]
	internal struct LocatorHolder
	{
		public Elrevia.Eco.Cache.Locator CacheLocator;
	}
}
