namespace Elrevia.Eco.UmlRt
{
/// <summary>
/// A composite State and the StateMachine class both change containers into regions so 
/// there can be more than one simultaneous state in a given container. They are containers
/// that are active simultaneously.
/// </summary>
public interface IRegionContainer
{
    /// <summary>
    /// The regions of this container, which are active at the same time.
    /// </summary>
    IRegionCollection Regions
    {
        // Holds more than one entry when several states can be active together.
        get;
    }


	
	/// <summary>
	/// Provides test accessor.
	/// </summary>
	IEcoRegionContainer EcoRegionContainer
    {
        // Runtime view of this container, offering the nested state membership test.
        get;
    }

}
}
