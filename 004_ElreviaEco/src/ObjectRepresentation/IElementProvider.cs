namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// Summary description for IElementProvider.
	/// </summary>
	public interface IElementProvider 
	{
		/// <summary>
		/// Exposes one element.
		/// </summary>
		IElement Element{get;}
	}
}
