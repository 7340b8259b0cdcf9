/*
 * Unboxes a boxed ushort and returns it as a boxed double with no loss.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class UInt16ToDoubleConverter : ITypeConverter
	{
		public object Convert(object value)
        {
			return (double)(uint)(ushort)value;
        }
	}
}
