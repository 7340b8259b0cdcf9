/*
 * Supplies text as static members. Every member hands a fixed key, spelled like its own name, to
 * InternalGetString, which calls the inherited StringResources.GetString with this class's type;
 * the lookup and any culture choice happen there. Members that take arguments then fill the
 * looked-up text with string.Format under the invariant culture. Nothing is cached in this class,
 * so each read repeats the lookup.
 */
namespace Elrevia.Eco.Handles
{
  using System.Globalization;
  using Elrevia.Eco.Globalization;

  /// <summary>
  /// Handles system string resources implementation
  /// </summary>
  public sealed class HandlesStringRes : StringResources
  {
    /// <summary>
    /// Passes this class's type along with the key, which is the only thing tying the lookup to
    /// this class; every member below goes through here.
    /// </summary>
    internal static string InternalGetString(string key)
    {
      return GetString(typeof(HandlesStringRes), key);
    } // GetString

    /// <summary>
    /// The key is a string literal, so renaming this or any other member does not change which
    /// resource entry it reads; the literal and the resource entry must stay in step.
    /// </summary>
    public static string sCircularReference
    {
      get { return InternalGetString("sCircularReference"); }
    } // sCircularReference

    /// <summary>
    /// Formats with the invariant culture: a param0 of 1234.5 appears as 1234.5 even where the
    /// current culture would write 1234,5. A null param0 becomes an empty string.
    /// </summary>
    public static string sNameNotUnique(object param0)
    {
      return string.Format(CultureInfo.InvariantCulture, InternalGetString("sNameNotUnique"), param0);
    } // sNameNotUnique

    /// <summary>
    /// NameValidator.AssertNameIsValid puts the rejected name into this text and uses it as its
    /// exception message.
    /// </summary>
    public static string sInvalidName(object param0)
    {
      return string.Format(CultureInfo.InvariantCulture, InternalGetString("sInvalidName"), param0);
    } // sInvalidName

    /// <summary>
    /// Argument-free members such as this return the looked-up text unchanged, with no formatting,
    /// so braces in the resource text come out exactly as written.
    /// </summary>
    public static string sPropertyPersistenceMapper
    {
      get { return InternalGetString("sPropertyPersistenceMapper"); }
    } // sPropertyPersistenceMapper

    public static string sPropertyOptimisticLocking
    {
      get { return InternalGetString("sPropertyOptimisticLocking"); }
    } // sPropertyOptimisticLocking

    public static string sPropertyUpdateWholeObjects
    {
      get { return InternalGetString("sPropertyUpdateWholeObjects"); }
    } // sPropertyUpdateWholeObjects

    public static string sDeactivatingWithDirtyObjects
    {
      get { return InternalGetString("sDeactivatingWithDirtyObjects"); }
    } // sDeactivatingWithDirtyObjects

    public static string sEnforceStringLength
    {
      get { return InternalGetString("sEnforceStringLength"); }
    } // sEnforceStringLength

    /// <summary>
    /// Two arguments fill {0} and {1}; if the looked-up text also holds {2} or higher,
    /// string.Format throws FormatException, and if it leaves out a placeholder, that argument is
    /// silently dropped.
    /// </summary>
    public static string sTypeMismatchInHandle(object param0, object param1)
    {
      return string.Format(CultureInfo.InvariantCulture, InternalGetString("sTypeMismatchInHandle"), param0, param1);
    } // sTypeMismatchInHandle

    /// <summary>
    /// Same two-argument rule as sTypeMismatchInHandle: the resource text may use at most {0} and
    /// {1}.
    /// </summary>
    public static string sStaticTypeNotMatching(object param0, object param1)
    {
      return string.Format(CultureInfo.InvariantCulture, InternalGetString("sStaticTypeNotMatching"), param0, param1);
    } // sStaticTypeNotMatching

    public static string sPropertyDeriveValue
    {
      get { return InternalGetString("sPropertyDeriveValue"); }
    } // sPropertyDeriveValue

    public static string sPropertyColumns
    {
      get { return InternalGetString("sPropertyColumns"); }
    } // sPropertyColumns

    public static string sPropertyEnabled
    {
      get { return InternalGetString("sPropertyEnabled"); }
    } // sPropertyEnabled

    public static string sPropertyVariables
    {
      get { return InternalGetString("sPropertyVariables"); }
    } // sPropertyVariables

    public static string sPropertyAddDefaultProperties
    {
      get { return InternalGetString("sPropertyAddDefaultProperties"); }
    } // sPropertyAddDefaultProperties

    public static string sPropertyAddDefaultNestings
    {
      get { return InternalGetString("sPropertyAddDefaultNestings"); }
    } // sPropertyAddDefaultNestings

    public static string sPropertyAddExternalId
    {
      get { return InternalGetString("sPropertyAddExternalId"); }
    } // sPropertyAddExternalId

    public static string sPropertyNestings
    {
      get { return InternalGetString("sPropertyNestings"); }
    } // sPropertyNestings

    public static string sPropertyMemberVisibility
    {
      get { return InternalGetString("sPropertyMemberVisibility"); }
    } // sPropertyMemberVisibility

    public static string sPropertyColumnName
    {
      get { return InternalGetString("sPropertyColumnName"); }
    } // sPropertyColumnName

    public static string sPropertyIsReadOnly
    {
      get { return InternalGetString("sPropertyIsReadOnly"); }
    } // sPropertyIsReadOnly

    public static string sPropertyNesting
    {
      get { return InternalGetString("sPropertyNesting"); }
    } // sPropertyNesting

    public static string sPropertyNested
    {
      get { return InternalGetString("sPropertyNested"); }
    } // sPropertyNested

    public static string sPropertyDerivationExpression
    {
      get { return InternalGetString("sPropertyDerivationExpression"); }
    } // sPropertyDerivationExpression

    public static string sPropertyTypeName
    {
      get { return InternalGetString("sPropertyTypeName"); }
    } // sPropertyTypeName

    public static string sVariableRoot
    {
      get { return InternalGetString("sVariableRoot"); }
    } // sVariableRoot

    public static string sNotConnected
    {
      get { return InternalGetString("sNotConnected"); }
    } // sNotConnected

    /// <summary>
    /// param0 can be any object: IFormattable values are formatted with the invariant culture,
    /// others with their plain ToString.
    /// </summary>
    public static string sNotATypeSystemProvider(object param0)
    {
      return string.Format(CultureInfo.InvariantCulture, InternalGetString("sNotATypeSystemProvider"), param0);
    } // sNotATypeSystemProvider

    public static string sGetTypeSystemServiceMissing(object param0)
    {
      return string.Format(CultureInfo.InvariantCulture, InternalGetString("sGetTypeSystemServiceMissing"), param0);
    } // sGetTypeSystemServiceMissing

    /// <summary>
    /// Returns plain text; callers that need detail must add it themselves, since this member takes
    /// no arguments.
    /// </summary>
    public static string sTypeSystemProblems
    {
      get { return InternalGetString("sTypeSystemProblems"); }
    } // sTypeSystemProblems

    public static string sPropertyStaticValueTypeName
    {
      get { return InternalGetString("sPropertyStaticValueTypeName"); }
    } // sPropertyStaticValueTypeName

    public static string sPropertyEcoSpaceType
    {
      get { return InternalGetString("sPropertyEcoSpaceType"); }
    } // sPropertyEcoSpaceType

    public static string sPropertyExpression
    {
      get { return InternalGetString("sPropertyExpression"); }
    } // sPropertyExpression

    public static string sPropertyMaxAnswers
    {
      get { return InternalGetString("sPropertyMaxAnswers"); }
    } // sPropertyMaxAnswers

    public static string sPropertyOffset
    {
      get { return InternalGetString("sPropertyOffset"); }
    } // sPropertyOffset

    public static string sPropertyVariableName
    {
      get { return InternalGetString("sPropertyVariableName"); }
    } // sPropertyVariableName

    public static string sPropertyElementHandle
    {
      get { return InternalGetString("sPropertyElementHandle"); }
    } // sPropertyElementHandle

    public static string sPropertyOclVariableCollection
    {
      get { return InternalGetString("sPropertyOclVariableCollection"); }
    } // sPropertyOclVariableCollection

    /// <summary>
    /// Argument-free like the others; no fallback text is supplied here if the lookup finds
    /// nothing.
    /// </summary>
    public static string sEcoSpaceNotSet
    {
      get { return InternalGetString("sEcoSpaceNotSet"); }
    } // sEcoSpaceNotSet

    public static string sPropertyRootHandle
    {
      get { return InternalGetString("sPropertyRootHandle"); }
    } // sPropertyRootHandle

    public static string sPropertyAddRootVariables
    {
      get { return InternalGetString("sPropertyAddRootVariables"); }
    } // sPropertyAddRootVariables

    /// <summary>
    /// Like every argument-free member, this returns whatever the lookup gives for the key; what
    /// happens for a key with no entry is decided by GetString.
    /// </summary>
    public static string sCategoryPresentation
    {
      get { return InternalGetString("sCategoryPresentation"); }
    } // sCategoryPresentation

    public static string sCategoryPersistence
    {
      get { return InternalGetString("sCategoryPersistence"); }
    } // sCategoryPersistence
    
    public static string sCategoryOCL
    {
      get { return InternalGetString("sCategoryOCL"); }
    } // sCategoryOCL

    public static string sCategoryConnections
    {
      get { return InternalGetString("sCategoryConnections"); }
    } // sCategoryConnections

    public static string sCategoryTypes
    {
      get { return InternalGetString("sCategoryTypes"); }
    } // sCategoryTypes

    public static string sCategoryBinding
    {
      get { return InternalGetString("sCategoryBinding"); }
    } // sCategoryBinding

    public static string sCategoryNesting
    {
      get { return InternalGetString("sCategoryNesting"); }
    } // sCategoryNesting

    public static string sCategoryDerivation
    {
      get { return InternalGetString("sCategoryDerivation"); }
    } // sCategoryDerivation

    public static string sDescriptorIsNotAProperty
    {
      get { return InternalGetString("sDescriptorIsNotAProperty"); }
    } // sDescriptorIsNotAProperty


    public static string sOwnerNotSet
    {
      get { return InternalGetString("sOwnerNotSet"); }
    } // sOwnerNotSet


    public static string sRootContextNotSet
    {
      get { return InternalGetString("sRootContextNotSet"); }
    } // sRootContextNotSet

    public static string sNoObjectsInParameter
    {
      get { return InternalGetString("sNoObjectsInParameter"); }
    } // sNoObjetsInParameter


    /// <summary>
    /// One argument fills {0}; a resource text that refers to {1} would make string.Format throw
    /// FormatException.
    /// </summary>
    public static string sClassNotVersioned(object param0)
    {
      return string.Format(CultureInfo.InvariantCulture, InternalGetString("sClassNotVersioned"), param0);
    } // sClassNotVersioned

    /// <summary>
    /// Formatting runs after the lookup on every call, so the result reflects the resource text as
    /// GetString returns it at that moment.
    /// </summary>
    public static string sNoMemberWithName(object param0)
    {
      return string.Format(CultureInfo.InvariantCulture, InternalGetString("sNoMemberWithName"), param0);
    } // sNoMemberWithName

    public static string sInternalIDFromOtherEcoSpace
    {
      get { return InternalGetString("sInternalIDFromOtherEcoSpace"); }
    } // sInternalIDFromOtherEcoSpace

    /// <summary>
    /// The class ends with the same argument-free pattern; adding a member means adding both a key
    /// literal here and a matching resource entry.
    /// </summary>
    public static string sObjectIsDirtyOrTransient
    {
      get { return InternalGetString("sObjectIsDirtyOrTransient"); }
    } // sObjectIsDirtyOrTransient

  } // class HandlesStringRes
}
