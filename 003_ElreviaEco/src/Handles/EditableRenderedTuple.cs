using System.ComponentModel;

using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Handles {
	/// <summary>
	/// A tuple wrapper with enough awareness of the rest of the
	/// eco handles framework to support data-binding and 
	/// extended metadata through <see cref="RenderedTupleProperty"/>
	/// and <see cref="RenderedTuplePropertyDescriptor"/>.  In addition
	/// this version also supports editing through the <see cref="IEditableObject"/>
	/// interface with methods for <see cref="IEditableObject.CancelEdit"/> and so on.
	/// </summary>
	public sealed class EditableRenderedTuple : AbstractRenderedTuple, IEditableObject {

		public EditableRenderedTuple(IElement element, ITupleRenderingContext owner) : base(element, owner) {
		}

		private bool m_Ended;

		/// <summary>
		/// Begin needs no work, since property writes go straight through to the value; end marks
		/// the new row as kept.
		/// </summary>
		void IEditableObject.BeginEdit() {
			//no-op
		}

		void IEditableObject.EndEdit() {
			m_Ended = true;
		}

		/// <summary>
		/// Cancelling deletes the wrapped element if it is an IObject whose edit has not ended yet,
		/// whether or not an edit began; other elements are left untouched.
		/// </summary>
		void IEditableObject.CancelEdit() {
			IObject eo = Element as IObject;
			if (null != eo && !m_Ended)
				eo.Delete();
		}
	}
}
