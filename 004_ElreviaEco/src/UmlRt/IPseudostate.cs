namespace Elrevia.Eco.UmlRt
{
///<summary>
/// <p>
/// The physical state that cannot be active.
/// <hr/>
/// <b>Inherits from: </b><see cref="IVertex"/> and <see cref="IModelElement"/>
///</summary>
public interface IPseudostate : IVertex 
{
    /// <summary>
    /// Which kind of pseudostate this is; Initial is the only kind defined.
    /// </summary>
    PseudostateKind Kind
    {
        get;
    }
}

}
