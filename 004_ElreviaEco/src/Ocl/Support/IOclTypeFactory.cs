/*
 * Maps UML classifiers to OCL types and exposes the type of types.
 */
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Ocl.Support {
	public interface IOclTypeFactory {
		IOclType TypeForClassifier(IClassifier classifier);
		IOclType TypeType { get; }
	}
}
