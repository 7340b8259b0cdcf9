/*
 * Validates a model piece by piece: the whole type system, classes, associations, association ends
 * and attributes, plus PostValidation and Reset. Every validation call takes a ValidationArgs
 * alongside the element it checks.
 */
namespace Elrevia.Eco.ModelValidation {
	public interface IModelValidator {
		void ValidateModel(UmlRt.IEcoTypeSystem model, ValidationArgs validationArgs);
		void ValidateClass(UmlRt.IClass class_, ValidationArgs validationArgs);
		void ValidateAssociation(UmlRt.IAssociation association, ValidationArgs validationArgs);
		void ValidateAssociationEnd(UmlRt.IAssociationEnd associationEnd, ValidationArgs validationArgs);
		void ValidateAttribute(UmlRt.IAttribute attribute, ValidationArgs validationArgs);
		void PostValidation(UmlRt.IEcoTypeSystem model, ValidationArgs validationArgs);
		void Reset();
	} // End of interface IModelValidator
}
