/*
 * Holds one private static TStockInquiry field inside a nested private Declarations class.
 */
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units {

	public sealed class StockInquiry {
		private static class Declarations {
			private static TStockInquiry TStockInquiry;
		}
	}
}
