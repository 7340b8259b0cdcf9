/*
 * Unboxes a boxed int and returns it exactly as a boxed double.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class Int32ToDoubleConverter : ITypeConverter
	{
		public object Convert(object value)
        {
			return (double)(int)value;
        }
	}
}
