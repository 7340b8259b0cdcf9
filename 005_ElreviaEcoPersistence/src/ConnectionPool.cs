using System;
using System.Collections;
using System.Threading;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence
{
	/// <summary>
	/// <para>
	/// The ConnectionPool class describes a pool of connections to a common database.
	/// </para>
	/// <para>
	/// The connections to a pool are created with the same &lt;PersistenceMapperDb&gt;
	/// object and it is possible to specify the number of simultaneously used database
	/// connections by setting the property &lt;MaxOpenConnections&gt;. It is also possible
	/// to specify the size of the unused connections pool by setting the property
	/// &lt;MaxPoolConnections&gt;. By default only 1 connection will be used, and at most
	/// 1 unused connection is kept in the pool.
	/// </para>
	/// <para>
	/// The method &lt;RetrieveDatabaseConnection&gt; is used to get a free database connection.
	/// What actually happens when this call is made is that if there exists an unused connection
	/// in the pool it will be returned. If no connections are available and &lt;MaxOpenConnections&gt; 
	/// have not been reached a new connection is created. If &lt;MaxOpenConnections&gt; connections
	/// are already in progress the current thread will be locked until one of the other threads
	/// return their database connection with the &lt;ReturnDatabaseConnection&gt; method. When a 
	/// connection is returned it is put in the unused pool if the pool size is smaller than
	/// &lt;MaxPoolConnections&gt; otherwise it is released.
	/// </para>
	/// </summary>
	/// <seealso cref="Elrevia.Eco.Persistence.PersistenceMapperDb"/>
	public class ConnectionPool
	{
		/// <summary>
		/// <para>
		/// Constructor which takes the PersistenceMapperDb in charge of the connection pool.
		/// </para>
		/// </summary>
		/// <param name="owner">
		/// <para>
		/// A &lt;PersistenceMapperDb&gt; describing in which PersistenceMapper the pool is in.
		/// </para>
		/// </param>
		public ConnectionPool(PersistenceMapperDb owner)
		{
			m_Owner = owner;
		}

		/// <summary>
		/// <para>
		/// This is the total number of simultaneously open connections. If set to greater than 1
		/// the connections will be multiplexed so every database will be a free database connection.
		/// </para>
		/// </summary>
		public int MaxOpenConnections
		{
			get
			{
				return m_MaxOpenConnections;
			}
			set
			{
				m_MaxOpenConnections = value;
			}
		}

		/// <summary>
		/// <para>
		/// This is the total number of closed (unused) connections that will be kept in the pool.
		/// By default one unused connection is kept; any further returned
		/// connections will be closed and destroyed instead of being pooled.
		/// </para>
		/// </summary>
		public int MaxPoolConnections
		{
			get
			{
				return m_MaxPoolConnections;
			}
			set
			{
				m_MaxPoolConnections = value;
			}
		}

		/// <summary>
		/// <para>
		/// This is the effective maximum number of connections in the poll. If the 
		/// component is form being deigned the function will return 0 otherwise the
		/// property MaxPoolConnections.
		/// </para>
		/// </summary>
		private int EffectiveMaxPoolConnections
		{
			get 
			{ 
				// While the owner component is sited (design time) nothing is pooled, so every
				// returned connection is handed back to the owner at once.
				if(m_Owner.Site!=null) 
				{ 
					return 0;
				}
				else
				{
					return MaxPoolConnections;
				}
			}
		}
	
		/// <summary>
		/// <para>
		/// Retrieves a database object with a closed connection. 
		/// </para>
		/// </summary>
		/// <param name="exclusive">
		/// <para>
		/// Whether we should have exclusive use of the database connection 
		/// (true) or whether it is ok to share the connection (false). 
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// An IDatabase object to use for database operations. 
		/// </para>
		/// </returns>
		public IDatabase RetrieveClosedDatabaseConnection(bool exclusive)
		{
			lock (this)
			{
				IDatabase result = null;
				// An exclusive request fails at once instead of waiting when any connection is
				// out, because it needs to be the only user.
				if (exclusive && m_UsedConnections.Count > 0)
					throw new InvalidOperationException(PersistenceStringRes.sDatabaseAlreadyBusy);
				// Get an existing connection from the pool.
				while (result == null)
				{
					// Try to use an unused connection from the pool
					if (m_Pool.Count > 0)
					{
						result = (IDatabase) m_Pool.Dequeue();
                    }
					else if (m_UsedConnections.Count < MaxOpenConnections)
					{
                        // Yep, we have room for another connection, initialize another object.
						result = m_Owner.MakeDatabase();
					}
					else
					{
                        // Wait until the next object becomes free or we have room for a new connection
						m_Waiters++;
						// Wait releases the lock so ReturnDatabaseConnection can run; the loop
						// then re-checks the pool and the limit, since another waiter may have
						// taken the freed slot first.
						Monitor.Wait(this);
						// Decremented only after waking so a returning thread pulses only while
						// someone is still waiting.
						m_Waiters--;
					}
				}
				// A pooled connection must never also be in use; hitting this means the same
				// object was returned twice or the two lists got out of step.
				if (m_UsedConnections.Contains(result))
					throw new InvalidOperationException("Internal error, connection already in use");
				m_UsedConnections.Add(result);
				return result;
			}
		}

		/// <summary>
		/// <para>
		/// Retrieves a database object with an open connection. 
		/// </para>
		/// </summary>
		/// <param name="exclusive">
		/// <para>
		/// Whether we should have exclusive use of the database connection 
		/// (true) or whether it is ok to share the connection (false). 
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// An open IDatabase object to use for database operations. 
		/// </para>
		/// </returns>
		public IDatabase RetrieveDatabaseConnection(bool exclusive)
		{
			IDatabase result = RetrieveClosedDatabaseConnection(exclusive);
			if (!result.Connected)
			{
				try
				{
					result.Open();
				}
				catch
				{
					// Gives the slot back before rethrowing, otherwise a failed Open would
					// permanently use up one of MaxOpenConnections.
					ReturnDatabaseConnection(result);
					throw;
				}
			}
			return result;
		}

		/// <summary>
		/// <para>
		/// Returns a database connection to the pool.
		/// </para>
		/// </summary>
		/// <param name="database">
		/// <para>
		/// The IDatabase connection to return.
		/// </para>
		/// </param>
		public void ReturnDatabaseConnection(IDatabase database)
		{
			if (database == null)
			{
				throw new ArgumentNullException("database");
			}
			lock (this)
			{
				// Check if we are returning the correct connection
				int index = m_UsedConnections.IndexOf(database);
				if (index == -1)
					throw new ArgumentException(PersistenceStringRes.sDatabaseNotFromPool);

				// Removed from the used list before the transaction check so the slot is freed
				// even when that check throws.
				m_UsedConnections.RemoveAt(index);

				// Check if the transaction has been closed
				if (database.InTransaction)
				{
					// Something has gone wrong and the transaction was not closed,
					// just return the connection and raise an error
					m_Owner.ReturnDatabase(database);
					if (m_Waiters > 0)
					{
						Monitor.Pulse(this);
					}
					// The connection is already released to the owner and not pooled, so the
					// caller must not return it again after this exception.
					throw new ArgumentException(PersistenceStringRes.sTransactionNotFinished);
				}
				
				// Should we add it to the pool of closed connections?
				if (m_Pool.Count < EffectiveMaxPoolConnections)
				{
					m_Pool.Enqueue(database);
				}
				else
				{
					// Just close the connection as the pool is full
					m_Owner.ReturnDatabase(database);
				}
				// Let waiting threads acquire the _Database semaphor
				if (m_Waiters > 0)
				{
					// Pulse wakes one waiter; one returned connection frees one slot, so waking
					// more would only make them wait again.
					Monitor.Pulse(this);
				}
			}
		}

		/// <summary>
		/// <para>
		/// Closes open connections in the connection pool.
		/// </para>
		/// </summary>
		/// <param name="force">
		/// <para>
		/// If true all connections will be closed including open connections otherwise
		/// only closed connections are closed. 
		/// </para>
		/// </param>
		public void CloseConnections(bool force)
		{
			lock(this)
			{
				// Release all closed databases
				while (m_Pool.Count > 0)
				{
					m_Owner.ReturnDatabase((IDatabase) m_Pool.Dequeue());
				}
				if (force)
				{
					// Forced close releases connections still held by callers; their later
					// ReturnDatabaseConnection will fail because they are no longer in the used
					// list.
					foreach (IDatabase db in m_UsedConnections)
					{
						m_Owner.ReturnDatabase(db);
					}
					m_UsedConnections.Clear();
				}
			}
		}

		private PersistenceMapperDb m_Owner;
		private int m_Waiters;
		private int m_MaxOpenConnections = 1;
		private int m_MaxPoolConnections = 1;
		// Store all the unused connections in a Queue
		private readonly Queue m_Pool = new Queue();
		// Store all the open connections in an ArrayList
		private readonly ArrayList m_UsedConnections = new ArrayList();
	}
}
