namespace Elrevia.Eco.UmlRt
{
}
