namespace Elrevia.Eco.ObjectRepresentation
{
	using System;

	/// <summary>A value of one type was given where a type it does not conform to was needed.</summary>
	public class ArgumentNonConformException : ArgumentException
	{
		public ArgumentNonConformException(string fromTypeName, string toTypeName)
			: base(fromTypeName + " -> " + toTypeName)
		{
		}
	}
}
