using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Xml;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using System.IO;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Globalization;

namespace Elrevia.Eco.Persistence.ORMapping
{
    /// <summary>
    /// This class extracts and saves mapping information in the database.
    /// Current implementation uses an extra tabel to store the information.
    /// No other metadata information is required other than how the column
    /// is mapped when the mapping information is stored in the database.
    /// </summary>
    [ToolboxBitmap(typeof(DbMappingProvider), "Elrevia.Eco.Persistence.ORMapping.DbMappingProvider.bmp"), ToolboxItem(true)]
    public sealed class DbMappingProvider : Component, IORMappingProvider
    {
        const string TABLESTABLE_NAME = "<Prefix>_TABLES";
        const string TABLESTABLE_COLUMNNAME = "TABLENAME";

        private string m_MappingTableName = "<Prefix>_ORMAPPING";
        /// <summary>
        /// This is the name of the table where the mapping information will be stored.
        /// </summary>
        [
        LocalizableDescription(typeof(PersistenceStringRes), "TableName"),
        LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence"),
        DefaultValue("<Prefix>_ORMAPPING")
        ]
        public string MappingTableName
        {
            get { return m_MappingTableName; }
            set { m_MappingTableName = value; }
        }

        /// <summary>
        /// This is the effective name of the table where the mapping information will be stored.
        /// Runtime read-only version of the public property MappingTableName
        /// </summary>
        [
        Browsable(false)
        ]
        public string EffectiveMappingTableName
        {
            get
            {
                // Expands the configured name, including the <Prefix> placeholder, and limits it
                // to the database's identifier length.
                return Common.ExpandName(MappingTableName, "", Config.MaxDbIdentifierLength, Config, "");
            }
        }

        /// <summary>
        /// Obsolete - Use Property MappingTableName instead.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Obsolete("Use the property MappingTableName instead")
        ]
        public string TableName
        {
            get
            {
                return MappingTableName;
            }
            set
            {
                MappingTableName = value;
            }
        }

        private string m_ColumnName = "ECO_ORMAPPING";
        /// <summary>
        /// This is the column name where mapping information will be stored in the MappingTableName.
        /// </summary>
        [
        LocalizableDescription(typeof(PersistenceStringRes), "ColumnName"),
        DefaultValue("ECO_ORMAPPING")
        ]
        public string ColumnName
        {
            get { return m_ColumnName; }
            set { m_ColumnName = value; }
        }

        private string EffectiveTableTableName
        {
            get
            {
                return Common.ExpandName(TABLESTABLE_NAME, "", Config.MaxDbIdentifierLength, Config, "");
            }
        }

        private ORMappingDefinition m_Mapping;
        /// <summary>
        /// This is the mapping information that was found in the database.
        /// </summary>
        [Browsable(false)]
        public ORMappingDefinition Mapping
        {
            get { return m_Mapping; }
        }

        private static ISingleColumnAttributemapping GetMapper(SqlDatabaseConfig sqlDatabaseConfig, string mapperName)
        {
            PersistenceMapperDefinition mapperDefinition = sqlDatabaseConfig.PersistenceMappers.FindByName(mapperName);
            if (mapperDefinition == null)
            {
                throw new ArgumentException(PersistenceStringRes.sAttributeMapperNotDefinedForType(mapperName));
            }
            Type mapperType = mapperDefinition.Mapper;
            if (mapperType == null)
            {
                throw new ArgumentException(PersistenceStringRes.sAttributeMapperNotDefinedForType(mapperName));
            }
            // Returns null, not an exception, when the configured type does not implement
            // ISingleColumnAttributemapping.
            return Activator.CreateInstance(mapperType) as ISingleColumnAttributemapping;
        }

        private SqlDatabaseConfig m_Config;
        private SqlDatabaseConfig Config
        {
            get { return m_Config; }
        }
        /// <summary>
        /// Called prior to attempting to create the database - Allows the extraction of the mapping from an existing
        /// database before attempting creation of a new database.
        /// </summary>
        /// <param name="typeSystem">The Type system - Contains info about stored types</param>
        /// <param name="db">An open database connection</param>
        /// <param name="config">The active configuration</param>
        /// <param name="addMissingTypes">If true descriptors should be added for missing types even if they are not stored,
        /// otherwise the mapping should only contain types which already have descriptors</param>
        public void Initialize(IEcoTypeSystem typeSystem, IDatabase db, SqlDatabaseConfig config, bool addMissingTypes)
        {
            // Config must be set first because the effective table names read it.
            m_Config = config;

            // This method is also used for helping with actions when not connected to a database, i.e. installing unit lists.
            if (db != null)
            {
                if (!db.Connected)
                {
                    throw new ArgumentException(InterfacesStringRes.sConnectionNotOpen);
                }

                // A database without the mapping table has no existing mapping to extract.
                if (!CollectionContains(db.AllTableNames(EffectiveMappingTableName, false), EffectiveMappingTableName))
                {
                    return;
                }

                // Extract mapping information from the database using prefixes defined in the configuration
                ISingleColumnAttributemapping mapper = GetMapper(config, "System.Byte[]");
                IQuery q = db.GetQuery();
                try
                {
                    q.AssignSqlText(string.Format(CultureInfo.InvariantCulture, "SELECT {0} FROM {1}", ColumnName, EffectiveMappingTableName));
                    q.Open();
                    // An empty mapping table leaves Mapping unchanged; only the first row is read.
                    if (!q.Eof)
                    {
                        XmlDocument document = new XmlDocument();
                        try
                        {
                            byte[] mappingInfo = (byte[])mapper.ColumnToValue(q[0].Value);
                            MemoryStream stream = new MemoryStream();
                            stream.Write(mappingInfo, 0, mappingInfo.Length);
                            stream.Position = 0;
                            XmlTextReader rd = new XmlTextReader(stream);
                            // No resolver, so loading the document never fetches external entities
                            // or DTDs.
                            rd.XmlResolver = null;
                            document.Load(rd);
                        }
                        catch (Exception e)
                        {
                            EcoException exception = new EcoException(PersistenceStringRes.sFailedToGetORMapping(e.Message), e);
                            throw exception;
                        }

                        // After extraction the mapping information is transformed into a mapping object.
                        ORMappingXmlReader orReader = new ORMappingXmlReader();
                        m_Mapping = orReader.ReadMappingXml(document);
                    }
                }
                finally
                {
                    // The query is closed and released even when reading or parsing fails.
                    q.Close();
                    db.ReleaseQuery(q);
                }
            }
        }

        /// <summary>
        /// Called after creation of the database, used for actions after the database has been created.
        /// </summary>
        /// <param name="db">An open database connection</param>
        /// <param name="sqlDatabaseConfig">The active configuration</param>
        /// <param name="newMapping">The new mapping for the database</param>
        public void PostCreateDb(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping)
        {
        }

        private static bool CollectionContains(StringCollection stringCollection, string containedString)
        {
            foreach (string s in stringCollection)
            {
                if (string.Compare(s, containedString, true, CultureInfo.InvariantCulture) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Saves the mapping to the database
        /// </summary>
        /// <param name="db">An open database connection</param>
        /// <param name="sqlDatabaseConfig">The active configuration</param>
        /// <param name="newMapping">The mapping to save in the database</param>
        public void SaveMappingInfo(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping)
        {
            if (db == null)
            {
                throw new ArgumentNullException("db");
            }
            if (!db.Connected)
            {
                throw new ArgumentException(InterfacesStringRes.sConnectionNotOpen);
            }

            ISingleColumnAttributemapping byteMapping = GetMapper(sqlDatabaseConfig, "System.Byte[]");
            ISingleColumnAttributemapping stringMapping = GetMapper(sqlDatabaseConfig, "System.String");
            IExecQuery exec = null;

            // The table lookup is compared case-insensitively because databases may report names
            // in another case.
            if (!CollectionContains(db.AllTableNames(EffectiveMappingTableName, false), EffectiveMappingTableName))
            {
                // If no mapping information exists we have to create a table to put it in
                if (sqlDatabaseConfig.AllowMetadataChangesInTransaction)
                {
                    db.StartTransaction();
                }
                try
                {
                    exec = db.GetExecQuery();
                    // A length of -1 asks the byte mapper for its unbounded column type.
                    exec.AssignSqlText(string.Format(CultureInfo.InvariantCulture, "CREATE TABLE {0} ({1} {2} NOT NULL)", EffectiveMappingTableName, ColumnName, byteMapping.ColumnType(-1)));
                    exec.ExecSql();
                    if (sqlDatabaseConfig.AllowMetadataChangesInTransaction)
                    {
                        db.Commit();
                    }
                }
                catch
                {
                    if (sqlDatabaseConfig.AllowMetadataChangesInTransaction)
                    {
                        db.RollBack();
                    }
                    throw;
                }
                finally
                {
                    db.ReleaseExecQuery(exec);
                }

                // The mapping table is registered only when exactly one tables-table exists.
                if (db.AllTableNames(EffectiveTableTableName, false).Count == 1)
                {
                    // Register the mapping table in the tables table
                    db.StartTransaction();
                    try
                    {
                        exec = db.GetExecQuery();
                        exec.AssignSqlText(string.Format(CultureInfo.InvariantCulture, "INSERT INTO {0} ({1}) VALUES (:tablename)", EffectiveTableTableName, TABLESTABLE_COLUMNNAME));
                        IDataParameter param = exec.ParamByName("tablename");
                        stringMapping.ValueToParameter(EffectiveMappingTableName, param);
                        exec.ExecSql();
                        db.Commit();
                    }
                    catch
                    {
                        db.RollBack();
                        throw;
                    }
                    finally
                    {
                        db.ReleaseExecQuery(exec);
                    }
                }
            }

            // Transform the mapping information into XML
            ORMappingXmlGenerator generator = new ORMappingXmlGenerator();
            XmlDocument document = generator.GenerateMappingXml(newMapping);

            // Serialize the XML
            MemoryStream stream = new MemoryStream();
            document.Save(stream);
            // The buffer is sized from the stream length and the stream is rewound before reading,
            // so the whole saved document is copied.
            byte[] mapping = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(mapping, 0, mapping.Length);

            db.StartTransaction();
            try
            {
                // Remove the old document
                exec = db.GetExecQuery();
                exec.AssignSqlText(string.Format(CultureInfo.InvariantCulture, "DELETE FROM {0}", EffectiveMappingTableName));
                exec.ExecSql();

                // Insert the new document
                exec.AssignSqlText(string.Format(CultureInfo.InvariantCulture, "INSERT INTO {0} ({1}) VALUES (:mapping)", EffectiveMappingTableName, ColumnName));
                IDataParameter param = exec.ParamByName("mapping");
                byteMapping.ValueToParameter(mapping, param);
                exec.ExecSql();

                // Finalize
                db.Commit();
            }
            catch
            {
                db.RollBack();
                throw;
            }
            finally
            {
                db.ReleaseExecQuery(exec);
            }
        }

        /// <summary>
        /// Called after evolving the database, used for actions after the database has been evolved.
        /// </summary>
        /// <param name="db">An open database connection</param>
        /// <param name="sqlDatabaseConfig">The active configuration</param>
        /// <param name="newMapping">The new mapping for the database</param>
        public void PostEvolveDb(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping)
        {
        }

        /// <summary>
        /// Returns the names of all the tables used to store sytem information.
        /// This could for example be the table used to store mapping information.
        /// </summary>
        /// <param name="config">The active configuration</param>
        /// <returns>All the table names where system information has been stored.</returns>
        public StringCollection SystemTableNames(SqlDatabaseConfig config)
        {
            // Config is stored here as well because EffectiveMappingTableName needs it, and this
            // may be called before Initialize.
            m_Config = config;
            StringCollection names = new StringCollection();
            names.Add(EffectiveMappingTableName);
            return names;
        }
    }
}
