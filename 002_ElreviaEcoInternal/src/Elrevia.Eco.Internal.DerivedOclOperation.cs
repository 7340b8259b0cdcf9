/*
 * Implements the infix <> operator as the negation of the inherited CompareEquals, so inequality
 * always agrees with that equality test.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;

    internal partial class DerivedOclOperation : EqualityOperationBase
    {
        protected override void Init()
        {
            // Both operands are untyped here; the Boolean result deduction requires their types to
            // share a domain.
            InternalInit("<>", new IOclType[]{null, null}, OclResultTypeDeduceMethod.Boolean_TypesMustShareDomain);
            base.IsInfix = true;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            base.Support.MakeNewBoolean(Params.Result, !CompareEquals(Params));
        }
    }
}
