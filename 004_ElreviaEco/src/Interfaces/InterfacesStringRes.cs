#pragma warning disable

namespace Elrevia.Eco.Interfaces
{
    using Elrevia.Eco.Globalization;
    
    
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public sealed class InterfacesStringRes : StringResources
    {
        /// <summary>
        /// Passing typeof(InterfacesStringRes) scopes the lookup to this class's resources rather
        /// than those of another StringResources subclass. Every property and method below funnels
        /// through here with a literal key that repeats its own member name, so renaming a member
        /// without its literal, or the other way round, breaks the pairing with the resource entry.
        /// What comes back for a key with no entry is decided by StringResources.GetString, not
        /// here.
        /// </summary>
        internal static string InternalGetString(string key) { return StringResources.GetString(typeof(InterfacesStringRes), key); }
        
        /// <summary>
        /// Returned as looked up, with no string.Format pass, so any braces in this resource reach
        /// the caller literally instead of being read as placeholders.
        /// </summary>
        public static string sConnectionNotOpen
        {
            get { return InternalGetString("sConnectionNotOpen"); }
        }
        
        /// <summary>
        /// Two slots: {0} takes param0 and {1} takes param1. The array holds only two entries, so a
        /// template that mentions {2} makes string.Format throw FormatException rather than print a
        /// blank.
        /// </summary>
        public static string sDoesNotConform(object param0, object param1)
        {
            // InvariantCulture controls how the arguments are rendered, not which language the
            // template comes from. A double 1234.5 prints as "1234.5" even when the surrounding
            // text is localized for a culture that writes "1234,5".
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            // The template is fetched fresh on each call. If the lookup yields null, string.Format
            // throws ArgumentNullException before any placeholder is filled.
            string s = InternalGetString("sDoesNotConform");
            // The array length sets the highest legal placeholder index: length 2 allows {0} and
            // {1} only.
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            // A null argument renders as an empty string, so passing null for param1 leaves the
            // {1} slot blank instead of failing.
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// The template, not the parameter order, decides the printed order. A hypothetical
        /// template "{1} ... {0}" would print param1 first, although param0 still lands in slot 0.
        /// </summary>
        public static string sIsNotA(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sIsNotA");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot. A System.Type passed here prints through its ToString, which gives the
        /// namespace-qualified name such as "System.String".
        /// </summary>
        public static string sArgumentIsNotA(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sArgumentIsNotA");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Carries no arguments, so braces in this resource text are never interpreted here.
        /// </summary>
        public static string sElementIsReadOnly
        {
            get { return InternalGetString("sElementIsReadOnly"); }
        }
        
        /// <summary>
        /// Each access repeats the lookup. A caller reading it in a loop pays that cost every time
        /// unless StringResources keeps its own cache.
        /// </summary>
        public static string sReadBeforeSet
        {
            get { return InternalGetString("sReadBeforeSet"); }
        }
        
        /// <summary>
        /// Plain lookup with no formatting step; whatever the base class resolves for this key is
        /// what the caller gets.
        /// </summary>
        public static string sObjectRefIsNull
        {
            get { return InternalGetString("sObjectRefIsNull"); }
        }
        
        /// <summary>
        /// No placeholders are filled here. If a caller later feeds this text to string.Format
        /// itself, any braces in it are interpreted at that point, not before.
        /// </summary>
        public static string sMustBeACollectionType
        {
            get { return InternalGetString("sMustBeACollectionType"); }
        }
        
        /// <summary>
        /// Raw resource text, looked up on every access like the other parameterless members.
        /// </summary>
        public static string sUnknownClassifierTypeForElement
        {
            get { return InternalGetString("sUnknownClassifierTypeForElement"); }
        }
        
        public static string sUnknownClassifierType
        {
            get { return InternalGetString("sUnknownClassifierType"); }
        }
        
        /// <summary>
        /// One slot. An int such as 42 is boxed into the object array and rendered through the
        /// invariant provider as "42".
        /// </summary>
        public static string sNotEcoType(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sNotEcoType");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Unformatted text. The literal key must stay identical to the resource entry name for the
        /// lookup to find it.
        /// </summary>
        public static string sListIsNull
        {
            get { return InternalGetString("sListIsNull"); }
        }
        
        /// <summary>
        /// Short label text fetched per access; no culture argument is applied because nothing is
        /// formatted.
        /// </summary>
        public static string sWarning
        {
            get { return InternalGetString("sWarning"); }
        }
        
        /// <summary>
        /// Same per-access lookup as the label above, under its own key.
        /// </summary>
        public static string sError
        {
            get { return InternalGetString("sError"); }
        }
        
        public static string sClassMappingWithNoName
        {
            get { return InternalGetString("sClassMappingWithNoName"); }
        }
        
        /// <summary>
        /// One slot. Text around {0} in the template is emitted as written; a literal brace in the
        /// resource must be doubled as {{ or }}, or string.Format throws FormatException.
        /// </summary>
        public static string sDuplicateClassDefinitions(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDuplicateClassDefinitions");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// A template with no {0} at all is still legal and simply ignores param0, so the argument
        /// is never validated here.
        /// </summary>
        public static string sDuplicateTableDefinitions(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDuplicateTableDefinitions");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. The same index may appear more than once in a template, so a hypothetical
        /// "{0}.{1} ... {0}" prints param0 twice.
        /// </summary>
        public static string sDuplicateColumnDefinitions(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDuplicateColumnDefinitions");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots, {0} to {2}, filled in parameter order. Swapping two arguments at a call
        /// site silently moves values between slots without any error.
        /// </summary>
        public static string sDuplicateColumnsWithDifferentCase(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDuplicateColumnsWithDifferentCase");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// A string argument is inserted verbatim. Braces inside the argument itself are not
        /// parsed, so "a{b}" prints as "a{b}".
        /// </summary>
        public static string sClassNotInModel(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sClassNotInModel");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Passing a whole object[] as param0 stores it as one element, and it prints as
        /// "System.Object[]" rather than its contents.
        /// </summary>
        public static string sNoMappingForPersistentClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sNoMappingForPersistentClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot. A null param0 yields the template with an empty gap where {0} stood.
        /// </summary>
        public static string sClassContainsAliasWithNoName(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sClassContainsAliasWithNoName");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A bool argument renders as "True" or "False" regardless of the template's
        /// language.
        /// </summary>
        public static string sAliasDoesNotSpecifyTable(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sAliasDoesNotSpecifyTable");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. An alignment item such as {1,8} in the template would right-pad "abc" to "
        /// abc", eight characters wide.
        /// </summary>
        public static string sAliasDoesNotSpecifyKeys(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sAliasDoesNotSpecifyKeys");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A negative alignment such as {0,-6} would left-justify "ab" as "ab    ".
        /// </summary>
        public static string sAliasContainsKeyWithNoName(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sAliasContainsKeyWithNoName");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots, the highest being {2}; a template reaching for {3} throws FormatException
        /// because the array has length three.
        /// </summary>
        public static string sKeyImplementationMissingImplementsKey(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyImplementationMissingImplementsKey");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. An argument implementing IFormattable receives the invariant culture as its
        /// provider together with any format string given after the colon in its placeholder.
        /// </summary>
        public static string sKeyRefersToNonExistingKey(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyRefersToNonExistingKey");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Four slots, {0} to {3}. With counts as arguments, a format item such as {2:N0} would
        /// render 1500 as "1,500" under the invariant culture, whatever language the template is
        /// in.
        /// </summary>
        public static string sKeyColumnCountDiffers(object param0, object param1, object param2, object param3)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyColumnCountDiffers");
            object[] a = new object[4];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            a[3] = param3;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Four slots. Only the template decides which of the four values actually appear; unused
        /// ones are silently dropped.
        /// </summary>
        public static string sKeyImplementationHasUndefinedDiscriminatorColumn(object param0, object param1, object param2, object param3)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyImplementationHasUndefinedDiscriminatorColumn");
            object[] a = new object[4];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            a[3] = param3;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. A char argument prints as that single character.
        /// </summary>
        public static string sKeyHasConstantColumnWithNoName(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyHasConstantColumnWithNoName");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. A nullable int holding no value boxes to null and so prints as an empty
        /// string in its slot.
        /// </summary>
        public static string sKeyHasConstantColumnWithNoValue(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyHasConstantColumnWithNoValue");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A long such as 9223372036854775807 prints in full digits, with no overflow,
        /// because formatting works on the boxed value.
        /// </summary>
        public static string sTypeConditionRefersToUndefinedDiscriminator(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sTypeConditionRefersToUndefinedDiscriminator");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots, filled from param0 to param2 in that order.
        /// </summary>
        public static string sTypeDiscriminatorImplementationRefersToUnknownDiscriminator(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sTypeDiscriminatorImplementationRefersToUnknownDiscriminator");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. An argument whose type does not override ToString prints its type's full name
        /// instead of any contents.
        /// </summary>
        public static string sAttributeNotInModel(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sAttributeNotInModel");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots; identical in mechanics to the member above and separated only by its key.
        /// </summary>
        public static string sAttributeDefinedButNotInModel(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sAttributeDefinedButNotInModel");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot. A format item such as {0:D4} would render 7 as "0007".
        /// </summary>
        public static string sFeatureHasNoName(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sFeatureHasNoName");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A List&lt;string&gt; argument prints its type name,
        /// "System.Collections.Generic.List`1[System.String]", rather than its items.
        /// </summary>
        public static string sSingleLinkNotInModel(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sSingleLinkNotInModel");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. Null in either position empties only that slot; the other still prints
        /// normally.
        /// </summary>
        public static string sSingleLinkDefinedButNotInModel(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sSingleLinkDefinedButNotInModel");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. The invariant culture fixes the decimal separator as "." for numeric
        /// arguments, e.g. 0.5 prints as "0.5".
        /// </summary>
        public static string sFeatureDoesNotSpecifyAlias(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sFeatureDoesNotSpecifyAlias");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A negative int such as -5 prints as "-5" under the invariant culture.
        /// </summary>
        public static string sInvalidSuperClassReference(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sInvalidSuperClassReference");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. Because all three are typed object, no compile-time check ties an argument
        /// to its slot's meaning.
        /// </summary>
        public static string sFeatureHasInvalidAlias(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sFeatureHasInvalidAlias");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots; lookup and formatting happen on each call with nothing cached in this class.
        /// </summary>
        public static string sFeatureDoesNotSpecifyColumns(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sFeatureDoesNotSpecifyColumns");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A template containing a lone "}" throws FormatException here, not at lookup
        /// time.
        /// </summary>
        public static string sSingleLinkDoesNotSpecifyKey(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sSingleLinkDoesNotSpecifyKey");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. An enum value prints as its member name; an undefined value such as
        /// (DayOfWeek)9 prints as "9".
        /// </summary>
        public static string sSingleLinkKeyRefersToUndefinedClass(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sSingleLinkKeyRefersToUndefinedClass");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Four slots, indices 0 to 3, assigned one to one from the parameters.
        /// </summary>
        public static string sSingleLinkKeyRefersToUndefinedKey(object param0, object param1, object param2, object param3)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sSingleLinkKeyRefersToUndefinedKey");
            object[] a = new object[4];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            a[3] = param3;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Four slots. A format item such as {3:X} would render 255 as "FF".
        /// </summary>
        public static string sSingleLinkKeyColumnCountDiffers(object param0, object param1, object param2, object param3)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sSingleLinkKeyColumnCountDiffers");
            object[] a = new object[4];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            a[3] = param3;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot; param0 is its only input.
        /// </summary>
        public static string sKeyHasNoName(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyHasNoName");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A decimal argument keeps its scale, so 3.10m prints as "3.10".
        /// </summary>
        public static string sInvalidMapping_DuplicateKeyDefs(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sInvalidMapping_DuplicateKeyDefs");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots with the same shape as the key-definition member above.
        /// </summary>
        public static string sInvalidMapping_DuplicateDiscriminatorDefs(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sInvalidMapping_DuplicateDiscriminatorDefs");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot; any extra context would need a different template and method.
        /// </summary>
        public static string sInvalidMapping_DuplicateAutoIncImplForKeyDef(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sInvalidMapping_DuplicateAutoIncImplForKeyDef");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A Guid argument prints in its default 36-character hyphenated form.
        /// </summary>
        public static string sInvalidMapping_AliasDefinesNoKeys(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sInvalidMapping_AliasDefinesNoKeys");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A string argument is inserted without quoting, so surrounding quotes must
        /// come from the template.
        /// </summary>
        public static string sInvalidMapping_TypeCondOverridesFinalValue(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sInvalidMapping_TypeCondOverridesFinalValue");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Four slots. The parameter positions alone carry meaning; callers must match whatever
        /// order the resource template expects.
        /// </summary>
        public static string sInvalidMapping_DuplicateAutoIncKeyImpl(object param0, object param1, object param2, object param3)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sInvalidMapping_DuplicateAutoIncKeyImpl");
            object[] a = new object[4];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            a[3] = param3;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. An empty string argument and a null argument print identically, as nothing.
        /// </summary>
        public static string sKeyHasEmptySignature(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyHasEmptySignature");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots, {0} to {2}.
        /// </summary>
        public static string sKeyHasUnknownSignature(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sKeyHasUnknownSignature");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots; the format pass runs even when the template has no placeholders, and then
        /// returns the text unchanged.
        /// </summary>
        public static string sDiscriminatorDefSignatureEmpty(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDiscriminatorDefSignatureEmpty");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A custom format after the colon, such as {0:000}, would render 42 as "042".
        /// </summary>
        public static string sClassCannotDefineID(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sClassCannotDefineID");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots; param1 fills {1}.
        /// </summary>
        public static string sClassIDRefersToUndefinedKey(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sClassIDRefersToUndefinedKey");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. The invariant culture is applied whether or not any argument is
        /// culture-sensitive.
        /// </summary>
        public static string sMissingMappingForFeature(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMissingMappingForFeature");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. A double such as 1.0 prints as "1" under the default general format,
        /// without a trailing ".0".
        /// </summary>
        public static string sMultipleDiscriminatorValuesForClass(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMultipleDiscriminatorValuesForClass");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots; passing the same object twice is allowed and prints it in both slots.
        /// </summary>
        public static string sMissingDiscriminatorValuesForClass(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMissingDiscriminatorValuesForClass");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot. An empty string for param0 leaves the {0} position blank.
        /// </summary>
        public static string sMissingIdForClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMissingIdForClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. An object[] wrapping the two parameters is built fresh per call, so
        /// concurrent callers never share an argument array.
        /// </summary>
        public static string sMissingValueForDiscriminatorValue(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMissingValueForDiscriminatorValue");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sMissingNameForDiscriminatorValue(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMissingNameForDiscriminatorValue");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots; the order of param0 and param1 must match the template's indices.
        /// </summary>
        public static string sMissingDiscriminatorForDiscriminatorImpl(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMissingDiscriminatorForDiscriminatorImpl");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. An alignment larger than the value, such as {2,5} with "ab", pads to five
        /// characters; a smaller one never truncates.
        /// </summary>
        public static string sMissingColumnNameForDiscriminatorImpl(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMissingColumnNameForDiscriminatorImpl");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots, matching the arity of the other alias-key members above.
        /// </summary>
        public static string sAliasKeyRefersToNonExistingKey(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sAliasKeyRefersToNonExistingKey");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A float such as 2.5f prints as "2.5" with the invariant separator.
        /// </summary>
        public static string sUnknownElementInClass(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownElementInClass");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots; same mechanics as the class variant above with its own key.
        /// </summary>
        public static string sUnknownElementInTable(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownElementInTable");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots, {0} to {2}.
        /// </summary>
        public static string sUnknownElementInAlias(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownElementInAlias");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Four slots. Passing null for all four still succeeds, leaving every slot empty.
        /// </summary>
        public static string sUnknownElementInKey(object param0, object param1, object param2, object param3)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownElementInKey");
            object[] a = new object[4];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            a[3] = param3;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sMultipleIDsForClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMultipleIDsForClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A byte argument such as 200 prints as "200", through the same boxing path as
        /// larger integers.
        /// </summary>
        public static string sFeatureAlsoDefinedInSuperclass(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sFeatureAlsoDefinedInSuperclass");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot; the template fixes all text around it.
        /// </summary>
        public static string sChildMappedConcreteClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sChildMappedConcreteClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot. A Type argument prints its namespace-qualified name; a generic type includes
        /// the backtick arity marker, e.g. "System.Collections.Generic.List`1[...]".
        /// </summary>
        public static string sUnableToFindMappingForType(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnableToFindMappingForType");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots; the highest index is 2.
        /// </summary>
        public static string sOtherEndOfOrderedMultiLinkHasNoOrderColumn(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sOtherEndOfOrderedMultiLinkHasNoOrderColumn");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sClassDefinedInMultipleConfigs(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sClassDefinedInMultipleConfigs");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Unformatted; the only parameterless member in this group of mapping messages.
        /// </summary>
        public static string sNoClassDefinitionsInDocument
        {
            get { return InternalGetString("sNoClassDefinitionsInDocument"); }
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sDuplicateAliasInClass(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDuplicateAliasInClass");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. A format item such as {1:N2} would render 3 as "3.00" under the invariant
        /// culture.
        /// </summary>
        public static string sDuplicateKeysInClass(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDuplicateKeysInClass");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots.
        /// </summary>
        public static string sDuplicateKeysInAlias(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDuplicateKeysInAlias");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sMultipleTypeConditionsForClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMultipleTypeConditionsForClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. An argument string containing "{0}" prints those characters literally,
        /// because argument text is never re-parsed.
        /// </summary>
        public static string sInvalidSyntaxForKeyInSingleLink(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sInvalidSyntaxForKeyInSingleLink");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sDuplicateFeatureDefinitionsInClass(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDuplicateFeatureDefinitionsInClass");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots.
        /// </summary>
        public static string sUnknownDatabaseInAlias(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownDatabaseInAlias");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots, one fewer than the alias form above.
        /// </summary>
        public static string sUnknownDatabaseInClass(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownDatabaseInClass");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots.
        /// </summary>
        public static string sUnknownTableInAlias(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownTableInAlias");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. A format item such as {1,-12} would left-justify a short name in a
        /// twelve-character field.
        /// </summary>
        public static string sUnknownColumnInSingleLink(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownColumnInSingleLink");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots, with the same shape as the single-link form above.
        /// </summary>
        public static string sUnknownColumnInAttribute(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnknownColumnInAttribute");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sMissingTableInAlias(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMissingTableInAlias");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Raw text with no arguments.
        /// </summary>
        public static string sNoFileNameForXmlMappingFile
        {
            get { return InternalGetString("sNoFileNameForXmlMappingFile"); }
        }
        
        /// <summary>
        /// Returned unformatted; a caller that shows it as a label gets the resource entry exactly.
        /// </summary>
        public static string sPropertyMapper
        {
            get { return InternalGetString("sPropertyMapper"); }
        }
        
        public static string sPropertyName
        {
            get { return InternalGetString("sPropertyName"); }
        }
        
        /// <summary>
        /// Parameterless lookup under its own key.
        /// </summary>
        public static string sCategoryPersistenceTuning
        {
            get { return InternalGetString("sCategoryPersistenceTuning"); }
        }
        
        public static string sCategorySQLTweaks
        {
            get { return InternalGetString("sCategorySQLTweaks"); }
        }
        
        public static string sPropertyKeyMapper
        {
            get { return InternalGetString("sPropertyKeyMapper"); }
        }
        
        /// <summary>
        /// Unformatted, so whatever characters the resource holds, including braces or SQL comment
        /// markers, reach the caller unchanged.
        /// </summary>
        public static string sSqlScriptCommentStart
        {
            get { return InternalGetString("sSqlScriptCommentStart"); }
        }
        
        /// <summary>
        /// Raw text with no placeholder processing.
        /// </summary>
        public static string sSqlScriptStartTransaction
        {
            get { return InternalGetString("sSqlScriptStartTransaction"); }
        }
        
        /// <summary>
        /// Returned as stored. Whitespace or line breaks in the resource entry are kept because no
        /// trimming happens here.
        /// </summary>
        public static string sSqlScriptTerminator
        {
            get { return InternalGetString("sSqlScriptTerminator"); }
        }
        
        public static string sSqlScriptCommentStop
        {
            get { return InternalGetString("sSqlScriptCommentStop"); }
        }
        
        public static string sSqlScriptSeparator
        {
            get { return InternalGetString("sSqlScriptSeparator"); }
        }
        
        public static string sSqlScriptRollBackTransaction
        {
            get { return InternalGetString("sSqlScriptRollBackTransaction"); }
        }
        
        public static string sSqlScriptCommitTransaction
        {
            get { return InternalGetString("sSqlScriptCommitTransaction"); }
        }
        
        /// <summary>
        /// Parameterless lookup, repeated on every access.
        /// </summary>
        public static string sForceUpperCase
        {
            get { return InternalGetString("sForceUpperCase"); }
        }
        
        public static string sIdentifierCharacterMode
        {
            get { return InternalGetString("sIdentifierCharacterMode"); }
        }
        
        public static string sUpperCaseFunctionName
        {
            get { return InternalGetString("sUpperCaseFunctionName"); }
        }
        
        public static string sLengthFunctionName
        {
            get { return InternalGetString("sLengthFunctionName"); }
        }
        
        /// <summary>
        /// Unformatted text; braces in it would survive until some later string.Format call, if
        /// any.
        /// </summary>
        public static string sPropertyAllowMetadataChangesInTransaction
        {
            get { return InternalGetString("sPropertyAllowMetadataChangesInTransaction"); }
        }
        
        public static string sPropertyDefaultStringLength
        {
            get { return InternalGetString("sPropertyDefaultStringLength"); }
        }
        
        /// <summary>
        /// Returned without a format pass; placeholders in the entry are left for the caller to
        /// fill.
        /// </summary>
        public static string sPropertyDropColumnTemplate
        {
            get { return InternalGetString("sPropertyDropColumnTemplate"); }
        }
        
        public static string sPropertyDropIndexTemplate
        {
            get { return InternalGetString("sPropertyDropIndexTemplate"); }
        }
        
        public static string sPropertyDropTableTemplate
        {
            get { return InternalGetString("sPropertyDropTableTemplate"); }
        }
        
        public static string sPropertyFetchBlockSize
        {
            get { return InternalGetString("sPropertyFetchBlockSize"); }
        }
        
        /// <summary>
        /// Raw text. No conversion to a number happens here, whatever the entry holds.
        /// </summary>
        public static string sPropertyMaxDbIdentifierLength
        {
            get { return InternalGetString("sPropertyMaxDbIdentifierLength"); }
        }
        
        public static string sPropertyMaxIndexNameLength
        {
            get { return InternalGetString("sPropertyMaxIndexNameLength"); }
        }
        
        public static string sPropertyMaxParamsInIdList
        {
            get { return InternalGetString("sPropertyMaxParamsInIdList"); }
        }
        
        public static string sPropertyPersistenceMappers
        {
            get { return InternalGetString("sPropertyPersistenceMappers"); }
        }
        
        /// <summary>
        /// Unformatted lookup under its own key.
        /// </summary>
        public static string sPropertySQLForNotNull
        {
            get { return InternalGetString("sPropertySQLForNotNull"); }
        }
        
        public static string sPropertySQLForAllowNull
        {
            get { return InternalGetString("sPropertySQLForAllowNull"); }
        }
        
        public static string sPropertySupportsConstraintsInCreateTable
        {
            get { return InternalGetString("sPropertySupportsConstraintsInCreateTable"); }
        }
        
        public static string sPropertySystemTablePrefix
        {
            get { return InternalGetString("sPropertySystemTablePrefix"); }
        }
        
        public static string sPropertyUseClockLog
        {
            get { return InternalGetString("sPropertyUseClockLog"); }
        }
        
        public static string sPropertyUseGlobalId
        {
            get { return InternalGetString("sPropertyUseGlobalId"); }
        }
        
        public static string sPropertyUseReadOnly
        {
            get { return InternalGetString("sPropertyUseReadOnly"); }
        }
        
        public static string sPropertyUseSQL92Joins
        {
            get { return InternalGetString("sPropertyUseSQL92Joins"); }
        }
        
        public static string sPropertyUseTimestamp
        {
            get { return InternalGetString("sPropertyUseTimestamp"); }
        }
        
        public static string sPropertyUseXFiles
        {
            get { return InternalGetString("sPropertyUseXFiles"); }
        }
        
        /// <summary>
        /// Raw text. Since nothing is formatted, the invariant culture plays no part in what is
        /// returned.
        /// </summary>
        public static string sPropertyDefaultDateTime
        {
            get { return InternalGetString("sPropertyDefaultDateTime"); }
        }
        
        public static string sPropertyDateTimeFormat
        {
            get { return InternalGetString("sPropertyDateTimeFormat"); }
        }
        
        /// <summary>
        /// Returned as a single string exactly as stored; any splitting into parts is up to the
        /// caller.
        /// </summary>
        public static string sReservedWords
        {
            get { return InternalGetString("sReservedWords"); }
        }
        
        /// <summary>
        /// Raw text looked up per access; a one-character entry comes back as a one-character
        /// string, not a char.
        /// </summary>
        public static string sSqlQuoteChar
        {
            get { return InternalGetString("sSqlQuoteChar"); }
        }
        
        public static string sSqlStringQuoteChar
        {
            get { return InternalGetString("sSqlStringQuoteChar"); }
        }
        
        public static string sSqlQuoteCharInString
        {
            get { return InternalGetString("sSqlQuoteCharInString"); }
        }
        
        public static string sPropertyUseTimestampColumn
        {
            get { return InternalGetString("sPropertyUseTimestampColumn"); }
        }
        
        public static string sPropertyUseTimestampTable
        {
            get { return InternalGetString("sPropertyUseTimestampTable"); }
        }
        
        /// <summary>
        /// Unformatted lookup.
        /// </summary>
        public static string sPropertyBooleanTrueLiteral
        {
            get { return InternalGetString("sPropertyBooleanTrueLiteral"); }
        }
        
        /// <summary>
        /// One slot. A Type argument prints its full name through ToString.
        /// </summary>
        public static string sUnableToInstantiateMapper(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnableToInstantiateMapper");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sMapperDoesNotSupportMappingInterfaces(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sMapperDoesNotSupportMappingInterfaces");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Parameterless lookup.
        /// </summary>
        public static string sCannotApplyWithUndecidedAction
        {
            get { return InternalGetString("sCannotApplyWithUndecidedAction"); }
        }
        
        public static string sKeepOnlyValidForModifiedMembers
        {
            get { return InternalGetString("sKeepOnlyValidForModifiedMembers"); }
        }
        
        public static string sKeepOnlyValidForDeletedObjects
        {
            get { return InternalGetString("sKeepOnlyValidForDeletedObjects"); }
        }
        
        /// <summary>
        /// Raw text fetched per access.
        /// </summary>
        public static string sInternalIdEncountered
        {
            get { return InternalGetString("sInternalIdEncountered"); }
        }
        
        public static string sAutoIncNotSupportingVersionedDBs
        {
            get { return InternalGetString("sAutoIncNotSupportingVersionedDBs"); }
        }
        
        public static string sUnableToFindImplementor
        {
            get { return InternalGetString("sUnableToFindImplementor"); }
        }
        
        /// <summary>
        /// Two slots. A Guid or int argument prints through the invariant provider.
        /// </summary>
        public static string sCantGetID(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sCantGetID");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot. An object argument with no ToString override prints only its type name.
        /// </summary>
        public static string sOptimisticLockingFailed(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sOptimisticLockingFailed");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. An undefined enum value prints as its underlying number, e.g. (DayOfWeek)9 as
        /// "9", while a defined one prints its name.
        /// </summary>
        public static string sEnumValueNotInRange(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sEnumValueNotInRange");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots. Two bool arguments would print as "True" and "False" with fixed English
        /// capitalization, whatever the template's language.
        /// </summary>
        public static string sBooleanValueMustBe(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sBooleanValueMustBe");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Four slots, indices 0 to 3, filled in order.
        /// </summary>
        public static string sValidationMessage(object param0, object param1, object param2, object param3)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sValidationMessage");
            object[] a = new object[4];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            a[3] = param3;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Parameterless label text; the two following members share this shape with their own
        /// keys.
        /// </summary>
        public static string sValidationError
        {
            get { return InternalGetString("sValidationError"); }
        }
        
        public static string sValidationWarning
        {
            get { return InternalGetString("sValidationWarning"); }
        }
        
        public static string sValidationHint
        {
            get { return InternalGetString("sValidationHint"); }
        }
        
        /// <summary>
        /// Raw text lookup.
        /// </summary>
        public static string sUMVClassNameEmpty
        {
            get { return InternalGetString("sUMVClassNameEmpty"); }
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sUMVExpressionNameEmpty(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVExpressionNameEmpty");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sUMVExpressionNameOCLReserved(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVExpressionNameOCLReserved");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sUMVSQLTableNameEmpty(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVSQLTableNameEmpty");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sUMVSQLColumnNameEmpty(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVSQLColumnNameEmpty");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sUMVTableNameInvalid(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVTableNameInvalid");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sUMVColumnNameInvalid(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVColumnNameInvalid");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots; param1 fills {1}.
        /// </summary>
        public static string sUMVAttributeUnknownMapper(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAttributeUnknownMapper");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sUMVAssociationEndIsMultiWithOtherEndComposite(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationEndIsMultiWithOtherEndComposite");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sUMVInvalidAssociationEndIndirectAndEmbed(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVInvalidAssociationEndIndirectAndEmbed");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sUMVInvalidAssociationEndMultiAndEmbed(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVInvalidAssociationEndMultiAndEmbed");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot, formatted with the invariant culture like every argument-taking member here.
        /// </summary>
        public static string sUMVSingleAssociationEndsEmbeddedInBothEnds(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVSingleAssociationEndsEmbeddedInBothEnds");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sUMVAssociationEndNeedsType(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationEndNeedsType");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sUMVDerivedAssociationCanNotHaveClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVDerivedAssociationCanNotHaveClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sUMVAssociationM2MNeedsClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationM2MNeedsClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sUMVAssociationRolesNeedClass(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationRolesNeedClass");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sUMVAssociationClassCannotBePart(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationClassCannotBePart");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sUMVPersistenceSubClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVPersistenceSubClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sUMVParentMappedClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVParentMappedClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sUMVChildrenMappedClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVChildrenMappedClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots. Passing the same object for both prints it twice.
        /// </summary>
        public static string sUMVRecursiveMapping(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVRecursiveMapping");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sUMVParentMappedWithNotNullAttribute(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVParentMappedWithNotNullAttribute");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sUMVAssociationDerivedAndPersistent(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationDerivedAndPersistent");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sUMVAssociationWithTwoAggregatedEnds(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationWithTwoAggregatedEnds");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sUMVDuplicateAssociationEndName(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVDuplicateAssociationEndName");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sUMVVersionedClassWithNonVersionedSuperClass(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVVersionedClassWithNonVersionedSuperClass");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sUMVAssociationEndIllegalQualifier(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationEndIllegalQualifier");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sUMVAssociationEndQualifiedAndMulti(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationEndQualifiedAndMulti");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Raw text with no arguments.
        /// </summary>
        public static string sUMVRootClassMissing
        {
            get { return InternalGetString("sUMVRootClassMissing"); }
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sUMVLinkClassWithSuperClassAsEnd(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVLinkClassWithSuperClassAsEnd");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sUMVAssociationAndClassNotEquallyPersistent(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVAssociationAndClassNotEquallyPersistent");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sUMVInvalidMappingModeTimeStampColumn(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVInvalidMappingModeTimeStampColumn");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Parameterless lookup.
        /// </summary>
        public static string sUMVUseTimeStampRequired
        {
            get { return InternalGetString("sUMVUseTimeStampRequired"); }
        }
        
        public static string sUMVNoClassesInModel
        {
            get { return InternalGetString("sUMVNoClassesInModel"); }
        }
        
        /// <summary>
        /// Raw text, fetched per access.
        /// </summary>
        public static string sUMVUMLModelNotAssigned
        {
            get { return InternalGetString("sUMVUMLModelNotAssigned"); }
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sUMVLinkClassMustBeConcrete(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVLinkClassMustBeConcrete");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sUMVMultipleSuperClasses(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVMultipleSuperClasses");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot. Null prints as empty.
        /// </summary>
        public static string sUMVOtherEndNotSet(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUMVOtherEndNotSet");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Unformatted text under its own key.
        /// </summary>
        public static string sExpressionForNonDerivedAssoc
        {
            get { return InternalGetString("sExpressionForNonDerivedAssoc"); }
        }
        
        public static string sExpressionForNonDerivedAttrib
        {
            get { return InternalGetString("sExpressionForNonDerivedAttrib"); }
        }
        
        public static string sExpressionRespecifiedForNonDerivedAttrib
        {
            get { return InternalGetString("sExpressionRespecifiedForNonDerivedAttrib"); }
        }
        
        /// <summary>
        /// Raw text with no placeholder processing.
        /// </summary>
        public static string sExpressionRespecifiedForCodeDerivedAttrib
        {
            get { return InternalGetString("sExpressionRespecifiedForCodeDerivedAttrib"); }
        }
        
        public static string sExpressionRespecifiedForNonDerivedAssoc
        {
            get { return InternalGetString("sExpressionRespecifiedForNonDerivedAssoc"); }
        }
        
        public static string sExpressionRespecifiedForCodeDerivedAssoc
        {
            get { return InternalGetString("sExpressionRespecifiedForCodeDerivedAssoc"); }
        }
        
        /// <summary>
        /// One slot. A string argument is inserted verbatim, braces included.
        /// </summary>
        public static string sElementNameNotAnElement(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sElementNameNotAnElement");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sUnsupportedContextType(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sUnsupportedContextType");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sElementNameHasWrongCase(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sElementNameHasWrongCase");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sErrorHeader(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sErrorHeader");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sViolationMessage(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sViolationMessage");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Three slots, one more than the member above, so the two templates cannot be swapped
        /// without a FormatException or an unused argument.
        /// </summary>
        public static string sViolationMessageWithDesc(object param0, object param1, object param2)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sViolationMessageWithDesc");
            object[] a = new object[3];
            a[0] = param0;
            a[1] = param1;
            a[2] = param2;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Parameterless lookup.
        /// </summary>
        public static string sMsgInternalError
        {
            get { return InternalGetString("sMsgInternalError"); }
        }
        
        public static string sMsgError
        {
            get { return InternalGetString("sMsgError"); }
        }
        
        public static string sMsgException
        {
            get { return InternalGetString("sMsgException"); }
        }
        
        /// <summary>
        /// Two slots. Two Type arguments would each print their namespace-qualified names.
        /// </summary>
        public static string sTypeMismatch(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sTypeMismatch");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sLeftSideMustBeProperty
        {
            get { return InternalGetString("sLeftSideMustBeProperty"); }
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sNameNotUnique(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sNameNotUnique");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        public static string sNameNotDefined(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sNameNotDefined");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sNameAmbiguous(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sNameAmbiguous");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sNoValueForTag(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sNoValueForTag");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Raw text.
        /// </summary>
        public static string sCannotCompareNullValues
        {
            get { return InternalGetString("sCannotCompareNullValues"); }
        }
        
        /// <summary>
        /// One slot.
        /// </summary>
        public static string sCantGetEcoSpaceProvider(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sCantGetEcoSpaceProvider");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Two slots.
        /// </summary>
        public static string sDerivedMemberHasNoDerivation(object param0, object param1)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sDerivedMemberHasNoDerivation");
            object[] a = new object[2];
            a[0] = param0;
            a[1] = param1;
            return string.Format(c, s, a);
        }
        
        public static string sNotActive(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sNotActive");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// One slot. A null param0 prints as an empty string, not as the word "null".
        /// </summary>
        public static string sPropertyNull(object param0)
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            string s = InternalGetString("sPropertyNull");
            object[] a = new object[1];
            a[0] = param0;
            return string.Format(c, s, a);
        }
        
        /// <summary>
        /// Parameterless lookup, the last member here.
        /// </summary>
        public static string sNoElementType
        {
            get { return InternalGetString("sNoElementType"); }
        }
    }
}
