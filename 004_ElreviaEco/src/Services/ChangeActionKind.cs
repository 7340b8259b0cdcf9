/*
 * Decisions that can be set on a change, read and written through IChange.Action.
 */
namespace Elrevia.Eco.Services
{
	public enum ChangeActionKind
	{
		Ignore,
		Discard,
		Keep,
		Verify,
		Reread,
		Undecided
	}
}
