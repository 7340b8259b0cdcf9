/*
 * Unboxes a boxed long into a boxed double, throwing OverflowException for a NaN or infinite
 * result.
 */
using Elrevia.Eco.UmlRt;
using System;

namespace Elrevia.Eco.Internal
{
	internal sealed class Int64ToDoubleConverter : ITypeConverter
	{
		public object Convert(object value)
        {
			// Above 2^53 this rounds, so 9007199254740993 yields 9007199254740992.
			double Result = (double)(long)value;
			if (Double.IsNaN(Result) || Double.IsInfinity(Result))
				throw new OverflowException();
			return Result;
        }
	}
}
