using System.Windows.Forms;

using Elrevia.Eco.Handles;

namespace Elrevia.Eco.WinForm
{
	/// <summary>
	/// Sets the maximum length and read only state of the text columns of a DataGrid bound to an ElementHandle.
	/// </summary>
	[MaxLengthSupportProvider(typeof(DataGrid))]
	public class DataGridMaxLengthSupportProvider : IMaxLengthSupportProvider
	{
		public DataGridMaxLengthSupportProvider()
		{}

		/// <summary>
		/// Linear search by Name that returns the first matching column, or null when none matches.
		/// </summary>
		static private AbstractColumn ColumnByName(ElementHandle handle, string columnName)
		{
			for(int i=0;i<handle.Columns.Count;i++)
				if (handle.Columns[i].Name == columnName)
					return handle.Columns[i];
			return null;
		}

		public void SetMaxLength(DataGridColumnStyle columnStyle
								,ElementHandle handle)
		{
			if (columnStyle == null)
				return;

			// Only text box column styles get a read-only state and length limit. Other column
			// styles are left unchanged.
			if (columnStyle is DataGridTextBoxColumn)
			{
				DataGridTextBoxColumn tstyle = (columnStyle as DataGridTextBoxColumn);
				RenderedTuplePropertyDescriptor prop;
				if (columnStyle.PropertyDescriptor is RenderedTuplePropertyDescriptor)
				{
					prop = (columnStyle.PropertyDescriptor as RenderedTuplePropertyDescriptor);
					tstyle.ReadOnly = prop.IsReadOnly;
					tstyle.TextBox.MaxLength = MaxLengthSupportFunctions.GetMaxLength(prop,handle,tstyle.TextBox.MaxLength);
				}
				else
				{
					// A column style not backed by a RenderedTuplePropertyDescriptor is matched to
					// a handle column by MappingName. ReadOnly is not changed in this branch.
					AbstractColumn column = ColumnByName(handle, columnStyle.MappingName);
					if (column != null)
						tstyle.TextBox.MaxLength = MaxLengthSupportFunctions.GetMaxLength(column.Expression,handle,tstyle.TextBox.MaxLength);
				}
			}
		}

		public void SetMaxLength(object obj)
		{
			DataGrid grid = (DataGrid)obj;
			if ((grid.DataSource == null) || !(grid.DataSource is ElementHandle))
				return;

			ElementHandle  handle = grid.DataSource as ElementHandle;
			
			// With no table styles the loop below would find no column styles. The source is
			// reassigned before a table style built from its currency manager is added.
			if (grid.TableStyles.Count == 0)
			{//create datagridtablestyle
				grid.DataSource = null;
				grid.DataSource = handle;
				DataGridTableStyle tableStyle = new DataGridTableStyle((CurrencyManager)grid.BindingContext[handle, grid.DataMember]);
				grid.TableStyles.Add(tableStyle);
			}
			foreach (DataGridTableStyle tableStyle in grid.TableStyles)
				foreach (DataGridColumnStyle columnStyle in tableStyle.GridColumnStyles)
					SetMaxLength(columnStyle, handle);
		}
	}
}
