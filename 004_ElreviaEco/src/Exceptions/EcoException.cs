/*
 * Defines the library's own exception type with the four usual System.Exception constructors,
 * including the protected serialization one, each passing its arguments straight to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Elrevia.Eco.Exceptions
{
	[Serializable()]
	public class EcoException : System.Exception
	{
		#region Constructors
		public EcoException() : base() {}
		public EcoException(string message) : base(message) {}
		public EcoException(string message, System.Exception inner) : base (message, inner) {}
		protected EcoException(SerializationInfo info, StreamingContext context) : base (info, context) {}
		#endregion
	}

}
