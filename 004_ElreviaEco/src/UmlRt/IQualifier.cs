namespace Elrevia.Eco.UmlRt
{
///<summary>
/// <p>
/// <hr/>
/// <b>Inherits from: </b><see cref="IModelElement"/>
/// </p>

///</summary>
public interface IQualifier : IModelElement
{

    /// <summary>
    /// The UML classifier of the qualifier's value.
    /// </summary>
    IClassifier Type_
    {
        get;
    }

}

}
