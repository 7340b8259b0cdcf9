namespace Elrevia.Eco.UmlRt
{
/// <summary>
/// Lower and upper bounds on how many values a feature holds.
/// </summary>
public interface IMultiplicity
{
    /// <summary>
    /// Minimum number of values.
    /// </summary>
    int Lower
    {
        get;
    }
    
    /// <summary>
    /// Maximum number of values; check IsUnbounded before relying on it.
    /// </summary>
    int Upper
    {
        get;
    }

	/// <summary>
    /// True if the upper bound in unbounded, false otherwise.
    /// </summary>
    bool IsUnbounded
    {
        get;
    }

	/// <summary>
    /// True if the lower and upper bounds are both equal to one, false otherwise.
    /// </summary>
    bool IsSingle
    {
        get;
    }
}

}
