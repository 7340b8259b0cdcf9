/*
 * Implements unary minus, choosing Integer, Int64 or floating-point negation from the result type,
 * which matches the source type.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    internal partial class PrimitiveOclOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("unary-", new IOclType[]{base.Support.RealType}, OclResultTypeDeduceMethod.TypeOfSource);
            base.IsInfix = true;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            double negated = 0.0D;
            // The deduced result type decides the branch, and with TypeOfSource that is the
            // operand's own type.
            if (Params.Result.OclType.ConformsTo(base.Support.IntegerType))
            {
                base.Support.MakeNewInteger(Params.Result, -base.Support.GetAsInteger(Params.Values[0]));
            }
            else if (Params.Result.OclType.ConformsTo(base.Support.Int64Type))
            {
                base.Support.MakeNewInt64(Params.Result, -base.Support.GetAsInt64(Params.Values[0]));
            }
            else
            {
                // Negating a finite double always gives a finite result, so this check only fires
                // for an infinite or NaN source, which is reported as OverflowException.
                negated = -base.Support.GetAsNumeric(Params.Values[0]);
                if (double.IsInfinity(negated) || double.IsNaN(negated))
                {
                    throw new OverflowException();
                }
                base.Support.MakeNewNumeric(Params.Result, negated);
            }
        }
    }
}
