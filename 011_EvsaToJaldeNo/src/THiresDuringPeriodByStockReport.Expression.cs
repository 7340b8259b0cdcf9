/*
 * Exposes the generated hire-filter query as a read-only, non-designer property.
 */
namespace EvsaTo.JaldeNo
{
	public partial class THiresDuringPeriodByStockReport
	{
		[System.ComponentModel.Browsable(false)]
		public string ExpressionString {
			get {
				return GetExpressionString();
			}
		}
	}
}
