/*
 * Before InitializePersistence runs, the static constructor forces six type initializers in the
 * listed order. One of them is BoldOptimisticLockingSupport, whose own constructor in turn forces
 * System, BoldLockRegions, BoldDefs and BORepresentationConst.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Internal.Units;
namespace Elrevia.Eco.Internal.Units
{
	//unit BoldSystemPersistenceHandler

	public sealed class BoldSystemPersistenceHandler
	{
		private static class PersistenceReferences
		{
			internal static Locator[] TLocatorArray;

			internal static TBoldSystemPersistenceHandler TBoldSystemPersistenceHandler;

			internal static TBoldTimeMappingCache TBoldTimeMappingCache;
		}

		static BoldSystemPersistenceHandler()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BoldLockRegions).TypeHandle);
			// By this point System, BoldDefs and BoldLockRegions are already initialized. Of its
			// own dependencies, only BORepresentationConst still starts fresh here, and that
			// happens before InitializeLocking runs.
			RuntimeHelpers.RunClassConstructor(typeof(BoldOptimisticLockingSupport).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
			InitializePersistence();
		}

		public static void InitializePersistence()
		{
		}
	}
}
