/*
 * Appends the element held in the second value to the result list when the Boolean first value is
 * true, and leaves the list unchanged otherwise.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpSelect")]
    internal partial class SelectOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("select", new IOclType[]{base.Support.ListType, base.Support.BooleanType}, OclResultTypeDeduceMethod.TypeOfSource);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            IElementCollection resultList = base.Support.GetAsList(Params.Result);
            // A result that cannot be read as a list is left untouched, and the condition is then
            // not read.
            if (resultList != null && base.Support.GetAsBoolean(Params.Values[0]))
            {
                resultList.Add(Params.Values[1].Element);
            }
        }
    }
}
