/*
 * A delegate with the usual sender-and-arguments shape that carries a TReportProgressEventArgs.
 */
#pragma warning disable 414
namespace EvsaTo.JaldeNo
{
	[global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.ReportBase")]
	public delegate void TReportProgressHandler(object sender, TReportProgressEventArgs e);
}
