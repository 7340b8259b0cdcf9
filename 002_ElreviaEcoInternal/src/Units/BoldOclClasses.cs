/*
 * Declares five single-bit flag values, a static initializer that forces several other types'
 * initializers to run before it calls an empty InitializeOclClasses hook, and a helper that resets
 * fields of a TBoldOclSymbolParameters record. A private nested class holds one field for each of
 * a list of OCL node, value and environment types.
 */
namespace Elrevia.Eco.Internal.Units {
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System.Runtime.CompilerServices;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.Ocl.ParserCore;
    using Elrevia.Eco.Interfaces;
    using Elrevia.Eco.Internal;
public sealed class BoldOclClasses
{
    /// <summary>
    /// Each flag is a distinct power of two, so flags combine into one byte with bitwise OR and are
    /// tested with AND; for example, befIsConstant | befOwnsValue is 2 + 16 = 18, and all five
    /// together give 31.
    /// </summary>
    public const byte befNeedsListCoercion = 1;
    public const byte befIsConstant = 2;
    public const byte befResubscribe = 4;
    public const byte befHastemporaryDummyValue = 8;
    public const byte befOwnsValue = 16;
    /// <summary>
    /// The listed types' class constructors run in this order before InitializeOclClasses.
    /// RunClassConstructor runs a type's initializer at most once, so a type that is already
    /// initialized is skipped. Reading the flag constants never triggers this constructor, because
    /// const values are compiled into the caller.
    /// </summary>
    static BoldOclClasses()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldOclError).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldOclConst).TypeHandle);
        BoldOclClasses.InitializeOclClasses();
    }

    /// <summary>
    /// The do-while clears Values[0] through Values[10], which is eleven slots, because the body
    /// runs before index is tested. Values must therefore hold at least 11 elements.
    /// </summary>
    public static void BoldClearOclSymbolParameters(ref TBoldOclSymbolParameters p)
    {
        {
            int index = 0;
            do
            {
                p.Values[index] = null;
                index++;
            }
            while (!(index == 11));
        }
        // Only Values, Result and SubscriberBlock are reset by this method.
        p.Result = null;
        p.SubscriberBlock = null;
    }

    /// <summary>
    /// The static constructor calls this method, so the first call from outside the class runs it
    /// twice: once inside the constructor that the call triggers, and once for the call itself.
    /// </summary>
    public static void InitializeOclClasses()
    {
    }

    private sealed class OclNodeTypeRefs
    {
        private TBOCollectionKind TBOCollectionKind;
        private TBoldOCLIteratorSpecifier TBoldOCLIteratorSpecifier;
        private bool[] BooleanArray;
        private IOclValue[] OclNodeArray;
        private IOclType[] OclTypeArray;
        private IOclOperation[] OclOperationArray;
        private IInternalTypeAccess IInternalTypeAccess;
        private TOclType TOclType;
        private TBoldOclSymbolParameters TBoldOclSymbolParameters;
        private TBoldOclNodeList TBoldOclNodeList;
        private TBoldOclEnvironment TBoldOclEnvironment;
        private TBoldOclVisitor TBoldOclVisitor;
        private TBoldOclNode TBoldOclNode;
        private TBoldOclTypeNode TBoldOclTypeNode;
        private TBoldOclListCoercion TBoldOclListCoercion;
        private TBoldOclOperation TBoldOclOperation;
        private TBoldOclLetOperation TBoldOclLetOperation;
        private TBoldOclIteration TBoldOclIteration;
        private TBoldOclMember TBoldOclMember;
        private TBoldOclVariableBinding TBoldOclVariableBinding;
        private TBoldOclExternalVariableBinding TBoldOclExternalVariableBinding;
        private TBoldOclVariableReference TBoldOclVariableReference;
        private TBoldOclLiteral TBoldOclLiteral;
        private TBoldOClCollectionLiteral TBoldOClCollectionLiteral;
        private TBoldOclStrLiteral TBoldOclStrLiteral;
        private TBoldOclNumericLiteral TBoldOclNumericLiteral;
        private TBoldOclIntLiteral TBoldOclIntLiteral;
        private TBoldOclMomentLiteral TBoldOclMomentLiteral;
        private TBoldOclDateLiteral TBoldOclDateLiteral;
        private TBoldOclTimeLiteral TBoldOclTimeLiteral;
        private TBoldOclNamedEnumLiteral TBoldOclNamedEnumLiteral;
        private TBoldOclTypedEnumLiteral TBoldOclTypedEnumLiteral;
        private TBoldSymbolDictionary TBoldSymbolDictionary;
        private TBoldOclSymbolHelp TBoldOclSymbolHelp;
        private DerivedElement DerivedElement;
    }

}

} // namespace Elrevia.Eco.Internal.Units
