/*
 * Collection of constraints found by name or by index.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IConstraintCollection : System.Collections.ICollection
	{
		IConstraint GetItemByName(string name);

		IConstraint this[int index]
		{
			get;
		}
	}
}
