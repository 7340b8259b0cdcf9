namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Represents a simple types ie. enumeration types and primitive types
/// <hr/>
/// <b>Inherits from: </b><see cref="IDataType"/> 
///</summary>
public interface ISimpleType : IDataType
{
		/// <summary>
		/// Provide test accessor.
		/// </summary>
		IEcoSimpleType EcoSimpleType
		{
			// Runtime form of the type, with its default value and conversion from a string.
			get;
		}
}

}
