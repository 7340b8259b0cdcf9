/*
 * An enumerable list of undo blocks, reached by name or index, that can be renamed, removed,
 * moved, merged and reordered, and that exposes a top block.
 */
namespace Elrevia.Eco.Services
{
	using System.Collections;

	public interface IUndoBlockList : IEnumerable
	{
		void RenameBlock(string oldName, string newName);
		bool RemoveBlock(string blockName);
		void MoveToTop(string blockName);
		int IndexOf(string blockName);

		/// <summary>
		/// These checks take indexes, while MergeBlocks takes block names.
		/// </summary>
		bool CanMergeBlock(int curIndex, int newIndex);
		bool CanMoveBlock(int curIndex, int newIndex);

		void MergeBlocks(string destinationBlockName, string sourceBlockName);
		void MoveBlock(int curIndex, int newIndex);

		int Count { get; }
		IUndoBlock this[int index] { get; }
		IUndoBlock this[string name] { get; }
		IUndoBlock TopBlock { get; }
	}
}
