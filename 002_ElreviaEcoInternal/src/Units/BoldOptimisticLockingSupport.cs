/*
 * Forces the static initializers of Elrevia.Delphi.Units.System, BoldLockRegions, BoldDefs and
 * BORepresentationConst, in that order, then calls the empty InitializeLocking; LockingReferences
 * declares two typed static fields.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
namespace Elrevia.Eco.Internal.Units
{
	//unit BoldOptimisticLockingSupport

	public sealed class BoldOptimisticLockingSupport
	{
		private static class LockingReferences
		{
			internal static TBoldOptimisticLockHandler TBoldOptimisticLockHandler;

			internal static DataBlockConverter DataBlockConverter;
		}

		static BoldOptimisticLockingSupport()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BoldLockRegions).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
			InitializeLocking();
		}

		/// <summary>
		/// Empty. An outside call first runs the static constructor, which calls this method too.
		/// </summary>
		public static void InitializeLocking()
		{
		}
	}
}
