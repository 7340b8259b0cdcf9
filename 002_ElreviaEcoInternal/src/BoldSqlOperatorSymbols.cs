/*
 * Maps query operators onto SQL pieces. Each symbol class either names an operator through Name
 * and SQLName, or overrides BuildWCFOrQuery. That override takes the WCF or query already held by
 * the operation node's arguments and stores a combined WCF or query on the node itself. Every
 * symbol has a nested factory class. The factory's static constructor stores a new factory in
 * Instance and then forces the symbol's static constructor, which in turn forces the static
 * constructor of the BoldSqlSymbols unit type. A factory's instance constructor records the
 * symbol's type handle and links FClassParent to the Instance of the parent symbol's factory, so
 * the factories form a chain that mirrors the symbol class hierarchy.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Elrevia.Eco.Internal
{
    internal partial class LessThanSymbol : ComparisonSymbol
    {
        /// <summary>
        /// Fixed operator text for this comparison. The three comparison symbols that follow have
        /// the same layout and differ from this one only in this string and in their type names.
        /// </summary>
        public override string Name
        {
            get
            {
                string name = "<";
                return name;
            }
        }

        /// <summary>
        /// Forces the static constructor of the BoldSqlSymbols type, so that type is initialised
        /// before any LessThanSymbol member is used. The runtime runs a static constructor at most
        /// once, so repeating this call in every symbol below has no further effect after the first
        /// run.
        /// </summary>
        static LessThanSymbol()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        /// <summary>
        /// Parameterless, so the factory's Create can build it with new.
        /// </summary>
        public LessThanSymbol()
        {
        }

        public partial class LessThanSymbolClass : ComparisonSymbol.ComparisonSymbolFactory
        {
            /// <summary>
            /// Records LessThanSymbol as the type this factory makes. Points FClassParent at the
            /// comparison factory's Instance, which places this factory one step below it in the
            /// chain, just as LessThanSymbol derives from ComparisonSymbol.
            /// </summary>
            public LessThanSymbolClass()
            {
                FInstanceTypeHandle = typeof(LessThanSymbol).TypeHandle;
                FClassParent = ComparisonSymbol.ComparisonSymbolFactory.Instance;
            }

            /// <summary>
            /// Creates the factory object kept in Instance, then forces LessThanSymbol's static
            /// constructor. The first touch of this factory type therefore also initialises the
            /// symbol type and, through it, BoldSqlSymbols.
            /// </summary>
            static LessThanSymbolClass()
            {
                Instance = new LessThanSymbol.LessThanSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(LessThanSymbol).TypeHandle);
            }

            /// <summary>
            /// Returns a new LessThanSymbol typed as object, so callers cast the result to the
            /// symbol type they need.
            /// </summary>
            public virtual object Create()
            {
                object instance = new LessThanSymbol();
                return instance;
            }
        }
    }

    internal partial class GreaterThanSymbol : ComparisonSymbol
    {
        /// <summary>
        /// Operator text "&gt;" for the strict greater-than comparison.
        /// </summary>
        public override string Name
        {
            get
            {
                string name = ">";
                return name;
            }
        }

        static GreaterThanSymbol()
        {
            // Same unit initialisation as in every symbol in this file; it runs before the first
            // use of GreaterThanSymbol.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public GreaterThanSymbol()
        {
        }

        public partial class GreaterThanSymbolClass : ComparisonSymbol.ComparisonSymbolFactory
        {
            public GreaterThanSymbolClass()
            {
                // The type handle stored here is the only thing, besides the class names, that
                // sets this factory apart from the other comparison factories.
                FInstanceTypeHandle = typeof(GreaterThanSymbol).TypeHandle;
                FClassParent = ComparisonSymbol.ComparisonSymbolFactory.Instance;
            }

            static GreaterThanSymbolClass()
            {
                // Instance is filled first, then GreaterThanSymbol's static constructor is forced.
                Instance = new GreaterThanSymbol.GreaterThanSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(GreaterThanSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                // Each call yields a separate GreaterThanSymbol object.
                object instance = new GreaterThanSymbol();
                return instance;
            }
        }
    }

    internal partial class LessOrEqualSymbol : ComparisonSymbol
    {
        public override string Name
        {
            get
            {
                // Two-character operator text "<=". It comes from a fresh literal on every call,
                // so the getter holds no state.
                string name = "<=";
                return name;
            }
        }

        static LessOrEqualSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before LessOrEqualSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public LessOrEqualSymbol()
        {
        }

        public partial class LessOrEqualSymbolClass : ComparisonSymbol.ComparisonSymbolFactory
        {
            public LessOrEqualSymbolClass()
            {
                // The parent is the comparison factory, matching LessOrEqualSymbol's base class.
                FInstanceTypeHandle = typeof(LessOrEqualSymbol).TypeHandle;
                FClassParent = ComparisonSymbol.ComparisonSymbolFactory.Instance;
            }

            static LessOrEqualSymbolClass()
            {
                // Builds the single factory object kept in Instance for this symbol, then
                // initialises the symbol type itself.
                Instance = new LessOrEqualSymbol.LessOrEqualSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(LessOrEqualSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new LessOrEqualSymbol();
                return instance;
            }
        }
    }

    internal partial class GreaterOrEqualSymbol : ComparisonSymbol
    {
        public override string Name
        {
            get
            {
                // Operator text ">=", the last of the four comparison symbols.
                string name = ">=";
                return name;
            }
        }

        static GreaterOrEqualSymbol()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public GreaterOrEqualSymbol()
        {
        }

        public partial class GreaterOrEqualSymbolClass : ComparisonSymbol.ComparisonSymbolFactory
        {
            public GreaterOrEqualSymbolClass()
            {
                // Links this factory under the comparison factory, like the other three comparison
                // factories.
                FInstanceTypeHandle = typeof(GreaterOrEqualSymbol).TypeHandle;
                FClassParent = ComparisonSymbol.ComparisonSymbolFactory.Instance;
            }

            static GreaterOrEqualSymbolClass()
            {
                // Same two-step static setup: fill Instance, then force GreaterOrEqualSymbol's
                // static constructor.
                Instance = new GreaterOrEqualSymbol.GreaterOrEqualSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(GreaterOrEqualSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new GreaterOrEqualSymbol();
                return instance;
            }
        }
    }

    internal partial class BinaryPrefixOperatorSymbol : BinaryPrefixSymbol
    {
        static BinaryPrefixOperatorSymbol()
        {
            // Unit initialisation, as in every symbol here.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public BinaryPrefixOperatorSymbol()
        {
        }

        public partial class BinaryPrefixOperatorSymbolClass : BinaryPrefixSymbol.BinaryPrefixSymbolClass
        {
            public BinaryPrefixOperatorSymbolClass()
            {
                // FClassParent is BinaryPrefixSymbolClass.Instance rather than the root factory,
                // because BinaryPrefixOperatorSymbol derives from BinaryPrefixSymbol.
                FInstanceTypeHandle = typeof(BinaryPrefixOperatorSymbol).TypeHandle;
                FClassParent = BinaryPrefixSymbol.BinaryPrefixSymbolClass.Instance;
            }

            static BinaryPrefixOperatorSymbolClass()
            {
                // Stores this factory in Instance, then initialises BinaryPrefixOperatorSymbol.
                Instance = new BinaryPrefixOperatorSymbol.BinaryPrefixOperatorSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(BinaryPrefixOperatorSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new BinaryPrefixOperatorSymbol();
                return instance;
            }
        }
    }

    internal partial class BinaryPrefixSymbol : TBSS_Symbol
    {
        /// <summary>
        /// Reads exactly Args[0] and Args[1] and ignores any further arguments. Their WCFs are
        /// taken left to right, because C# evaluates constructor arguments in order. The two WCFs
        /// are joined under this.SQLName as a binary prefix WCF, so operands a and b with SQLName F
        /// give F applied to a and b. The result replaces OperationNode.WCF.
        /// </summary>
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            OperationNode.WCF = new TBoldSQLWCFBinaryPrefix(OperationNode.Args[0].RelinquishWCF(), OperationNode.Args[1].RelinquishWCF(), this.SQLName);
        }

        static BinaryPrefixSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before any binary prefix symbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public BinaryPrefixSymbol()
        {
        }

        public partial class BinaryPrefixSymbolClass : TBSS_Symbol.SymbolFactory
        {
            public BinaryPrefixSymbolClass()
            {
                // This factory sits directly under the root TBSS_Symbol.SymbolFactory. The two
                // prefix-symbol factories in this file chain to it.
                FInstanceTypeHandle = typeof(BinaryPrefixSymbol).TypeHandle;
                FClassParent = TBSS_Symbol.SymbolFactory.Instance;
            }

            static BinaryPrefixSymbolClass()
            {
                // Instance is set before BinaryPrefixSymbol's static constructor runs. Derived
                // factories read this Instance as their FClassParent.
                Instance = new BinaryPrefixSymbol.BinaryPrefixSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(BinaryPrefixSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new BinaryPrefixSymbol();
                return instance;
            }
        }
    }

    internal partial class BinaryPrefixFunctionSymbol : BinaryPrefixSymbol
    {
        static BinaryPrefixFunctionSymbol()
        {
            // Unit initialisation for the function variant of the binary prefix symbol.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public BinaryPrefixFunctionSymbol()
        {
        }

        public partial class BinaryPrefixFunctionSymbolClass : BinaryPrefixSymbol.BinaryPrefixSymbolClass
        {
            public BinaryPrefixFunctionSymbolClass()
            {
                // Chains to BinaryPrefixSymbolClass.Instance, mirroring
                // BinaryPrefixFunctionSymbol's base class.
                FInstanceTypeHandle = typeof(BinaryPrefixFunctionSymbol).TypeHandle;
                FClassParent = BinaryPrefixSymbol.BinaryPrefixSymbolClass.Instance;
            }

            static BinaryPrefixFunctionSymbolClass()
            {
                // Fills Instance, then forces BinaryPrefixFunctionSymbol's static constructor.
                Instance = new BinaryPrefixFunctionSymbol.BinaryPrefixFunctionSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(BinaryPrefixFunctionSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new BinaryPrefixFunctionSymbol();
                return instance;
            }
        }
    }

    internal partial class InfixBinarySymbolOne : BinaryOperatorSymbol
    {
        public override string Name
        {
            get
            {
                // Lower-case name "and", paired with the upper-case SQL keyword returned by
                // SQLName below.
                string name = "and";
                return name;
            }
        }

        public override string SQLName
        {
            get
            {
                // The keyword AND that is written into SQL for this symbol.
                string sqlName = "AND";
                return sqlName;
            }
        }

        static InfixBinarySymbolOne()
        {
            // Ensures BoldSqlSymbols is initialised before InfixBinarySymbolOne is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public InfixBinarySymbolOne()
        {
        }

        public partial class InfixBinarySymbolOneClass : BinaryOperatorSymbol.BinaryOperatorSymbolFactory
        {
            public InfixBinarySymbolOneClass()
            {
                // Parent is the binary operator factory, like the factories of the other infix
                // symbols and LIKE.
                FInstanceTypeHandle = typeof(InfixBinarySymbolOne).TypeHandle;
                FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.Instance;
            }

            static InfixBinarySymbolOneClass()
            {
                // Instance first, then the symbol's own static constructor.
                Instance = new InfixBinarySymbolOne.InfixBinarySymbolOneClass();
                RuntimeHelpers.RunClassConstructor(typeof(InfixBinarySymbolOne).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new InfixBinarySymbolOne();
                return instance;
            }
        }
    }

    internal partial class InfixBinarySymbolTwo : BinaryOperatorSymbol
    {
        public override string Name
        {
            get
            {
                // Lower-case name "or".
                string name = "or";
                return name;
            }
        }

        public override string SQLName
        {
            get
            {
                // The keyword OR that is written into SQL for this symbol.
                string sqlName = "OR";
                return sqlName;
            }
        }

        static InfixBinarySymbolTwo()
        {
            // Unit initialisation, as for the "and" symbol.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public InfixBinarySymbolTwo()
        {
        }

        public partial class InfixBinarySymbolTwoClass : BinaryOperatorSymbol.BinaryOperatorSymbolFactory
        {
            public InfixBinarySymbolTwoClass()
            {
                // Records InfixBinarySymbolTwo as the type built by this factory.
                FInstanceTypeHandle = typeof(InfixBinarySymbolTwo).TypeHandle;
                FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.Instance;
            }

            static InfixBinarySymbolTwoClass()
            {
                // Builds the factory object for Instance, then initialises InfixBinarySymbolTwo.
                Instance = new InfixBinarySymbolTwo.InfixBinarySymbolTwoClass();
                RuntimeHelpers.RunClassConstructor(typeof(InfixBinarySymbolTwo).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new InfixBinarySymbolTwo();
                return instance;
            }
        }
    }

    internal partial class InfixBinarySymbolThree : BinaryOperatorSymbol
    {
        /// <summary>
        /// Overrides neither Name nor SQLName in the code shown, unlike InfixBinarySymbolOne and
        /// InfixBinarySymbolTwo.
        /// </summary>
        static InfixBinarySymbolThree()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public InfixBinarySymbolThree()
        {
        }

        public partial class InfixBinarySymbolThreeClass : BinaryOperatorSymbol.BinaryOperatorSymbolFactory
        {
            public InfixBinarySymbolThreeClass()
            {
                // Chained under the binary operator factory, as for the "and" and "or" symbols.
                FInstanceTypeHandle = typeof(InfixBinarySymbolThree).TypeHandle;
                FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.Instance;
            }

            static InfixBinarySymbolThreeClass()
            {
                // Fills Instance, then forces InfixBinarySymbolThree's static constructor.
                Instance = new InfixBinarySymbolThree.InfixBinarySymbolThreeClass();
                RuntimeHelpers.RunClassConstructor(typeof(InfixBinarySymbolThree).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new InfixBinarySymbolThree();
                return instance;
            }
        }
    }

    internal partial class OrNotSymbol : BinaryOperatorSymbol
    {
        /// <summary>
        /// Wraps the first argument's WCF in a unary prefix "NOT", then joins it with the second
        /// argument's WCF by "OR". In logical terms this is (not a) or b, which is false only when
        /// a holds and b does not. For example, a = true with b = false gives false, and a = false
        /// gives true whatever b is. Args[0] is taken before Args[1].
        /// </summary>
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            OperationNode.WCF = new TBoldSQLWCFBinaryInfix(new TBoldSQLWCFUnaryPrefix(OperationNode.Args[0].RelinquishWCF(), "NOT"), OperationNode.Args[1].RelinquishWCF(), "OR");
        }

        static OrNotSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before OrNotSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public OrNotSymbol()
        {
        }

        public partial class OrNotSymbolClass : BinaryOperatorSymbol.BinaryOperatorSymbolFactory
        {
            public OrNotSymbolClass()
            {
                // Even though it builds its own WCF, OrNotSymbol keeps the binary operator factory
                // as its parent.
                FInstanceTypeHandle = typeof(OrNotSymbol).TypeHandle;
                FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.Instance;
            }

            static OrNotSymbolClass()
            {
                // Fills Instance, then initialises OrNotSymbol.
                Instance = new OrNotSymbol.OrNotSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(OrNotSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new OrNotSymbol();
                return instance;
            }
        }
    }

    internal partial class UnaryPrefixFunctionSymbol : UnaryPrefixSymbol
    {
        static UnaryPrefixFunctionSymbol()
        {
            // Unit initialisation for the function form of the unary prefix symbol.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public UnaryPrefixFunctionSymbol()
        {
        }

        public partial class UnaryPrefixFunctionSymbolClass : UnaryPrefixSymbol.UnaryPrefixSymbolClass
        {
            public UnaryPrefixFunctionSymbolClass()
            {
                // Chains to UnaryPrefixSymbolClass.Instance, as UnaryMinusSymbolClass does below.
                FInstanceTypeHandle = typeof(UnaryPrefixFunctionSymbol).TypeHandle;
                FClassParent = UnaryPrefixSymbol.UnaryPrefixSymbolClass.Instance;
            }

            static UnaryPrefixFunctionSymbolClass()
            {
                // Instance first, then UnaryPrefixFunctionSymbol's static constructor.
                Instance = new UnaryPrefixFunctionSymbol.UnaryPrefixFunctionSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(UnaryPrefixFunctionSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new UnaryPrefixFunctionSymbol();
                return instance;
            }
        }
    }

    internal partial class UnaryPrefixSymbol : TBSS_Symbol
    {
        /// <summary>
        /// Reads only Args[0]. Its WCF is wrapped in a unary prefix WCF headed by this.SQLName, and
        /// the result becomes the node's WCF. With UnaryMinusSymbol, whose SQLName is "-", an
        /// operand x becomes minus x.
        /// </summary>
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            OperationNode.WCF = new TBoldSQLWCFUnaryPrefix(OperationNode.Args[0].RelinquishWCF(), this.SQLName);
        }

        static UnaryPrefixSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before any unary prefix symbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public UnaryPrefixSymbol()
        {
        }

        public partial class UnaryPrefixSymbolClass : TBSS_Symbol.SymbolFactory
        {
            public UnaryPrefixSymbolClass()
            {
                // Direct child of the root symbol factory. The unary minus and unary function
                // factories chain to it.
                FInstanceTypeHandle = typeof(UnaryPrefixSymbol).TypeHandle;
                FClassParent = TBSS_Symbol.SymbolFactory.Instance;
            }

            static UnaryPrefixSymbolClass()
            {
                // Stores the factory in Instance before forcing UnaryPrefixSymbol's static
                // constructor.
                Instance = new UnaryPrefixSymbol.UnaryPrefixSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(UnaryPrefixSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new UnaryPrefixSymbol();
                return instance;
            }
        }
    }

    internal partial class UnaryMinusSymbol : UnaryPrefixSymbol
    {
        public override string SQLName
        {
            get
            {
                // The SQL text is a bare "-", while Name below is "unary-", so the symbol's name
                // and its SQL text differ.
                string sqlName = "-";
                return sqlName;
            }
        }

        public override string Name
        {
            get
            {
                // Returns "unary-". The base BuildWCFOrQuery reads only SQLName, so this name does
                // not appear in the WCF it builds.
                string name = "unary-";
                return name;
            }
        }

        static UnaryMinusSymbol()
        {
            // Unit initialisation, as in every symbol here.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public UnaryMinusSymbol()
        {
        }

        public partial class UnaryMinusSymbolClass : UnaryPrefixSymbol.UnaryPrefixSymbolClass
        {
            public UnaryMinusSymbolClass()
            {
                // Parent is the unary prefix factory, matching UnaryMinusSymbol's base class.
                FInstanceTypeHandle = typeof(UnaryMinusSymbol).TypeHandle;
                FClassParent = UnaryPrefixSymbol.UnaryPrefixSymbolClass.Instance;
            }

            static UnaryMinusSymbolClass()
            {
                // Fills Instance, then forces UnaryMinusSymbol's static constructor.
                Instance = new UnaryMinusSymbol.UnaryMinusSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(UnaryMinusSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new UnaryMinusSymbol();
                return instance;
            }
        }
    }

    internal partial class IsNullSymbol : TBSS_Symbol
    {
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            // The IS NULL postfix test is built on the argument's WCF first, whether or not the
            // argument also holds a query.
            TBoldSqlWCF wcf = new TBoldSQLWCFUnaryPostfix(OperationNode.Args[0].RelinquishWCF(), "IS NULL");
            // When the argument holds a query, the test is added to that query through
            // Args[0].Query before RelinquishQuery hands the query over. The query passed on
            // therefore already carries the test. It is then wrapped in TBoldSQLWCFExists together
            // with the query's MainAlias.
            if (OperationNode.Args[0].HasQuery)
            {
                OperationNode.Args[0].Query.AddWCF(wcf);
                TBoldSQLQuery query = OperationNode.Args[0].RelinquishQuery();
                wcf = new TBoldSQLWCFExists(query, query.MainAlias);
            }
            // The node gets either the plain postfix test, when there is no query, or the wrapped
            // query.
            OperationNode.WCF = wcf;
        }

        static IsNullSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before IsNullSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public IsNullSymbol()
        {
        }

        public partial class IsNullSymbolClass : TBSS_Symbol.SymbolFactory
        {
            public IsNullSymbolClass()
            {
                // Direct child of the root symbol factory.
                FInstanceTypeHandle = typeof(IsNullSymbol).TypeHandle;
                FClassParent = TBSS_Symbol.SymbolFactory.Instance;
            }

            static IsNullSymbolClass()
            {
                // Instance first, then IsNullSymbol's static constructor.
                Instance = new IsNullSymbol.IsNullSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(IsNullSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new IsNullSymbol();
                return instance;
            }
        }
    }

    internal partial class SizeSymbol : TBSS_Symbol
    {
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            // Unlike most symbols here, this uses the argument's query rather than its WCF. The
            // query taken from Args[0] is wrapped in TBoldSQLWCFSize, and that becomes the node's
            // WCF.
            OperationNode.WCF = new TBoldSQLWCFSize(OperationNode.Args[0].RelinquishQuery());
        }

        static SizeSymbol()
        {
            // Unit initialisation before SizeSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public SizeSymbol()
        {
        }

        public partial class SizeSymbolClass : TBSS_Symbol.SymbolFactory
        {
            public SizeSymbolClass()
            {
                // Records SizeSymbol as this factory's product, under the root factory.
                FInstanceTypeHandle = typeof(SizeSymbol).TypeHandle;
                FClassParent = TBSS_Symbol.SymbolFactory.Instance;
            }

            static SizeSymbolClass()
            {
                // Fills Instance, then initialises SizeSymbol.
                Instance = new SizeSymbol.SizeSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(SizeSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new SizeSymbol();
                return instance;
            }
        }
    }

    internal partial class IterationSelectSymbol : ObjectMapperSymbol
    {
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            // The cast assumes the node is a TBoldSqlIteration. Any other node type makes it throw
            // InvalidCastException before anything is changed.
            TBoldSqlIteration iteration = (TBoldSqlIteration)OperationNode;
            // The iteration's query is the one taken from the loop variable. Args[1]'s WCF is then
            // added to it as a condition. Args[0] is not read here; ResolveObjectMapper in the
            // base class reads it.
            iteration.Query = iteration.LoopVar.RelinquishQuery();
            iteration.Query.AddWCF(OperationNode.Args[1].RelinquishWCF());
        }

        static IterationSelectSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before IterationSelectSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public IterationSelectSymbol()
        {
        }

        public partial class IterationSelectSymbolClass : ObjectMapperSymbol.ObjectMapperSymbolClass
        {
            public IterationSelectSymbolClass()
            {
                // Chained under ObjectMapperSymbolClass.Instance, like the reject factory and the
                // order-by factories.
                FInstanceTypeHandle = typeof(IterationSelectSymbol).TypeHandle;
                FClassParent = ObjectMapperSymbol.ObjectMapperSymbolClass.Instance;
            }

            static IterationSelectSymbolClass()
            {
                // Instance first, then IterationSelectSymbol's static constructor.
                Instance = new IterationSelectSymbol.IterationSelectSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(IterationSelectSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new IterationSelectSymbol();
                return instance;
            }
        }
    }

    internal partial class ObjectMapperSymbol : TBSS_Symbol
    {
        /// <summary>
        /// The result's object mapper is simply that of Args[0]. Select, reject and the order-by
        /// symbols, which all derive from this class, therefore report the same mapper as their
        /// first argument.
        /// </summary>
        public override TBoldObjectPersistenceMapper ResolveObjectMapper(TBoldSqlOperation OperationNode)
        {
            TBoldObjectPersistenceMapper mapper = OperationNode.Args[0].ObjectMapper;
            return mapper;
        }

        static ObjectMapperSymbol()
        {
            // Unit initialisation for the object mapper base symbol.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public ObjectMapperSymbol()
        {
        }

        public partial class ObjectMapperSymbolClass : TBSS_Symbol.SymbolFactory
        {
            public ObjectMapperSymbolClass()
            {
                // Direct child of the root symbol factory. Iteration and order-by factories chain
                // below it.
                FInstanceTypeHandle = typeof(ObjectMapperSymbol).TypeHandle;
                FClassParent = TBSS_Symbol.SymbolFactory.Instance;
            }

            static ObjectMapperSymbolClass()
            {
                // Stores the factory before forcing ObjectMapperSymbol's static constructor.
                Instance = new ObjectMapperSymbol.ObjectMapperSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(ObjectMapperSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new ObjectMapperSymbol();
                return instance;
            }
        }
    }

    internal partial class IterationRejectSymbol : ObjectMapperSymbol
    {
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            // Same cast as in IterationSelectSymbol; a non-iteration node throws
            // InvalidCastException.
            TBoldSqlIteration iteration = (TBoldSqlIteration)OperationNode;
            // Takes the loop variable's query as the iteration's query, exactly as select does.
            iteration.Query = iteration.LoopVar.RelinquishQuery();
            // The only difference from select: Args[1]'s WCF is wrapped in "NOT" before it is
            // added as a condition, so the query gets the negated condition.
            iteration.Query.AddWCF(new TBoldSQLWCFUnaryPrefix(OperationNode.Args[1].RelinquishWCF(), "NOT"));
        }

        static IterationRejectSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before IterationRejectSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public IterationRejectSymbol()
        {
        }

        public partial class IterationRejectSymbolClass : ObjectMapperSymbol.ObjectMapperSymbolClass
        {
            public IterationRejectSymbolClass()
            {
                // Chained under the object mapper factory, like the select factory.
                FInstanceTypeHandle = typeof(IterationRejectSymbol).TypeHandle;
                FClassParent = ObjectMapperSymbol.ObjectMapperSymbolClass.Instance;
            }

            static IterationRejectSymbolClass()
            {
                // Fills Instance, then initialises IterationRejectSymbol.
                Instance = new IterationRejectSymbol.IterationRejectSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(IterationRejectSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new IterationRejectSymbol();
                return instance;
            }
        }
    }

    internal partial class OrderByAscendingSymbol : OrderBySymbolBase
    {
        public override Elrevia.Eco.Ocl.Support.OclSortDirection GetDirection(TBoldSqlNodeList Args, int index)
        {
            // Every key of this symbol sorts ascending, whatever the index.
            Elrevia.Eco.Ocl.Support.OclSortDirection direction = Elrevia.Eco.Ocl.Support.OclSortDirection.ascending;
            return direction;
        }

        public override TBoldSqlNode GetNode(TBoldSqlNodeList Args, int index)
        {
            // Skips Args[0], so key index 0 maps to Args[1] and index 1 to Args[2].
            TBoldSqlNode node = Args[index + 1];
            return node;
        }

        public override int GetArgCount(TBoldSqlNodeList Args)
        {
            // Every argument after the first is a sort key. For Args of [s, a, b], Count is 3,
            // which gives 2 keys read from Args[1] and Args[2]. With only Args[0], the count is 0
            // and BuildWCFOrQuery adds no ordering.
            int count = Args.Count - 1;
            return count;
        }

        static OrderByAscendingSymbol()
        {
            // Unit initialisation before OrderByAscendingSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public OrderByAscendingSymbol()
        {
        }

        public partial class OrderByAscendingSymbolClass : OrderBySymbolBase.OrderBySymbolBaseClass
        {
            public OrderByAscendingSymbolClass()
            {
                // Parent is OrderBySymbolBaseClass.Instance, shared with the descending and
                // direction-literal factories.
                FInstanceTypeHandle = typeof(OrderByAscendingSymbol).TypeHandle;
                FClassParent = OrderBySymbolBase.OrderBySymbolBaseClass.Instance;
            }

            static OrderByAscendingSymbolClass()
            {
                // Instance first, then OrderByAscendingSymbol's static constructor.
                Instance = new OrderByAscendingSymbol.OrderByAscendingSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(OrderByAscendingSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new OrderByAscendingSymbol();
                return instance;
            }
        }
    }

    internal abstract partial class OrderBySymbolBase : ObjectMapperSymbol
    {
        /// <summary>
        /// Template method. GetArgCount, GetNode and GetDirection, overridden by the three order-by
        /// symbols, decide how Args splits into sort keys. This method turns each key into an ORDER
        /// BY column on the loop variable's query, then stores the loop variable's WCF and that
        /// query on the node.
        /// </summary>
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            // The cast assumes an iteration node; any other node type throws InvalidCastException.
            TBoldSqlVariableBinding loopVar = ((TBoldSqlIteration)OperationNode).LoopVar;
            TBoldSQLQuery query = loopVar.RelinquishQuery();
            // Keys are handled in index order, so key 0 is the first column passed to
            // AddColumnToOrderBy. The bound is recomputed on each pass but depends only on Args.
            for (int index = 0; index <= (this.GetArgCount(OperationNode.Args) - 1); index++)
            {
                TBoldSqlNode node = this.GetNode(OperationNode.Args, index);
                // Only members can serve as sort keys. Any other node throws EcoException with the
                // sOrderByArgumentMustBeMember resource text, and this node's WCF and Query are
                // left unassigned.
                if (!(node is TBoldSqlMember))
                {
                    throw new EcoException(Elrevia.Delphi.Units.System.LoadResourceString(typeof(Elrevia.Eco.Internal.Units.BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sOrderByArgumentMustBeMember"));
                }
                TBoldSqlMember member = (TBoldSqlMember)node;
                // A member mapped to zero columns, or to more than one, is rejected, because
                // exactly one column is used as the sort key below.
                if (member.MemberMapper.ColumnReferences.Count != 1)
                {
                    throw new EcoException(Elrevia.Delphi.Units.System.LoadResourceString(typeof(Elrevia.Eco.Internal.Units.BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sOrderByArgumentMustHaveOneColumn"));
                }
                // Resolves the member's alias against the query taken from the loop variable, so
                // the column is referred to through that query's alias.
                TBoldSQLAliasReference aliasReference = OperationNode.AliasReferenceForAlias(member.MemberMapper.Alias, query, false);
                // Index 0 is safe here because the check above guarantees exactly one column
                // reference.
                string columnName = member.MemberMapper.ColumnReferences[0].Column.SqlName;
                TBoldSQLColumnReference column = aliasReference.GetColumnReference(columnName);
                Elrevia.Eco.Ocl.Support.OclSortDirection direction = this.GetDirection(OperationNode.Args, index);
                query.AddColumnToOrderBy(column, direction);
            }
            // Only after every key is added does the node receive the loop variable's WCF and the
            // ordered query.
            OperationNode.WCF = loopVar.RelinquishWCF();
            OperationNode.Query = query;
        }

        static OrderBySymbolBase()
        {
            // Ensures BoldSqlSymbols is initialised before any order-by symbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public OrderBySymbolBase()
        {
        }

        public partial class OrderBySymbolBaseClass : ObjectMapperSymbol.ObjectMapperSymbolClass
        {
            public OrderBySymbolBaseClass()
            {
                // Chained under the object mapper factory, matching OrderBySymbolBase's base
                // class.
                FInstanceTypeHandle = typeof(OrderBySymbolBase).TypeHandle;
                FClassParent = ObjectMapperSymbol.ObjectMapperSymbolClass.Instance;
            }

            static OrderBySymbolBaseClass()
            {
                // Stores this factory in Instance. The three concrete order-by factories read it
                // as their parent.
                Instance = new OrderBySymbolBase.OrderBySymbolBaseClass();
                RuntimeHelpers.RunClassConstructor(typeof(OrderBySymbolBase).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = Activator.CreateInstance(typeof(OrderBySymbolBase));
                return instance;
            }
        }
    }

    internal partial class OrderByDescendingSymbol : OrderBySymbolBase
    {
        public override Elrevia.Eco.Ocl.Support.OclSortDirection GetDirection(TBoldSqlNodeList Args, int index)
        {
            // Every key of this symbol sorts descending; the index and Args are ignored.
            Elrevia.Eco.Ocl.Support.OclSortDirection direction = Elrevia.Eco.Ocl.Support.OclSortDirection.descending;
            return direction;
        }

        public override TBoldSqlNode GetNode(TBoldSqlNodeList Args, int index)
        {
            // Same layout as the ascending symbol: key index i maps to Args[i + 1].
            TBoldSqlNode node = Args[index + 1];
            return node;
        }

        public override int GetArgCount(TBoldSqlNodeList Args)
        {
            // One key per argument after the first. Count 4 gives keys Args[1] to Args[3].
            int count = Args.Count - 1;
            return count;
        }

        static OrderByDescendingSymbol()
        {
            // Unit initialisation before OrderByDescendingSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public OrderByDescendingSymbol()
        {
        }

        public partial class OrderByDescendingSymbolClass : OrderBySymbolBase.OrderBySymbolBaseClass
        {
            public OrderByDescendingSymbolClass()
            {
                // Shares the order-by base factory as its parent.
                FInstanceTypeHandle = typeof(OrderByDescendingSymbol).TypeHandle;
                FClassParent = OrderBySymbolBase.OrderBySymbolBaseClass.Instance;
            }

            static OrderByDescendingSymbolClass()
            {
                // Instance first, then OrderByDescendingSymbol's static constructor.
                Instance = new OrderByDescendingSymbol.OrderByDescendingSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(OrderByDescendingSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new OrderByDescendingSymbol();
                return instance;
            }
        }
    }

    internal partial class OrderByDirectionLiteralSymbol : OrderBySymbolBase
    {
        public override Elrevia.Eco.Ocl.Support.OclSortDirection GetDirection(TBoldSqlNodeList Args, int index)
        {
            // The direction for key index i sits right after its member, so index 0 reads Args[2]
            // and index 1 reads Args[4]. That node is read as a TBoldSqlEnumLiteral and its
            // Intvalue is taken.
            int directionValue = (Args[index * 2 + 2] as TBoldSqlEnumLiteral).Intvalue;
            // A value of -1 is refused with InvalidOperationException, whose message is the
            // sUnknownSortDirection resource text formatted with this symbol's Name. Any other
            // value is cast straight to OclSortDirection without a range check.
            if (directionValue == -1)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.LoadResourceString(typeof(Elrevia.Eco.Internal.Units.BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sUnknownSortDirection"), this.Name));
            }
            return (Elrevia.Eco.Ocl.Support.OclSortDirection)directionValue;
        }

        public override TBoldSqlNode GetNode(TBoldSqlNodeList Args, int index)
        {
            // Members sit at odd positions: index 0 reads Args[1] and index 1 reads Args[3].
            TBoldSqlNode node = Args[index * 2 + 1];
            return node;
        }

        public override int GetArgCount(TBoldSqlNodeList Args)
        {
            // Arguments after the first come in member/direction pairs. Count 5 gives (5 - 1) / 2
            // = 2 keys. Integer division drops an unpaired trailing argument, so Count 4 gives 1
            // key, and Count 1 gives 0 keys.
            int count = (Args.Count - 1) / 2;
            return count;
        }

        static OrderByDirectionLiteralSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before OrderByDirectionLiteralSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public OrderByDirectionLiteralSymbol()
        {
        }

        public partial class OrderByDirectionLiteralSymbolClass : OrderBySymbolBase.OrderBySymbolBaseClass
        {
            public OrderByDirectionLiteralSymbolClass()
            {
                // Third order-by factory under the shared base factory.
                FInstanceTypeHandle = typeof(OrderByDirectionLiteralSymbol).TypeHandle;
                FClassParent = OrderBySymbolBase.OrderBySymbolBaseClass.Instance;
            }

            static OrderByDirectionLiteralSymbolClass()
            {
                // Fills Instance, then initialises OrderByDirectionLiteralSymbol.
                Instance = new OrderByDirectionLiteralSymbol.OrderByDirectionLiteralSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(OrderByDirectionLiteralSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new OrderByDirectionLiteralSymbol();
                return instance;
            }
        }
    }

    internal partial class QueryCreationSymbol : TBSS_Symbol
    {
        /// <summary>
        /// Like ObjectMapperSymbol, this takes the object mapper from Args[0], even though the
        /// class derives straight from TBSS_Symbol.
        /// </summary>
        public override TBoldObjectPersistenceMapper ResolveObjectMapper(TBoldSqlOperation OperationNode)
        {
            TBoldObjectPersistenceMapper mapper = OperationNode.Args[0].ObjectMapper;
            return mapper;
        }

        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            // Builds no WCF from the arguments. It asks the node to create a new query in the
            // given name space instead.
            OperationNode.NewQuery(NameSpace);
        }

        static QueryCreationSymbol()
        {
            // Unit initialisation before QueryCreationSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public QueryCreationSymbol()
        {
        }

        public partial class QueryCreationSymbolClass : TBSS_Symbol.SymbolFactory
        {
            public QueryCreationSymbolClass()
            {
                // Direct child of the root symbol factory.
                FInstanceTypeHandle = typeof(QueryCreationSymbol).TypeHandle;
                FClassParent = TBSS_Symbol.SymbolFactory.Instance;
            }

            static QueryCreationSymbolClass()
            {
                // Instance first, then QueryCreationSymbol's static constructor.
                Instance = new QueryCreationSymbol.QueryCreationSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(QueryCreationSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new QueryCreationSymbol();
                return instance;
            }
        }
    }

    internal partial class LikeSymbol : BinaryOperatorSymbol
    {
        public override string SQLName
        {
            get
            {
                // The SQL keyword LIKE. UpperLikeSymbol, which derives from this class, joins its
                // two operands with this same SQLName.
                string sqlName = "LIKE";
                return sqlName;
            }
        }

        static LikeSymbol()
        {
            // Ensures BoldSqlSymbols is initialised before LikeSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public LikeSymbol()
        {
        }

        public partial class LikeSymbolClass : BinaryOperatorSymbol.BinaryOperatorSymbolFactory
        {
            public LikeSymbolClass()
            {
                // Parent is the binary operator factory, like the "and" and "or" factories.
                FInstanceTypeHandle = typeof(LikeSymbol).TypeHandle;
                FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.Instance;
            }

            static LikeSymbolClass()
            {
                // Fills Instance, then forces LikeSymbol's static constructor.
                // UpperLikeSymbolClass reads this Instance.
                Instance = new LikeSymbol.LikeSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(LikeSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                object instance = new LikeSymbol();
                return instance;
            }
        }
    }

    internal partial class UpperLikeSymbol : LikeSymbol
    {
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            // The holder only carries NameSpace, so that UpperCaseWCF can reach the database
            // config. It is a struct passed by reference.
            SqlNameSpaceHolder holder = default(SqlNameSpaceHolder);
            holder.NameSpace = NameSpace;
            // Upper-cases both sides, the first argument before the second, and joins them with
            // SQLName in an infix WCF. The comparison therefore ignores letter case as far as
            // upper-casing does.
            OperationNode.WCF = new TBoldSQLWCFBinaryInfix(UpperCaseWCF(ref holder, OperationNode.Args[0]), UpperCaseWCF(ref holder, OperationNode.Args[1]), this.SQLName);
            // Runs only after both argument WCFs have been taken and the node's WCF is set.
            this.CollectArgWCFs(OperationNode);
        }

        static UpperLikeSymbol()
        {
            // Unit initialisation before UpperLikeSymbol is used.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public UpperLikeSymbol()
        {
        }

        /// <summary>
        /// Takes the node's WCF and returns an upper-cased form of it. The argument passed as
        /// holder is only read here.
        /// </summary>
        private static TBoldSqlWCF UpperCaseWCF([In] ref SqlNameSpaceHolder holder, TBoldSqlNode Node)
        {
            TBoldSqlWCF wcf = Node.RelinquishWCF();
            TBoldSqlWCF result;
            // A string literal is upper-cased right away with string.ToUpper, which uses the
            // current culture, so no SQL function is emitted. For example, abc% becomes ABC%.
            if (wcf is TBoldSQLWCFString)
            {
                result = new TBoldSQLWCFString(((TBoldSQLWCFString)wcf).Str.ToUpper());
            }
            else
            {
                // Any other WCF, such as a column, is wrapped in a unary prefix named by the
                // database config's UpperCaseFunctionName, so the conversion happens in SQL.
                result = new TBoldSQLWCFUnaryPrefix(wcf, holder.NameSpace.Database.Config.UpperCaseFunctionName);
            }
            return result;
        }

        public partial class UpperLikeSymbolClass : LikeSymbol.LikeSymbolClass
        {
            public UpperLikeSymbolClass()
            {
                // Records UpperLikeSymbol as this factory's product.
                FInstanceTypeHandle = typeof(UpperLikeSymbol).TypeHandle;
                // Parent is LikeSymbolClass.Instance, mirroring UpperLikeSymbol's derivation from
                // LikeSymbol.
                FClassParent = LikeSymbol.LikeSymbolClass.Instance;
            }

            static UpperLikeSymbolClass()
            {
                // Instance first, then UpperLikeSymbol's static constructor, as in every factory
                // in this file.
                Instance = new UpperLikeSymbol.UpperLikeSymbolClass();
                RuntimeHelpers.RunClassConstructor(typeof(UpperLikeSymbol).TypeHandle);
            }

            public virtual object Create()
            {
                // Each call yields a separate UpperLikeSymbol, returned as object.
                object instance = new UpperLikeSymbol();
                return instance;
            }
        }
    }
}
