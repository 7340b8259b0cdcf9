/*
 * Holds one private static TStockMovementReport field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class StockMovementReport {
		private static class Declarations {
			private static TStockMovementReport TStockMovementReport;
		}
	}
}
