/*
 * An OCL value that is a named enumeration literal, exposing its name.
 */
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Ocl.Support {
	public interface IOclNamedEnumLiteral : IOclValue {
		string Name {get;}
	}
}
