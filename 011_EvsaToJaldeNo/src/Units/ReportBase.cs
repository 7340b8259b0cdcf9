/*
 * Holds three private static fields, typed TReportBase, TReportProgressHandler and
 * TReportProgressEventArgs, inside a nested private Declarations class.
 */
using Elrevia.Delphi;
using Elrevia.Eco.Handles;

namespace EvsaTo.JaldeNo.Units {

	public sealed class ReportBase {
		private static class Declarations {
			private static TReportBase TReportBase;
			private static TReportProgressHandler TReportProgressHandler;
			private static TReportProgressEventArgs TReportProgressEventArgs;
		}
	}
}
