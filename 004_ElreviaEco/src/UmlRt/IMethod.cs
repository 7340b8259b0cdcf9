namespace Elrevia.Eco.UmlRt
{
///<summary>
/// A Method is a descriptor associated with a specific object or class that operates on an object of classifier to change its state or to cause the state changes. 
/// <p>
/// <hr/>
/// <b>Inherits from: </b><see cref="IFeature"/> and <see cref="IModelElement"/>
///</summary>
public interface IMethod : IFeature
{
    /// <summary>
    /// Returns the collection of parameters the method takes
	/// </summary>
	IParameterCollection Parameters
    {
        // The parameters the method takes, each with a direction and a type.
        get;
    }

    /// <summary>
    /// Returns the Uml type of the return type
	/// </summary>
	IClassifier ReturnType
    {
        // The UML type the method returns.
        get;
    }
 
	/// <summary>
	/// Determines wether the method modifies the state of the class or not.
	/// </summary>
	bool IsQuery
	{
		// True when the method does not modify the object's state.
		get;
	}

	/// <summary>
	/// Returns the Uml Eco type of the method
	/// </summary>
	IEcoMethod EcoMethod
	{
		// Runtime form of the method, giving its method info, precondition and trigger.
		get;
	}
}   

}
