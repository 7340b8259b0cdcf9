/*
 * Holds one private static TZkeysReport field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class ZkeysReport {
		private static class Declarations {
			private static TZkeysReport TZkeysReport;
		}
	}
}
