namespace Elrevia.Eco.UmlRt
{
///<summary>
/// <p>
/// <hr/>
/// <b>Inherits from: </b> <see cref="IDataType"/>
///</summary>
public interface IEnumerationType : ISimpleType, IDataType
{
    /// <summary>
    /// The literals this enumeration type defines.
    /// </summary>
    IEnumerationLiteralCollection Literals
    {
        get;
    }
	
}

}
