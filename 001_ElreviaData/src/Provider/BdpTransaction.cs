/*
 * Ties a commit or rollback to the connection it began on, and allows either only while that
 * connection still holds this object as its pending transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using Elrevia.Data.Common;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// The transaction pending on a connection; every command on that connection runs in it
	/// until Commit or Rollback. Disposing it uncommitted rolls it back.
	/// </summary>
	public sealed class BdpTransaction : DbTransaction
	{
		private BdpConnection connection;
		private BdpIsolation isolation;

		internal BdpTransaction(BdpConnection connection, BdpIsolation isolation)
		{
			this.connection = connection;
			this.isolation = isolation;
		}

		public new BdpConnection Connection
		{
			get { return connection; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
		}

		public override IsolationLevel IsolationLevel
		{
			get
			{
				switch (isolation)
				{
					case BdpIsolation.DirtyRead:
						return IsolationLevel.ReadUncommitted;
					case BdpIsolation.RepeatableRead:
						return IsolationLevel.RepeatableRead;
					case BdpIsolation.Serializable:
						return IsolationLevel.Serializable;
					default:
						return IsolationLevel.ReadCommitted;
				}
			}
		}

		public override void Commit()
		{
			ISQLConnection sqlConnection = Pending();
			// The connection forgets the transaction before the driver call, so it is no longer
			// pending even if the commit's code fails the check.
			connection.Transaction = null;
			BdpErrorCode.BdpCheck(sqlConnection, sqlConnection.Commit());
		}

		public override void Rollback()
		{
			ISQLConnection sqlConnection = Pending();
			connection.Transaction = null;
			BdpErrorCode.BdpCheck(sqlConnection, sqlConnection.Rollback());
		}

		private ISQLConnection Pending()
		{
			// A second Commit or Rollback, or one after the connection has moved on to another
			// transaction, throws here.
			if (connection == null || connection.Transaction != this)
				throw new InvalidOperationException("The transaction has already been committed or rolled back.");
			return connection.SQLConnection;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposing after Commit or Rollback does nothing; only a still-pending transaction is
			// rolled back.
			if (disposing && connection != null && connection.Transaction == this)
				Rollback();
			base.Dispose(disposing);
		}
	}
}
