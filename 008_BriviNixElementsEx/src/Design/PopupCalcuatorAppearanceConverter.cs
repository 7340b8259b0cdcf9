/*
 * Lets a designer property grid expand a popup calculator appearance value into its own
 * properties, taken from the PopupCalculatorAppearance type rather than from the instance.
 */
using System;
using System.ComponentModel;

namespace BriviNix.ElementsEx.Design
{
	/// <summary>
	/// Summary description for PopupCalcuatorAppearanceConverter.
	/// </summary>
	class PopupCalcuatorAppearanceConverter : TypeConverter
	{
		#region TypeConverter overrides
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The value argument is ignored, so every instance lists the same properties, filtered
            // only by the attributes the grid passes in.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(PopupCalculatorAppearance), attributes);

            return props;
        }
		#endregion
	}
}
