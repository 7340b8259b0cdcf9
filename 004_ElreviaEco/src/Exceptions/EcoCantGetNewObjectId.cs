using System;
using System.Runtime.Serialization;

namespace Elrevia.Eco.Exceptions
{
	/// <summary>
	/// The database could not hand out a new object id.
	/// </summary>
	[Serializable]
	public class EcoCantGetNewObjectId : EcoException
	{
		public EcoCantGetNewObjectId(string message) : base(message) { }

		protected EcoCantGetNewObjectId(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}
}
