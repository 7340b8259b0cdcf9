/*
 * Kinds of change reported through IChange.Kind, plus an All value.
 */
namespace Elrevia.Eco.Services
{
	public enum ChangeKind
	{
		MemberChanged,
		ObjectCreated,
		ObjectDeleted,
		LinkConflict,
		All
	}
}
