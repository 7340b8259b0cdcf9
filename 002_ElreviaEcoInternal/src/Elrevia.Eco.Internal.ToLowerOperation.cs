/*
 * Implements toLower, returning the string argument converted to lower case.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelptoLower")]
    internal partial class ToLowerOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("toLower", new IOclType[]{base.Support.StringType}, base.Support.StringType);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            // String.ToLower uses the current culture, so results can differ by locale; under
            // Turkish culture "I" becomes dotless "ı" rather than "i".
            base.Support.MakeNewString(Params.Result, base.Support.GetAsString(Params.Values[0]).ToLower());
        }
    }
}
