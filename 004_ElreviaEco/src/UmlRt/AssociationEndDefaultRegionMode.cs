/*
 * Default region mode of an association end, read from IEcoAssociationEnd.DefaultRegionMode.
 */
namespace Elrevia.Eco.UmlRt
{
	public enum AssociationEndDefaultRegionMode
	{
		Default,
		None,
		Cascade,
		IndependentCascade,
		Existence
	}
}
