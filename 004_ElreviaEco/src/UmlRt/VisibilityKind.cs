/*
 * Visibility kinds Private_, Protected_, Public_ and Package; Private_ is the default zero value.
 */
namespace Elrevia.Eco.UmlRt
{
public enum VisibilityKind
{
	Private_,
	Protected_,
	Public_,
	Package,
}

}
