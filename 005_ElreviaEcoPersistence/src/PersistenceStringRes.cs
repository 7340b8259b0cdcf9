/*
 * Exposes the persistence module's localized texts as static members. Each member is bound to a
 * resource key written as a string literal equal to the member's own name. Properties return the
 * looked-up text unchanged. Methods take one, two or four object arguments and substitute them
 * into the text with String.Format under the invariant culture. Every member goes through
 * InternalGetString and nothing is cached, so each access performs a fresh lookup. Attributes such
 * as LocalizableDescription and LocalizableCategory name this type together with a key string, so
 * those keys must exist whether or not a member uses them.
 */
namespace Elrevia.Eco.Persistence {
  using System;
  using System.Resources;
  using Elrevia.Eco.Globalization;

	/// <summary>
	/// String catalog class that represents a ECO string catalog and is
	/// responsible for maintaining access to the strings of a single module.
	/// </summary>
	public sealed class PersistenceStringRes : StringResources {
    
    /// <summary>
    /// Passes typeof(PersistenceStringRes) because static members have no instance to call GetType
    /// on. Every accessor below routes its key through here.
    /// </summary>
    internal static string InternalGetString(string key) {
      return GetString(typeof(Elrevia.Eco.Persistence.PersistenceStringRes), key);
    }
		/// <summary>
		/// Wraps the argument in a new one-element array, so an argument that is itself an array
		/// stays a single value: a string[] renders as its type name instead of spreading into
		/// several placeholders. The invariant culture fixes how numbers render, so a double 1.5
		/// gives "1.5" on any machine.
		/// </summary>
		public static string sInt16AsNumber_CannotConvert(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sInt16AsNumber_CannotConvert");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// The key and the member name match only by convention. Renaming the property leaves the
		/// literal key, and so the resource entry it reads, unchanged.
		/// </summary>
		public static string sPropertySqlDatabaseConfig{
			get{
				return InternalGetString("sPropertySqlDatabaseConfig");
			}
		}
		public static string sPropertyClockLogGranularity{
			get{
				return InternalGetString("sPropertyClockLogGranularity");
			}
		}
		public static string sPropertyEvolutionSupport{
			get{
				return InternalGetString("sPropertyEvolutionSupport");
			}
		}
		public static string sPropertyRunTimeMappingProvider{
			get{
				return InternalGetString("sPropertyRunTimeMappingProvider");
			}
		}
		public static string sPropertyNewMappingProvider{
			get{
				return InternalGetString("sPropertyNewMappingProvider");
			}
		}
		public static string sPropertyOldMappingProvider{
			get{
				return InternalGetString("sPropertyOldMappingProvider");
			}
		}
		public static string sPropertyMaxOpenConnections{
			get{
				return InternalGetString("sPropertyMaxOpenConnections");
			}
		}
		public static string sPropertyMaxPooledConnections{
			get{
				return InternalGetString("sPropertyMaxPooledConnections");
			}
		}
		public static string sPropertySyncHandler{
			get{
				return InternalGetString("sPropertySyncHandler");
			}
		}
		public static string sPropertySyncActive{
			get{
				return InternalGetString("sPropertySyncActive");
			}
		}
		public static string sPropertyHistoryLength{
			get{
				return InternalGetString("sPropertyHistoryLength");
			}
		}
		/// <summary>
		/// Properties do no formatting, so any {0} in the resource text comes back literally
		/// instead of raising an error.
		/// </summary>
		public static string sDatabaseAlreadyBusy{
			get{
				return InternalGetString("sDatabaseAlreadyBusy");
			}
		}
		public static string sTransactionNotFinished{
			get{
				return InternalGetString("sTransactionNotFinished");
			}
		}
		public static string sSyncNotActive{
			get{
				return InternalGetString("sSyncNotActive");
			}
		}
		public static string sDatabaseNotFromPool{
			get{
				return InternalGetString("sDatabaseNotFromPool");
			}
		}
		/// <summary>
		/// Takes no arguments, so a caller that wants the mapper or the value in the message has to
		/// append it.
		/// </summary>
		public static string sNoValueChangeOnActivePersistenceMapper{
			get{
				return InternalGetString("sNoValueChangeOnActivePersistenceMapper");
			}
		}
		public static string sSqlDatabaseConfigNotValid{
			get{
				return InternalGetString("sSqlDatabaseConfigNotValid");
			}
		}
		public static string sPropertyConnection{
			get{
				return InternalGetString("sPropertyConnection");
			}
		}
		public static string sConnectionNotSet{
			get{
				return InternalGetString("sConnectionNotSet");
			}
		}
		public static string sCannotConvertImageToString{
			get{
				return InternalGetString("sCannotConvertImageToString");
			}
		}
		/// <summary>
		/// The DoNotCall entries come in pairs per type: Decimal, Int16 and Int32 each have a Value
		/// form and a String form, six keys in all, and each is looked up separately.
		/// </summary>
		public static string sDoNotCallDecimalAsAutoIncValueToParameter{
			get{
				return InternalGetString("sDoNotCallDecimalAsAutoIncValueToParameter");
			}
		}
		public static string sDoNotCallDecimalAsAutoIncStringToParameter{
			get{
				return InternalGetString("sDoNotCallDecimalAsAutoIncStringToParameter");
			}
		}
		public static string sDoNotCallInt16AsAutoIncValueToParameter{
			get{
				return InternalGetString("sDoNotCallInt16AsAutoIncValueToParameter");
			}
		}
		public static string sDoNotCallInt16AsAutoIncStringToParameter{
			get{
				return InternalGetString("sDoNotCallInt16AsAutoIncStringToParameter");
			}
		}
		/// <summary>
		/// These conversion-failure texts take no arguments, unlike sInt16AsNumber_CannotConvert,
		/// so they cannot show the offending value.
		/// </summary>
		public static string sCannotConvertInt64ToTimeStamp{
			get{
				return InternalGetString("sCannotConvertInt64ToTimeStamp");
			}
		}
		public static string sCannotConvertStringToTimeStamp{
			get{
				return InternalGetString("sCannotConvertStringToTimeStamp");
			}
		}
		public static string sCannotConvertStringToByteArray{
			get{
				return InternalGetString("sCannotConvertStringToByteArray");
			}
		}
		public static string sDoNotCallInt32AsAutoIncValueToParameter{
			get{
				return InternalGetString("sDoNotCallInt32AsAutoIncValueToParameter");
			}
		}
		public static string sDoNotCallInt32AsAutoIncStringToParameter{
			get{
				return InternalGetString("sDoNotCallInt32AsAutoIncStringToParameter");
			}
		}
		/// <summary>
		/// FileMappingProvider's properties name this entry through
		/// LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence"). The attribute
		/// therefore refers to it by that exact string, and the resource key must keep this
		/// spelling even if the property is renamed.
		/// </summary>
		public static string sCategoryPersistence{
			get{
				return InternalGetString("sCategoryPersistence");
			}
		}
		public static string sCategoryVersioning{
			get{
				return InternalGetString("sCategoryVersioning");
			}
		}
		public static string sCategoryEvolution{
			get{
				return InternalGetString("sCategoryEvolution");
			}
		}
		public static string sCategoryMapping{
			get{
				return InternalGetString("sCategoryMapping");
			}
		}
		public static string sCategoryPooling{
			get{
				return InternalGetString("sCategoryPooling");
			}
		}
		public static string sCategorySynchronization{
			get{
				return InternalGetString("sCategorySynchronization");
			}
		}
		public static string sCategoryTypes{
			get{
				return InternalGetString("sCategoryTypes");
			}
		}
		public static string sCategoryEco{
			get{
				return InternalGetString("sCategoryEco");
			}
		}
		public static string sCategoryRemoting{
			get{
				return InternalGetString("sCategoryRemoting");
			}
		}
		public static string sPropertyTypeTableName{
			get{
				return InternalGetString("sPropertyTypeTableName");
			}
		}
		public static string sPropertyTypeColumnName{
			get{
				return InternalGetString("sPropertyTypeColumnName");
			}
		}
		public static string sPropertyClassNameColumnName{
			get{
				return InternalGetString("sPropertyClassNameColumnName");
			}
		}
		public static string sPropertyTablesTableName{
			get{
				return InternalGetString("sPropertyTablesTableName");
			}
		}
		public static string sPropertyTablesColumnName{
			get{
				return InternalGetString("sPropertyTablesColumnName");
			}
		}
		public static string sPropertyIdKeyName{
			get{
				return InternalGetString("sPropertyIdKeyName");
			}
		}
		public static string sPropertyIdKeySignature{
			get{
				return InternalGetString("sPropertyIdKeySignature");
			}
		}
		public static string sPropertyIdColumnName{
			get{
				return InternalGetString("sPropertyIdColumnName");
			}
		}
		public static string sPropertyIdIsAutoInc{
			get{
				return InternalGetString("sPropertyIdIsAutoInc");
			}
		}
		public static string sPropertyTypeDiscriminatorName{
			get{
				return InternalGetString("sPropertyTypeDiscriminatorName");
			}
		}
		public static string sPropertyTypeDiscriminatorSignature{
			get{
				return InternalGetString("sPropertyTypeDiscriminatorSignature");
			}
		}
		public static string sPropertyIdMapperName{
			get{
				return InternalGetString("sPropertyIdMapperName");
			}
		}
		public static string sReservedWordTableSuffix{
			get{
				return InternalGetString("sReservedWordTableSuffix");
			}
		}
		public static string sReservedWordColumnSuffix{
			get{
				return InternalGetString("sReservedWordColumnSuffix");
			}
		}
		public static string sPropertyDatabase{
			get{
				return InternalGetString("sPropertyDatabase");
			}
		}
		public static string sPropertyClassNameSignature{
			get{
				return InternalGetString("sPropertyClassNameSignature");
			}
		}
		public static string sPropertyRootTableName{
			get{
				return InternalGetString("sPropertyRootTableName");
			}
		}
		/// <summary>
		/// A null argument is formatted as an empty string, not an error. Passing null here gives
		/// the template's text with an empty slot where {0} stood.
		/// </summary>
		public static string sAttributeMapperNotDefinedForType(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sAttributeMapperNotDefinedForType");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// If the template ever referred to {1}, String.Format would throw FormatException, because
		/// only one argument is supplied; the same holds for every one-argument formatter here.
		/// </summary>
		public static string sFailedToGetORMapping(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sFailedToGetORMapping");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		public static string sPropertyXmlFileName{
			get{
				return InternalGetString("sPropertyXmlFileName");
			}
		}
		public static string sPropertyResourceName{
			get{
				return InternalGetString("sPropertyResourceName");
			}
		}
		/// <summary>
		/// FileMappingProvider.Mapping throws this, passing ResourceName, when
		/// GetManifestResourceStream finds no such resource in the executing assembly.
		/// </summary>
		public static string sUnableToLoadFromResource(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sUnableToLoadFromResource");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// FileMappingProvider.Mapping uses this when no mapping was produced and FileName is
		/// non-null and non-empty. That covers both a file that does not exist and a reader that
		/// returned null.
		/// </summary>
		public static string sUnableToLoadFromFile(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sUnableToLoadFromFile");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// FileMappingProvider.Mapping uses this when nothing was read and FileName is null or
		/// empty. The message takes no argument because there is no name to report.
		/// </summary>
		public static string sMissingFileAndResourceName{
			get{
				return InternalGetString("sMissingFileAndResourceName");
			}
		}
		public static string sSharerInUse{
			get{
				return InternalGetString("sSharerInUse");
			}
		}
		public static string sMapping{
			get{
				return InternalGetString("sMapping");
			}
		}
		public static string sMapperProviderType{
			get{
				return InternalGetString("sMapperProviderType");
			}
		}
		public static string sPMapperInUse{
			get{
				return InternalGetString("sPMapperInUse");
			}
		}
		public static string sEcoSpaceTypeNotSet{
			get{
				return InternalGetString("sEcoSpaceTypeNotSet");
			}
		}
		/// <summary>
		/// If the lookup ever yields null for the key, String.Format throws ArgumentNullException
		/// before any argument is substituted.
		/// </summary>
		public static string sGetTypeSystemServiceMissing(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sGetTypeSystemServiceMissing");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// The argument arrives as object and renders through its ToString, so passing a Type shows
		/// its full type name.
		/// </summary>
		public static string sNotATypeSystemProvider(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sNotATypeSystemProvider");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		public static string sPersistenceMapperNotSet{
			get{
				return InternalGetString("sPersistenceMapperNotSet");
			}
		}
		public static string sProviderUsedWithOtherTypeSystem{
			get{
				return InternalGetString("sProviderUsedWithOtherTypeSystem");
			}
		}
		public static string sPropertyEcoSpaceType{
			get{
				return InternalGetString("sPropertyEcoSpaceType");
			}
		}
		public static string sPropertyPersistenceMapper{
			get{
				return InternalGetString("sPropertyPersistenceMapper");
			}
		}
		public static string sMapperTypeNotInHierarchy{
			get{
				return InternalGetString("sMapperTypeNotInHierarchy");
			}
		}
		public static string sPersistenceMapperInUseWithOtherTypeSystem{
			get{
				return InternalGetString("sPersistenceMapperInUseWithOtherTypeSystem");
			}
		}
		public static string sPropertyUrl{
			get{
				return InternalGetString("sPropertyUrl");
			}
		}
		public static string sImplicitReadTransactionInProgress{
			get{
				return InternalGetString("sImplicitReadTransactionInProgress");
			}
		}
		public static string sTransactionInProgress{
			get{
				return InternalGetString("sTransactionInProgress");
			}
		}
		public static string sNoTransactionToCommit{
			get{
				return InternalGetString("sNoTransactionToCommit");
			}
		}
		public static string sNoTransactionToRollback{
			get{
				return InternalGetString("sNoTransactionToRollback");
			}
		}
		/// <summary>
		/// sErrorHandlingSql and sErrorExecutingSql each take one argument, formatted the same way
		/// under the invariant culture.
		/// </summary>
		public static string sErrorHandlingSql(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sErrorHandlingSql");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		public static string sErrorExecutingSql(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sErrorExecutingSql");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// Two arguments fill {0} and {1} in order. For a template "{0}: {1}", calling it with
		/// "SELECT 1" and 42 yields "SELECT 1: 42".
		/// </summary>
		public static string sExecSqlError(object param0, object param1) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sExecSqlError");
      object[] param = new object[]{param0, param1};
      return String.Format(loc, tmp, param);
		}
		public static string sAllocatedQueriesNotAllowedWhenStartingTransaction{
			get{
				return InternalGetString("sAllocatedQueriesNotAllowedWhenStartingTransaction");
			}
		}
		public static string sNotConnected{
			get{
				return InternalGetString("sNotConnected");
			}
		}
		public static string sNegativeDistanceNotAllowed{
			get{
				return InternalGetString("sNegativeDistanceNotAllowed");
			}
		}
		/// <summary>
		/// Four arguments map to {0} through {3} by position. Swapping two arguments at a call site
		/// moves them in the message without any error, and a template using {4} throws
		/// FormatException.
		/// </summary>
		public static string sInvalidType(object param0, object param1, object param2, object param3) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sInvalidType");
      object[] param = new object[]{param0, param1, param2, param3};
      return String.Format(loc, tmp, param);
		}
		public static string sHelpSqlDatabaseConfig{
			get{
				return InternalGetString("sHelpSqlDatabaseConfig");
			}
		}
		public static string sHelpOldMapperProvider{
			get{
				return InternalGetString("sHelpOldMapperProvider");
			}
		}
		public static string sHelpNewMapperProvider{
			get{
				return InternalGetString("sHelpNewMapperProvider");
			}
		}
		public static string sHelpRunTimeMapperProvider{
			get{
				return InternalGetString("sHelpRunTimeMapperProvider");
			}
		}
		/// <summary>
		/// The Setup entries from here down to sMySqlSetup echo names found in EcoCompatibilityMode
		/// and DataBaseEngine, but nothing here links them. Any new engine or mode needs its own
		/// key and property added by hand.
		/// </summary>
		public static string sEcoISetup{
			get{
				return InternalGetString("sEcoISetup");
			}
		}
		public static string sEcoIISetup{
			get{
				return InternalGetString("sEcoIISetup");
			}
		}
		public static string sEcoIIISetup{
			get{
				return InternalGetString("sEcoIIISetup");
			}
		}
		public static string sAutoIncIdSetup{
			get{
				return InternalGetString("sAutoIncIdSetup");
			}
		}
		public static string sGuidIdSetup{
			get{
				return InternalGetString("sGuidIdSetup");
			}
		}
		public static string sANSI92Setup{
			get{
				return InternalGetString("sANSI92Setup");
			}
		}
		public static string sDB2MBCSSetup{
			get{
				return InternalGetString("sDB2MBCSSetup");
			}
		}
		public static string sOracleMBCSSetup{
			get{
				return InternalGetString("sOracleMBCSSetup");
			}
		}
		public static string sDB2Setup{
			get{
				return InternalGetString("sDB2Setup");
			}
		}
		public static string sSqlServerMBCSSetup{
			get{
				return InternalGetString("sSqlServerMBCSSetup");
			}
		}
		public static string sInterbase3Setup{
			get{
				return InternalGetString("sInterbase3Setup");
			}
		}
		public static string sSqlServer7Setup{
			get{
				return InternalGetString("sSqlServer7Setup");
			}
		}
		public static string sInterbase3MBCSSetup{
			get{
				return InternalGetString("sInterbase3MBCSSetup");
			}
		}
		public static string sInformixSetup{
			get{
				return InternalGetString("sInformixSetup");
			}
		}
		public static string sOracleSetup{
			get{
				return InternalGetString("sOracleSetup");
			}
		}
		public static string sNDataStoreSetup{
			get{
				return InternalGetString("sNDataStoreSetup");
			}
		}
		public static string sSqlServerSetup{
			get{
				return InternalGetString("sSqlServerSetup");
			}
		}
		public static string sSqlServer7MBCSSetup{
			get{
				return InternalGetString("sSqlServer7MBCSSetup");
			}
		}
		public static string sSybaseSetup{
			get{
				return InternalGetString("sSybaseSetup");
			}
		}
		public static string sAccessSetup{
			get{
				return InternalGetString("sAccessSetup");
			}
		}
		public static string sMySqlSetup{
			get{
				return InternalGetString("sMySqlSetup");
			}
		}
		/// <summary>
		/// sSaveMappingInfo and sSaveMappingInfoCaption are two separate keys, each read
		/// independently.
		/// </summary>
		public static string sSaveMappingInfo{
			get{
				return InternalGetString("sSaveMappingInfo");
			}
		}
		public static string sSQLConfigDesignerTransactionName{
			get{
				return InternalGetString("sSQLConfigDesignerTransactionName");
			}
		}
		public static string sSchemaGenerationCaption{
			get{
				return InternalGetString("sSchemaGenerationCaption");
			}
		}
		public static string sPersistenceHandleCaption{
			get{
				return InternalGetString("sPersistenceHandleCaption");
			}
		}
		public static string sModelValidationCaption{
			get{
				return InternalGetString("sModelValidationCaption");
			}
		}
		public static string sEvolutionCaption{
			get{
				return InternalGetString("sEvolutionCaption");
			}
		}
		public static string sModelError{
			get{
				return InternalGetString("sModelError");
			}
		}
		/// <summary>
		/// An enum passed here is boxed and formatted through its ToString, so it appears by member
		/// name, not by number.
		/// </summary>
		public static string sPersistenceHandleDoesNotSupportOperation(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sPersistenceHandleDoesNotSupportOperation");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// Plain text with no arguments, returned exactly as the resource holds it.
		/// </summary>
		public static string sOperationMustBePerformedFromPersistenceMapperProvider{
			get{
				return InternalGetString("sOperationMustBePerformedFromPersistenceMapperProvider");
			}
		}
		public static string sEcoToolValidateModelHint{
			get{
				return InternalGetString("sEcoToolValidateModelHint");
			}
		}
		public static string sEcoToolEvolveSchemaHint{
			get{
				return InternalGetString("sEcoToolEvolveSchemaHint");
			}
		}
		public static string sEcoToolGenerateSchemaHint{
			get{
				return InternalGetString("sEcoToolGenerateSchemaHint");
			}
		}
		public static string sEcoToolGenerateDefaultMappingXmlHint{
			get{
				return InternalGetString("sEcoToolGenerateDefaultMappingXmlHint");
			}
		}
		public static string sEcoToolSaveMappingInfoHint{
			get{
				return InternalGetString("sEcoToolSaveMappingInfoHint");
			}
		}
		public static string sGenerateDefaultMappingXmlCaption{
			get{
				return InternalGetString("sGenerateDefaultMappingXmlCaption");
			}
		}
		/// <summary>
		/// The three operation names take no arguments and are fetched anew on each access, like
		/// every property here.
		/// </summary>
		public static string sOperationCreateDatabase{
			get{
				return InternalGetString("sOperationCreateDatabase");
			}
		}
		public static string sOperationEvolveDB{
			get{
				return InternalGetString("sOperationEvolveDB");
			}
		}
		public static string sOperationGenerateMappingXml{
			get{
				return InternalGetString("sOperationGenerateMappingXml");
			}
		}
		public static string sSchemaCreated{
			get{
				return InternalGetString("sSchemaCreated");
			}
		}
		public static string sPersistenceHandleMissing{
			get{
				return InternalGetString("sPersistenceHandleMissing");
			}
		}
		public static string sModelValidatedOK{
			get{
				return InternalGetString("sModelValidatedOK");
			}
		}
		public static string sOldMappingProviderIsNotDb{
			get{
				return InternalGetString("sOldMappingProviderIsNotDb");
			}
		}
		public static string sSaveMappingInfoCaption{
			get{
				return InternalGetString("sSaveMappingInfoCaption");
			}
		}
		/// <summary>
		/// The three parts are separate entries, each fetched by its own call. This class never
		/// joins them, so how they combine is decided where they are used.
		/// </summary>
		public static string sDatabaseContainsMappingTable1{
			get{
				return InternalGetString("sDatabaseContainsMappingTable1");
			}
		}
		public static string sDatabaseContainsMappingTable2{
			get{
				return InternalGetString("sDatabaseContainsMappingTable2");
			}
		}
		public static string sDatabaseContainsMappingTable3{
			get{
				return InternalGetString("sDatabaseContainsMappingTable3");
			}
		}
		public static string sMappingInformationStored{
			get{
				return InternalGetString("sMappingInformationStored");
			}
		}
		public static string sModelErrors{
			get{
				return InternalGetString("sModelErrors");
			}
		}
		/// <summary>
		/// The argument is formatted with the invariant culture, so any number inside it renders
		/// without culture-specific separators.
		/// </summary>
		public static string sConnectionMissing(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sConnectionMissing");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		public static string sNoPMapper{
			get{
				return InternalGetString("sNoPMapper");
			}
		}
		/// <summary>
		/// Takes one argument; a null argument yields an empty slot rather than an exception.
		/// </summary>
		public static string sDatabaseHasNoMappingInfo(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sDatabaseHasNoMappingInfo");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// An exception or an assembly name passed here renders through its ToString.
		/// </summary>
		public static string sCouldNotLoadAssembly(object param0) {
      System.Globalization.CultureInfo loc = System.Globalization.CultureInfo.InvariantCulture;
      string tmp = InternalGetString("sCouldNotLoadAssembly");
      object[] param = new object[]{param0};
      return String.Format(loc, tmp, param);
		}
		/// <summary>
		/// This and sMappingDefinesMultipleDatabases cover the zero and more-than-one cases.
		/// Neither takes a count, so the number found cannot appear in them.
		/// </summary>
		public static string sMappingDoesNotDefineAnyDatabase{
			get{
				return InternalGetString("sMappingDoesNotDefineAnyDatabase");
			}
		}
		public static string sMappingDefinesMultipleDatabases{
			get{
				return InternalGetString("sMappingDefinesMultipleDatabases");
			}
		}
		/// <summary>
		/// FindVersionedDatabase throws this, wrapped in EcoException, the moment it meets a second
		/// versioned definition; entries after that one are not examined.
		/// </summary>
		public static string sMultipleVersionedDatabasesNotAllowed{
			get{
				return InternalGetString("sMultipleVersionedDatabasesNotAllowed");
			}
		}
		/// <summary>
		/// FindVersionedDatabase throws this after a full pass finds no definition with IsVersioned
		/// set, which includes an empty collection.
		/// </summary>
		public static string sNoDatabaseMarkedAsVersioned{
			get{
				return InternalGetString("sNoDatabaseMarkedAsVersioned");
			}
		}
	}
}
