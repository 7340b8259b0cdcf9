/*
 * Save actions None, Freeze and DbAssign; None is the default zero value.
 */
namespace Elrevia.Eco.UmlRt
{
public enum SaveAction
{
    None,
    Freeze,
    DbAssign
}

}
