/*
 * Exposes shared static Utility, SystemAccess and SystemDefaults instances publicly, while the
 * TfrmMain field stays private to Declarations.
 */
using Microsoft.Win32;

namespace EvsaTo.JaldeNo.Units {

	public sealed class frmMain {

		public static TUtility Utility;

		public static TSystemAccess SystemAccess;

		public static TSystemDefaults SystemDefaults;
		private static class Declarations {
			private static TfrmMain TfrmMain;
		}
	}
}
