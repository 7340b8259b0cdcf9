namespace Elrevia.Eco.Internal
{
    // The lookup holds the regions in a table keyed by region id.
    public partial class TBoldRegionLookup : System.Collections.Hashtable
    {
    }
}
