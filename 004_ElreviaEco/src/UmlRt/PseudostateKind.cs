/*
 * Pseudostate kinds, read through IPseudostate.Kind; Initial is the only member and the default.
 */
namespace Elrevia.Eco.UmlRt
{
public enum PseudostateKind
{
    Initial
}

}
