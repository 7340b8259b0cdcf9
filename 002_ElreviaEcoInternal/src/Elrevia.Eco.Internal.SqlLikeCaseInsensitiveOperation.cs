/*
 * Tests the first string against the second argument with letter case ignored. The second argument
 * is rewritten by FixSQLRegExp and matched as a .NET regular expression.
 */
namespace Elrevia.Eco.Internal
{
    using System.Text.RegularExpressions;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpSQLLikeCaseInsensitive")]
    internal partial class SqlLikeCaseInsensitiveOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("sqlLikeCaseInsensitive", new IOclType[]{base.Support.StringType, base.Support.StringType}, base.Support.BooleanType);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            // A new Regex is built on every evaluation, and an invalid rewritten pattern makes the
            // constructor throw ArgumentException.
            Regex pattern = new Regex(BoldOclSymbolImplementations.FixSQLRegExp(base.Support.GetAsString(Params.Values[1])), RegexOptions.IgnoreCase);
            base.Support.MakeNewBoolean(Params.Result, pattern.IsMatch(base.Support.GetAsString(Params.Values[0])));
        }
    }
}
