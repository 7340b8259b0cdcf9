using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// An object that supports the methods and properties of the IPrimitive is also
	/// supporting the information access the members of Primitive.
	/// </summary>
	public interface IPrimitive : IElement
	{
        /// <summary>
        /// The UML data type of the primitive value.
        /// </summary>
        UmlRt.IDataType UmlDataType {get;}
	}
}
