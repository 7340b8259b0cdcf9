/*
 * Implements the OCL abs operation on one numeric source. The arithmetic is chosen by the deduced
 * result type, and InternalInit ties that type to the source's type.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpAbs")]
    internal partial class AbsOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("abs", new IOclType[]{base.Support.RealType}, OclResultTypeDeduceMethod.TypeOfSource);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            double absolute = 0.0D;
            // Integer and Int64 results use exact integer Math.Abs, which throws OverflowException
            // for the smallest value of each type, e.g. int.MinValue.
            if (Params.Result.OclType.ConformsTo(base.Support.IntegerType))
            {
                base.Support.MakeNewInteger(Params.Result, Math.Abs(base.Support.GetAsInteger(Params.Values[0])));
            }
            else if (Params.Result.OclType.ConformsTo(base.Support.Int64Type))
            {
                base.Support.MakeNewInt64(Params.Result, Math.Abs(base.Support.GetAsInt64(Params.Values[0])));
            }
            else
            {
                absolute = Math.Abs(base.Support.GetAsNumeric(Params.Values[0]));
                // A NaN or infinite source gives a NaN or infinite absolute value, which is
                // reported as OverflowException instead of being stored.
                if (double.IsInfinity(absolute) || double.IsNaN(absolute))
                {
                    throw new OverflowException();
                }
                base.Support.MakeNewNumeric(Params.Result, absolute);
            }
        }
    }
}
