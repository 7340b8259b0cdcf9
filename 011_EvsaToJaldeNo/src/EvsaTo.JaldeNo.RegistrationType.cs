#pragma warning disable 414
namespace EvsaTo.JaldeNo
{
	/// <summary>
	/// The unit name attribute ties this enum to the Registration unit.
	/// </summary>
	[global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.Registration")]
	public enum RegistrationType : byte {
		Client, 
		Server, 
		CustomerEntry,
		// The client's registration, which starts as the 30-day evaluation: Registration names it so.
		Evaluation = Client
	}
}
