/*
 * Implements infix subtraction, picking Integer, Int64 or floating-point arithmetic from the
 * result type, which is deduced as the least common type of both operands.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    internal partial class SimpleOclOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("-", new IOclType[]{base.Support.RealType, base.Support.RealType}, OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
            base.IsInfix = true;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            double difference = 0.0D;
            // Both operands are read in the result's representation, whatever types they had.
            if (Params.Result.OclType.ConformsTo(base.Support.IntegerType))
            {
                base.Support.MakeNewInteger(Params.Result, base.Support.GetAsInteger(Params.Values[0]) - base.Support.GetAsInteger(Params.Values[1]));
            }
            else if (Params.Result.OclType.ConformsTo(base.Support.Int64Type))
            {
                base.Support.MakeNewInt64(Params.Result, base.Support.GetAsInt64(Params.Values[0]) - base.Support.GetAsInt64(Params.Values[1]));
            }
            else
            {
                difference = base.Support.GetAsNumeric(Params.Values[0]) - base.Support.GetAsNumeric(Params.Values[1]);
                // A difference beyond double range, e.g. 1e308 - (-1e308), becomes infinity and is
                // reported as OverflowException. A NaN, as from infinity minus infinity, is
                // reported the same way.
                if (double.IsInfinity(difference) || double.IsNaN(difference))
                {
                    throw new OverflowException();
                }
                base.Support.MakeNewNumeric(Params.Result, difference);
            }
        }
    }
}
