namespace Elrevia.Eco.Internal
{
	/// <summary>Regions found while expanding the regions of an object, by their key.</summary>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldLockRegions")]
	public partial class TBoldRegionLookup : System.Collections.Hashtable
	{
	}
}
