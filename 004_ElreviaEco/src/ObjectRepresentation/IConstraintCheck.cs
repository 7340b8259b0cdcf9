/*
 * An element pairing a UML constraint with the object instance it concerns.
 */
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation {
	public interface IConstraintCheck : IElement {
		UmlRt.IConstraint Constraint{ get; }
		IObjectInstance Subject{ get; }
	}
}
