using System;

using Elrevia.Eco.Exceptions;

namespace Elrevia.Eco.ObjectRepresentation
{
	/// <summary>
	/// This exception is thrown if the state machine find more than one transition leading to a unique target
	/// from the current state and transition.
	/// </summary>
	[Serializable]
	public class AmbiguousTransitionException : EcoException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AmbiguousTransitionException()
			: base()
		{
		}
		/// <summary>
		/// Constructor that takes a message as input.
		/// </summary>
		/// <param name="message">A string describing the exception.</param>
		/// <remarks>
		/// Sets the error message.
		/// </remarks>
		public AmbiguousTransitionException(string message)
			: base(message)
		{
		}
		/// <summary>
		/// Constructor that takes a message and a inner exception as input.
		/// </summary>
		/// <param name="message">A string describing the exception.</param>
		/// <param name="inner">The inner exception.</param>
		/// <remarks>
		/// Sets the error message and the inner exception.
		/// </remarks>
		public AmbiguousTransitionException(string message, Exception inner)
			: base(message, inner)
		{
		}
		/// <summary>
		/// Constructor that takes serialization info as input.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The serialization context.</param>
		/// <remarks>
		/// Sets the serializationinfo and the streaming context.
		/// </remarks>
		protected AmbiguousTransitionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

	}
}
