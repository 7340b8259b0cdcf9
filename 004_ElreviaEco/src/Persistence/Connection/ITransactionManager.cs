/*
 * A transaction manager takes a context, an ITransactionable callback whose PerformUpdate returns
 * a boolean, and the databases to operate on.
 */
namespace Elrevia.Eco.Persistence.Connection
{
	public interface ITransactionable
	{
		bool PerformUpdate(object operationParams);
	}

	public interface ITransactionManager
	{
		void PerformOperationInTransaction(
			 object context,
			 ITransactionable callback,
			 IDatabaseCollection databases);
	}
}
