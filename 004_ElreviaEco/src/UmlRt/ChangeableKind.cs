/*
 * A two-valued choice between frozen and changeable.
 */
namespace Elrevia.Eco.UmlRt
{
	public enum ChangeableKind
	{
		Frozen,
		Changeable
	}
}
