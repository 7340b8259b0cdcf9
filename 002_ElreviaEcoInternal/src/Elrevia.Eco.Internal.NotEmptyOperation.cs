namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpNotEmpty")]
    internal partial class NotEmptyOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("notEmpty", new IOclType[]{base.Support.ListType}, base.Support.BooleanType);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            IElementCollection list = base.Support.GetAsList(Params.Values[0]);
            // A list value that cannot be read as a list counts as empty here, like size,
            // which reports zero.
            if (list == null)
            {
                base.Support.MakeNewBoolean(Params.Result, false);
            }
            else
            {
                base.Support.MakeNewBoolean(Params.Result, list.Count != 0);
            }
        }
    }
}
