using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Handles {
	/// <summary>
	/// A tuple wrapper with enough awareness of the rest of the
	/// eco handles framework to support data-binding and 
	/// extended metadata through <see cref="RenderedTupleProperty"/>
	/// and <see cref="RenderedTuplePropertyDescriptor"/>
	/// </summary>
	public sealed class RenderedTuple : AbstractRenderedTuple {

		/// <summary>
		/// Unlike EditableRenderedTuple, does not implement IEditableObject, so a cancelled edit
		/// leaves the element alone.
		/// </summary>
		public RenderedTuple(IElement element, ITupleRenderingContext owner) : base(element, owner) {
		}
	}
}
