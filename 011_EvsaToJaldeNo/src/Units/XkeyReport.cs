/*
 * Holds private static KeyReportType and TXkeyReport fields inside a nested private Declarations
 * class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class XkeyReport {
		private static class Declarations {
			private static KeyReportType KeyReportType;
			private static TXkeyReport TXkeyReport;
		}
	}
}
