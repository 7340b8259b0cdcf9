/*
 * Collection of classes found by name or by index.
 */
using System.Collections;

namespace Elrevia.Eco.UmlRt
{
	public interface IClassCollection : ICollection
	{
		IClass GetItemByName(string name);

		IClass this[int index]
		{
			get;
		}
	}
}
