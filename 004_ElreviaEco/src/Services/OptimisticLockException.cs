namespace Elrevia.Eco.Services
{
	using System;
	using System.Runtime.Serialization;
	using Elrevia.Eco.Exceptions;

	/// <summary>
	/// An update failed because objects in the database changed since they were read.
	/// </summary>
	[Serializable]
	public class OptimisticLockException : EcoException
	{
		public OptimisticLockException(string message) : base(message) { }

		protected OptimisticLockException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
