using System;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// Specifies the different implementations of the IElement
	/// </summary>
	public enum ContentType 
	{
		/// <summary>
		/// Tells which kind of element an IElement is, so callers can pick the matching interface.
		/// </summary>
		Primitive,
		Collection,
		Tuple,
		Object,
		ObjectList,
		ConstraintCheck
	}
}
