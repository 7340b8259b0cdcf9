/*
 * Holds one private static TStockCodeListing field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class StockCodeListing {
		private static class Declarations {
			private static TStockCodeListing TStockCodeListing;
		}
	}
}
