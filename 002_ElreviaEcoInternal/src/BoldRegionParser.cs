/*
 * Parses textual region definitions against an ECO type system and builds region instances from
 * them. TBoldRegionParser splits a comma-text list into expressions and parses each one into core
 * and concrete definitions held in a TBoldRegionDefinitions. It then expands those definitions,
 * adds generated Default and Exist regions, and reports references to regions that were never
 * defined. Errors accumulate as strings; syntax errors also throw RegionSyntaxException, which
 * abandons only the current expression. TBoldRegion pairs one concrete definition with a root
 * object locator and a factory. It exposes the root's member list and navigates association ends
 * from the root to produce subregions, subscribing to them for changes.
 */
namespace Elrevia.Eco.Internal {
    public class TBoldRegionParser {
        private string fExpression;
        /// <summary>
        /// 1-based cursor into fExpression: the character under it is fExpression[fPosition - 1],
        /// and Length + 1 means end of string.
        /// </summary>
        private int fPosition;
        private TBoldRegionDefinitions fRegionDefinitions;
        private Elrevia.Eco.UmlRt.IEcoTypeSystem fSystemTypeInfo;
        private System.Collections.Specialized.StringCollection fErrors;
        /// <summary>
        /// Start position of the most recently read symbol, so semantic errors about a name point
        /// to where that name began rather than where the cursor now is.
        /// </summary>
        private int fLastSymbolPosition;
        private static string LoadResString(string key) {
            return Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), key);
        }
        /// <summary>
        /// The end is reached once the 1-based cursor passes the last character; a null expression
        /// counts as length 0.
        /// </summary>
        private bool GetEOS() {
            return fPosition > (fExpression?.Length ?? 0);
        }
        /// <summary>
        /// Parses one expression of the form RegionName[ClassName]: members | subregions. The core
        /// definition is created or reused by name before the class is looked up, so an unknown
        /// class still leaves the region name registered. An unknown class is a semantic error, and
        /// the rest of the expression is skipped.
        /// </summary>
        private void ParseCurrentExpression() {
            string regionName = GetSymbol(TBoldRegionDefinitionSymbolType.stRegionName);
            TBoldRegionCoreDefinition coreDefinition = RegionDefinitions.EnsuredCoreDefinition(regionName);
            Eat("[");
            string className = GetSymbol(TBoldRegionDefinitionSymbolType.stClassName);
            Eat("]");
            Eat(":");
            Elrevia.Eco.UmlRt.IClass classTypeInfo = fSystemTypeInfo.AllClasses.GetItemByName(className);
            if (classTypeInfo != null) {
                ParseMembersAndSubregions(coreDefinition, classTypeInfo);
            } else {
                AddError(fLastSymbolPosition, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseUnknownClassName"), new object[] { className }, TBoldRegionParserErrorType.petSemantics);
            }
        }
        private void ParseMembersAndSubregions(TBoldRegionCoreDefinition CoreDefinition, Elrevia.Eco.UmlRt.IClass ClassTypeInfo) {
            bool alreadyDefined = false;
            // EnsuredConcreteDefinition sets alreadyDefined when this region already has a
            // definition for the class; a second definition is reported at position 1 and its body
            // is not parsed.
            TBoldConcreteRegionDefinition concreteDefinition = CoreDefinition.EnsuredConcreteDefinition(ClassTypeInfo, ref alreadyDefined);
            if (alreadyDefined) {
                AddError(1, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseMultipleDefinitions"), new object[] { CoreDefinition.Name, ((Elrevia.Eco.UmlRt.IModelElement)ClassTypeInfo).Name }, TBoldRegionParserErrorType.petSemantics);
            } else {
                ParseMembers(concreteDefinition);
                // The '|' separator is optional; without it the expression defines members only.
                if (TryToEat("|")) {
                    ParseSubregions(concreteDefinition);
                }
            }
        }
        /// <summary>
        /// Reads members until the end or '|'. Each name must be a structural feature of the root
        /// class; an unknown name adds a semantic error and parsing goes on. The comma is optional,
        /// so "A B" reads as two members. A character that cannot start a name makes GetSymbol
        /// throw, which ends the loop and the expression.
        /// </summary>
        private void ParseMembers(TBoldConcreteRegionDefinition ConcreteRegionDefinition) {
            while (!EOS && NextToken != '|') {
                string memberName = GetSymbol(TBoldRegionDefinitionSymbolType.stMemberName);
                Elrevia.Eco.UmlRt.IStructuralFeature member = ConcreteRegionDefinition.RootClass.EcoClass.AllStructuralFeatures.GetItemByName(memberName);
                if (member != null) {
                    // The inclusion is created for its effect on the definition; the object is not
                    // kept here.
                    new TBoldRegionElementInclusion(ConcreteRegionDefinition, member);
                } else {
                    AddError(fLastSymbolPosition, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseXNotaMemberOfY"), new object[] { memberName, ((Elrevia.Eco.UmlRt.IModelElement)ConcreteRegionDefinition.RootClass).Name }, TBoldRegionParserErrorType.petSemantics);
                }
                TryToEat(",");
            }
        }
        /// <summary>
        /// Each entry reads Region[member], with an optional '-' after the bracket that marks the
        /// reference independent. For example, "Lines[OrderLines]-" gives isDependent false, while
        /// "Lines[OrderLines]" gives true. The referenced region is created by name if not yet
        /// seen, so forward references work; names that never get a concrete definition are
        /// reported later by CheckRegionReferences.
        /// </summary>
        private void ParseSubregions(TBoldConcreteRegionDefinition ConcreteRegionDefinition) {
            while (!EOS) {
                string regionName = GetSymbol(TBoldRegionDefinitionSymbolType.stRegionName);
                Eat("[");
                string memberName = GetSymbol(TBoldRegionDefinitionSymbolType.stMemberName);
                Eat("]");
                bool isDependent = !TryToEat("-");
                Elrevia.Eco.UmlRt.IStructuralFeature member = ConcreteRegionDefinition.RootClass.EcoClass.AllStructuralFeatures.GetItemByName(memberName);
                if (member == null) {
                    AddError(fLastSymbolPosition, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseXNotaMemberOfY"), new object[] { memberName, ((Elrevia.Eco.UmlRt.IModelElement)ConcreteRegionDefinition.RootClass).Name }, TBoldRegionParserErrorType.petSemantics);
                } else if (((Elrevia.Eco.UmlRt.IFeature)member).FeatureType != Elrevia.Eco.UmlRt.FeatureType.AssociationEnd) {
                    AddError(fLastSymbolPosition, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseMemberNotARole"), new object[] { ((Elrevia.Eco.UmlRt.IModelElement)ConcreteRegionDefinition.RootClass).Name, memberName }, TBoldRegionParserErrorType.petSemantics);
                } else {
                    TBoldRegionCoreDefinition subregionDefinition = RegionDefinitions.EnsuredCoreDefinition(regionName);
                    new TBoldSubregionReference(ConcreteRegionDefinition, subregionDefinition, (Elrevia.Eco.UmlRt.IAssociationEnd)member, isDependent);
                    // The navigating role is also made a member of this region itself.
                    new TBoldRegionElementInclusion(ConcreteRegionDefinition, member);
                }
                TryToEat(",");
            }
        }
        /// <summary>
        /// Converts the 1-based cursor to a 0-based index; valid only while EOS is false.
        /// </summary>
        private char GetNextToken() {
            return fExpression[fPosition - 1];
        }
        /// <summary>
        /// Stores the message and, for syntax errors, throws RegionSyntaxException, which Parse
        /// catches to move on. A pos of -1 leaves out the prefix that names the expression and
        /// position; it is used for errors not tied to the current text.
        /// </summary>
        private void AddError(int pos, string msg, object[] args, TBoldRegionParserErrorType ErrorType) {
            string message = "";
            if (pos != -1) {
                message = Elrevia.Eco.Internal.Units.BoldUtils.Format(LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseErrorMessage"), new object[] { fExpression, pos });
            }
            message += Elrevia.Eco.Internal.Units.BoldUtils.Format(msg, args);
            fErrors.Add(message);
            if (ErrorType == TBoldRegionParserErrorType.petSyntax) {
                throw new RegionSyntaxException(message);
            }
        }
        /// <summary>
        /// A region name that is referenced as a subregion but has no concrete definition yields
        /// one error per referencing subregion. Each error names the region, the parent region, the
        /// parent class and the navigation role.
        /// </summary>
        private void CheckRegionReferences() {
            int coreCount = fRegionDefinitions.CoreDefinitions.Count;
            for (int i = 0; i < coreCount; i++) {
                TBoldRegionCoreDefinition coreDefinition = fRegionDefinitions.CoreDefinitions[i] as TBoldRegionCoreDefinition;
                if (coreDefinition.ConcreteDefinitions.Count == 0) {
                    int usedByCount = coreDefinition.UsedBy.Count;
                    for (int j = 0; j < usedByCount; j++) {
                        var reference = coreDefinition.UsedBy[j];
                        // Position -1 is used because fExpression now holds only the last parsed
                        // expression.
                        AddError(-1, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseUndefinedReference"), new object[] {
                            coreDefinition.Name,
                            reference.ParentRegion.CoreDefinition.Name,
                            ((Elrevia.Eco.UmlRt.IModelElement)reference.ParentRegion.RootClass).Name,
                            ((Elrevia.Eco.UmlRt.IModelElement)reference.SubregionRootNavigation).Name
                        }, TBoldRegionParserErrorType.petSemantics);
                    }
                }
            }
        }
        /// <summary>
        /// Consumes s character by character. A mismatch or early end throws through AddError,
        /// reporting the position where s began. After a full match, trailing spaces and tabs are
        /// skipped.
        /// </summary>
        protected void Eat(string s) {
            int startPosition = fPosition;
            int length = s?.Length ?? 0;
            for (int i = 0; i < length; i++) {
                if (EOS || NextToken != s[i]) {
                    AddError(startPosition, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseWrongToken"), new object[] { s }, TBoldRegionParserErrorType.petSyntax);
                } else {
                    fPosition++;
                }
            }
            Skip();
        }
        /// <summary>
        /// Reads an identifier: a letter (per CharIsAlfaChar) or underscore, followed by letters,
        /// digits or underscores. The start is stored first for later error messages. If no
        /// identifier is there, a syntax error names the expected kind and throws. For example, at
        /// "Name, X" it returns "Name" and leaves the cursor on ','.
        /// </summary>
        protected string GetSymbol(TBoldRegionDefinitionSymbolType Symboltype) {
            fLastSymbolPosition = fPosition;
            if (EOS || !Elrevia.Eco.Internal.Units.BoldRegionDefinitionParser.CharIsAlfaChar(NextToken) && NextToken != '_') {
                switch (Symboltype) {
                case TBoldRegionDefinitionSymbolType.stClassName:
                    AddError(fPosition, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseClassNameExpected"), new object[0], TBoldRegionParserErrorType.petSyntax);
                    break;
                case TBoldRegionDefinitionSymbolType.stMemberName:
                    AddError(fPosition, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseMemberNameExpected"), new object[0], TBoldRegionParserErrorType.petSyntax);
                    break;
                case TBoldRegionDefinitionSymbolType.stRegionName:
                    AddError(fPosition, LoadResString("Elrevia.Eco.Internal.BORepresentationConst:sParseRegionNameExpected"), new object[0], TBoldRegionParserErrorType.petSyntax);
                    break;
                }
            }
            // Reached only with a valid first character, because each listed case throws.
            System.Text.StringBuilder symbol = new System.Text.StringBuilder(NextToken.ToString());
            fPosition++;
            while (!EOS && (Elrevia.Eco.Internal.Units.BoldRegionDefinitionParser.CharIsAlfaChar(NextToken) || Elrevia.Eco.Internal.Units.BoldRegionDefinitionParser.CharIsDigit(NextToken) || NextToken == '_')) {
                symbol.Append(NextToken);
                fPosition++;
            }
            Skip();
            return symbol.ToString();
        }
        /// <summary>
        /// Only spaces and tabs are skipped; other whitespace is treated as a token.
        /// </summary>
        protected void Skip() {
            while (!EOS && (NextToken == ' ' || NextToken == '\t')) {
                fPosition++;
            }
        }
        /// <summary>
        /// Works like Eat but never errors. On a match, the cursor moves past s and any following
        /// whitespace; on a mismatch, the cursor is unchanged and false is returned. This suits the
        /// optional ",", "|" and "-" separators.
        /// </summary>
        protected bool TryToEat(string s) {
            bool matched = true;
            int length = s?.Length ?? 0;
            for (int i = 0; i < length; i++) {
                if (EOS || fExpression[fPosition + i - 1] != s[i]) {
                    matched = false;
                    break;
                }
            }
            if (matched) {
                fPosition += length;
                Skip();
            }
            return matched;
        }
        protected bool EOS {
            get {
                return GetEOS();
            }
        }
        protected char NextToken {
            get {
                return GetNextToken();
            }
        }
        /// <summary>
        /// Runs only when the type system enables default regions. Every class gets a concrete
        /// definition in "Exist", with no members added here. Classes with GenerateDefaultRegion
        /// set also get a "Default" definition unless one already exists. Because Parse calls this
        /// after the user expressions, an explicit Default definition for a class is kept as
        /// written and not extended.
        /// </summary>
        protected void GenerateDefaultRegions() {
            // Reused across calls; each EnsuredConcreteDefinition call sets it for the class just
            // handled.
            bool alreadyDefined = false;
            if (SystemTypeInfo.GenerateDefaultRegions) {
                TBoldRegionCoreDefinition defaultRegion = RegionDefinitions.EnsuredCoreDefinition("Default");
                TBoldRegionCoreDefinition existRegion = RegionDefinitions.EnsuredCoreDefinition("Exist");
                int classCount = ((System.Collections.ICollection)SystemTypeInfo.AllClasses).Count;
                for (int i = 0; i < classCount; i++) {
                    Elrevia.Eco.UmlRt.IClass umlClass = SystemTypeInfo.AllClasses[i];
                    existRegion.EnsuredConcreteDefinition(umlClass, ref alreadyDefined);
                    if (!umlClass.EcoClass.GenerateDefaultRegion) {
                        continue;
                    }
                    TBoldConcreteRegionDefinition concreteDefinition = defaultRegion.EnsuredConcreteDefinition(umlClass, ref alreadyDefined);
                    if (alreadyDefined) {
                        continue;
                    }
                    int featureCount = ((System.Collections.ICollection)umlClass.EcoClass.AllStructuralFeatures).Count;
                    for (int j = 0; j < featureCount; j++) {
                        Elrevia.Eco.UmlRt.IStructuralFeature feature = umlClass.EcoClass.AllStructuralFeatures[j];
                        // Attributes are included directly; any other structural feature is
                        // treated as an association end below.
                        if (((Elrevia.Eco.UmlRt.IFeature)feature).FeatureType == Elrevia.Eco.UmlRt.FeatureType.Attribute) {
                            new TBoldRegionElementInclusion(concreteDefinition, feature);
                            continue;
                        }
                        Elrevia.Eco.UmlRt.IAssociationEnd associationEnd = (Elrevia.Eco.UmlRt.IAssociationEnd)feature;
                        // Derived association ends are left out of the default region entirely.
                        if (((Elrevia.Eco.UmlRt.IEcoStructuralFeature)associationEnd.EcoAssociationEnd).IsDerived) {
                            continue;
                        }
                        // Modes other than the three listed add nothing for this end.
                        switch (associationEnd.EcoAssociationEnd.DefaultRegionMode) {
                        // Cascade: the end is a member, and the Default region of each target
                        // object is a dependent subregion.
                        case Elrevia.Eco.UmlRt.AssociationEndDefaultRegionMode.Cascade:
                            new TBoldRegionElementInclusion(concreteDefinition, feature);
                            new TBoldSubregionReference(concreteDefinition, defaultRegion, associationEnd, true);
                            break;
                        // IndependentCascade: the end is a member of Default, and a separate
                        // region named "IC_" plus the role name is defined for this class. That
                        // region holds only this end plus a dependent Default subregion; for
                        // example, role Lines gives region "IC_Lines".
                        case Elrevia.Eco.UmlRt.AssociationEndDefaultRegionMode.IndependentCascade:
                            new TBoldRegionElementInclusion(concreteDefinition, feature);
                            TBoldRegionCoreDefinition cascadeRegion = RegionDefinitions.EnsuredCoreDefinition(string.Concat("IC_", ((Elrevia.Eco.UmlRt.IModelElement)associationEnd).Name));
                            TBoldConcreteRegionDefinition cascadeDefinition = cascadeRegion.EnsuredConcreteDefinition(umlClass, ref alreadyDefined);
                            if (!alreadyDefined) {
                                new TBoldRegionElementInclusion(cascadeDefinition, feature);
                                new TBoldSubregionReference(cascadeDefinition, defaultRegion, associationEnd, true);
                            }
                            break;
                        // Existence: target objects are reached only through the Exist region,
                        // which has no members of its own.
                        case Elrevia.Eco.UmlRt.AssociationEndDefaultRegionMode.Existence:
                            new TBoldRegionElementInclusion(concreteDefinition, feature);
                            new TBoldSubregionReference(concreteDefinition, existRegion, associationEnd, true);
                            break;
                        }
                    }
                }
            }
        }
        public TBoldRegionParser(Elrevia.Eco.UmlRt.IEcoTypeSystem SystemTypeInfo) {
            fSystemTypeInfo = SystemTypeInfo;
        }
        /// <summary>
        /// Definitions and errors are reset on each call, so results from an earlier call are
        /// replaced. Each expression is parsed on its own, and a syntax error ends only that
        /// expression. Expansion, default generation and the reference check then run in that
        /// order, so references to generated names such as Default count as defined. Returns true
        /// only if no error of any kind was recorded.
        /// </summary>
        public bool Parse(string RegionDefinitionListAsString) {
            System.Collections.Specialized.StringCollection expressions = Elrevia.Eco.Support.CommaTextSupport.CommaTextToStringCollection(RegionDefinitionListAsString);
            fRegionDefinitions = new TBoldRegionDefinitions();
            fErrors = new System.Collections.Specialized.StringCollection();
            int expressionCount = expressions.Count;
            for (int i = 0; i < expressionCount; i++) {
                fExpression = expressions[i];
                // The cursor starts on the first character, and leading whitespace is skipped
                // before the region name.
                fPosition = 1;
                Skip();
                try {
                    ParseCurrentExpression();
                } catch (RegionSyntaxException) {
                    // the error has already been added to Errors
                }
            }
            RegionDefinitions.ExpandDefinitions();
            GenerateDefaultRegions();
            CheckRegionReferences();
            return fErrors.Count == 0;
        }
        /// <summary>
        /// Null until Parse has run.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TBoldRegionDefinitions RegionDefinitions {
            get {
                return fRegionDefinitions;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public Elrevia.Eco.UmlRt.IEcoTypeSystem SystemTypeInfo {
            get {
                return fSystemTypeInfo;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Collections.Specialized.StringCollection Errors {
            get {
                return fErrors;
            }
        }
    }
    /// <summary>
    /// Thrown by AddError only for syntax errors, after the message is already in Errors.
    /// </summary>
    internal class RegionSyntaxException : System.Exception {
        public RegionSyntaxException() {
        }
        public RegionSyntaxException(string message) : base(message) {
        }
        public RegionSyntaxException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }
    /// <summary>
    /// A single region instance: a concrete definition applied to one root object, created through
    /// a factory. The id-changed adapter keeps the factory lookup in step with the root's id. The
    /// region-changed adapter is the subscriber placed on navigated subregion roles.
    /// </summary>
    public sealed class TBoldRegion {
        private TBoldConcreteRegionDefinition fDefinition;
        private Elrevia.Eco.Cache.Locator fRootLocator;
        private TBoldRegionFactory fFactory;
        private TBoldIdChangedAdapter fIdChangedAdapter;
        private TBoldRegionChangedAdapter fRegionChangedAdapter;
        private string fIdString;
        /// <summary>
        /// Walks the subregion references whose dependency flag matches, skipping any without a
        /// navigation role. Each one is navigated from the root while subscribing the
        /// region-changed adapter, and every object reached gets a region from the factory for the
        /// subregion's core definition. A root class that does not match the role's owner gives
        /// null and is skipped.
        /// </summary>
        private void FillSubregions(TBoldRegionList RegionList, bool Dependent) {
            int subregionCount = Definition.Subregions.Count;
            for (int i = 0; i < subregionCount; i++) {
                TBoldSubregionReference subregion = Definition.Subregions[i];
                if (subregion.IsDependent != Dependent || subregion.SubregionRootNavigation == null) {
                    continue;
                }
                Elrevia.Eco.ObjectRepresentation.IObjectList objects = NavigateAndSubscribe(subregion.SubregionRootNavigation, fRegionChangedAdapter);
                if (objects == null) {
                    continue;
                }
                int objectCount = ((Elrevia.Eco.ObjectRepresentation.IObjectContainer)objects).Count;
                ((Elrevia.Eco.ObjectRepresentation.IElementCollection)objects).EnsureRange(0, objectCount - 1);
                for (int j = 0; j < objectCount; j++) {
                    RegionList.Add(fFactory.GetRegion(subregion.SubregionCoreDefinition, Factory.ObjectRepresentationProvider.LocatorForIObject(objects[j])));
                }
            }
        }
        private void PlaceRootSubscriptions() {
        }
        /// <summary>
        /// Called around a change of the root's id. Before the change the region is removed from
        /// the factory lookup, and after it the region is added again, so the lookup sees the new
        /// id. The cached id string is cleared either way, so ToString rebuilds it.
        /// </summary>
        internal void ReceiveIdEvent(System.EventArgs e) {
            if (((IdChangedEventargs)e).PreChange) {
                fFactory.fLookup.Remove(this);
            } else {
                fFactory.fLookup.Add(this);
            }
            fIdString = "";
        }
        /// <summary>
        /// Swaps in a fresh id-changed adapter after deactivating the old one;
        /// PlaceRootSubscriptions has an empty body.
        /// </summary>
        internal void ReceiveRegionChanged() {
            fIdChangedAdapter.Deactivate();
            fIdChangedAdapter = new TBoldIdChangedAdapter(this);
            PlaceRootSubscriptions();
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public Elrevia.Eco.ObjectRepresentation.IObject RootIObject {
            get {
                return Factory.ObjectRepresentationProvider.IObjectForLocator(RootLocator);
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public Elrevia.Eco.UmlRt.IClass RootClass {
            get {
                return fFactory.Cache.GetUmlClass(RootLocator);
            }
        }
        public TBoldRegion(TBoldConcreteRegionDefinition Definition, Elrevia.Eco.Cache.Locator RootLocator, TBoldRegionFactory Factory) {
            fRootLocator = RootLocator;
            fFactory = Factory;
            fDefinition = Definition;
            fIdChangedAdapter = new TBoldIdChangedAdapter(this);
            fRegionChangedAdapter = new TBoldRegionChangedAdapter(this);
            PlaceRootSubscriptions();
        }
        /// <summary>
        /// Returns exactly one element: the root locator paired with every member of the
        /// definition's element list, in list order. Subregions are not part of it; they come from
        /// FillDependentSubregions and FillIndependentSubregions.
        /// </summary>
        public TRegionElement[] GetRegionElements() {
            TRegionElement[] result = new TRegionElement[1];
            int elementCount = fDefinition.Elements.Count;
            Elrevia.Eco.UmlRt.IStructuralFeature[] members = new Elrevia.Eco.UmlRt.IStructuralFeature[elementCount < 0 ? 0 : elementCount];
            for (int i = 0; i < elementCount; i++) {
                members[i] = fDefinition.Elements[i].Member;
            }
            result[0] = new TRegionElement(fRootLocator, members);
            return result;
        }
        public void FillDependentSubregions(TBoldRegionList RegionList) {
            FillSubregions(RegionList, true);
        }
        public void FillIndependentSubregions(TBoldRegionList RegionList) {
            FillSubregions(RegionList, false);
        }
        /// <summary>
        /// The id string is computed once and cached until ReceiveIdEvent clears it. Computing it
        /// needs a root locator and a cache id for it; without both, EBoldInternal is thrown.
        /// </summary>
        public override string ToString() {
            if (string.IsNullOrEmpty(fIdString)) {
                if ((object)RootLocator != null && (object)fFactory.Cache.GetIdByLocator(RootLocator) != null) {
                    fIdString = Factory.GetRegionId(Definition.CoreDefinition, RootLocator);
                } else {
                    throw new EBoldInternal("%s.ToString: Region is missing either a locator or an ID", new object[] { GetType().Name }, default(EcoException.EcoExceptionFlags));
                }
            }
            return fIdString;
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public TBoldConcreteRegionDefinition Definition {
            get {
                return fDefinition;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public Elrevia.Eco.Cache.Locator RootLocator {
            get {
                return fRootLocator;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public TBoldRegionFactory Factory {
            get {
                return fFactory;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public TBoldRegionChangedAdapter RegionChangedAdapter {
            get {
                return fRegionChangedAdapter;
            }
            set {
                fRegionChangedAdapter = value;
            }
        }
        /// <summary>
        /// Returns the objects reached from the root through RoleRT, or null when the root's class
        /// is not the role's owner or a subclass of it. A non-null Subscriber is subscribed to the
        /// property's value, so later changes to that link list notify it.
        /// </summary>
        public Elrevia.Eco.ObjectRepresentation.IObjectList NavigateAndSubscribe(Elrevia.Eco.UmlRt.IAssociationEnd RoleRT, Elrevia.Eco.Subscription.ISubscriber Subscriber) {
            Elrevia.Eco.ObjectRepresentation.IObjectList result;
            if (((Elrevia.Eco.UmlRt.IEcoClassifier)((Elrevia.Eco.ObjectRepresentation.IObjectContainer)RootIObject).UmlClass.EcoClass).IsA(((Elrevia.Eco.UmlRt.IFeature)RoleRT).Owner)) {
                Elrevia.Eco.ObjectRepresentation.IProperty property = ((Elrevia.Eco.ObjectRepresentation.IFeatured)RootIObject).Properties[(Elrevia.Eco.UmlRt.IStructuralFeature)RoleRT];
                result = (Elrevia.Eco.ObjectRepresentation.IObjectList)((Elrevia.Eco.ObjectRepresentation.IElement)property).GetAsCollection();
                if (Subscriber != null) {
                    ((Elrevia.Eco.ObjectRepresentation.IElement)property).SubscribeToValue(Subscriber);
                }
            } else {
                result = null;
            }
            return result;
        }
    }
}
