/*
 * Copies the read-only state and maximum length of the element property behind a TextBox's Text
 * binding onto that TextBox. The property is found by the binding field name among the bound
 * ElementHandle's typed-list properties.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Elrevia.Eco.Handles;

namespace Elrevia.Eco.WinForm
{
	#region MaxLengthSupportProvider
	/// <summary>
	/// Sets the maximum length and read only state of a TextBox bound to an ElementHandle.
	/// </summary>
	[MaxLengthSupportProvider(typeof(TextBox))]
	public class TextBoxMaxLengthSupportProvider : IMaxLengthSupportProvider
	{
		public TextBoxMaxLengthSupportProvider()
		{}
	
		public void SetMaxLength(object obj)
		{
			TextBox textBox = obj as TextBox;

			Binding textBinding = textBox.DataBindings["Text"];
			// With no Text binding, or a source that is not an ElementHandle, the TextBox is left
			// unchanged.
			if(textBinding != null && (textBinding.DataSource is ElementHandle))
			{

				ElementHandle handle = textBinding.DataSource as ElementHandle;
				PropertyDescriptorCollection props = ((ITypedList)handle).GetItemProperties(null);
					
				// The lookup ignores case when matching the binding field name.
				RenderedTuplePropertyDescriptor renderedProperty = (props.Find(textBinding.BindingMemberInfo.BindingField,true) as RenderedTuplePropertyDescriptor);
				textBox.ReadOnly = renderedProperty.IsReadOnly;
				textBox.MaxLength = MaxLengthSupportFunctions.GetMaxLength(renderedProperty,handle,textBox.MaxLength);
			}
		}
	}


	#endregion MaxLengthSupportProvider
}
