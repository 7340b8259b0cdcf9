/*
 * An association exposing its ends by index and count, its association class, and ECO details.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IAssociation : IModelElement
	{
		IAssociationEnd this [int index] { get; }
		int Count { get; }
		IClass AssociationClass { get; }
		
		IEcoAssociation EcoAssociation { get; }
	}
}
