/*
 * Registers orderBy with a list source and one parameter of no fixed type, giving a result of the
 * source's type. Evaluate is inherited from OrderingOperation, which throws.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelporderby")]
    internal partial class OrderByOperation : OrderingOperation
    {
        protected override void Init()
        {
            InternalInit("orderBy", new IOclType[]{base.Support.ListType, null}, OclResultTypeDeduceMethod.TypeOfSource);
            base.RepeatParameters = 1;
        }
    }
}
