namespace Elrevia.Eco.UmlRt
{
///<summary>
/// <p>
/// <hr/>
/// <b>Inherits from: </b><see cref="IModelElement"/>
/// </p>

///</summary>
public interface IEnumerationLiteral : IModelElement
{
	
	/// <summary>
	/// Gives the runtime form of this literal, with its integer and enum values.
	/// </summary>
	IEcoEnumerationLiteral EcoEnumerationLiteral
	{
		get;
	}
	
}

}
