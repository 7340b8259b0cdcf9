/*
 * Table mapping choices Own, Parent, Children and Imported; Own is the default value.
 */
namespace Elrevia.Eco.UmlRt
{
	public enum TableMapping
	{		
		Own,
		Parent,
		Children,
		Imported
	}
}
