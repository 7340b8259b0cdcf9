namespace Elrevia.Eco.UmlRt
{
	/// <summary>
	/// Supplies an Eco interface for an Uml feature. This is a runtime correspondence
	/// between those UML methods and attributes on one side, and those UML
	/// attributes and association-role-ends that are members of UML classes.
	/// </summary>
	public interface IEcoFeature
	{
		/// <summary>
		/// Returns the Id of the feature.
		/// </summary>
		string Id{ get;}
	}
}
