namespace Elrevia.Eco.UmlRt
{
	/// <summary>
	/// Description for IStateNamedCollection.
	/// </summary>
	public interface IStateNamedCollection : IStateCollection
	{
		/// <summary>
		/// Provides type safe access to the collection by specific name.
		/// </summary>
		/// <param name="name">The name of the element to retrieve from the collection.</param>
		IState GetItemByName(string name);
	}
}
