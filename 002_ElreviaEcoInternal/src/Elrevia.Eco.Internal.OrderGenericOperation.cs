/*
 * Registers orderGeneric with a list source, a parameter of no fixed type and a sort direction,
 * and sets RepeatParameters to 2. Evaluate throws if it is ever called.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelporderGeneric")]
    internal partial class OrderGenericOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("orderGeneric", new IOclType[]{base.Support.ListType, null, base.Support.OclSortDirection}, OclResultTypeDeduceMethod.TypeOfSource);
            base.RepeatParameters = 2;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            // Any direct evaluation fails with a plain Exception.
            throw new Exception("Internal Error, this should never be called");
        }
    }
}
