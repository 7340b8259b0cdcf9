namespace Elrevia.Eco.UmlRt
{
	using System;

	/// <summary>
	/// Represents a runtime correspondence between UML primitive type.
	/// Supplies an Eco interface for all UML Primitive types such as Integer, Boolean etc.
	/// </summary>
	public interface IEcoPrimitiveType: IEcoSimpleType
	{
		/// <summary>
		///  It converts the specified value from any eco supported type to the left type.
		/// </summary>
		/// <param name="value">value to convert</param>
		/// <param name="toType">type to convert the value to</param>
		/// <returns>assign converted value</returns>
		object AssignConvertAsObject(object value, IClassifier toType);
	}
}
