namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// Summary description for IObjectProvider.
	/// </summary>
	public interface IObjectProvider
	{
		/// <summary>
		/// Returns this item as an IObject.
		/// </summary>
		IObject AsIObject();
	}
}
