/*
 * Holds a private static TSystemDefaults field and a byte array field, both inside a nested
 * private Declarations class.
 */
using Elrevia.Delphi;
using Elrevia.Eco.Handles;

namespace EvsaTo.JaldeNo.Units {

	public sealed class SystemDefaults {
		private static class Declarations {
			private static TSystemDefaults TSystemDefaults;
			private static byte[] TByteArray;
		}
	}
}
