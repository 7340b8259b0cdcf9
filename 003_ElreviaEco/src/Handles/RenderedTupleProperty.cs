/*
 * Exposes one tuple member's value to data binding: reads map null to DBNull and collections to
 * their counts, and writes go back either through reverse derivation or straight into a mutable
 * value.
 */
using System;

using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Handles {
	public sealed class RenderedTupleProperty : AbstractRenderedTupleProperty {

		public RenderedTupleProperty(RenderedTuplePropertyDescriptor descriptor, ITuplePropertyRenderingContext owner) : base(descriptor, owner) {
		}

		public override object GetValue() {
			if (null == this.Value) {
				return DBNull.Value;
			}
			// Collections and object lists bind as their element count, so a list holding three
			// objects shows 3.
			if (this.Value is IElementCollection) {
				return ((IElementCollection)this.Value).Count;
			}
			if (this.Value is IObjectList) {
				return ((IObjectList)this.Value).Count;
			}
			else {
				object result = this.Value.AsObject;
				if (null != result) {
					return result;
				}
				else {
					return DBNull.Value;
				}
			}
		}
		public override void SetValue(object value) {
			// DBNull from a binding becomes null; when the value is null or not mutable and not
			// event-derived, the write is dropped.
			if (value == DBNull.Value) {
				value = null;
			}
			if (m_Descriptor.IsEventDerived) {
				m_Descriptor.ReverseDerive(m_Owner.ServiceProvider, m_Owner.Element, value);
			}
			else if ((this.Value != null) && (this.Value.Mutable)) {
				m_Value.AsObject = value;
			}
		}
	}
}
