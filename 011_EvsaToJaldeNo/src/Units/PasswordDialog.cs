/*
 * Holds one private static TPasswordDialog field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class PasswordDialog {
		private static class Declarations {
			private static TPasswordDialog TPasswordDialog;
		}
	}
}
