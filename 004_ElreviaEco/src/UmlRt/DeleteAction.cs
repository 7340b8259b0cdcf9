/*
 * Delete behaviour of an association end, read from IEcoAssociationEnd.DeleteAction.
 */
namespace Elrevia.Eco.UmlRt
{
	public enum DeleteAction
	{
		Cascade,
		Allow,
		Prohibit
	}
}
