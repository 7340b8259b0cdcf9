namespace Elrevia.Eco.UmlRt
{
	using System;

	///<summary>
	/// Represents a runtime correspondence between UML simple type.
	/// Supply an Eco interface for all UML Simple types such as Integer, Boolean etc.
	/// That are defined by the user
	///</summary>
	public interface IEcoSimpleType : IEcoClassifier
	{ 
		///<summary>
		/// The default content of the simple type. For example 0 for integer, false for boolean etc.
		///</summary>
		object DefaultContent{ get; }

		///<summary>
		/// The default conversion from the string to the one particular type
		/// </summary>
		/// <param name="value">value as string</param>
		///<returns>An object representation of the specified type of the received string</returns>
		object AsObjectFromString(string value);		
    }
}
