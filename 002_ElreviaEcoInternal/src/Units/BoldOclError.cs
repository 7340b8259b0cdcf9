/*
 * Holds the resource keys for this unit's messages as string constants. On first use of the class
 * it forces the static initializers of Elrevia.Delphi.Units.System, BoldUtils and BoldDefs to run,
 * in that order, and then calls InitializeOclErrors. The nested OclErrorReferences class only
 * declares four static fields, typed EBoldOCLError, EBoldOCLInternalError, EBoldOCLAbort and
 * EBoldOclRunTimeError. The keys are constants, so reading one never starts that initialization;
 * only touching a non-constant static member of BoldOclError does.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Eco.Internal.Units;
namespace Elrevia.Eco.Internal.Units
{
	//unit BoldOclError

	public sealed class BoldOclError
	{
		/// <summary>
		/// Each constant is a resource key, not message text; the message is looked up by this key
		/// at run time. Every value follows the pattern "Elrevia.Eco.Internal.BoldOclError:" plus
		/// the constant's own name. A renamed constant with an unchanged value still finds its
		/// message. A changed value stops the lookup matching unless the resource entry is renamed
		/// too.
		/// </summary>
		[TResourceKeyString]
		public const string boeOverloadNotSupportedForIterators = "Elrevia.Eco.Internal.BoldOclError:boeOverloadNotSupportedForIterators";

		/// <summary>
		/// These are const fields, so C# compiles each value into the code that reads it. Code in
		/// another assembly keeps the old string after a value changes, until that assembly is
		/// rebuilt.
		/// </summary>
		[TResourceKeyString]
		public const string boeNoOverloadWithXParameters = "Elrevia.Eco.Internal.BoldOclError:boeNoOverloadWithXParameters";

		[TResourceKeyString]
		public const string boeTimeExpressionsUnImpl = "Elrevia.Eco.Internal.BoldOclError:boeTimeExpressionsUnImpl";

		[TResourceKeyString]
		public const string boeUserSpecifiedEnumsUnImpl = "Elrevia.Eco.Internal.BoldOclError:boeUserSpecifiedEnumsUnImpl";

		[TResourceKeyString]
		public const string boePackageSpecUnImpl = "Elrevia.Eco.Internal.BoldOclError:boePackageSpecUnImpl";

		[TResourceKeyString]
		public const string boeConversionError = "Elrevia.Eco.Internal.BoldOclError:boeConversionError";

		[TResourceKeyString]
		public const string boeInvalidMemberName = "Elrevia.Eco.Internal.BoldOclError:boeInvalidMemberName";

		[TResourceKeyString]
		public const string boeInvalidEnumName = "Elrevia.Eco.Internal.BoldOclError:boeInvalidEnumName";

		[TResourceKeyString]
		public const string boeInvalidLoopVariable = "Elrevia.Eco.Internal.BoldOclError:boeInvalidLoopVariable";

		[TResourceKeyString]
		public const string boeOperationWithoutContext = "Elrevia.Eco.Internal.BoldOclError:boeOperationWithoutContext";

		[TResourceKeyString]
		public const string boeInvalidQualifier = "Elrevia.Eco.Internal.BoldOclError:boeInvalidQualifier";

		[TResourceKeyString]
		public const string boeInvalidTimeSpecifier = "Elrevia.Eco.Internal.BoldOclError:boeInvalidTimeSpecifier";

		[TResourceKeyString]
		public const string boeNoConform = "Elrevia.Eco.Internal.BoldOclError:boeNoConform";

		[TResourceKeyString]
		public const string boeUndefinedOperation = "Elrevia.Eco.Internal.BoldOclError:boeUndefinedOperation";

		[TResourceKeyString]
		public const string boeWrongNumberOfArgs = "Elrevia.Eco.Internal.BoldOclError:boeWrongNumberOfArgs";

		[TResourceKeyString]
		public const string boeNoOverloadWithParameterCount = "Elrevia.Eco.Internal.BoldOclError:boeNoOverloadWithParameterCount";

		[TResourceKeyString]
		public const string boeNoOverloadWithTheseParameterTypes = "Elrevia.Eco.Internal.BoldOclError:boeNoOverloadWithTheseParameterTypes";

		[TResourceKeyString]
		public const string boeUnknownClass = "Elrevia.Eco.Internal.BoldOclError:boeUnknownClass";

		[TResourceKeyString]
		public const string boeUnknownMember = "Elrevia.Eco.Internal.BoldOclError:boeUnknownMember";

		[TResourceKeyString]
		public const string boeUnknownVariable = "Elrevia.Eco.Internal.BoldOclError:boeUnknownVariable";

		[TResourceKeyString]
		public const string boeOperationWithLoopVar = "Elrevia.Eco.Internal.BoldOclError:boeOperationWithLoopVar";

		[TResourceKeyString]
		public const string boeNonListArgumentToCopyArg1Elem = "Elrevia.Eco.Internal.BoldOclError:boeNonListArgumentToCopyArg1Elem";

		[TResourceKeyString]
		public const string boeNoCommonSuperClass = "Elrevia.Eco.Internal.BoldOclError:boeNoCommonSuperClass";

		[TResourceKeyString]
		public const string boeExpressionNeedsContext = "Elrevia.Eco.Internal.BoldOclError:boeExpressionNeedsContext";

		[TResourceKeyString]
		public const string boeVariableNotAssigned = "Elrevia.Eco.Internal.BoldOclError:boeVariableNotAssigned";

		[TResourceKeyString]
		public const string boeElementNotConformToCollection = "Elrevia.Eco.Internal.BoldOclError:boeElementNotConformToCollection";

		[TResourceKeyString]
		public const string boeRangeMustBeInt = "Elrevia.Eco.Internal.BoldOclError:boeRangeMustBeInt";

		[TResourceKeyString]
		public const string boeInvalidCharacter = "Elrevia.Eco.Internal.BoldOclError:boeInvalidCharacter";

		/// <summary>
		/// The key text matches the constant name letter for letter, including its spelling, so the
		/// resource entry must use exactly this spelling to be found.
		/// </summary>
		[TResourceKeyString]
		public const string boeUnmatchedParentesis = "Elrevia.Eco.Internal.BoldOclError:boeUnmatchedParentesis";

		[TResourceKeyString]
		public const string boeUnterminatedQuote = "Elrevia.Eco.Internal.BoldOclError:boeUnterminatedQuote";

		[TResourceKeyString]
		public const string boeUnknownIterator = "Elrevia.Eco.Internal.BoldOclError:boeUnknownIterator";

		[TResourceKeyString]
		public const string boeUnknownTypeOfLoopVar = "Elrevia.Eco.Internal.BoldOclError:boeUnknownTypeOfLoopVar";

		[TResourceKeyString]
		public const string boeInvalidTypeNameName = "Elrevia.Eco.Internal.BoldOclError:boeInvalidTypeNameName";

		[TResourceKeyString]
		public const string boeUnknownType = "Elrevia.Eco.Internal.BoldOclError:boeUnknownType";

		[TResourceKeyString]
		public const string boeMemberofType = "Elrevia.Eco.Internal.BoldOclError:boeMemberofType";

		[TResourceKeyString]
		public const string boeMemberofAttr = "Elrevia.Eco.Internal.BoldOclError:boeMemberofAttr";

		[TResourceKeyString]
		public const string boeEnvSizeError = "Elrevia.Eco.Internal.BoldOclError:boeEnvSizeError";

		[TResourceKeyString]
		public const string boeUnknownExprtypeinDeduce = "Elrevia.Eco.Internal.BoldOclError:boeUnknownExprtypeinDeduce";

		[TResourceKeyString]
		public const string boeOperationOnlyAllowedOnMembers = "Elrevia.Eco.Internal.BoldOclError:boeOperationOnlyAllowedOnMembers";

		[TResourceKeyString]
		public const string boeOperationNotAllowedOnDerivedMembers = "Elrevia.Eco.Internal.BoldOclError:boeOperationNotAllowedOnDerivedMembers";

		[TResourceKeyString]
		public const string borteAtIndexOutOfBounds = "Elrevia.Eco.Internal.BoldOclError:borteAtIndexOutOfBounds";

		[TResourceKeyString]
		public const string borteDivisionByZero = "Elrevia.Eco.Internal.BoldOclError:borteDivisionByZero";

		[TResourceKeyString]
		public const string borteInvalidCast = "Elrevia.Eco.Internal.BoldOclError:borteInvalidCast";

		[TResourceKeyString]
		public const string borteOperationNotDefinedOnArgTypes = "Elrevia.Eco.Internal.BoldOclError:borteOperationNotDefinedOnArgTypes";

		[TResourceKeyString]
		public const string borteNonClassAttribute = "Elrevia.Eco.Internal.BoldOclError:borteNonClassAttribute";

		[TResourceKeyString]
		public const string bortePadStringEmpty = "Elrevia.Eco.Internal.BoldOclError:bortePadStringEmpty";

		/// <summary>
		/// The keys are plain strings, so the compiler cannot check them against the resource
		/// entries. A mistyped value only shows up at run time, when the lookup by that key is
		/// made.
		/// </summary>
		[TResourceKeyString]
		public const string boeArgrtIsNotList = "Elrevia.Eco.Internal.BoldOclError:boeArgrtIsNotList";

		[TResourceKeyString]
		public const string boeArgrtIsNotType = "Elrevia.Eco.Internal.BoldOclError:boeArgrtIsNotType";

		[TResourceKeyString]
		public const string boertRangeNotAssigned = "Elrevia.Eco.Internal.BoldOclError:boertRangeNotAssigned";

		[TResourceKeyString]
		public const string boertEnumLiteralComparision = "Elrevia.Eco.Internal.BoldOclError:boertEnumLiteralComparision";

		[TResourceKeyString]
		public const string boertBadEnumLiteral = "Elrevia.Eco.Internal.BoldOclError:boertBadEnumLiteral";

		[TResourceKeyString]
		public const string boertCantGetAllInstances = "Elrevia.Eco.Internal.BoldOclError:boertCantGetAllInstances";

		[TResourceKeyString]
		public const string boertCantGetAllLoadedObjects = "Elrevia.Eco.Internal.BoldOclError:boertCantGetAllLoadedObjects";

		[TResourceKeyString]
		public const string boertAllInstancesAtTimeOnlyOnClasses = "Elrevia.Eco.Internal.BoldOclError:boertAllInstancesAtTimeOnlyOnClasses";

		[TResourceKeyString]
		public const string boeParameterIsNotTOclType = "Elrevia.Eco.Internal.BoldOclError:boeParameterIsNotTOclType";

		[TResourceKeyString]
		public const string boeExplicitTypesNotAllowed = "Elrevia.Eco.Internal.BoldOclError:boeExplicitTypesNotAllowed";

		[TResourceKeyString]
		public const string boeDerivedMemberNotAllowed = "Elrevia.Eco.Internal.BoldOclError:boeDerivedMemberNotAllowed";

		[TResourceKeyString]
		public const string boeTransientMemberNotAllowed = "Elrevia.Eco.Internal.BoldOclError:boeTransientMemberNotAllowed";

		[TResourceKeyString]
		public const string boeTransientClassesNotAllowed = "Elrevia.Eco.Internal.BoldOclError:boeTransientClassesNotAllowed";

		/// <summary>
		/// This class is private and nested, so only BoldOclError's own code can reach these
		/// fields. As static fields of reference type, they start out null and stay null until
		/// something assigns them.
		/// </summary>
		private static class OclErrorReferences
		{
			/// <summary>
			/// The field's declared type is all it brings here; it holds no error instance until
			/// assigned.
			/// </summary>
			internal static EBoldOCLError EBoldOCLError;

			internal static EBoldOCLInternalError EBoldOCLInternalError;

			internal static EBoldOCLAbort EBoldOCLAbort;

			internal static EBoldOclRunTimeError EBoldOclRunTimeError;
		}

		/// <summary>
		/// The runtime runs this at most once, before the first access to a non-constant static
		/// member of BoldOclError. If any of the three forced initializers throws, the failure
		/// surfaces as TypeInitializationException, and every later use of BoldOclError fails the
		/// same way.
		/// </summary>
		static BoldOclError()
		{
			// RunClassConstructor does nothing for a type whose initializer has already run. The
			// order of these three calls therefore only matters for the types that have not yet
			// been initialized.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
			// This call comes last so that it sees all three types above already initialized.
			InitializeOclErrors();
		}

		/// <summary>
		/// The body is empty. An outside caller's first call triggers the static constructor, which
		/// runs this method once, and then the caller's own call runs it again. Any code added here
		/// must therefore cope with running more than once.
		/// </summary>
		public static void InitializeOclErrors()
		{
		}
	}
}
