using System;
using System.Runtime.Serialization;

namespace Elrevia.Eco.Exceptions
{
	/// <summary>
	/// Thrown at mapping time if a problem is detected.
	/// It will most likely be thrown several levels up
	/// so read the inner exceptions (if any).  It might just be a simple typo!
	/// </summary>
	[Serializable]
	public class InvalidMappingException : EcoException
	{
		/// <summary>
		/// Empty constructor.
		/// </summary>
		public InvalidMappingException() : base() { }

		/// <summary>
		/// Constructor with message parameter.
		/// </summary>
		/// <param name="message">Message string.</param>
		public InvalidMappingException(string message) : base(message) { }

		/// <summary>
		/// Constructor with message parameter.
		/// </summary>
		/// <param name="message">Message string.</param>
		/// <param name="inner">Inner exception.</param>
		public InvalidMappingException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Constructor for serilalization.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected InvalidMappingException(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}
}
