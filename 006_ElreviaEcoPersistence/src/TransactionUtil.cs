using System;
using System.EnterpriseServices;
using Elrevia.Eco.Persistence.Connection;
using System.Runtime.InteropServices;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Persistence.Multi;


namespace Elrevia.Eco.Persistence
{
	/// <summary>
	/// The COM+ class that performs update in transaction.
	/// This has to be first in this file otherwise a bug in the VS designer
    /// gets confused and can't find the UID attribute.
	/// </summary>
    [GuidAttribute("26AFFDE6-6851-4FC4-8901-D32932933AD6")]
	[ComVisible(true)]
	[Transaction(TransactionOption.Required)]
	public class TransactionUtil : ServicedComponent
	{
		/// <summary>
		/// Has to have a default constructor because of COM+.
		/// </summary>
		public TransactionUtil()
        {
        }

        /// <summary>
        /// Enlists all databases for Local or Distributed transactions
        /// </summary>
        public void EnlistDatabases(IDatabaseCollection databases, object tx)
        {
            foreach (IDatabase db in databases)
            {
                IDistributedTransactionParticipant participant = db as IDistributedTransactionParticipant;
                if (participant != null)
                {
                    participant.EnlistInTransaction(tx);
                }
                else
                {
                    throw new InvalidOperationException(MultiStringRes.sConnectionDoesntSupportInterface);
                }
            }
        }

		public void PerformUpdateInTransaction(object operationParams, ITransactionable callback, IDatabaseCollection databases)
		{
            try
			{
                // Joins the COM+ transaction created by the Required attribute; the vote below
                // decides commit or abort.
                EnlistDatabases(databases, ContextUtil.Transaction);

                if (callback.PerformUpdate(operationParams))
				{
					ContextUtil.SetComplete();
				}
				else
				{
					ContextUtil.SetAbort();
				}
			}
            catch
			{
				// Any exception aborts the transaction before it propagates.
				ContextUtil.SetAbort();
				throw;
			}

            // Databases are unlisted only on the normal path; after an exception they stay
            // enlisted.
            EnlistDatabases(databases, null);
        }
	}

	/// <summary>
	/// Implementation of the transaction manager using the .Net COM+
	/// transaction mechanism.
	/// </summary>
	public class DistributedTransactionManager : Connection.ITransactionManager
	{
		TransactionUtil transactionUtil = new TransactionUtil();

		void Connection.ITransactionManager.PerformOperationInTransaction(object operationParams, ITransactionable callback, IDatabaseCollection databases)
		{
			// Inside an existing COM+ transaction the work joins it and the outer context casts
			// the vote.
			if (ContextUtil.IsInTransaction)
			{
				transactionUtil.EnlistDatabases(databases, ContextUtil.Transaction);
				callback.PerformUpdate(operationParams);
				transactionUtil.EnlistDatabases(databases, null);
			} 
			else
			{
				transactionUtil.PerformUpdateInTransaction(operationParams, callback, databases);
			}
		}
	}
} // End of namespace Elrevia.Eco.Persistence
