namespace Elrevia.Eco.UmlRt
{
	/// <summary>
	/// Runtime form of a state machine: vertexes and regions by their full or partial names,
	/// triggers by name, and the attributes that hold the states.
	/// </summary>
	public interface IEcoStateMachine
	{
		IVertex GetVertexByFullName(string fullName);
		IVertex GetVertexByPartialName(string partialName);
		IRegion GetRegionByFullName(string fullName);
		IRegion GetRegionByPartialName(string partialName);
		ITrigger GetTriggerByName(string name);
		IAttributeCollection AllStateAttributes { get; }
	}
}
