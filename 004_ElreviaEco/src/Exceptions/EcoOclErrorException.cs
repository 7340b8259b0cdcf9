using System;

namespace Elrevia.Eco.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Thrown if there is a problem with the OCL parsing.
	/// </summary>
	[Serializable()]
	public abstract class EcoOclErrorException : EcoException
	{
		/// <summary>Char position of error in expression.</summary>
		public abstract int Position { get; }
		/// <summary>The expression with the error.</summary>
		/// <remarks>
		/// Property to get the expression with the error
		/// </remarks>
		public abstract string Expression { get; }
		/// <summary>
		/// Is the error internal?  In such a case it is an error that
		/// can only be corrected by fixing the actual parser (Developers Area).
		/// </summary>
		public abstract bool InternalError { get; }

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected EcoOclErrorException()
			: base()
		{
		}

		/// <summary>
		/// Constructor that takes a message as input.
		/// </summary>
		/// <param name="message">String describing this exception.</param>
		/// <remarks>
		/// Sets the error message.
		/// </remarks>
		protected EcoOclErrorException(string message)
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
		protected EcoOclErrorException(string message, Exception inner)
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
		protected EcoOclErrorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

	}
}
