/*
 * Holds one private static TSystemAccessSettings field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class SystemAccessSettings {
		private static class Declarations {
			private static TSystemAccessSettings TSystemAccessSettings;
		}
	}
}
