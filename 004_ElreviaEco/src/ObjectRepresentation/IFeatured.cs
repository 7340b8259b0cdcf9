using System;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation {

	/// <summary>
	/// An object that supports the methods and properties of the IFeatured is also
	/// supporting the information access the members of Tuple, Object and ObjectList.
	/// </summary>
	public interface IFeatured : IElement {
		/// <summary>
		/// The members of a tuple, object or object list.
		/// </summary>
		IPropertyCollection Properties{get;}
	}
}
