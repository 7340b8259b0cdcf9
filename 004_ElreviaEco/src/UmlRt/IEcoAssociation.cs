/*
 * ECO details of an association, exposing only a string Id.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IEcoAssociation
	{
		string Id { get; }
	}
}
