/*
 * Manages undo and redo by named block, with unique name suggestion, separate undo and redo lists,
 * and nested transactions whose depth TransactionNesting reports.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;

	public interface IUndoService
	{
		string GetUniqueBlockName(string suggestedName);

		bool CanUndoBlock(string blockName);

		bool CanRedoBlock(string blockName);

		void UndoLatest();

		void RedoLatest();

		void UndoBlock(string blockName);

		void RedoBlock(string blockName);

		void StartUndoBlock(string blockName);

		void StartUndoBlock();

		void ClearAllUndoBlocks();

		IUndoBlockList UndoList { get; }

		IUndoBlockList RedoList { get; }

		void StartTransaction();

		void CommitTransaction();

		void RollbackTransaction();

		bool IsInTransaction { get; }

		int TransactionNesting { get; }
	}
}
