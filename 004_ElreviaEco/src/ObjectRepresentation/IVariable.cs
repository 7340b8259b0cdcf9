namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// A Variable instance supports the assignment of new values.
	/// </summary>
	public interface IVariable : IElement 
	{
		/// <summary>
		/// The declared type of the variable.
		/// </summary>
		UmlRt.IClassifier StaticUmlType { get;}
	}
}
