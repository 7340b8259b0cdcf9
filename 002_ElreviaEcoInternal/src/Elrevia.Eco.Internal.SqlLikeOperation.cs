/*
 * Tests the first string against the second argument with case significant. The second argument is
 * rewritten by FixSQLRegExp and used as a .NET regular expression.
 */
namespace Elrevia.Eco.Internal
{
    using System.Text.RegularExpressions;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpSQLLike")]
    internal partial class SqlLikeOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("sqlLike", new IOclType[]{base.Support.StringType, base.Support.StringType}, base.Support.BooleanType);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            // The Regex is built afresh each call without RegexOptions.IgnoreCase, so "A" and "a"
            // differ; an invalid rewritten pattern throws ArgumentException.
            Regex pattern = new Regex(BoldOclSymbolImplementations.FixSQLRegExp(base.Support.GetAsString(Params.Values[1])));
            base.Support.MakeNewBoolean(Params.Result, pattern.IsMatch(base.Support.GetAsString(Params.Values[0])));
        }
    }
}
