/*
 * Unboxes a boxed int into a boxed float via double, rejecting NaN or infinite results.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class Int32ToSingleConverter : ITypeConverter
	{
		public object Convert(object value)
        {
			// The float step rounds, so 16777217 yields 16777216.
			float Result = (float)(double)(int)value;
			if (Single.IsNaN(Result) || Single.IsInfinity(Result))
				throw new OverflowException();
			return Result;
        }
	}
}
