namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Specifies an expression by both its language and 
/// string functional body. 
///</summary>
public interface IExpression
{
    /// <summary>
    /// Names the language in which Body is written.
    /// </summary>
    string Language
    {
        get;
    }

    string Body
    {
        get;
    }
}

}
