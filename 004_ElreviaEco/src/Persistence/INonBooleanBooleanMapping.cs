/*
 * Exposes the string used to represent true.
 */
namespace Elrevia.Eco.Persistence
{
	public interface INonBooleanBooleanMapping
	{
		string TrueString { get; }

	}
}
