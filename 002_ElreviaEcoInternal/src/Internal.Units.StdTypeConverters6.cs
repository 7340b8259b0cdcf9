/*
 * Unboxes a boxed uint and returns it exactly as a boxed double.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class UInt32ToDoubleConverter : ITypeConverter
	{
		public object Convert(object value)
        {
			return (double)(uint)value;
        }
	}
}
