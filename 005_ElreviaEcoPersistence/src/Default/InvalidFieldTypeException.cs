using System;
using System.Runtime.Serialization;

namespace Elrevia.Eco.Persistence.Default
{
	/// <summary>
	/// Exception raised if a persistor is unable to persist a field type.
	/// </summary>
	[Serializable]
	public class InvalidFieldTypeException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the InvalidFieldTypeException class.
		/// </summary>
		public InvalidFieldTypeException()
		{
		}
		/// <summary>
		/// Initializes a new instance of the InvalidFieldTypeException class.
		/// </summary>
		public InvalidFieldTypeException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the InvalidFieldTypeException class.
		/// </summary>
		public InvalidFieldTypeException(string message, Exception inner) : base(message, inner)
		{
		}
		 
		/// <summary>
		/// Initializes a new instance of the InvalidFieldTypeException class.
		/// </summary>
		/// <param name="info">SerializationInfo.</param>
		/// <param name="context">StreamingContext.</param>
		protected InvalidFieldTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
