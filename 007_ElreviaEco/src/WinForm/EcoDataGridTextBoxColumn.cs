using System.Windows.Forms;
using Elrevia.Eco.Handles;

namespace Elrevia.Eco.WinForm
{
	/// <summary>
	/// Suport for adapting maxlenght of column
	/// </summary>
	public class EcoDataGridTextBoxColumn : DataGridTextBoxColumn
	{

		/// <summary>
		/// Applied only when the grid's data source is an ElementHandle. The current TextBox limit
		/// is passed in and comes back when the model gives no length.
		/// </summary>
		private void SetMaxLength()
		{
			ElementHandle element = null;

			if (this.DataGridTableStyle != null) {
				element = this.DataGridTableStyle.DataGrid.DataSource as ElementHandle;
			}

			if (element != null) {
				TextBox.MaxLength = MaxLengthSupportFunctions.GetMaxLength(this.PropertyDescriptor as RenderedTuplePropertyDescriptor, element, TextBox.MaxLength);
			}
		}

		/// <summary>
		/// Propogates property descriptor information to column
		/// </summary>
		public override System.ComponentModel.PropertyDescriptor PropertyDescriptor 
		{
			set
			{
				base.PropertyDescriptor = value;
				// Re-reads the limit each time the column is bound to a new property.
				SetMaxLength();
			}
		}
	}
}
