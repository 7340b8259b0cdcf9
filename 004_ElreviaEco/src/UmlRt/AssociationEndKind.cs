/*
 * Kind of association end, read through IAssociationEnd.AssociationEndKind.
 */
namespace Elrevia.Eco.UmlRt
{
	public enum AssociationEndKind
	{
		Normal,
		ToLinkObject,
		InnerLink
	}
}
