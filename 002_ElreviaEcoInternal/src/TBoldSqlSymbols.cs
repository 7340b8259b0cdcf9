namespace Elrevia.Eco.Internal
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Reflection;
    using Elrevia.Delphi;
    using Elrevia.Eco.Internal.Units;

    /// <summary>
    /// The SQL symbols by the OCL operation each stands for: one instance of every SQL symbol
    /// class of this assembly, found under the name the class gives.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlSymbols")]
    public class TBoldSqlSymbols
    {
        private static Hashtable fSymbols;

        /// <summary>
        /// The OCL operations the SQL symbol classes stand for, where the class's own name does
        /// not give it (its Name drops the prefix of a type name these classes do not have):
        /// the operation whose meaning the class's SQL carries out.
        /// </summary>
        private static readonly object[] OclOperations = {
            "allInstances", typeof(QueryCreationSymbol),
            "select", typeof(IterationSelectSymbol),
            "reject", typeof(IterationRejectSymbol),
            "exists", typeof(ExistsIterationSymbol),
            "forAll", typeof(NotExistsIterationSymbol),
            "notEmpty", typeof(ExistsSymbol),
            "isEmpty", typeof(NotExistsSymbol),
            "includes", typeof(IncludesSymbol),
            "size", typeof(SizeSymbol),
            "isNull", typeof(IsNullSymbol),
            "implies", typeof(OrNotSymbol),
            "orderBy", typeof(OrderByAscendingSymbol),
            "orderDescending", typeof(OrderByDescendingSymbol),
            "orderGeneric", typeof(OrderByDirectionLiteralSymbol),
            "sqlLike", typeof(LikeSymbol),
            "sqlLikeCaseInsensitive", typeof(UpperLikeSymbol),
            "toUpper", typeof(UpperCaseSymbol),
            "toLower", typeof(LowerCaseSymbol),
            "length", typeof(LengthSymbol),
            "average", typeof(AvgSymbol),
            "minValue", typeof(MinSymbol),
            "maxValue", typeof(MaxSymbol) };

        /// <summary>
        /// The operator symbols are filed under the Name they give ("=", "&lt;", "unary-", ...),
        /// the others under their OCL operation, found whatever its case, as OCL finds it
        /// ("AllInstances", "Select", "orderby").
        /// </summary>
        private static Hashtable AllSymbols()
        {
            Hashtable result = new Hashtable(StringComparer.OrdinalIgnoreCase);
            foreach (Type type in typeof(TBSS_Symbol).Assembly.GetTypes())
            {
                if (!type.IsAbstract && type.IsSubclassOf(typeof(TBSS_Symbol)) && type.GetProperty("Name", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null)
                {
                    TBoldSqlSymbol symbol = (TBoldSqlSymbol)Activator.CreateInstance(type);
                    result[symbol.Name] = symbol;
                }
            }
            for (int i = 0; i < OclOperations.Length; i += 2)
            {
                result[OclOperations[i]] = Activator.CreateInstance((Type)OclOperations[i + 1]);
            }
            return result;
        }

        public static TBoldSqlSymbol FindSymbolByName(string Name)
        {
            if (fSymbols == null)
            {
                fSymbols = AllSymbols();
            }
            TBoldSqlSymbol result = (TBoldSqlSymbol)fSymbols[Name];
            if (result == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), BoldPMConsts.sCannotFindSQLSymbol), Name));
            }
            return result;
        }
    }
}
