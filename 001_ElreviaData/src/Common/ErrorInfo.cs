using System;

namespace Elrevia.Data.Common
{
	/// <summary>
	/// Allows to built DataSets that can contain error information, without raising exceptions.
	/// Since ErrorInfo objects get serialized, only the original error message is serialized. No
	/// information about where the exception was built or raised is preserved.
	/// </summary>
	[Serializable()]
	public class ErrorInfo
	{
		/// Error code, used to describe the error condition.
		public int Code;
		/// String containing a detailed description of the error.
		public string Message;
	}
}
