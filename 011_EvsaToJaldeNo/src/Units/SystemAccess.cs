/*
 * Holds one private static TSystemAccess field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class SystemAccess {
		private static class Declarations {
			private static TSystemAccess TSystemAccess;
		}
	}
}
