/*
 * Registers the standard OCL operations with a type service and implements two of them: the infix
 * "+" operator and allInstances. TBoldDefaultOclPsSymbolFactory.InstallSymbols installs a base
 * set. TBoldDefaultOclSymbolFactory.InstallSymbols calls it first and then installs an extended
 * set, so calling the latter alone installs both sets. Each operation declares its name, parameter
 * types and result-type rule in Init, and computes its value in Evaluate by reading Params.Values
 * and writing Params.Result. The two factory classes also carry object helpers that forward to
 * TObjectHelper, and the two Creator classes act as their class references.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using global::Elrevia.Delphi;
using global::Elrevia.Eco.ObjectRepresentation;
using global::Elrevia.Eco.Ocl.Support;
using global::Elrevia.Eco.Services;
using global::Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
    /// <summary>
    /// TBoldDefaultOclSymbolFactory
    /// </summary>
    [global::Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldOclSymbolImplementations")]
    public partial class TBoldDefaultOclSymbolFactory
    {
        /// <summary>
        /// Calls the symbol installing methods in the TBoldDefaultOclPsSymbolFactory.
        /// </summary>
        /// <param name="typeService">ITypeService</param>
        public static void InstallSymbols(ITypeService typeService)
        {
            // The base operations are installed before the extended ones. IsKindOfOperation and
            // IsTypeOfOperation appear in both lists, so a call to this method installs each of
            // them twice, and what a repeat does is left to InstallOperation.
            TBoldDefaultOclPsSymbolFactory.InstallSymbols(typeService);
            typeService.InstallOperation(new AbsOperation());
            typeService.InstallOperation(new AllInstancesAtTimeOperation());
            typeService.InstallOperation(new AllLoadedObjectsOperation());
            typeService.InstallOperation(new AllSubClassesOperation());
            typeService.InstallOperation(new AllSuperTypesOperation());
            typeService.InstallOperation(new AppendOperation());
            typeService.InstallOperation(new AsBagOperation());
            typeService.InstallOperation(new AsSequenceOperation());
            typeService.InstallOperation(new AsSetOperation());
            typeService.InstallOperation(new AsStringOperation());
            typeService.InstallOperation(new AssociationEndsOperation());
            typeService.InstallOperation(new AtOperation());
            typeService.InstallOperation(new AtTimeOperation());
            typeService.InstallOperation(new AttributesOperation());
            typeService.InstallOperation(new CollectOperation());
            typeService.InstallOperation(new ConcatOperation());
            // TBOS_Constraints is the operation that evaluates an object's constraints together
            // with those of its supertypes.
            typeService.InstallOperation(new TBOS_Constraints());
            typeService.InstallOperation(new CountOperation());
            typeService.InstallOperation(new EmptyListOperation());
            typeService.InstallOperation(new ExcludingOperation());
            typeService.InstallOperation(new ExistingOperation());
            typeService.InstallOperation(new ExternalIdOperation());
            typeService.InstallOperation(new FilterOnTypeOperation());
            typeService.InstallOperation(new FirstOperation());
            typeService.InstallOperation(new FloorOperation());
            typeService.InstallOperation(new FormatDateTimeOperation());
            typeService.InstallOperation(new FormatNumericOperation());
            typeService.InstallOperation(new UnlabeledOperation());
            typeService.InstallOperation(new InDateRangeOperation());
            typeService.InstallOperation(new InTimeRangeOperation());
            typeService.InstallOperation(new IncludesAllOperation());
            typeService.InstallOperation(new IncludingOperation());
            typeService.InstallOperation(new LastOperation());
            typeService.InstallOperation(new LetOperation());
            typeService.InstallOperation(new IfOperation());
            typeService.InstallOperation(new MaxOperation());
            typeService.InstallOperation(new MaxLengthOperation());
            typeService.InstallOperation(new MinOperation());
            typeService.InstallOperation(new ObjectTimeStampOperation());
            typeService.InstallOperation(new GetStatesOperation());
            typeService.InstallOperation(new GetTriggersOperation());
            typeService.InstallOperation(new IsInStateOperation());
            typeService.InstallOperation(new IsKindOfOperation());
            typeService.InstallOperation(new IsTypeOfOperation());
            typeService.InstallOperation(new OclTypeOperation());
            typeService.InstallOperation(new PadOperation());
            typeService.InstallOperation(new PostPadOperation());
            typeService.InstallOperation(new PrependOperation());
            typeService.InstallOperation(new RegExpMatchOperation());
            typeService.InstallOperation(new RoundOperation());
            typeService.InstallOperation(new SafeCastOperation());
            typeService.InstallOperation(new StrToDateOperation());
            typeService.InstallOperation(new StrToDateTimeOperation());
            typeService.InstallOperation(new StrToIntOperation());
            typeService.InstallOperation(new StrToTimeOperation());
            typeService.InstallOperation(new SubSequenceOperation());
            typeService.InstallOperation(new SubStringOperation());
            typeService.InstallOperation(new SumDecimalOperation());
            typeService.InstallOperation(new SumTimeOperation());
            typeService.InstallOperation(new SuperTypesOperation());
            typeService.InstallOperation(new SymmetricDifferenceOperation());
            typeService.InstallOperation(new TaggedValueOperation());
            typeService.InstallOperation(new TimeStampToTimeOperation());
            typeService.InstallOperation(new TimeToTimeStampOperation());
            typeService.InstallOperation(new TypeNameOperation());
            typeService.InstallOperation(new GenericOclOperation());
        }

        public void Free()
        {
            // Free, ClassType, FieldAddress and Dispatch pass this instance unchanged to
            // TObjectHelper and return its result.
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(DefaultSymbolFactoryCreator Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(DefaultSymbolFactoryCreator Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(DefaultSymbolFactoryCreator Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(DefaultSymbolFactoryCreator Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(DefaultSymbolFactoryCreator Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(DefaultSymbolFactoryCreator Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(DefaultSymbolFactoryCreator Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            // Message is passed by reference, so any value TObjectHelper assigns to it is visible
            // to the caller afterwards.
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit's class constructor first; every type in this file does the same.
        /// </summary>
        static TBoldDefaultOclSymbolFactory()
        {
            // Link the associated unit objects
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }

    /// <summary>
    /// TBoldDefaultOclPsSymbolFactory
    /// </summary>
    [global::Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldOclSymbolImplementations")]
    public partial class TBoldDefaultOclPsSymbolFactory
    {
        /// <summary>
        /// Installs all the standard operations.
        /// </summary>
        /// <param name="typeService">ITypeService</param>
        public static void InstallSymbols(ITypeService typeService)
        {
            // Installs only the base operations. A caller that uses this method alone gets none of
            // the operations that TBoldDefaultOclSymbolFactory.InstallSymbols adds afterwards.
            typeService.InstallOperation(new OclCollectionOperation());
            typeService.InstallOperation(new AllInstancesOperation());
            typeService.InstallOperation(new AndOperation());
            typeService.InstallOperation(new AverageOperation());
            typeService.InstallOperation(new DifferenceOperation());
            typeService.InstallOperation(new IntegerDivideOperation());
            typeService.InstallOperation(new OclSequenceOperation());
            typeService.InstallOperation(new EqualsOperation());
            typeService.InstallOperation(new ExistsOperation());
            typeService.InstallOperation(new ForAllOperation());
            typeService.InstallOperation(new GreaterThanOperation());
            typeService.InstallOperation(new GreaterOrEqualOperation());
            typeService.InstallOperation(new ImpliesOperation());
            typeService.InstallOperation(new IncludesOperation());
            typeService.InstallOperation(new IntersectionOperation());
            typeService.InstallOperation(new IsEmptyOperation());
            typeService.InstallOperation(new IsKindOfOperation());
            typeService.InstallOperation(new IsNullOperation());
            typeService.InstallOperation(new IsTypeOfOperation());
            typeService.InstallOperation(new LengthOperation());
            typeService.InstallOperation(new LessThanOperation());
            typeService.InstallOperation(new BasicOclOperation());
            typeService.InstallOperation(new MaxValueOperation());
            typeService.InstallOperation(new MinValueOperation());
            typeService.InstallOperation(new CoreOclOperation());
            typeService.InstallOperation(new ExtraOclOperation());
            typeService.InstallOperation(new ModularOclOperation());
            typeService.InstallOperation(new NotEmptyOperation());
            typeService.InstallOperation(new DerivedOclOperation());
            typeService.InstallOperation(new AsOclTypeOperation());
            typeService.InstallOperation(new LegacyOclOperation());
            typeService.InstallOperation(new OrderDescendingOperation());
            typeService.InstallOperation(new OrderByOperation());
            typeService.InstallOperation(new OrderGenericOperation());
            typeService.InstallOperation(new RejectOperation());
            typeService.InstallOperation(new SqlLikeOperation());
            typeService.InstallOperation(new SqlLikeCaseInsensitiveOperation());
            typeService.InstallOperation(new SelectOperation());
            typeService.InstallOperation(new SizeOperation());
            typeService.InstallOperation(new SimpleOclOperation());
            typeService.InstallOperation(new SumOperation());
            typeService.InstallOperation(new ToLowerOperation());
            typeService.InstallOperation(new ToUpperOperation());
            typeService.InstallOperation(new PrimitiveOclOperation());
            typeService.InstallOperation(new UnionOperation());
        }

        public void Free()
        {
            // Instance helpers forward to TObjectHelper in the same way as those of
            // TBoldDefaultOclSymbolFactory.
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(PsSymbolFactoryCreator Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(PsSymbolFactoryCreator Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(PsSymbolFactoryCreator Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(PsSymbolFactoryCreator Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(PsSymbolFactoryCreator Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(PsSymbolFactoryCreator Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(PsSymbolFactoryCreator Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TBoldDefaultOclPsSymbolFactory()
        {
            // Link the associated unit objects
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }

    /// <summary>
    /// Implements "+" for strings and numbers. The result type is worked out from both operands
    /// before Evaluate runs, and it alone decides which branch applies.
    /// </summary>
    internal class OclCollectionOperation : OclOperationBase
    {
        protected override void Init()
        {
            // The operation takes two parameters, source and argument, whose type entries are
            // null. The result type is the least common type of the two, and IsInfix marks "+" as
            // written between its operands.
            this.InternalInit("+", new IOclType[] { null, null }, OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
            this.IsInfix = true;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            double DoubleTmp;
            // Branches are tried in the order String, Integer, Int64, Real, and the first type the
            // result conforms to wins. For example, 'a' + 'b' gives 'ab', and 2 + 3 with an
            // Integer result gives 5.
            if (Params.Result.OclType.ConformsTo(Support.StringType))
                Support.MakeNewString(Params.Result, Support.GetAsString(Params.Values[0]) + Support.GetAsString(Params.Values[1]));
            else if (Params.Result.OclType.ConformsTo(Support.IntegerType))
                Support.MakeNewInteger(Params.Result, Support.GetAsInteger(Params.Values[0]) + Support.GetAsInteger(Params.Values[1]));
            else if (Params.Result.OclType.ConformsTo(Support.Int64Type))
                Support.MakeNewInt64(Params.Result, Support.GetAsInt64(Params.Values[0]) + Support.GetAsInt64(Params.Values[1]));
            else if (Params.Result.OclType.ConformsTo(Support.RealType))
            {
                Double CondTmp;
                // Both operands are read as doubles and added. A NaN or infinite sum, such as
                // 1e308 + 1e308, throws OverflowException instead of being stored.
                DoubleTmp = Support.GetAsNumeric(Params.Values[0]) + Support.GetAsNumeric(Params.Values[1]);
                CondTmp = DoubleTmp;
                Support.MakeNewNumeric(Params.Result, (!double.IsNaN(DoubleTmp) && !double.IsInfinity(DoubleTmp)) ? CondTmp : throw new OverflowException());
            }
            else
            {
                // Any other result type raises a runtime error. Its format arguments are a zero
                // byte, the left operand's UML type name, the '+' character and the right
                // operand's UML type name, in that order.
                object[] tempArray = new object[4];
                tempArray[0] = (byte)0;
                tempArray[1] = ((IModelElement)Params.Values[0].Element.UmlType).Name;
                tempArray[2] = '+';
                tempArray[3] = ((IModelElement)Params.Values[1].Element.UmlType).Name;
                throw new EBoldOclRunTimeError(global::Elrevia.Delphi.Units.System.LoadResString(typeof(global::Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:borteOperationNotDefinedOnArgTypes"), tempArray, default(EBoldOCLError.ErrorFlags));
            }
        }

        static OclCollectionOperation()
        {
            // Link the associated unit objects
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }

    /// <summary>
    /// Implements allInstances for a class or an enumeration given as a type value.
    /// </summary>
    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpAllInstances")]
    internal class AllInstancesOperation : OclOperationBase
    {
        protected override void Init()
        {
            // Takes one parameter, a type value; the result is an object list whose element type
            // comes from that source type.
            this.InternalInit("allInstances", new IOclType[] { Support.TypeType }, OclResultTypeDeduceMethod.ObjectListFromSourceType);
        }

        public override bool ResultIsReadOnly(bool[] Args)
        {
            // Returns false whatever the arguments, so the result of allInstances is never
            // reported as read-only.
            bool Result;
            Result = false;
            return Result;
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            int i;
            IClass CSpec;
            IClassifier ClassifierSpec;
            IOclType Type;
            IEnumerationLiteralCollection literals;
            object[] EnumArray;
            IElementCollection TmpInstances;
            // Only Class and Enumeration classifiers produce a value; any other classifier type
            // leaves Params.Result untouched.
            if (Params.Values[0].ClassifierValue.ClassifierType == ClassifierType.Class)
            {
                CSpec = (IClass)Params.Values[0].ClassifierValue;
                if (Support.ExtentService != null)
                {
                    // The extent's list is attached by reference rather than owned, unlike the
                    // enumeration branch, which owns the constant it builds.
                    Params.Result.SetReferenceElement((IElement)Support.ExtentService.AllInstances(CSpec));
                    // The list follows the extent only while someone holds it, so the subscriber
                    // is told of the class's new and removed objects by the extent itself.
                    if (Params.SubscriberBlock != null && Params.SubscriberBlock.ValueChangeSubscriber != null)
                    {
                        Support.ExtentService.SubscribeToObjectAdded(Params.SubscriberBlock.ValueChangeSubscriber, CSpec);
                        Support.ExtentService.SubscribeToObjectRemoved(Params.SubscriberBlock.ValueChangeSubscriber, CSpec);
                    }
                }
                else
                {
                    // Without an extent service the class's instances cannot be fetched, so the
                    // operation throws rather than returning an empty list.
                    throw new EBoldOclRunTimeError(global::Elrevia.Delphi.Units.System.LoadResString(typeof(global::Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boertCantGetAllInstances"));
                }
            }
            else if (Params.Values[0].ClassifierValue.ClassifierType == ClassifierType.Enumeration)
            {
                ClassifierSpec = Params.Values[0].ClassifierValue;
                Type = Support.GetOclTypeFor(ClassifierSpec);
                literals = ((IEnumerationType)ClassifierSpec).Literals;
                // The array is sized to the number of literals and filled in literal order. For
                // example, three literals give indices 0 to 2, with _stop equal to 2.
                EnumArray = new object[((ICollection)literals).Count];
                {
                    int _stop;
                    for (i = 0, _stop = ((ICollection)literals).Count - 1; i <= _stop; i++)
                    {
                        // Each slot holds the literal's runtime enumeration value, not the literal
                        // model element.
                        EnumArray[i] = literals[i].EcoEnumerationLiteral.EnumValue;
                    }
                }
                // The values become a constant collection of the enumeration's collection type,
                // which the result then owns.
                TmpInstances = (IElementCollection)Support.CreateNewConstant(Type.CollectionType, EnumArray);
                Params.Result.SetOwnedElement((IElement)TmpInstances);
            }
        }

        static AllInstancesOperation()
        {
            // Link the associated unit objects
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }

    /// <summary>The class reference of TBoldDefaultOclSymbolFactory.</summary>
    public class DefaultSymbolFactoryCreator : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Wraps TBoldDefaultOclSymbolFactory as a class reference, the type that class's static
        /// helpers take as Self.
        /// </summary>
        public DefaultSymbolFactoryCreator() : base(typeof(TBoldDefaultOclSymbolFactory)) { }
    }

    /// <summary>The class reference of TBoldDefaultOclPsSymbolFactory.</summary>
    public class PsSymbolFactoryCreator : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Wraps TBoldDefaultOclPsSymbolFactory as a class reference, the type that class's static
        /// helpers take as Self.
        /// </summary>
        public PsSymbolFactoryCreator() : base(typeof(TBoldDefaultOclPsSymbolFactory)) { }
    }
}
