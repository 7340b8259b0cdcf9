namespace Elrevia.Eco.Internal
{
    // The class references the SQL symbol factories publish from their class constructors
    // (each child factory names its parent's as FClassParent).
    public abstract partial class TBoldSqlSymbol
    {
        public partial class SymbolClass { public static SymbolClass bbv; }
    }

    public partial class TBSS_Symbol
    {
        // The symbol's name, cached by Name.
        private string fName;

        public partial class SymbolFactory { public static SymbolFactory bcm; }
    }

    internal partial class BinaryOperatorSymbol
    {
        public partial class BinaryOperatorSymbolFactory { public static BinaryOperatorSymbolFactory bcl; }
    }

    internal partial class ComparisonSymbol
    {
        public partial class ComparisonSymbolFactory { public static ComparisonSymbolFactory bco; }
    }

    internal partial class EqualsSymbol
    {
        public partial class EqualsSymbolFactory { public static EqualsSymbolFactory bcn; }
    }

    internal partial class NotEqualsSymbol
    {
        public partial class NotEqualsSymbolFactory { public static NotEqualsSymbolFactory bcp; }
    }

    internal partial class PlusSymbol
    {
        public partial class PlusSymbolFactory { public static PlusSymbolFactory bck; }
    }

    internal partial class MinusSymbol
    {
        public partial class MinusSymbolFactory { public static MinusSymbolFactory bcq; }
    }

    internal partial class MultiplySymbol
    {
        public partial class MultiplySymbolFactory { public static MultiplySymbolFactory bcr; }
    }

    internal partial class DivideSymbol
    {
        public partial class DivideSymbolFactory { public static DivideSymbolFactory bcs; }
    }
}
