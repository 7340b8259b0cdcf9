/*
 * Collection of associations found by name or by index.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IAssociationCollection :
		System.Collections.ICollection
	{
		IAssociation GetItemByName(string name);

		IAssociation this[int index]
		{
			get;
		}
	}
}
