using System;

using Elrevia.Eco.Exceptions;

namespace Elrevia.Eco.ObjectRepresentation
{
	/// <summary>
	/// This exception is thrown if the state machine cannot find any transitions leading to a unique target
	/// from the current state and transition.
	/// </summary>

	[Serializable]
	public class NoTransitionException : EcoException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public NoTransitionException()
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
		public NoTransitionException(string message)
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
		public NoTransitionException(string message, Exception inner)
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
		protected NoTransitionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

	}
}
