/*
 * ECO details of an association end: its class, its association class and the ends that link to
 * it, the delete action, the default region mode and a main association end.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IEcoAssociationEnd : IEcoStructuralFeature
	{
		IClass Class_ { get; }

		IClass AssociationClass { get; }

		IAssociationEnd AssociationClassEndPointingHere { get; }

		IAssociationEnd AssociationClassEndPointingAway { get; }

		IAssociationEnd EndPointingToAssociationClass { get; }

		DeleteAction DeleteAction { get; }

		AssociationEndDefaultRegionMode DefaultRegionMode { get; }

		IAssociationEnd MainAssociationEnd { get; }
	}
}
