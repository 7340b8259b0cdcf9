/*
 * Unboxes a value that must be exactly a boxed short and returns it as a boxed double.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class Int16ToDoubleConverter : ITypeConverter
	{
		public object Convert(object value)
        {
			return (double)(short)value;
        }
	}
}
