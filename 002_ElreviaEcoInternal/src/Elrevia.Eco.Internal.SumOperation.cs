/*
 * Adds up a numeric list and returns an Integer or floating-point total, according to the list's
 * element type.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpSum")]
    internal partial class SumOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("sum", new IOclType[]{base.Support.NumericListType}, OclResultTypeDeduceMethod.ListElementTypeOfSource);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            double sum = 0.0D;
            IElementCollection list = base.Support.GetAsList(Params.Values[0]);
            IOclType resultType = Params.Result.OclType;
            // A list that cannot be read yields 0, and an empty list also sums to 0 because the
            // loop never runs.
            if (list == null)
            {
                sum = 0.0D;
            }
            else
            {
                int count = list.Count;
                // Elements are read as doubles, so Int64 values above 2^53 can lose precision
                // before they are summed.
                for (int index = 0; index < count; index++)
                {
                    double total = sum + base.Support.GetAsNumeric(list[index]);
                    // Each running total is checked, so [1e308, 1e308] throws OverflowException at
                    // the second element instead of carrying infinity onward.
                    if (double.IsInfinity(total) || double.IsNaN(total))
                    {
                        throw new OverflowException();
                    }
                    sum = total;
                }
            }
            // Integer results are rounded, e.g. 2.5 becomes 2 with banker's rounding; sums beyond
            // the int range throw.
            if (resultType.ConformsTo(base.Support.IntegerType))
            {
                base.Support.MakeNewInteger(Params.Result, checked((int) (long) Math.Round(sum)));
            }
            else
            {
                base.Support.MakeNewNumeric(Params.Result, sum);
            }
        }
    }
}
