/*
 * Holds one private static TAgreementPrinter field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class AgreementPrinter {
		private static class Declarations {
			private static TAgreementPrinter TAgreementPrinter;
		}
	}
}
