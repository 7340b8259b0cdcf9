namespace Elrevia.Eco.UmlRt
{
/// <summary>
/// An event that can fire a transition, identified by its name.
/// </summary>
public interface ITrigger
{
	/// <summary>
	/// Gets an event name.
	/// </summary>
	string Name
	{
		get;
	}
}

}
