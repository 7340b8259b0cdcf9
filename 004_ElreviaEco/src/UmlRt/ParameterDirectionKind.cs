/*
 * Parameter directions, read through IParameter.Kind; In is the default zero value.
 */
namespace Elrevia.Eco.UmlRt
{
public enum ParameterDirectionKind
{
    In,
	Out,
	InOut
}

}
