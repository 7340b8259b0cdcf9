/*
 * Implements the infix Integer mod operator with C#'s remainder, whose sign follows the dividend:
 * 7 mod 3 is 1 and -7 mod 3 is -1.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    internal partial class CoreOclOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("mod", new IOclType[]{base.Support.IntegerType, base.Support.IntegerType}, base.Support.IntegerType);
            base.IsInfix = true;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            // A zero divisor makes the % operator throw DivideByZeroException.
            base.Support.MakeNewInteger(Params.Result, base.Support.GetAsInteger(Params.Values[0]) % base.Support.GetAsInteger(Params.Values[1]));
        }
    }
}
