/*
 * Unboxes a boxed int and returns it sign-extended as a boxed long.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class Int32ToInt64Converter : ITypeConverter
	{
		public object Convert(object value)
        {
			return (long)(int)value;
        }
	}
}
