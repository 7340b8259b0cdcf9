using System;
using System.Text;
using System.Data;
using System.Runtime.Serialization;
using Elrevia.Data.Common;

namespace Elrevia.Data.Common {
	/// <summary>
	///    The exception that is thrown when BDP returns error.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public sealed class BdpException : Exception, ISerializable
	{
		private string src;
		private int errorCode;
        public const int BDP_ERR_NOCOLUMNS = 100;		// special provider error value

		private BdpErrorCollection _errors;

		/// <summary>
		///    Initializes a new instance of the <see cref='BdpException'/> class.
		/// </summary>
		public BdpException(string message)
			: this(message, 0, "")
		{
		}

		public BdpException(string message, int errorCode)
			: this(message, errorCode, "")
		{
		}

		/// <summary>
		/// Every constructor seeds Errors with one BdpError built from the same message, code and
		/// source, with an empty SQL state.
		/// </summary>
		public BdpException(string message, int errorCode, string source)
			: base(message)
		{
			_errors = new BdpErrorCollection();
			_errors.Add(new BdpError(source, errorCode, "", message));
			this.src = source;
			this.errorCode = errorCode;
		}

		public BdpException(string message, System.Exception inner)
			: this(message, 0, "", inner)
		{
		}

		public BdpException(string message, int errorCode, System.Exception inner)
			: this(message, errorCode, "", inner)
		{
		}

		public BdpException(string message, int errorCode, string source, System.Exception inner)
			: base(message, inner)
		{
			_errors = new BdpErrorCollection();
			_errors.Add(new BdpError(source, errorCode, "", message));
			this.src = source;
			this.errorCode = errorCode;
		}

		/// <summary>
		/// Reads the keys written by GetObjectData; renaming one side breaks deserialization by the
		/// other.
		/// </summary>
		private BdpException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			errorCode = info.GetInt32 ("ErrorCode");
			src = info.GetString ("SourceMessage");
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info,StreamingContext context)
		{
			info.AddValue("ErrorCode", errorCode);
			info.AddValue("SourceMessage", src);
			base.GetObjectData(info, context);
		}

		///<summary>
		///   Error code.
		///</summary>
		public int ErrorCode
		{
			get
			{
				return errorCode;
			}
		}

		///<summary>
		///   Source of the Exception.
		///</summary>
		public override string Source
		{
			// Overrides Exception.Source, so callers see the source passed in, empty by default,
			// not the assembly name.
			get
			{
				return src;
			}
		}

		/// <summary>
		///    The collection of BdpErrors for the error that raised this exception.
		/// </summary>
		public BdpErrorCollection Errors
		{
			get 
			{
				return _errors;
			}
		}
	}
}
