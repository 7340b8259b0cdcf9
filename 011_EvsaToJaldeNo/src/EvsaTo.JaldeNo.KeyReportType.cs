/*
 * A two-value enum stored in a byte: XKey_Report is 0 and ZKey_Report is 1.
 */
#pragma warning disable 414
namespace EvsaTo.JaldeNo
{
	[global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.XkeyReport")]
	public enum KeyReportType : byte {
		XKey_Report, 
		ZKey_Report
	}
}
