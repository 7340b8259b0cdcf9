/*
 * Unboxes a boxed uint into a boxed long, so 4294967295 stays positive.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class UInt32ToInt64Converter : ITypeConverter
	{
		public object Convert(object value)
        {
			return (long)(ulong)(uint)value;
        }
	}
}
