/*
 * Holds one private static TStockTakeSheets field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class StockTakeSheets {
		private static class Declarations {
			private static TStockTakeSheets TStockTakeSheets;
		}
	}
}
