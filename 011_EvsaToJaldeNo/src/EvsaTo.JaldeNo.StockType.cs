/*
 * Three stock kinds stored in a byte: Regular 0, HirePackage 1, Retail 2.
 */
#pragma warning disable 414
namespace EvsaTo.JaldeNo
{
	[global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.uUtilities")]
	public enum StockType : byte {
		Regular,
		HirePackage,
		Retail
	}
}
