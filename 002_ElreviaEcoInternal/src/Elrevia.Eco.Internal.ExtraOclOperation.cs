/*
 * Implements infix multiplication, picking Integer, Int64 or floating-point arithmetic from the
 * result type, which is deduced as the least common type of both operands.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    internal partial class ExtraOclOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("*", new IOclType[]{base.Support.RealType, base.Support.RealType}, OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
            base.IsInfix = true;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            double product = 0.0D;
            // The branch follows the deduced result type, not each operand's own type, so both
            // operands are read in that representation.
            if (Params.Result.OclType.ConformsTo(base.Support.IntegerType))
            {
                base.Support.MakeNewInteger(Params.Result, base.Support.GetAsInteger(Params.Values[0]) * base.Support.GetAsInteger(Params.Values[1]));
            }
            else if (Params.Result.OclType.ConformsTo(base.Support.Int64Type))
            {
                base.Support.MakeNewInt64(Params.Result, base.Support.GetAsInt64(Params.Values[0]) * base.Support.GetAsInt64(Params.Values[1]));
            }
            else
            {
                product = base.Support.GetAsNumeric(Params.Values[0]) * base.Support.GetAsNumeric(Params.Values[1]);
                // Products beyond double range, e.g. 1e200 * 1e200, become infinity and are
                // reported as OverflowException; a NaN product is treated the same way.
                if (double.IsInfinity(product) || double.IsNaN(product))
                {
                    throw new OverflowException();
                }
                base.Support.MakeNewNumeric(Params.Result, product);
            }
        }
    }
}
