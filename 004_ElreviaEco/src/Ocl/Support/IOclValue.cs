/*
 * Describes an OCL value that holds an element and its OCL type; setters give it an owned or
 * referenced element, a classifier or a default value, and TransferValue works with another node
 * of the same kind.
 */
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Ocl.Support
{
	public interface IOclValue
	{
		IElement Element { get; }

		IOclType OclType { get; }

		void SetOwnedElement(IElement value);

		void SetReferenceElement(IElement value);

		void SetReferenceClassifier(IClassifier value);

		void SetDefaultValue(IOclOperationSupport support);

		bool IsTypeNode { get; }

		bool OwnsValue { get; }

		IClassifier ClassifierValue { get; }

		void TransferValue(IOclValue node);
	}
}
