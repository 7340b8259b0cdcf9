/*
 * Lists const resource keys for schema evolution messages, each tagged with
 * TResourceKeyStringAttribute. A static constructor forces the System unit before running this
 * class's initializer. BoldDbEvolutor and BoldDbEvolutorScript both force this constructor, which
 * the runtime runs only once, so whichever starts first triggers it. The prefix ends in
 * Internal.DBEvolutorConst rather than following the class's Units namespace, so a key cannot be
 * derived from typeof(DBEvolutorConst).FullName.
 */
namespace Elrevia.Eco.Internal.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System.Runtime.CompilerServices;
  
  /// <summary>
  /// Holds the resource keys for messages written while evolving a database schema. Each value has
  /// the form "Elrevia.Eco.Internal.DBEvolutorConst:&lt;name&gt;", and the part after the colon
  /// matches the field name, so renaming a field without changing its string breaks the lookup.
  /// </summary>
  public sealed class DBEvolutorConst {
    /// <summary>
    /// Twelve keys, including sLogHeader further down, have field names starting with sLog. The key
    /// text repeats that name after the colon, so searching for ":sLog" finds exactly those twelve
    /// entries.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sLogAddTable = "Elrevia.Eco.Internal.DBEvolutorConst:sLogAddTable";
    [TResourceKeyStringAttribute()]
    public const string sLogAddColumn = "Elrevia.Eco.Internal.DBEvolutorConst:sLogAddColumn";
    [TResourceKeyStringAttribute()]
    public const string sLogCommittingChanges = "Elrevia.Eco.Internal.DBEvolutorConst:sLogCommittingChanges";
    [TResourceKeyStringAttribute()]
    public const string sLogRollbackChanges = "Elrevia.Eco.Internal.DBEvolutorConst:sLogRollbackChanges";
    [TResourceKeyStringAttribute()]
    public const string sLogAddInstances = "Elrevia.Eco.Internal.DBEvolutorConst:sLogAddInstances";
    [TResourceKeyStringAttribute()]
    public const string sLogMoveData = "Elrevia.Eco.Internal.DBEvolutorConst:sLogMoveData";
    [TResourceKeyStringAttribute()]
    public const string sLogDeleteInstances = "Elrevia.Eco.Internal.DBEvolutorConst:sLogDeleteInstances";
    /// <summary>
    /// The key text keeps the underscore, ending in :sLogWarning_UnsafeDelete.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sLogWarning_UnsafeDelete = "Elrevia.Eco.Internal.DBEvolutorConst:sLogWarning_UnsafeDelete";
    [TResourceKeyStringAttribute()]
    public const string sLogDropIndex = "Elrevia.Eco.Internal.DBEvolutorConst:sLogDropIndex";
    [TResourceKeyStringAttribute()]
    public const string sLogDropColumn = "Elrevia.Eco.Internal.DBEvolutorConst:sLogDropColumn";
    [TResourceKeyStringAttribute()]
    public const string sLogDropTable = "Elrevia.Eco.Internal.DBEvolutorConst:sLogDropTable";
    [TResourceKeyStringAttribute()]
    public const string sCannotCompareTypes = "Elrevia.Eco.Internal.DBEvolutorConst:sCannotCompareTypes";
    [TResourceKeyStringAttribute()]
    public const string sLogHeader = "Elrevia.Eco.Internal.DBEvolutorConst:sLogHeader";
    /// <summary>
    /// Four field names share the sMapperChanged prefix: this one, sMapperChangedAllowNull,
    /// sMapperChangedLength and sMapperChangedDefaultValue. A search on that prefix in the key text
    /// finds all four.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sMapperChangedDataLoss = "Elrevia.Eco.Internal.DBEvolutorConst:sMapperChangedDataLoss";
    [TResourceKeyStringAttribute()]
    public const string sChangedConcreteToAbstract = "Elrevia.Eco.Internal.DBEvolutorConst:sChangedConcreteToAbstract";
    [TResourceKeyStringAttribute()]
    public const string sColumnDataLoss = "Elrevia.Eco.Internal.DBEvolutorConst:sColumnDataLoss";
    [TResourceKeyStringAttribute()]
    public const string sClassNoLongerExists = "Elrevia.Eco.Internal.DBEvolutorConst:sClassNoLongerExists";
    [TResourceKeyStringAttribute()]
    public const string sClassIsRenamed = "Elrevia.Eco.Internal.DBEvolutorConst:sClassIsRenamed";
    [TResourceKeyStringAttribute()]
    public const string sNotNullWithNoDefaultValue = "Elrevia.Eco.Internal.DBEvolutorConst:sNotNullWithNoDefaultValue";
    [TResourceKeyStringAttribute()]
    public const string sMapperChangedAllowNull = "Elrevia.Eco.Internal.DBEvolutorConst:sMapperChangedAllowNull";
    [TResourceKeyStringAttribute()]
    public const string sMapperChangedLength = "Elrevia.Eco.Internal.DBEvolutorConst:sMapperChangedLength";
    [TResourceKeyStringAttribute()]
    public const string sMapperChangedDefaultValue = "Elrevia.Eco.Internal.DBEvolutorConst:sMapperChangedDefaultValue";
    [TResourceKeyStringAttribute()]
    public const string sAddingAutoIncOnEvolve = "Elrevia.Eco.Internal.DBEvolutorConst:sAddingAutoIncOnEvolve";
    [TResourceKeyStringAttribute()]
    public const string sChangedVersionedSettingForClassOnEvolve = "Elrevia.Eco.Internal.DBEvolutorConst:sChangedVersionedSettingForClassOnEvolve";
    /// <summary>
    /// From here to the end, nine keys sit in one block, from sAddingTables through
    /// sDetectingTypeClash. A key added to that block needs its own field name after the colon,
    /// matched character for character.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sAddingTables = "Elrevia.Eco.Internal.DBEvolutorConst:sAddingTables";
    [TResourceKeyStringAttribute()]
    public const string sAddingColumns = "Elrevia.Eco.Internal.DBEvolutorConst:sAddingColumns";
    [TResourceKeyStringAttribute()]
    public const string sAddingInstances = "Elrevia.Eco.Internal.DBEvolutorConst:sAddingInstances";
    [TResourceKeyStringAttribute()]
    public const string sMovingData = "Elrevia.Eco.Internal.DBEvolutorConst:sMovingData";
    [TResourceKeyStringAttribute()]
    public const string sDeletingOldInstances = "Elrevia.Eco.Internal.DBEvolutorConst:sDeletingOldInstances";
    [TResourceKeyStringAttribute()]
    public const string sDroppingOldColumns = "Elrevia.Eco.Internal.DBEvolutorConst:sDroppingOldColumns";
    [TResourceKeyStringAttribute()]
    public const string sDroppingOldTables = "Elrevia.Eco.Internal.DBEvolutorConst:sDroppingOldTables";
    [TResourceKeyStringAttribute()]
    public const string sOptimizingScript = "Elrevia.Eco.Internal.DBEvolutorConst:sOptimizingScript";
    [TResourceKeyStringAttribute()]
    public const string sDetectingTypeClash = "Elrevia.Eco.Internal.DBEvolutorConst:sDetectingTypeClash";

    /// <summary>
    /// The const fields need no work at run time because their values are compile-time constants.
    /// This constructor only forces System and then calls InitializeConstants.
    /// </summary>
    static DBEvolutorConst() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      InitializeConstants();
    }

    public static void InitializeConstants() {
    }
  }
}
