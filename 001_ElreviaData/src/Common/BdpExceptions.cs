using System;
using System.Text;
using System.Data;
using System.Collections;

namespace Elrevia.Data.Common
{
	/// <summary>
	/// Represents the information contained in a single error. This class cannot be inherited.
	/// </summary>
	[CLSCompliant(true)]
	public sealed class BdpError 
	{
		private string message;
		private string src;
		private string sqlstate;
		private int errcode;

        /// <summary>
        /// Errors are built only inside this assembly, as BdpException does.
        /// </summary>
        internal BdpError(string src, int errcode, string sqlstate, string msg)
        {
		this.src = src;
		this.errcode = errcode;
		this.sqlstate = sqlstate;
		this.message = msg;
        }

		/// <summary>
		/// Gets a short description of the error.
		/// </summary>
		public string Message 
		{
			get { return this.message; }
		}

		/// <summary>
		/// Gets the vendor-specific error number.
		/// </summary>
		public int NativeError 
		{
			get { return this.errcode; }
		}

		/// <summary>
		/// Gets the name of the underlying provider that generated the error.
		/// </summary>
		public string Source 
		{
			get { return this.src; }
		}

		/// <summary>
		/// Gets the SQL state of the error.
		/// </summary>
		public string SQLState 
		{
			get { return this.sqlstate; }
		}

		/// <summary>
		/// Gets a String representation of the member properties of this BdpError.
		/// </summary>
		public override string ToString() 
		{
			// Example: source "db", SQL state "" and message "bad" give "[db]: , bad".
			return "[" + this.src + "]: " + this.sqlstate + ", " + this.message;
		}
	}

	/// <summary>
	/// Represents the collection of errors and warnings thrown by the data source.
	/// </summary>
	[CLSCompliant(true)]
	public sealed class BdpErrorCollection : ICollection 
	{
		private ArrayList _errors;

		/// <summary>
		/// Only this assembly can create one, so outside callers get these from
		/// BdpException.Errors.
		/// </summary>
		internal BdpErrorCollection()
		{
			this._errors = new ArrayList();
		}

		public void Add( BdpError error )
		{
			this._errors.Add( error );
		}

		/// <summary>
		/// Gets the error at the specified index.
		/// </summary>
		public BdpError this[ int index ] 
		{
			get 
			{
				return (BdpError)this._errors[index];
			}
		}

		/// <summary>
		/// Returns an object available to synchronize access to the BdpErrorCollection.
		/// </summary>
		public object SyncRoot 
		{
			get 
			{
				return this;
			}
		}

		/// <summary>
		/// Returns a value indicating whether access to the collection is thread-safe.
		/// </summary>
		public bool IsSynchronized 
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the number of errors in the collection.
		/// </summary>
		public int Count 
		{
			get 
			{
				// A missing list reads as empty rather than throwing.
				if (_errors == null) return 0;
				return _errors.Count;
			}
		}

		/// <summary>
		/// Copies the entire BdpErrorCollection to a one-dimensional Array instance starting at the specified destination Array index.
		/// </summary>
		public void CopyTo(Array array, int index) 
		{
			_errors.CopyTo(array, index);
		}

		/// <summary>
		/// Returns an enumerator that iterates through the BdpErrorCollection. 
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() 
		{
			return _errors.GetEnumerator();
		}
	}

	/// <summary>
	/// Status codes from the native calls; None means success and is the only value BdpCheck lets
	/// pass without reading messages.
	/// </summary>
	[CLSCompliant(true)]
	public class BdpErrorCode 
	{
		public const int None                  = 0;
		public const int NoMemory              = 1;
		public const int InvalidFieldType      = 2;
		public const int InvalidHandle         = 3;
		public const int InvalidData           = 4;
		public const int NotSupported          = 5;
		public const int InvalidTranslation    = 6;
		public const int InvalidParameter      = 7;
		public const int OutOfRange            = 8;
		public const int ParameterNotSet       = 9;
		public const int EOF                   = 10;
		public const int LoginFailure          = 11;
		public const int InvalidPrecision      = 12;
		public const int InvalidLength         = 13;
		public const int InvalidIsolation      = 14;
		public const int InvalidTxnID          = 15;
		public const int DuplicateTxnID        = 16;
		public const int ProviderRestricted    = 17;
		public const int LocalTransActive      = 18;
		public const int MultiTxnDisabled      = 19;
	

        public static void BdpCheck(ISQLConnection connection, int errorCode)
		{
			BdpCheck( connection, errorCode, "");
		}

        /// <summary>
        /// Does nothing when errorCode is None. Otherwise it asks the connection for its error
        /// text; when the reported count is zero, the message is the localized context, if any,
        /// followed by that text.
        /// </summary>
        public static void BdpCheck(ISQLConnection connection, int errorCode, string context)
		{
			int errorCount = 0;
			string error = context;

			if (errorCode != BdpErrorCode.None)
			{
		        StringBuilder message = new StringBuilder();

				errorCount = connection.GetErrorMessage(ref message);
				if (errorCount == 0) {
					if (context != "")
						error = BdpResources.GetString(context) + " ";
					else
						error = "";
					error = error + message.ToString();
				}
				
				// No exception is raised when both the context and the native text are empty, even
				// though errorCode was not None.
				if (error != "")
				{
					throw new BdpException(error);
				}
			}
		}

		public static void BdpCheck(ISQLCommand command, int errorCode)
		{
			BdpCheck( command, errorCode, "");
		}

		/// <summary>
		/// Same steps as the connection overload, reading the message from the command.
		/// </summary>
		public static void BdpCheck(ISQLCommand command, int errorCode, string context)
		{
			int errorCount = 0;
			string error = context;

			if (errorCode != BdpErrorCode.None)
			{
				StringBuilder message = new StringBuilder();

				errorCount = command.GetErrorMessage(ref message);
				if (errorCount == 0) {
					if (context != "")
						error = BdpResources.GetString(context) + " ";
					else
						error = "";
					error = error + message.ToString();
				}
				
				if (error != "")
				{
					throw new BdpException(error);
				}
			}
		}

		public static void BdpCheck(ISQLCursor cursor, int errorCode)
		{
			BdpCheck( cursor, errorCode, "");
		}

		/// <summary>
		/// Same steps as the connection overload, reading the message from the cursor.
		/// </summary>
		public static void BdpCheck(ISQLCursor cursor, int errorCode, string context)
		{
			int errorCount = 0;
			string error = context;

			if (errorCode != BdpErrorCode.None)
			{
				StringBuilder message = new StringBuilder();

				errorCount = cursor.GetErrorMessage(ref message);
				if (errorCount == 0) {
					if (context != "")
						error = BdpResources.GetString(context) + " ";
					else
						error = "";
					error = error + message.ToString();
				}
				
				if (error != "")
				{
					throw new BdpException(error);
				}
			}
		}
	}
}
