/*
 * A named undo block that reports whether it holds changes and which objects changed.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;

	public interface IUndoBlock
	{
		string Name { get; }
		bool ContainsChanges { get; }
		IObjectList GetChangedObjects();
	}
}
