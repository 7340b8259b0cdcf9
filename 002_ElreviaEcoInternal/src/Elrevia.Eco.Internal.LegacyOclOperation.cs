/*
 * Implements the infix Boolean or operator, producing false only when both operands are false.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    internal partial class LegacyOclOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("or", new IOclType[]{base.Support.BooleanType, base.Support.BooleanType}, base.Support.BooleanType);
            base.IsInfix = true;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            IOclOperationSupport support = base.Support;
            IOclValue result = Params.Result;
            int orValue;
            // Because && short-circuits, the second operand is read only when the first is false;
            // true or x gives true without reading x.
            if (!base.Support.GetAsBoolean(Params.Values[0]) && !base.Support.GetAsBoolean(Params.Values[1]))
            {
                orValue = 0;
            }
            else
            {
                orValue = 1;
            }
            // orValue is an intermediate 0/1 flag, converted back to a Boolean here.
            support.MakeNewBoolean(result, orValue != 0);
        }
    }
}
