/*
 * Runs a caller's update inside a transaction spanning every database in a collection.
 * StartTransaction starts a transaction on each database not already in one and records those that
 * were in a Hashtable, which travels back to the caller as the opaque context. CommitTransaction
 * and RollbackTransaction look each database up in that table and skip the recorded ones, leaving
 * an enclosing transaction to whoever opened it. The callback's boolean result chooses commit or
 * rollback, and an exception raised before that choice causes a rollback attempt before the
 * exception is rethrown.
 */
using System;
using System.Collections;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence
{
    #region LocalTransactionManager class

    /// <summary>
    /// <para>
    /// This class implements the distributed transactions for databases belonging on the same computer.
    /// </para>
    /// </summary>
    /// <seealso cref="Elrevia.Eco.Persistence.Connection.ITransactionable"/>
    public class LocalTransactionManager : ITransactionManager
    {
        void ITransactionManager.PerformOperationInTransaction(object context, ITransactionable callback, IDatabaseCollection databases)
        {
            if (callback == null)
                throw new ArgumentNullException("callback");

            object transactionContext = null;
            bool updatePerformed = false;
            try
            {
                // By convention - send an array list of databases which are already in the transaction.
                // This will prevent the transaction from starting several times over.
                StartTransaction(out transactionContext, databases);

                // _Callback code - should return true when succeeded.
                if (callback.PerformUpdate(context))
                {
                    // The flag is set before committing so that a failure inside CommitTransaction
                    // is not followed by a second rollback in the catch block.
                    updatePerformed = true;
                    CommitTransaction(transactionContext, databases);
                }
                else
                {
                    updatePerformed = true;
                    RollbackTransaction(transactionContext, databases);
                }
            }
            catch
            {
                // Only failures from starting the transaction or from the callback itself reach
                // this rollback.
                if (!updatePerformed)
                {
                    // Rollback errors are swallowed here so that the exception rethrown below is
                    // the one that caused the failure.
                    try
                    {
                        RollbackTransaction(transactionContext, databases);
                    }
                    catch
                    {
                    }
                }
                throw;
            }
        }

        private static void StartTransaction(out object transactionContext, IDatabaseCollection databases)
        {
            Hashtable databasesInTransaction = new Hashtable();
            // The context is assigned before the loop, so the catch block in
            // PerformOperationInTransaction still gets the table if a StartTransaction call throws
            // partway through.
            transactionContext = databasesInTransaction;

            foreach (IDatabase database in databases)
            {
                if (database.InTransaction)
                {
                    // The database is stored as both key and value, so a later lookup returns
                    // non-null only for databases that were already in a transaction.
                    databasesInTransaction[database] = database;
                }
                else
                {
                    database.StartTransaction();
                }
            }
        }

        private static void RollbackTransaction(object transactionContext, IDatabaseCollection databases)
        {
            Exception firstException = null;
            Hashtable databasesInTransaction = transactionContext as Hashtable;
            foreach (IDatabase database in databases)
            {
                // A Hashtable returns null for a missing key, so this selects exactly the
                // databases whose transaction was started here.
                if (databasesInTransaction[database] == null)
                {
                    // Each database is attempted even after an earlier rollback has thrown, and an
                    // exception is rethrown only once the loop has finished.
                    try
                    {
                        database.RollBack();
                    }
                    catch (Exception ex)
                    {
                        firstException = ex;
                    }
                }
            }
            if (firstException != null)
            {
                throw firstException;
            }
        }

        private static void CommitTransaction(object transactionContext, IDatabaseCollection databases)
        {
            Exception firstException = null;
            bool hasCommitted = false;
            Hashtable databasesInTransaction = transactionContext as Hashtable;
            foreach (IDatabase database in databases)
            {
                if (databasesInTransaction[database] == null)
                {
                    try
                    {
                        // After the first failed commit, the remaining databases are rolled back
                        // instead. With A, B and C, if B's Commit throws, A stays committed, C is
                        // rolled back and B's exception is rethrown.
                        if (firstException == null)
                        {
                            database.Commit();
                            hasCommitted = true;
                        }
                        else
                        {
                            database.RollBack();
                        }
                    }
                    catch (Exception ex)
                    {
                        firstException = ex;
                    }
                }
            }
            if (firstException != null)
            {
                throw firstException;
            }
        }
    }
    #endregion  // LocalTransactionManager
}
