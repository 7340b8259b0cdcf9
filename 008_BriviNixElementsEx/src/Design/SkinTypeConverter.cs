/*
 * Makes a skin value appear in a property grid as the fixed text "Skin information", whatever the
 * value holds.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
namespace BriviNix.ElementsEx.Design
{
	class SkinTypeConverter : TypeConverter
	{
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(System.String))
				return true;
			return base.CanConvertTo (context, destinationType);
		}
	
		public override object ConvertTo(
			ITypeDescriptorContext context,
			System.Globalization.CultureInfo culture,
			object value,
			System.Type destinationType)
		{
			if (destinationType == typeof(System.String))
				return "Skin information";
			// Conversions to any type other than string are left to the base TypeConverter.
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
