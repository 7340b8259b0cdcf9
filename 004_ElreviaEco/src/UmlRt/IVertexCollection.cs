namespace Elrevia.Eco.UmlRt
{
	///<summary>
	/// Contains a collection of <see cref="IVertex" /> objects.
	///</summary>
	public interface IVertexCollection : System.Collections.ICollection
	{
		/// <summary>
		/// Provides type safe access to the collection by specific name.
		/// </summary>
		/// <param name="name">The name of the element to retrieve from the collection.</param>
		IVertex GetItemByName(string name);
		/// <summary>
		/// Provides access to the collection by index.
		/// </summary>
		IVertex this[int index]
		{
			// Indexed access; GetItemByName is the alternative when only the name is known.
			get;
		}
	}
}
