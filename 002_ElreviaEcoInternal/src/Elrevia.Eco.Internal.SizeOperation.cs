/*
 * Implements size, reporting the element count of a list as an Integer.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpSize")]
    internal partial class SizeOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("size", new IOclType[]{base.Support.ListType}, base.Support.IntegerType);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            IElementCollection list = base.Support.GetAsList(Params.Values[0]);
            // A value that cannot be read as a list counts as size 0 instead of failing, the same
            // rule notEmpty uses.
            if (list == null)
            {
                base.Support.MakeNewInteger(Params.Result, 0);
            }
            else
            {
                base.Support.MakeNewInteger(Params.Result, list.Count);
            }
        }
    }
}
