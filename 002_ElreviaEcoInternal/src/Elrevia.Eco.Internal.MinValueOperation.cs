/*
 * Finds the smallest number in a numeric list and returns it as an Integer or a floating-point
 * value, according to the list's element type.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpMinValue")]
    internal partial class MinValueOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("minValue", new IOclType[]{base.Support.NumericListType}, OclResultTypeDeduceMethod.ListElementTypeOfSource);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            double minimum = 0.0D;
            IElementCollection list = base.Support.GetAsList(Params.Values[0]);
            IOclType resultType = Params.Result.OclType;
            // A missing or empty list yields 0 rather than an error.
            if (list == null || list.Count == 0)
            {
                minimum = 0.0D;
            }
            else
            {
                minimum = base.Support.GetAsNumeric(list[0]);
                int count = list.Count;
                for (int index = 1; index < count; index++)
                {
                    // Strict > keeps the earlier value on ties. A NaN element never replaces the
                    // current minimum, because comparisons with NaN are false.
                    if (minimum > base.Support.GetAsNumeric(list[index]))
                    {
                        minimum = base.Support.GetAsNumeric(list[index]);
                    }
                }
            }
            if (resultType.ConformsTo(base.Support.IntegerType))
            {
                // Integer results are rounded with Math.Round, which rounds ties to even: [3, 2.5]
                // gives 2, and [3, 1.5] also gives 2.
                base.Support.MakeNewInteger(Params.Result, (int) checked((long) Math.Round(minimum)));
            }
            else
            {
                base.Support.MakeNewNumeric(Params.Result, minimum);
            }
        }
    }
}
