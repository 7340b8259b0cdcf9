/*
 * Implements Boolean not over a single operand, producing its negation.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    internal partial class ModularOclOperation : OclOperationBase
    {
        protected override void Init()
        {
            // Takes one Boolean parameter and gives a Boolean result; IsInfix is set here as it is
            // for the binary operators.
            InternalInit("not", new IOclType[]{base.Support.BooleanType}, base.Support.BooleanType);
            base.IsInfix = true;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            base.Support.MakeNewBoolean(Params.Result, !base.Support.GetAsBoolean(Params.Values[0]));
        }
    }
}
