/*
 * Compares an old and a new object-relational mapping and builds two scripts that move a database
 * from the old layout to the new one. CalculateScript fills four hashtables with every table name
 * and every "table.column" key of each mapping. It then runs fixed phases that add, copy, move,
 * delete and drop by comparing those sets, and it matches classes and members by name or through
 * the former-names handler. GenerateDbScript and ExecuteScript both handle the pre-script before
 * the main script. ExecuteScript then passes the new mapping to both providers. GenerateWarnings
 * and GenerateErrors read state that only CalculateScript fills, so CalculateScript must run
 * first.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;

namespace Elrevia.Eco.Internal
{
	public class TBoldDataBaseEvolutor : Elrevia.Eco.Internal.DefaultImpl.IDBEvolutor
	{
		/// <summary>
		/// Supplies the system table prefix, the maximum identifier length and the upper-case
		/// function name used in the SQL built here; it is also handed to every script generation
		/// and execution call.
		/// </summary>
		private SqlDatabaseConfig fSqlConfig;
		private TBoldSystemPersistenceMapper fPersistenceMapper;
		// pointer  to the database connection
		private IDatabase fDatabase;
		// contains the script that that is executed before the mapped objects are updated (i.e drop old columns)
		private TBoldDataBaseEvolutorScript fPreScript;
		// contains the script that that is executed after the mapped objects are updated (i.e add new columns)
		private TBoldDataBaseEvolutorScript fScript;
		// Contains mapping info from registry/repository
		private ORMappingDefinition fOldMapping;
		// Contains mapping info from the currentversion of objects
		private ORMappingDefinition fNewMapping;

		// The mapping provider that supplied fOldMapping
		private IORMappingProvider fOldMappingProvider;
		// The mapping provider that supplied fNewMapping
		private IORMappingProvider fNewMappingProvider;

		// contains a list of the old tables
		private Hashtable fOldTables;
		// new columns contains columns that are in the new mapping but not in the old
		private Hashtable fNewColumns;
		// old columns contains columns that are in the old mapping but not in the new
		private Hashtable fOldColumns;
		// contains a list of the new tables
		private Hashtable fNewTables;
		// contains errors recieved when calculating the script (i.e not null with no default value)
		private StringCollection fErrors;
		//contains instances that appear to exist for both new and old classes
		private StringCollection fExistingInstances;
		// Formerly known as handler
		private FormerNamesHandler fFormerNames;
		//------------ IDBEvolutor ---------------------//

		// The prime method. This recieve the old and new mapping info and calculates the script that do the updating
		public void CalculateScript()
		{
			// The connection must be open because later phases query the live database through
			// TableExists and GetIndexDefsForTable.
			if (!fDatabase.Connected)
				throw new ArgumentException(InterfacesStringRes.sConnectionNotOpen);
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sLogHeader);
			// This method just inits our internal tables in the database with data from 
			// the current objects and from the registry.
			// This is necessary since we later can delete tables/columns that's no
			// longer existing in the database. We want to delete data and constraints also.
			InitializeTableData(NewTables, NewColumns, NewMapping);
			// Each hashtable ends up holding every table or column of its mapping, not a
			// difference; the phases below take the differences with ContainsKey, so both pairs
			// must be filled before any phase runs.
			InitializeTableData(OldTables, OldColumns, OldMapping);
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sDetectingTypeClash);
			// Runs first so that columns whose attribute mapper changed are dropped in the
			// pre-script, which executes before the main script re-adds them.
			DetectTypeClashes();
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sAddingTables);
			// Tables and columns are added before instances are copied and data moved, so the copy
			// and move statements have somewhere to write.
			AddNewTables();
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sAddingColumns);
			AddNewColumns();
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sAddingInstances);
			AddNewInstances();
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sMovingData);
			MoveData();
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sDeletingOldInstances);
			// Old instances, columns and tables are removed only after MoveData, so data is read
			// out of old storage before that storage goes away.
			DeleteOldInstances();
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sDroppingOldColumns);
			DropOldColumns();
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sDroppingOldTables);
			DropOldTables();
			BoldPMDefs.SqlMetaLog(DBEvolutorConst.sOptimizingScript);
			// Only the main script is optimized; the pre-script is emitted as built.
			Script.OptimizeScript();

		}

		// This method returns the script that needs to be executed to synchronize the database
		public string[] GenerateDbScript()
		{
			// Lines from the pre-script come first, which matches the order ExecuteScript runs the
			// two scripts.
			StringCollection Lines = new StringCollection();
			PreScript.GenerateScript(Lines, SqlConfig);
			Script.GenerateScript(Lines, SqlConfig);
			string[] ReturnArray = null;
			ReturnArray = new string[Lines.Count];
			Lines.CopyTo(ReturnArray, 0);
			return ReturnArray;
		}

		/// <summary>
		/// Returns a one-element array holding the XML for the new mapping; no database state is
		/// involved.
		/// </summary>
		public string[] GenerateMappingScript()
		{
			StringCollection Lines = new StringCollection();
			ORMappingXmlGenerator MapGen = new ORMappingXmlGenerator();
			String XML = MapGen.GenerateMappingXmlString(NewMapping);
			Lines.Add(XML);
			String[] ReturnStr = null;
			ReturnStr = new String[Lines.Count];
			Lines.CopyTo(ReturnStr, 0);
			return ReturnStr;
		}

		/// <summary>
		/// NewColumns is read below, and only CalculateScript fills it, so the auto-increment
		/// warnings depend on CalculateScript having run. Four passes run: attribute mapper
		/// changes, members lost from old classes, auto-increment added on evolve, and versioning
		/// changes.
		/// </summary>
		public string[] GenerateWarnings()
		{
			String [] ReturnStr = null;
			StringCollection result = new StringCollection();

			// Detecting mapper changes
			ForEachMemberMappingPair(new TBoldMemberMappingPairAction(DetectMapperChange), true, result);
			// Detecting unmapped columns 
			foreach (ClassDefinition OldClassDef in OldMapping.Classes)
			{
				// A null result means the old class has no counterpart under its own name or any
				// former name, so every one of its members is reported as lost.
				ClassDefinition NewClassDef = TranslateClassName(OldClassDef,OldMapping,NewMapping);
				foreach (StructuralFeatureDefinition OldMemberMapping in OldClassDef.AllFeatures)
				{
					StructuralFeatureDefinition NewMemberMapping = null;
					if (NewClassDef != null)
						NewMemberMapping = TranslateMemberName(OldClassDef, NewClassDef, OldMemberMapping, OldMapping, NewMapping);
					// The member has no counterpart in the new class, so its old columns will not
					// be carried over; the warning text names the table, the columns, the class
					// and the member.
					if (NewMemberMapping == null)
					{
						String ColumnLossWarning = BoldUtils.Format(DBEvolutorConst.sColumnDataLoss, OldMemberMapping.Alias.Table.Name, OldMemberMapping.ColumnsAsString, 
							OldClassDef.Name, OldMemberMapping.Name);
						String ClassRenamed;
						if (NewClassDef == null)
							ClassRenamed = DBEvolutorConst.sClassNoLongerExists;
						else if (NewClassDef.Name != OldClassDef.Name)
							ClassRenamed = BoldUtils.Format(DBEvolutorConst.sClassIsRenamed, NewClassDef.Name);
						else
							ClassRenamed = "";
						// Joins the loss message with the optional class note; the note is empty
						// when the class still exists under the same name.
						result.Add(BoldUtils.Format("%s%s", ColumnLossWarning, ClassRenamed));
					}
				}
			}
			foreach (ClassDefinition NewClassDef in NewMapping.Classes)
			{
				ClassDefinition OldClassDef = TranslateClassName(NewClassDef, NewMapping, OldMapping);
				foreach (StructuralFeatureDefinition NewMemberMapping in NewClassDef.AllFeatures)
				{
					if (NewMemberMapping is AttributeDefinition)
					{
						AttributeDefinition NewAttributeMapping = (AttributeDefinition)NewMemberMapping;
						// Detect autoinc on columns that did not have autoinc as default values
						bool autoincChanged;
						// An AutoInc attribute counts as changed unless the old member is also
						// AutoInc on the same table with exactly one column of the same name. For
						// example, old and new both AutoInc on table T with the single column ID
						// gives no warning, while a renamed column or a two-column mapping does
						// give one.
						if (BoldUtils.AnsiSameText(NewAttributeMapping.AttributeMapper, "AutoInc"))
						{
							autoincChanged = true;
							if (OldClassDef != null)
							{
								StructuralFeatureDefinition OldMemberMapping = TranslateMemberName(NewClassDef, OldClassDef,
									NewMemberMapping, NewMapping, OldMapping);
								if (OldMemberMapping is AttributeDefinition)
								{
									AttributeDefinition OldAttributeMapping = (AttributeDefinition)OldMemberMapping;
									// don't count as changed when old mapping is identical to new mapped
									autoincChanged = !(BoldUtils.AnsiSameText(OldAttributeMapping.AttributeMapper, "AutoInc")
										&& (string.Compare(((StructuralFeatureDefinition)OldAttributeMapping).Alias.Table.Name, ((StructuralFeatureDefinition)NewAttributeMapping).Alias.Table.Name, false, CultureInfo.InvariantCulture) == 0)
										&& (((StructuralFeatureDefinition)OldAttributeMapping).Columns.Count == 1)
										&& (((StructuralFeatureDefinition)NewAttributeMapping).Columns.Count == 1)
										&& (string.Compare(((StructuralFeatureDefinition)OldAttributeMapping).Columns[0].Name, ((StructuralFeatureDefinition)NewAttributeMapping).Columns[0].Name, false, CultureInfo.InvariantCulture) == 0));
								}
							}
							if (autoincChanged)
							{
								foreach (ColumnDefinition Column in ((StructuralFeatureDefinition)NewAttributeMapping).Columns)
								{
									// The warning is raised only for columns whose "table.column"
									// key is present in NewColumns.
									if (NewColumns.ContainsKey(Column.Table.Name + "." + Column.Name))
										result.Add(BoldUtils.Format(DBEvolutorConst.sAddingAutoIncOnEvolve, Column.Table.Name, Column.Name));
								}
							}
						}

					}
				}

				// Keys are checked through AllAliases, so keys on inherited aliases of the class
				// are included.
				foreach (AliasDefinition NewAliasMapping in NewClassDef.AllAliases)
				{
					foreach (KeyImplementation Key in NewAliasMapping.Keys)
					{
						if (Key.AutoInc)
						{
							bool autoincChanged;
							// With no old class, or no old alias of the same name, the key counts
							// as newly auto-increment. When the alias exists, it counts only if
							// the old key exists and was not auto-increment. An alias whose old
							// key is missing by name therefore raises no warning.
							autoincChanged = true;
							if (OldClassDef != null)
							{
								AliasDefinition OldAliasMapping = OldClassDef.AllAliases[NewAliasMapping.Name];
								if (OldAliasMapping != null)
								{
									KeyImplementation OldKey = OldAliasMapping.Keys[Key.Key.Name];
									autoincChanged = (OldKey != null) && (!OldKey.AutoInc);
								}
							}
							if (autoincChanged)
							{
								foreach (ColumnDefinition KeyColumn in Key.KeyColumns)
								{
									if (NewColumns.ContainsKey(KeyColumn.Table.Name + "." + KeyColumn.Name))
										result.Add(BoldUtils.Format(DBEvolutorConst.sAddingAutoIncOnEvolve, KeyColumn.Table.Name, KeyColumn.Name));
								}
							}
						}
					}
				}
			}

			// A class counts as versioned when any of its own aliases has a start-time column;
			// only classes found in both mappings are compared.
			foreach (ClassDefinition NewClassDef1 in NewMapping.Classes)
			{
				ClassDefinition OldClassDef1 = TranslateClassName(NewClassDef1, NewMapping, OldMapping);
				if (OldClassDef1 != null)
				{
					// Detect change of whether or not aliases are versioned
					bool newVersioning = false;
					bool oldVersioning = false;
					foreach (AliasDefinition Alias in NewClassDef1.Aliases)
					{
						// The OR accumulates, so one alias with a start-time column makes the
						// whole class versioned.
						newVersioning = newVersioning || (Alias.StartTimeColumn != null);
					}
					foreach (AliasDefinition Alias in OldClassDef1.Aliases)
					{
						oldVersioning = oldVersioning || (Alias.StartTimeColumn != null);
					}
					if (newVersioning != oldVersioning)
						result.Add(BoldUtils.Format(DBEvolutorConst.sChangedVersionedSettingForClassOnEvolve, NewClassDef1.Name));
				}
			}
			ReturnStr = new string[result.Count];
			result.CopyTo(ReturnStr, 0);
			return ReturnStr;
		}

		/// <summary>
		/// The errors are collected during CalculateScript, currently by AddNewColumns for not-null
		/// columns without a default value.
		/// </summary>
		public string[] GenerateErrors()
		{
			String[] ReturnStr = null;
			ReturnStr = new String[Errors.Count];
			Errors.CopyTo(ReturnStr, 0);
			return ReturnStr;
		}

		/// <summary>
		/// The pre-script log is placed first and the main log follows it. For example, 2
		/// pre-script entries and 5 main entries give an array of 7 with the main log starting at
		/// index 2.
		/// </summary>
		public string[] GenerateExecutedStatements()
		{
			String[] ReturnStr = null;
			ReturnStr = new String[PreScript.InternalLog.Count + Script.InternalLog.Count];
			PreScript.InternalLog.CopyTo(ReturnStr, 0);
			Script.InternalLog.CopyTo(ReturnStr, PreScript.InternalLog.Count);
			return ReturnStr;
		}
		/**
		  * This method does the actiall updating of the database 
		  */
		public void ExecuteScript()
		{
			// The logs are cleared so that GenerateExecutedStatements reports only the statements
			// of this run.
			PreScript.InternalLog.Clear();
			Script.InternalLog.Clear();
			PreScript.UpdateDatabase(fDatabase, SqlConfig);
			Script.UpdateDatabase(fDatabase, SqlConfig);
			// After both scripts have run, the new-mapping provider gets its post-evolve call and
			// the old-mapping provider is given NewMapping to save.
			fNewMappingProvider.PostEvolveDb(fDatabase, SqlConfig, NewMapping);
			fOldMappingProvider.SaveMappingInfo(fDatabase, SqlConfig, NewMapping);
		}

		/// <summary>
		/// Returns the handler passed to the constructor, which TranslateClassName and
		/// TranslateMemberName also use.
		/// </summary>
		public FormerNamesHandler GetFormerNamesHandler()
		{
			FormerNamesHandler result = fFormerNames;
			return result;
		}

		public IDatabase Database
		{
			// Return the connection used for evolution
			get
			{
				IDatabase result = fDatabase;
				return result;
			}
		}

		//--------------------- private methods ---------------------------------//
		// used to access the NewMapping property
		private ORMappingDefinition GetNewMapping()
		{
			ORMappingDefinition result = fNewMapping;
			return result;
		}

		/// <summary>
		/// Matches on table name, case-insensitively through AnsiSameText, not on alias name.
		/// AllAliases is searched, so inherited aliases count too. The loop stops at the first
		/// match.
		/// </summary>
		private bool HasStorageMapping(ClassDefinition ClassDef, AliasDefinition Alias)
		{
			bool result = false;
			IEnumerator Enumerator = ClassDef.AllAliases.GetEnumerator();
			while (Enumerator.MoveNext() && (!result))
			{
				if (BoldUtils.AnsiSameText(((AliasDefinition)Enumerator.Current).Table.Name, Alias.Table.Name))
					result = true;
			}
			return result;
		}

		/// <summary>
		/// Pairs columns by position up to the shorter list. For example, 3 new columns and 2 old
		/// give MaxColumn 1, so positions 0 and 1 are moved and the third new column gets no data.
		/// If either side has no columns, MaxColumn is -1 and nothing is moved.
		/// </summary>
		private void MoveDataBetweenMappings(ClassDefinition NewClassDef, 
			ClassDefinition OldClassDef,
			StructuralFeatureDefinition NewMemberMapping, 
			StructuralFeatureDefinition OldMemberMapping)
		{   
			// Move columns 
			int MaxColumn = Math.Min(NewMemberMapping.Columns.Count, OldMemberMapping.Columns.Count) - 1;
			for (int ColumnNo = 0; ColumnNo <= MaxColumn; ColumnNo++)
			{
				Script.MoveData(OldMemberMapping.Alias,
					NewMemberMapping.Alias, 
					OldMemberMapping.Columns[ColumnNo].Name,
					NewMemberMapping.Columns[ColumnNo].Name,
					NewClassDef);
			}
			// Move ordercolumn if there is one
			if ((NewMemberMapping is SingleLinkDefinition) && (OldMemberMapping is SingleLinkDefinition))
			{
				SingleLinkDefinition NewSingleLinkMapping = (SingleLinkDefinition) NewMemberMapping;
				SingleLinkDefinition OldSingleLinkMapping = (SingleLinkDefinition) OldMemberMapping;
				// The order column is moved only when both sides are single links and each has an
				// order column.
				if ((NewSingleLinkMapping.OrderColumn != null) && (OldSingleLinkMapping.OrderColumn != null))
				{
					Script.MoveData(OldMemberMapping.Alias,
						NewMemberMapping.Alias, 
						OldSingleLinkMapping.OrderColumn.Column.Name,
						NewSingleLinkMapping.OrderColumn.Column.Name,
						NewClassDef);
				}
			}
		}

		/// <summary>
		/// Looks in DestMapping by the class's own name first. Otherwise it tries each former name
		/// registered for that name and keeps the first one found. Null means no counterpart
		/// exists.
		/// </summary>
		private ClassDefinition TranslateClassName(ClassDefinition ClassDef, ORMappingDefinition SourceMapping, ORMappingDefinition DestMapping)
		{
			ClassDefinition result = DestMapping.Classes[ClassDef.Name];
			if (result == null)
			{
				StringCollection FormerClassNames = fFormerNames.FormerClassNames(ClassDef.Name);
				if (FormerClassNames != null)
					for (int i = 0; i <= FormerClassNames.Count - 1; i++)
						if (result == null)
							result = DestMapping.Classes[FormerClassNames[i]];
			}
			return result;
		}

		/// <summary>
		/// Looks in DestClass.AllFeatures, so inherited members also match. The former-name
		/// fallback is keyed by the source class and member names, and the first hit wins.
		/// </summary>
		private StructuralFeatureDefinition TranslateMemberName(ClassDefinition SourceClass, ClassDefinition DestClass, StructuralFeatureDefinition SourceMember, ORMappingDefinition SourceMapping, ORMappingDefinition DestMapping)
		{
			StructuralFeatureDefinition result = DestClass.AllFeatures[SourceMember.Name];
			if (result == null)
			{
				StringCollection FormerMemberNames = fFormerNames.FormerMemberNames(SourceClass.Name, SourceMember.Name);
				if (FormerMemberNames != null)
					for (int i = 0; i <= FormerMemberNames.Count - 1; i++)
						if (result == null)
							result = DestClass.AllFeatures[FormerMemberNames[i]];
			}
			return result;
		}

		/// <summary>
		/// Walks the new classes and, for each member that has a counterpart in the matching old
		/// class, calls Action with both sides and Param unchanged. Members present on only one
		/// side never reach Action.
		/// </summary>
		private void ForEachMemberMappingPair(TBoldMemberMappingPairAction Action, 
			bool IgnoreInstances, 
			object Param)
		{
			foreach (ClassDefinition NewClassDef in NewMapping.Classes)
			{
				ClassDefinition OldClassDef = (ClassDefinition) TranslateClassName(NewClassDef, NewMapping, OldMapping);
				if (OldClassDef != null)
				{
					foreach (StructuralFeatureDefinition NewMemberMapping in NewClassDef.AllFeatures)
					{

						StructuralFeatureDefinition OldMemberMapping = (StructuralFeatureDefinition) TranslateMemberName(NewClassDef, OldClassDef, NewMemberMapping, NewMapping, OldMapping);
						if (OldMemberMapping != null)
							Action(NewClassDef, OldClassDef, NewMemberMapping, OldMemberMapping, Param);
					}
				}
			}
		}

		/// <summary>
		/// Compares "table.columns" strings case-insensitively and moves data only when the storage
		/// location differs. For example, old "Person.NAME" and new "person.name" are equal, so
		/// nothing is moved.
		/// </summary>
		private void MoveDataAction(ClassDefinition NewClassDef, ClassDefinition OldClassDef, 
			StructuralFeatureDefinition NewMemberMapping, StructuralFeatureDefinition OldMemberMapping, 
			object Param)
		{

			if (!BoldUtils.AnsiSameText(NewMemberMapping.Alias.Table.Name + "." + NewMemberMapping.ColumnsAsString, 
				OldMemberMapping.Alias.Table.Name + "." + OldMemberMapping.ColumnsAsString))
			{
				MoveDataBetweenMappings(NewClassDef, OldClassDef, NewMemberMapping, OldMemberMapping);
			}
		}

		/// <summary>
		/// An attribute whose mapper name changed, and whose old mapper was not empty, gets its old
		/// columns dropped in the pre-script and its new columns re-added in the main script. Data
		/// in those columns is not carried over by this path.
		/// </summary>
		private void DetectTypeClashesAction(ClassDefinition NewClassDef, ClassDefinition OldClassDef, 
			StructuralFeatureDefinition NewMemberMapping, StructuralFeatureDefinition OldMemberMapping, object Param)
		{
			if ((NewMemberMapping is AttributeDefinition) && (OldMemberMapping is AttributeDefinition))
			{
				AttributeDefinition NewAttributeMapping = (AttributeDefinition) NewMemberMapping;
				AttributeDefinition OldAttributeMapping = (AttributeDefinition) OldMemberMapping;
				if ((string.Compare(NewAttributeMapping.AttributeMapper, OldAttributeMapping.AttributeMapper, false, CultureInfo.InvariantCulture) != 0) 
					&& !string.IsNullOrEmpty(OldAttributeMapping.AttributeMapper))
				{  
					for (int ColumnNo = 0; ColumnNo <= OldAttributeMapping.Columns.Count - 1; ColumnNo++)
					{                                                                            
						fPreScript.DropColumn(OldAttributeMapping.Alias.Table.Name, OldAttributeMapping.Columns[ColumnNo].Name);
					}
					
					// New column definitions are taken from the new mapping's default database
					// table of the same name, so the added column matches the table definition
					// rather than the member's own column object.
					TableDefinition NewTable = NewMapping.DefaultDatabase.Tables[NewMemberMapping.Alias.Table.Name];
					for (int ColumnNo = 0; ColumnNo <= NewAttributeMapping.Columns.Count - 1; ColumnNo++)
					{
						ColumnDefinition Column = NewTable.Columns[NewAttributeMapping.Columns[ColumnNo].Name];
						fScript.AddColumn(Column);
					}
				}
			}
		}

		/// <summary>
		/// Uses the same mapper-change test as DetectTypeClashesAction, so every column pair
		/// rebuilt there gets a data-loss warning here. When the mapper is unchanged, columns
		/// matched by name are compared instead.
		/// </summary>
		private void DetectMapperChange(ClassDefinition NewClassDef, ClassDefinition OldClassDef, 
			StructuralFeatureDefinition NewMemberMapping, StructuralFeatureDefinition OldMemberMapping, 
			object Param)
		{
			if ((NewMemberMapping is AttributeDefinition) && (OldMemberMapping is AttributeDefinition))
			{
				AttributeDefinition NewAttributeMapping = (AttributeDefinition) NewMemberMapping;
				AttributeDefinition OldAttributeMapping = (AttributeDefinition) OldMemberMapping;
				if ((string.Compare(NewAttributeMapping.AttributeMapper, OldAttributeMapping.AttributeMapper, false, CultureInfo.InvariantCulture) != 0) 
					&& !string.IsNullOrEmpty(OldAttributeMapping.AttributeMapper))
				{
					((StringCollection)Param).Add(BoldUtils.Format(DBEvolutorConst.sMapperChangedDataLoss, NewClassDef.Name,
						NewAttributeMapping.Name,
						OldAttributeMapping.AttributeMapper,
						NewAttributeMapping.AttributeMapper,
						OldAttributeMapping.ColumnsAsString,
						OldAttributeMapping.Alias.Table.Name,
						NewAttributeMapping.ColumnsAsString,
						NewAttributeMapping.Alias.Table.Name
						));
				}
				else
				{
					foreach (ColumnDefinition OldColumnMapping in OldAttributeMapping.Columns)
					{
						// Columns are matched by name, so a renamed column on an unchanged mapper
						// gets no allow-null, length or default-value warning.
						ColumnDefinition NewColumnMapping = NewAttributeMapping.Columns[OldColumnMapping.Name];
						if (NewColumnMapping != null) // the column is both in old an new
						{
							if (NewColumnMapping.AllowNull != OldColumnMapping.AllowNull)
							{
								((StringCollection)Param).Add(string.Format(CultureInfo.InvariantCulture, DBEvolutorConst.sMapperChangedAllowNull, NewClassDef.Name, NewAttributeMapping.Name, OldColumnMapping.AllowNull.ToString(), NewColumnMapping.AllowNull.ToString()));
							}
							if (NewColumnMapping.Length != OldColumnMapping.Length)
							{
								((StringCollection)Param).Add(string.Format(CultureInfo.InvariantCulture, DBEvolutorConst.sMapperChangedLength, NewClassDef.Name, NewAttributeMapping.Name, OldColumnMapping.Length.ToString(), NewColumnMapping.Length.ToString()));
							}
							// The comparison is case-sensitive, and string.Compare treats null as
							// less than an empty string, so a null default changed to an empty one
							// still raises a warning.
							if (string.Compare(NewColumnMapping.DefaultValue, OldColumnMapping.DefaultValue, false, CultureInfo.InvariantCulture) != 0)
							{
								((StringCollection)Param).Add(string.Format(CultureInfo.InvariantCulture, DBEvolutorConst.sMapperChangedDefaultValue, NewClassDef.Name, NewAttributeMapping.Name, OldColumnMapping.DefaultValue, NewColumnMapping.DefaultValue));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads only each class's own Aliases and Features, not the All variants. Keys are plain
		/// table names or "table.column" strings as spelled in the mapping. Hashtable keys are
		/// case-sensitive, so "Person" and "PERSON" count as different tables.
		/// </summary>
		private void InitializeTableData(Hashtable TableList, Hashtable ColumnList, ORMappingDefinition MappingInfo)
		{
			foreach (ClassDefinition ClassMapping in MappingInfo.Classes)
			{
				foreach (AliasDefinition AliasMapping in ClassMapping.Aliases)
				{
					AddIfAbsent(AliasMapping.Table.Name, TableList);
				}
				foreach (StructuralFeatureDefinition FeatureMapping in ClassMapping.Features)
				{
					StructuralFeatureDefinition MemberMapping = FeatureMapping as StructuralFeatureDefinition;
					for (int ColumnNo = 0; ColumnNo <= MemberMapping.Columns.Count - 1; ColumnNo++)
					{
						AddIfAbsent(MemberMapping.Alias.Table.Name + "." + MemberMapping.Columns[ColumnNo].Name, ColumnList);
					}
					// The order column of a single link is registered as a column of its own, so
					// it is added, kept or dropped like any other column.
					if ((MemberMapping is SingleLinkDefinition) && (((SingleLinkDefinition) MemberMapping).OrderColumn != null))
					{
						AddIfAbsent(MemberMapping.Alias.Table.Name + "." + ((SingleLinkDefinition) MemberMapping).OrderColumn.Column.Name, ColumnList);
					}
				}
			}
		}

		/// <summary>
		/// Key and value are the same string, and a repeated name is ignored, so a column shared by
		/// several members is registered once.
		/// </summary>
		private static void AddIfAbsent(String Name, Hashtable List)
		{
			if (!List.ContainsKey(Name))
				List.Add(Name, Name);
		}

		/// <summary>
		/// Adds every table of the new mapping that the old mapping does not name. If the system
		/// table listing tables exists, a row recording the new table is also inserted.
		/// </summary>
		private void AddNewTables()
		{
			foreach (Object Elem in NewTables.Keys)
			{
				String TableName = (String) Elem;
				if (!OldTables.ContainsKey(TableName))
				{
					TableDefinition Table = NewMapping.DefaultDatabase.Tables[TableName];
					Script.AddTable(Table);
					// The system table name is built from the configured prefix and cut to fit the
					// maximum identifier length.
					String TableTable = BoldNameExpander.BoldExpandPrefix(BoldPMDefs.TABLETABLE_NAME, "", SqlConfig.SystemTablePrefix, SqlConfig.MaxDbIdentifierLength);
					if (fDatabase.TableExists(TableTable))
					{
						// Single quotes in the SQL name are doubled so the literal stays valid;
						// for example, O'Brien is written as 'O''Brien'.
						Script.AddSQLStatement(BoldUtils.Format("INSERT INTO %s (%s) VALUES ('%s')", new object[] { TableTable, BoldPMDefs.TABLENAMECOLUMN_NAME, (Table.SqlName + "").Replace("'", "''") }));
					}
				}
			}
		}

		/// <summary>
		/// Adds columns present in the new mapping but not the old, and only in tables that already
		/// existed. Columns of new tables are not added here.
		/// </summary>
		private void AddNewColumns()
		{
			foreach (Object Elem in NewColumns.Keys)
			{
				String FullColumnName = (String) Elem;
				// Pos and Copy are 1-based and split at the first dot. For "Person.Name", Pos
				// gives 7, so the table is Copy(s, 1, 6) = "Person" and the column is Copy(s, 8,
				// ...) = "Name".
				String TableName = Elrevia.Delphi.Units.System.Copy(FullColumnName, 1, Elrevia.Delphi.Units.System.Pos(".", FullColumnName) - 1);
				String ColumnName = Elrevia.Delphi.Units.System.Copy(FullColumnName, Elrevia.Delphi.Units.System.Pos(".", FullColumnName) + 1, int.MaxValue);
				if (!OldColumns.ContainsKey(FullColumnName) && OldTables.ContainsKey(TableName))
				{
					TableDefinition Table = NewMapping.DefaultDatabase.Tables[TableName];
					ColumnDefinition Column = Table.Columns[ColumnName];
					// A column that the table definition does not know by this name is skipped
					// without an error.
					if (Column != null)
					{
						// A not-null column without a default is still added, but it is also
						// recorded in Errors for GenerateErrors to report.
						if ((!Column.AllowNull) && string.IsNullOrEmpty(Column.DefaultValue))
							Errors.Add(BoldUtils.Format(DBEvolutorConst.sNotNullWithNoDefaultValue, TableName, ColumnName));
						Script.AddColumn(Column);
					}
				}
			}
		}

		/// <summary>
		/// For each new alias whose table the old class did not already store in, instances are
		/// copied from the old class's main alias. Classes with no old counterpart or no old main
		/// alias are skipped.
		/// </summary>
		private void AddNewInstances()
		{
			foreach (ClassDefinition NewClassDef in NewMapping.Classes)
			{
				ClassDefinition OldClassDef = TranslateClassName(NewClassDef, NewMapping, OldMapping);
				if (OldClassDef != null)
				{
					foreach (AliasDefinition NewAliasDef in NewClassDef.AllAliases)
					{
						if ((!HasStorageMapping(OldClassDef, NewAliasDef)) && (OldClassDef.MainAlias != null))
						{
							Script.CopyInstances(NewClassDef.Name, OldClassDef.MainAlias, NewAliasDef, NewClassDef);
						}
					}
				}
			}
		}

		private void MoveData()
		{
			ForEachMemberMappingPair(new TBoldMemberMappingPairAction(MoveDataAction), false, null);
		}

		/// <summary>
		/// Removes rows of an old class from tables that survive into the new mapping but no longer
		/// store that class, or whose class has no counterpart. Rows in tables that are not kept
		/// are left to DropOldTables.
		/// </summary>
		private void DeleteOldInstances()
		{
			foreach (ClassDefinition OldClassDef in OldMapping.Classes)
			{
				ClassDefinition NewClassDef = TranslateClassName(OldClassDef, OldMapping, NewMapping);
				foreach (AliasDefinition OldAliasDef in OldClassDef.AllAliases)
				{
					if (NewTables.ContainsKey(OldAliasDef.Table.Name)) // the instances must stay, at least down in the DB
					{
						if ((NewClassDef == null) || !HasStorageMapping(NewClassDef, OldAliasDef))
						{
							Script.DeleteInstances(OldClassDef, OldAliasDef);
						}
					}
				}
			}
		}

		/// <summary>
		/// Drops columns that are absent from the new mapping but whose table is kept, dropping any
		/// index on the column first. Index definitions are fetched again only when the table name
		/// differs from the previous key's table. Hashtable order is not grouped by table, so the
		/// same table may be fetched more than once.
		/// </summary>
		private void DropOldColumns()
		{
			DataTable IndexTable = null;
			bool FirstIndex = true;
			String CurrentTableOfIndexInDataTable = null;
			foreach (Object Elem in OldColumns.Keys)
			{
				String FullColumnName = (String) Elem;
				String TableName = Elrevia.Delphi.Units.System.Copy(FullColumnName, 1, Elrevia.Delphi.Units.System.Pos(".", FullColumnName) - 1);
				String ColumnName = Elrevia.Delphi.Units.System.Copy(FullColumnName, Elrevia.Delphi.Units.System.Pos(".", FullColumnName) + 1, int.MaxValue);
				if (!NewColumns.ContainsKey(FullColumnName) && NewTables.ContainsKey(TableName))  // the table and column must remain
				{
					// FirstIndex is cleared after every key, even a skipped one. The first table
					// that does qualify is still fetched because its name differs from the null
					// held in CurrentTableOfIndexInDataTable.
					if (FirstIndex || (string.Compare(TableName, CurrentTableOfIndexInDataTable, false) != 0))
					{
						CurrentTableOfIndexInDataTable = TableName;
						IndexTable = fDatabase.GetIndexDefsForTable(TableName);
					}
					if (IndexTable != null)
						for (int IndexIndex = 0; IndexIndex <= IndexTable.Rows.Count - 1; IndexIndex++)
						{
							// Index rows are matched on column name case-insensitively, and every
							// matching row produces its own DropIndex call.
							if (string.Compare(IndexTable.Rows[IndexIndex]["ColumnName"].ToString(), ColumnName, true, CultureInfo.InvariantCulture) == 0)
								Script.DropIndex(IndexTable.Rows[IndexIndex]["IndexName"].ToString(), TableName);
						}
					Script.DropColumn(TableName, ColumnName);
				}
				FirstIndex = false;
			}
		}

		/// <summary>
		/// Drops each table that the old mapping names and the new one does not. If the system
		/// table listing tables exists, its row for that table is deleted as well.
		/// </summary>
		private void DropOldTables()
		{

			foreach (Object Elem in OldTables.Keys) 
			{ 
				string TableName = (string)Elem; 
				if (!NewTables.ContainsKey(TableName)) 
				{ 
					Script.DropTable(TableName); 
					string ForwardTable = BoldNameExpander.BoldExpandPrefix(BoldPMDefs.TABLETABLE_NAME, "", SqlConfig.SystemTablePrefix, SqlConfig.MaxDbIdentifierLength); 
					if (fDatabase.TableExists(ForwardTable)) 
					{
						// Both sides are upper-cased, the column through the configured function
						// and the name with the invariant culture, so "Person" matches a stored
						// "PERSON". Single quotes are doubled as in AddNewTables.
						Script.AddSQLStatement(BoldUtils.Format("DELETE FROM %s WHERE %s(%s)='%s'", new object[] { ForwardTable, 
																											   SqlConfig.UpperCaseFunctionName, BoldPMDefs.TABLENAMECOLUMN_NAME, TableName.ToUpper(CultureInfo.InvariantCulture).Replace("'", "''") })); 
					} 
				} 
			} 

		}

		/// <summary>
		/// Every pair whose attribute mapper changed gets its drop and re-add statements here; see
		/// DetectTypeClashesAction.
		/// </summary>
		private void DetectTypeClashes()
		{
			ForEachMemberMappingPair(new TBoldMemberMappingPairAction(DetectTypeClashesAction), true, null);
		}

		private ORMappingDefinition OldMapping
		{
			// Access the OldMapping member
			get
			{
				ORMappingDefinition result = fOldMapping;
				return result;
			}
		}

		private ORMappingDefinition NewMapping
		{
			// Access the NewMapping member
			get
			{
				ORMappingDefinition result = GetNewMapping();
				return result;
			}
		}

		private StringCollection Errors
		{
			// Access the Errors member
			get
			{
				StringCollection result = fErrors;
				return result;
			}
		}
		private Hashtable OldTables
		{
			// Access the OldTables member
			get
			{
				Hashtable result = fOldTables;
				return result;
			}
		}

		private Hashtable NewTables
		{
			// Access the NewTables member
			get
			{
				Hashtable result = fNewTables;
				return result;
			}
		}

		private Hashtable NewColumns
		{
			// Access the NewColumns member
			get
			{
				Hashtable result = fNewColumns;
				return result;
			}
		}

		private Hashtable OldColumns
		{
			// Access the OldColumns member
			get
			{
				Hashtable result = fOldColumns;
				return result;
			}
		}

		private SqlDatabaseConfig SqlConfig
		{
			// Access the SqlConfig member
			get
			{
				SqlDatabaseConfig result = fSqlConfig;
				return result;
			}
		}

		private TBoldDataBaseEvolutorScript Script
		{
			// Access the Script member
			get
			{
				TBoldDataBaseEvolutorScript result = fScript;
				return result;
			}
		}

		private TBoldDataBaseEvolutorScript PreScript
		{
			// Access the PreScript member
			get
			{
				TBoldDataBaseEvolutorScript result = fPreScript;
				return result;
			}
		}

		/// <summary>
		/// Requires an open connection, like CalculateScript. It stores both providers because
		/// ExecuteScript calls them after the update, and it starts with empty tables, scripts and
		/// error lists.
		/// </summary>
		public TBoldDataBaseEvolutor(IDatabase Database, 
			SqlDatabaseConfig SqlConfig, 
			TBoldSystemPersistenceMapper PersistenceMapper, 
			IORMappingProvider OldMappingProvider,
			IORMappingProvider NewMappingProvider,
			FormerNamesHandler FormerNames)
		{
			if (!Database.Connected)
				throw new ArgumentException(InterfacesStringRes.sConnectionNotOpen);
			fDatabase = Database;
			fSqlConfig = SqlConfig;
			fPersistenceMapper = PersistenceMapper;
			// Each provider's Mapping property is read once here; from then on the class works
			// from these fields.
			fOldMapping = OldMappingProvider.Mapping;
			fNewMapping = NewMappingProvider.Mapping;
			fOldMappingProvider = OldMappingProvider;
			fNewMappingProvider = NewMappingProvider;
			fFormerNames = FormerNames;
			fOldTables = new Hashtable();
			fNewTables = new Hashtable();
			fErrors = new StringCollection();
			fOldColumns = new Hashtable();
			fNewColumns = new Hashtable();
			fScript = new TBoldDataBaseEvolutorScript();
			fPreScript = new TBoldDataBaseEvolutorScript();
			fExistingInstances = new StringCollection();
		}
	}
}
