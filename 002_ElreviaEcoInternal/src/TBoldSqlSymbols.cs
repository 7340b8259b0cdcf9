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
        /// A class that inherits its name from a symbol class above it is left out, so each name
        /// stays with the class that gives it.
        /// </summary>
        private static Hashtable AllSymbols()
        {
            Hashtable result = new Hashtable();
            foreach (Type type in typeof(TBSS_Symbol).Assembly.GetTypes())
            {
                if (type.IsAbstract || !type.IsSubclassOf(typeof(TBSS_Symbol)) || type.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }
                Type declaring = type.GetProperty("Name", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null ? type : null;
                if (declaring == null && type.BaseType != typeof(TBSS_Symbol))
                {
                    continue;
                }
                TBoldSqlSymbol symbol = (TBoldSqlSymbol)Activator.CreateInstance(type);
                result[symbol.Name] = symbol;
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
