/*
 * Unboxes a boxed ushort and returns its value as a boxed int.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class UInt16ToInt32Converter : ITypeConverter
	{
		public object Convert(object value)
        {
			return (int)(ushort)value;
        }
	}
}
