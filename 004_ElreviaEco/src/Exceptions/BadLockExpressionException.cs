using System;
using System.Runtime.Serialization;

namespace Elrevia.Eco.Exceptions
{
	/// <summary>
	/// Thrown typically in a lock evaluation that
	/// is not properly escaped by a check for Reading or Writing
	/// on an argument variable.
	/// </summary>
	[Serializable]
	public class BadLockExpressionException : EcoException
	{
		/// <summary>
		/// Empty contructor.
		/// </summary>
		public BadLockExpressionException() : base() { }

		/// <summary>
		/// Constructor with message parameter.
		/// </summary>
		/// <param name="message">Message string.</param>
		public BadLockExpressionException(string message) : base(message) { }

		/// <summary>
		/// Constructor with message parameter.
		/// </summary>
		/// <param name="message">Message string.</param>
		/// <param name="inner">Inner exception.</param>
		public BadLockExpressionException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Constructor for serialization.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected BadLockExpressionException(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}
}
