/*
 * Holds one private static TVersionInfo field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class VersionInfo {
		private static class Declarations {
			private static TVersionInfo TVersionInfo;
		}
	}
}
