/*
 * Collection of classifiers found by name or by index.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IClassifierCollection :
		System.Collections.ICollection
	{
		IClassifier GetItemByName(string name);
		
		IClassifier this[int index]
		{
			get;
		}
	}
}
