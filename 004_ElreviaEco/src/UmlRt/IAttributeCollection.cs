/*
 * Collection of attributes found by name or by index.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IAttributeCollection :
		System.Collections.ICollection
	{
		IAttribute GetItemByName(string name);
			
		IAttribute this[int index]
		{
			get;
		}

	}
}
