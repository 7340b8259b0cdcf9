/*
 * Kinds of feature: attribute, association end or method.
 */
namespace Elrevia.Eco.UmlRt
{
	public enum FeatureType
	{
		Attribute,
		AssociationEnd,
		Method
	}
}
