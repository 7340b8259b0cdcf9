namespace Elrevia.Eco.UmlRt
{
	/// <summary>
	/// Exposes the state machine name and a membership test that also searches nested regions.
	/// </summary>
	public interface IEcoRegionContainer
	{
		/// <summary>
		/// Gets the Fully Qualified Name of the containing Statemachine.
		/// </summary>
		string FullStatemachineName { get;}

		/// <summary>
		/// Computes whether the given state is in this region, or one of its nested regions.
		/// </summary>
		bool Contains (IState state);	
	}
}
