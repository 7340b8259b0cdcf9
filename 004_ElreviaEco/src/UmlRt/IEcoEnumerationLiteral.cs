namespace Elrevia.Eco.UmlRt
{
	/// <summary>
	/// Represents a runtime correspondence between  UML enumeration literal. Supplies eco translation of UML literal.
	/// </summary>
	public interface IEcoEnumerationLiteral
	{
		/// <summary>
		/// Represents the integer value corresponding to the literal enum eco value.
		/// </summary>
		int IntegerValue { get;}

		/// <summary>
		/// Represents all enum values types
		/// </summary>
		object EnumValue { get;}


	}
}
