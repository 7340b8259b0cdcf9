/*
 * Holds one private static TSelectStaff field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class SelectStaff {
		private static class Declarations {
			private static TSelectStaff TSelectStaff;
		}
	}
}
