namespace Elrevia.Eco.Persistence.ORMapping
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;

    using Elrevia.Eco.Exceptions;
    using Elrevia.Eco.Globalization;
    using Elrevia.Eco.Interfaces;
    using Elrevia.Eco.Persistence.Configuration;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.UmlRt;

    /// <summary>
    /// Custom class replacement for XmlORMappingBuilder where we do not use an XML file for
    /// validation and adding missing types. Instead we use information in the model.
    /// Also contains default values for some of the properties that differ compared to
    /// XmlORMappingBuilder.
    /// </summary>
    [ToolboxBitmap(typeof(DefaultORMappingBuilder), "Elrevia.Eco.Persistence.ORMapping.DefaultORMappingBuilder.bmp")]
    [ToolboxItem(true)]
    [Designer("Elrevia.Eco.Persistence.Design.DefaultORMappingBuilderDesigner, Elrevia.Eco.Persistence.Design", typeof(IDesigner))]
    public sealed class DefaultORMappingBuilder : Component, IORMappingProvider
    {
        #region Private fields

        private string m_RootTableName = "<Default>";
        private string m_TypeTableName = "<Prefix>_TYPE";
        private string m_TypeColumnName = @"ECO_TYPE";
        private string m_ClassNameColumnName = @"CLASSNAME";
        private string m_TablesTableName = "<Prefix>_TABLES";
        private string m_TablesColumnName = "TABLENAME";
        private string m_IdKeyName = "EcoKey";
        private string m_IdKeySignature = "System.Int32";
        private string m_IdColumnName = @"ECO_ID";
        private string m_IdMapperName = DefaultEcoIdMapper.DefaultKeyMapperName;
        private string m_TypeDiscriminatorName = "EcoType";
        private string m_TypeDiscriminatorSignature = "System.Int16";
        private string m_ClassNameSignature = "System.String";
        private bool m_IdIsAutoInc = false;
        private bool m_AssignDefaultTypeConditions = false;
        private string m_ReservedWordTableSuffix = "_TBL";
        private string m_ReservedWordColumnSuffix = "_COL";
        private string m_Database = string.Empty;

        private Hashtable types = new Hashtable();
        private ORMappingDefinition m_mappingDefinition;
        private SqlDatabaseConfig m_config;
        private bool m_UseTimeStampColumn = false;
        private bool m_UseTimeStampTable = false;
        private PersistenceMapperDictionary m_MapperDictionary = null;
        private int highestUsedType;

        #endregion

        #region Public properties

        /// <summary>
        /// Name of table root/base class table (if not is defined as the first child-most of the root class.
        /// If this is a (single table) inheritance mapping, then this will be the table name of the root base class.
        /// </summary>
        /// <value>TableName</value>
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyRootTableName")]
        [DefaultValue("<Default>")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        public string RootTableName
        {
            get
            {
                return m_RootTableName;
            }
            set
            {
                m_RootTableName = value;
            }
        }

        /// <summary>
        /// Name of table that holds discriminators that identify the different derived classes of a single tabe inheritance.
        /// </summary>
        /// <value>TableName</value>
        [DefaultValue("<Prefix>_TYPE")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyTypeTableName")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        public string TypeTableName
        {
            get
            {
                return m_TypeTableName;
            }
            set
            {
                m_TypeTableName = value;
            }
        }

        /// <summary>
        /// Name of the column in the type table that holds the discriminator.
        /// </summary>
        /// <value>ColumnName</value>
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyTypeColumnName")]
        [DefaultValue("ECO_TYPE")]
        public string TypeColumnName
        {
            get
            {
                return m_TypeColumnName;
            }
            set
            {
                m_TypeColumnName = value;
            }
        }

        /// <summary>
        /// Name of the column in the type table that holds the Class Name.
        /// </summary>
        /// <value>ColumnName</value>
        [DefaultValue("CLASSNAME")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyClassNameColumnName")]
        public string ClassNameColumnName
        {
            get
            {
                return m_ClassNameColumnName;
            }
            set
            {
                m_ClassNameColumnName = value;
            }
        }

        /// <summary>
        /// Name of the table that holds the names of the tables that (currently) holds the data for this database. By inserting
        /// rows into this table you can implement multiple flavours of tables. Eg. a view only aplication.
        /// </summary>
        /// <value>TableName</value>
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyTablesTableName")]
        [DefaultValue("<Prefix>_TABLES")]
        public string TablesTableName
        {
            get
            {
                return m_TablesTableName;
            }
            set
            {
                m_TablesTableName = value;
            }
        }

        /// <summary>
        /// Name of the column in the tables table that holds the names of the tables.
        /// </summary>
        /// <value>ColumnName</value>
        [DefaultValue("TABLENAME")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyTablesColumnName")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        public string TablesColumnName
        {
            get
            {
                return m_TablesColumnName;
            }
            set
            {
                m_TablesColumnName = value;
            }
        }

        /// <summary>
        /// The logical name of the (primary) key that the database uses to uniquely identify objects in it.
        /// </summary>
        /// <value>KeyName</value>
        [DefaultValue("EcoKey")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyIdKeyName")]
        public string IdKeyName
        {
            get
            {
                return m_IdKeyName;
            }
            set
            {
                m_IdKeyName = value;
            }
        }

        /// <summary>
        /// The attribute signature describing the IEcoIdMapper that implements conversion between the runtime 'logical' value
        /// of the key and the database 'physical' value.
        /// </summary>
        /// <value>Signature</value>
        [DefaultValue("System.Int32")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyIdKeySignature")]
        public string IdKeySignature
        {
            get
            {
                return m_IdKeySignature;
            }
            set
            {
                m_IdKeySignature = value;
            }
        }

        /// <summary>
        /// The logical name of the column in the table that the database uses to uniquely identify objects in it.
        /// </summary>
        /// <value>ColumnName</value>
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyIdColumnName")]
        [DefaultValue("ECO_ID")]
        public string IdColumnName
        {
            get
            {
                return m_IdColumnName;
            }
            set
            {
                m_IdColumnName = value;
            }
        }

        /// <summary>
        /// Assembly and class name of the IEcoIdMapper that implements conversion between the runtime 'logical' value
        /// of the key and the database 'physical' value.
        /// </summary>
        /// <value>ClassName</value>
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [DefaultValue("DefaultEcoIdMapper.DefaultKeyMapperName")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyIdMapperName")]
        public string IdMapperName
        {
            get
            {
                return m_IdMapperName;
            }
            set
            {
                m_IdMapperName = value;
            }
        }

        /// <summary>
        /// Determines if database should create object ids for new objects, or if the ECO-framework should do it.
        /// The 'IdKeySignature' should be 'AutoInc' if this is 'True'.
        /// </summary>
        /// <value>True if database should create ids, False if ECO should create them</value>
        [DefaultValue(false)]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyIdIsAutoInc")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        public bool IdIsAutoInc
        {
            get
            {
                return m_IdIsAutoInc;
            }
            set
            {
                m_IdIsAutoInc = value;
            }
        }

        /// <summary>
        /// The name of the (and primary) discriminator that the database uses to enable derived classes
        /// in the system. We recommend you keep the default value of this property.
        /// </summary>
        /// <value>DiscriminatorName</value>
        [DefaultValue("EcoType")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyTypeDiscriminatorName")]
        public string TypeDiscriminatorName
        {
            get
            {
                return m_TypeDiscriminatorName;
            }
            set
            {
                m_TypeDiscriminatorName = value;
            }
        }

        /// <summary>
        /// The signature describing the IEcoDiscriminatorValueMapper that implements conversion between the
        /// runtime 'logical' value of the discriminator value and the database 'physical' value.
        /// </summary>
        /// <value>Signature</value>
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyTypeDiscriminatorSignature")]
        [DefaultValue("System.Int16")]
        public string TypeDiscriminatorSignature
        {
            get
            {
                return m_TypeDiscriminatorSignature;
            }
            set
            {
                m_TypeDiscriminatorSignature = value;
            }
        }

        /// <summary>
        /// The signature of the mapper that converts the class name between its runtime value
        /// and the database value.
        /// </summary>
        /// <value>Signature</value>
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyClassNameSignature")]
        [DefaultValue("System.String")]
        public string ClassNameSignature
        {
            get
            {
                return m_ClassNameSignature;
            }
            set
            {
                m_ClassNameSignature = value;
            }
        }

        /// <summary>
        /// Whether default type conditions are assigned in the mapping.
        /// </summary>
        [Browsable(false)]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyAssignDefaultTypeConditions")]
        [DefaultValue(false)]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        public bool AssignDefaultTypeConditions
        {
            get
            {
                return m_AssignDefaultTypeConditions;
            }
            set
            {
                m_AssignDefaultTypeConditions = value;
            }
        }

        /// <summary>
        /// Suffix to add when a reserved word (by SqlDatabaseConfig.IsSqlWord) is found as the name of a table.
        /// </summary>
        [LocalizableDescription(typeof(PersistenceStringRes), "sReservedWordTableSuffix")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [DefaultValue("_TBL")]
        public string ReservedWordTableSuffix
        {
            get
            {
                return m_ReservedWordTableSuffix;
            }
            set
            {
                m_ReservedWordTableSuffix = value;
            }
        }

        /// <summary>
        /// Suffix to add when a reserved word (by SqlDatabaseConfig.IsSqlWord) is found as the name of a column.
        /// </summary>
        [DefaultValue("_COL")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sReservedWordColumnSuffix")]
        public string ReservedWordColumnSuffix
        {
            get
            {
                return m_ReservedWordColumnSuffix;
            }
            set
            {
                m_ReservedWordColumnSuffix = value;
            }
        }

        /// <summary>
        /// The logical name of the configured database that the mapping will be built for. Only classes whose model
        /// database tagged value matches this property are mapped.
        /// </summary>
        [DefaultValue("")]
        [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
        [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyDatabase")]
        public string Database
        {
            get
            {
                return m_Database;
            }
            set
            {
                m_Database = value;
            }
        }

        /// <summary>
        /// The ORMapping built by this builder.
        /// </summary>
        [Browsable(false)]
        public ORMappingDefinition Mapping
        {
            get
            {
                return m_mappingDefinition;
            }
        }

        #endregion

        /// <summary>
        /// SqlConfig used when running the mapping builder.
        /// </summary>
        /// <value>SqlConfig</value>
        [Browsable(false)]
        public SqlDatabaseConfig Config
        {
            get
            {
                return m_config;
            }
        }

        private bool UseTimeStampColumn
        {
            get
            {
                return m_UseTimeStampColumn;
            }
        }

        private bool UseTimeStampTable
        {
            get
            {
                return m_UseTimeStampTable;
            }
        }

        /// <summary>
        /// The mapper dictionary used when mapping this builder.
        /// </summary>
        /// <value>Dictionary of Ecopersistence mappers in the sqlconfig</value>
        [Browsable(false)]
        public PersistenceMapperDictionary MapperDictionary
        {
            get
            {
                return m_MapperDictionary;
            }
        }

        #region Private methods

        /// <summary>
        /// Gets a mapper through the mapper dictionary. Throws an exception if nothing could be found.
        /// </summary>
        /// <param name="type">The type of the mapper</param>
        /// <returns>The mapper found (never null)</returns>
        /// <exception cref="EcoException">If the mapper can not be found</exception>
        private ISingleColumnAttributemapping GetMapper(string type)
        {
            ISingleColumnAttributemapping mapper =
                this.MapperDictionary.FindSingleColumnMappingByName(type);
            // Throws instead of returning null; DiscriminatorMapper and ClassNameMapper return
            // null when not found and fail later on use.
            if (mapper == null)
            {
                throw new EcoException(InterfacesStringRes.sUnableToFindMappingForType(type));
            }

            return mapper;
        }

        /// <summary>
        /// Gets the mapper for Int32 type.
        /// </summary>
        [Browsable(false)]
        public ISingleColumnAttributemapping Int32Mapper
        {
            get
            {
                return this.GetMapper(typeof(System.Int32).ToString());
            }
        }

        /// <summary>
        /// Gets the mapper defined for the EcoKey.
        /// </summary>
        [Browsable(false)]
        public ISingleColumnAttributemapping IdKeyMapper
        {
            get
            {
                return this.GetMapper(this.IdKeySignature);
            }
        }

        /// <summary>
        /// Gets the mapper defined for the Discriminator.
        /// </summary>
        [Browsable(false)]
        public ISingleColumnAttributemapping DiscriminatorMapper
        {
            get
            {
                ISingleColumnAttributemapping mapper =
                    this.MapperDictionary.FindSingleColumnMappingByName(this.TypeDiscriminatorSignature);
                return mapper;
            }
        }

        /// <summary>
        /// Gets the mapper defined for the Class Name
        /// </summary>
        [Browsable(false)]
        public ISingleColumnAttributemapping ClassNameMapper
        {
            get
            {
                ISingleColumnAttributemapping mapper =
                    this.MapperDictionary.FindSingleColumnMappingByName(this.ClassNameSignature);
                return mapper;
            }
        }

        /// <summary>
        /// Name of the table that holds the 'discriminator'/'class name'. Expanded.
        /// </summary>
        private string EffectiveTypeTableName
        {
            get
            {
                // Expanded against the config, so Config must be set by Initialize, PostCreateDb
                // or SystemTableNames before this is read.
                return Common.ExpandName(
                    this.TypeTableName,
                    string.Empty,
                    this.Config.MaxDbIdentifierLength,
                    this.Config,
                    this.ReservedWordTableSuffix);
            }
        }

        /// <summary>
        /// Name of the table that holds the 'names of the persistent tables'. Expanded.
        /// </summary>
        private string EffectiveTablesTableName
        {
            get
            {
                return Common.ExpandName(
                    this.TablesTableName,
                    string.Empty,
                    this.Config.MaxDbIdentifierLength,
                    this.Config,
                    this.ReservedWordTableSuffix);
            }
        }

        #endregion

        #region SetCompatibilityMode

        /// <summary>
        /// Set EcoI defaults.
        /// </summary>
        public void SetEcoIDefaults()
        {
            TypeTableName = "ECO_TYPE";
            TypeColumnName = "BOLD_TYPE";
            ClassNameColumnName = "CLASSNAME";
            TablesTableName = "ECO_TABLES";
            TablesColumnName = "TABLENAME";
            IdKeyName = "EcoKey";
            IdKeySignature = "System.Int32";
            IdColumnName = "BOLD_ID";
            IdMapperName = DefaultEcoIdMapper.DefaultKeyMapperName;
            TypeDiscriminatorName = "EcoType";
            TypeDiscriminatorSignature = "System.Int16";
        }

        /// <summary>
        /// Set EcoII defaults. These are the same as the EcoI defaults.
        /// </summary>
        public void SetEcoIIDefaults()
        {
            this.SetEcoIDefaults();
        }

        /// <summary>
        /// Set EcoIII/IV defaults. These are the same as what is defined as defaults even if the
        /// Mapper is not in SetCompatibilityMode.
        /// </summary>
        public void SetEcoIIIDefaults()
        {
            TypeTableName = "<Prefix>_TYPE";
            TypeColumnName = "ECO_TYPE";
            ClassNameColumnName = "CLASSNAME";
            TablesTableName = "<Prefix>_TABLES";
            TablesColumnName = "TABLENAME";
            IdKeyName = "EcoKey";
            IdKeySignature = "System.Int32";
            IdColumnName = "ECO_ID";
            IdMapperName = DefaultEcoIdMapper.DefaultKeyMapperName;
            TypeDiscriminatorName = "EcoType";
            TypeDiscriminatorSignature = "System.Int16";
        }

        /// <summary>
        /// Sets the defaults of the given compatibility mode. Other modes leave the properties unchanged.
        /// </summary>
        /// <param name="mode">The compatibility mode you are compatible with</param>
        public void SetEcoCompatibilityMode(EcoCompatibilityMode mode)
        {
            switch (mode)
            {
                case EcoCompatibilityMode.EcoI:
                    this.SetEcoIDefaults();
                    break;
                case EcoCompatibilityMode.EcoII:
                    this.SetEcoIIDefaults();
                    break;
                case EcoCompatibilityMode.EcoIII:
                    this.SetEcoIIIDefaults();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the identity defaults to use with an auto increment id key.
        /// </summary>
        public void SetAutoIncIdDefaults()
        {
            IdKeySignature = "AutoInc";
            IdMapperName = "AutoInc";
            IdIsAutoInc = true;
        }

        /// <summary>
        /// Sets the id defaults to use with a guid id key.
        /// </summary>
        public void SetGuidIdDefaults()
        {
            IdKeySignature = typeof(System.Guid).FullName;
            IdMapperName = "Guid";
            IdIsAutoInc = false;
        }

        #endregion

        #region private counterpart methods to Initialize

        /// <summary>
        /// Build FeatureMappings For Class.
        /// </summary>
        /// <param name="c">Class (model)</param>
        /// <param name="def">Class (mapping)</param>
        /// <param name="alias">AliasDefinition</param>
        private void BuildFeatureMappingsForClass(IClass c, ClassDefinition def, AliasDefinition alias)
        {
            // Starts at the first own feature so inherited features are not mapped again; features
            // of child-mapped superclasses are added by the separate walk up the hierarchy.
            for (int i = c.EcoClass.FirstOwnStructuralFeatureIndex;
                 i < c.EcoClass.AllStructuralFeatures.Count;
                 ++i)
            {
                IFeature f = c.EcoClass.AllStructuralFeatures[i];
                if (f is IAttribute)
                {
                    this.BuildMappingForAttribute(def, f as IAttribute, alias);
                }
                if (f is IAssociationEnd)
                {
                    this.BuildMappingForSingleLinks(def, f as IAssociationEnd, alias);
                }
            }
        }

        /// <summary>
        /// Build FeatureMappings For ChildMapped SuperClasses.
        /// </summary>
        /// <param name="c">class (model)</param>
        /// <param name="def">class (mapping)</param>
        /// <param name="alias">Alias Definition</param>
        private void BuildFeatureMappingsForChildMappedSuperClasses(IClass c, ClassDefinition def, AliasDefinition alias)
        {
            IClass super = c.EcoClass.SuperClass;
            if (super != null
                && EcoTaggedValues.TableMapping.GetValue(super.TaggedValues) == TableMapping.Children)
            {
                this.BuildFeatureMappingsForClass(super, def, alias);
                this.BuildFeatureMappingsForChildMappedSuperClasses(super, def, alias);
            }
        }

        /// <summary>
        /// Build FeatureMappings For ParentMapped Class.
        /// </summary>
        /// <param name="c">Class (model)</param>
        /// <param name="def">Class (mapping)</param>
        private void BuildFeatureMappingsForParentMappedClass(IClass c, ClassDefinition def)
        {
            // Skips the chain of parent-mapped superclasses to reach the first ancestor with its
            // own table and stores this class's features in that table's main alias.
            IClass super = c.EcoClass.SuperClass;
            while (super != null
                   && EcoTaggedValues.TableMapping.GetValue(super.TaggedValues) == TableMapping.Parent)
            {
                super = super.EcoClass.SuperClass;
            }
            if (super != null)
            {
                ClassDefinition superDef = this.Mapping.Classes[super.Name];
                this.BuildFeatureMappingsForClass(c, def, superDef.MainAlias);
            }
        }

        private static bool AllParentClassesAreChildMapped(IClass c)
        {
            bool allParentsAreChildMapped = true;
            // Stops at the first superclass that is not child mapped; a class with no superclass
            // counts as all child mapped.
            for (IClass super = c.EcoClass.SuperClass;
                super != null && allParentsAreChildMapped != false;
                super = super.EcoClass.SuperClass)
            {
                allParentsAreChildMapped =
                    allParentsAreChildMapped
                    && EcoTaggedValues.TableMapping.GetValue(super.TaggedValues) == TableMapping.Children;
            }
            return allParentsAreChildMapped;
        }
        /// <summary>
        /// Build Mapping For Class Pass 1.
        /// </summary>
        /// <param name="c">The model class</param>
        /// <returns>ClassDefinition (mapping)</returns>
        private ClassDefinition BuildMappingForClassPass1(IClass c)
        {
            ClassDefinition res = new ClassDefinition(this.m_mappingDefinition);

            if (c.EcoClass.SuperClass != null)
            {
                res.SuperClass = this.m_mappingDefinition.Classes[c.EcoClass.SuperClass.Name];
            }

            res.Name = c.Name;

            // Child mapping is reported as an error for concrete classes, because a child-mapped
            // class has no table for its own instances.
            if (EcoTaggedValues.TableMapping.GetValue(c.TaggedValues) == TableMapping.Children
                && c.EcoClass.IsAbstract == false)
            {
                this.Mapping.Error(InterfacesStringRes.sChildMappedConcreteClass(c.Name));
            }

            // Only root classes get an Id key; subclasses inherit it through SuperClass.
            if (res.SuperClass == null)
            {
                res.Id = new KeyDefinition();
                res.Id.Name = this.IdKeyName;
                res.Id.Signature.Add(this.IdKeySignature);
                res.Id.KeyMapperName = this.IdMapperName;

                res.Id.IsId = true;

                res.Keys.Add(res.Id);
            }

            return res;
        }

        /// <summary>
        /// Build Mapping For Class Pass 2.
        /// </summary>
        /// <param name="res">ClassDefinition</param>
        /// <param name="c">IClass</param>
        private void BuildMappingForClassPass2(ClassDefinition res, IClass c)
        {
            if (EcoTaggedValues.TableMapping.GetValue(c.TaggedValues) == TableMapping.Own)
            {
                string tableName = EcoTaggedValues.TableName.GetValue(c.TaggedValues);
                
                // A root class uses RootTableName when it was changed from "<Default>"; any
                // "<Default>" still in it becomes "<Name>" so ExpandName puts the class name
                // there.
                if (c.EcoClass.SuperClass == null && this.RootTableName != "<Default>")
                {
                    tableName = this.RootTableName.Replace("<Default>", "<Name>");
                }
                
                tableName = Common.ExpandName(
                        tableName,
                        c.Name,
                        this.Config.MaxDbIdentifierLength,
                        this.Config,
                        this.ReservedWordTableSuffix);

                // The alias is the table name plus "_ALIAS", shortened to the identifier limit
                // when the limit is positive; a limit of zero or less means no limit.
                string aliasName = tableName + "_ALIAS";
                if (aliasName.Length > this.Config.MaxDbIdentifierLength
                    && this.Config.MaxDbIdentifierLength > 0)
                {
                    aliasName = aliasName.Substring(1, this.Config.MaxDbIdentifierLength);
                }
                // If shortening made the alias equal to the table name, the last character is
                // replaced with an underscore so alias and table names differ.
                if (aliasName == tableName)
                {
                    // Removes the last character; an underscore is appended in its place.
                    aliasName = aliasName.Remove(aliasName.Length - 1, 1);
                    aliasName = aliasName + '_';
                }

                var dbName = EcoTaggedValues.DatabaseName.GetValue(c.TaggedValues);
                // Tables are looked up per database definition, so classes sharing a table name in
                // the same database share one TableDefinition and its columns.
                DatabaseDefinition db = this.Mapping.Databases[dbName];
                if (db == null)
                {
                    db = new DatabaseDefinition(this.Mapping, dbName);
                    db.AllowImplicitDefinitions = true;
                }
                res.Database = db;
                TableDefinition t = db.Tables[tableName];
                if (t == null)
                {
                    t = new TableDefinition(db, tableName);
                }
                var alias = new AliasDefinition();
                alias.Name = aliasName;
                alias.Table = t;
                // Versioned classes get a TIMESTAMPSTART column; only a root class, or one whose
                // ancestors are all child mapped, also gets TIMESTAMPSTOP, so a table gets a stop
                // column only where no parent table holds it.
                if (c.EcoClass.Versioned)
                {
                    alias.StartTimeColumn = new ColumnReference(alias, alias.Table.GetColumn("TIMESTAMPSTART"));
                    alias.StartTimeColumn.Column.SqlType = this.Int32Mapper.ColumnType(-1);
                    if (c.EcoClass.SuperClass == null || AllParentClassesAreChildMapped(c))
                    {
                        alias.StopTimeColumn = new ColumnReference(alias, alias.Table.GetColumn("TIMESTAMPSTOP"));
                        alias.StopTimeColumn.Column.SqlType = this.Int32Mapper.ColumnType(-1);
                    }
                }
                var akey = new KeyImplementation(alias);
                // The key is found through FindPrimaryKeyDefinition because only root classes got
                // an Id in pass 1; derived classes reach their root's key.
                akey.Key = this.Mapping.FindPrimaryKeyDefinition(res);
                akey.KeyColumns.Add(
                    new ColumnReference(alias, alias.Table.GetColumn(this.IdColumnName)));
                akey.KeyColumns[0].Column.SqlType =
                    this.IdKeyMapper.ColumnType(-1);
                // AutoInc is set only on the root class's key, since only a root has res.Id;
                // derived tables take their id from the root row.
                if (res.Id != null
                    && this.IdIsAutoInc)
                {
                    akey.AutoInc = true;
                }
                alias.Keys.Add(akey);
                res.Aliases.Add(alias);

                // A table shared by several classes gets one primary index; for versioned classes
                // it spans id and start time so each version row is unique.
                if (!alias.Table.HasPrimaryKeyIndex)
                {
                    string indexName = "IX_PK_" + alias.Table.Name;
                    indexName = Common.ExpandName(
                        indexName,
                        string.Empty,
                        this.Config.MaxIndexNameLength,
                        this.Config,
                        this.ReservedWordTableSuffix);
                    var ix = new IndexDefinition(alias.Table, indexName);
                    ix.IsPrimary = true;
                    ix.Columns.Add(akey.KeyColumns[0].Column);
                    if (alias.StartTimeColumn != null)
                    {
                        ix.Columns.Add(alias.StartTimeColumn.Column);
                    }
                    alias.Table.Indices.Add(ix);
                }

                // Build discriminators only for non-inherited classes
                // (An inherited class will always use the superclass' discriminator)
                AliasDefinition existingDiscriminatorAlias = null;
                for (IClass super = c.EcoClass.SuperClass;
                     super != null;
                     super = super.EcoClass.SuperClass)
                {
                    ClassDefinition superDef = this.m_mappingDefinition.Classes[super.Name];
                    if (superDef != null && superDef.Aliases.Count > 0)
                    {
                        existingDiscriminatorAlias = superDef.Aliases.Any;
                    }
                }
                if (existingDiscriminatorAlias == null)
                {
                    var dd = new DiscriminatorDef();
                    dd.Name = this.TypeDiscriminatorName;
                    dd.Signature = this.TypeDiscriminatorSignature;
                    res.Discriminators.Add(dd);

                    // The timestamp pseudo feature is added once per hierarchy, with the
                    // discriminator on the class that starts it.
                    if (this.UseTimeStampColumn == true)
                    {
                        var ts = new AttributeDefinition();
                        ts.Name = "_ECOTIMESTAMP";
                        ts.Alias = alias;
                        ts.AttributeMapper = typeof(System.Int32).ToString();
                        ts.Columns.Add(alias.Table.GetColumn("ECO_TIMESTAMP"));
                        ts.Columns[0].AllowNull = false;
                        ts.Columns[0].SqlType =
                            this.Int32Mapper.ColumnType(-1);
                        ts.Pseudo = true;
                        res.Features.Add(ts);
                    }
                }
                var dscol = new DiscriminatorImplementation(alias);
                dscol.Discriminator =
                    ORMappingDefinition.FindDiscriminator(res, this.TypeDiscriminatorName);
                dscol.ColumnRef =
                    new ColumnReference(alias, alias.Table.GetColumn(this.TypeColumnName));
                dscol.ColumnRef.Column.SqlType =
                    this.DiscriminatorMapper.ColumnType(-1);
                alias.Discriminators.Add(dscol);

                // Child-mapped superclasses have no table of their own, so their features are
                // stored as columns in this class's table, before the class's own features.
                this.BuildFeatureMappingsForChildMappedSuperClasses(c, res, alias);
                this.BuildFeatureMappingsForClass(c, res, alias);
            }
            else if (EcoTaggedValues.TableMapping.GetValue(c.TaggedValues) == TableMapping.Parent)
            {
                this.BuildFeatureMappingsForParentMappedClass(c, res);
            }
            
            // Looks up the stored code by the current class name, then by each comma-separated
            // former name; the first former name that matches is moved to the current name so the
            // class keeps its code after a rename.
            object o = this.types[c.Name];
            if (o == null)
            {
                string fn = EcoTaggedValues.FormerNames.GetValue(c.TaggedValues);
                foreach (string s in fn.Split(','))
                {
                    // Once a former name matched, o is no longer null and the remaining former
                    // names are skipped.
                    if (o == null && s.Trim().Length > 0)
                    {
                        o = this.types[s.Trim()];
                        if (o != null)
                        {
                            this.types.Remove(s.Trim());
                            this.types[c.Name] = o;
                        }
                    }
                }
            }
            if (o != null)
            {
                // Codes in the hashtable come only from the database read or from
                // EnsureTypesForAllClasses, both of which store shorts; any other boxed type stops
                // the build here.
                if (!(o is short))
                {
                    throw new EcoException("Internal Error. Unknown type of discriminator: " + o.GetType().ToString());
                }
                short dv = (short)o;
                // Keeps highestUsedType at or above every code in use, so newly assigned codes
                // never collide with renamed classes' codes.
                if (dv > this.highestUsedType)
                {
                    this.highestUsedType = dv;
                }

                var dvl = new DiscriminatorValue();
                dvl.Discriminator =
                    ORMappingDefinition.FindDiscriminator(res, this.TypeDiscriminatorName);
                dvl.Class_ = res;
                dvl.Value = dv.ToString(CultureInfo.InvariantCulture);
                dvl.IsFinal = false;
                res.DiscriminatorValues.Add(dvl);
            }
        }

        /// <summary>
        /// Build Mapping For Attribute.
        /// </summary>
        /// <param name="classDef">ClassDefinition (mapping)</param>
        /// <param name="a">IAttribute (model)</param>
        /// <param name="alias">AliasDefinition</param>
        private void BuildMappingForAttribute(ClassDefinition classDef, IAttribute a, AliasDefinition alias)
        {
            if (!a.EcoAttribute.Persistent)
            {
                return;
            }
            var res = new AttributeDefinition();
            res.Name = a.Name;
            res.Alias = alias;
            string mapper = EcoTaggedValues.PMapperName.GetValue(a.TaggedValues);
            // "<Default>" means no explicit mapper, so lookup falls back to a class.attribute
            // entry, then to the attribute's runtime type name.
            if (mapper == "<Default>")
            {
                mapper = string.Empty;
            }
            if (mapper != null && mapper.Length > 0)
            {
                res.AttributeMapper = mapper;
            }

            if (alias != null && alias.Table != null)
            {
                var c = alias.Table.GetColumn(
                    Common.ExpandName(
                        EcoTaggedValues.ColumnName.GetValue(a.TaggedValues),
                        a.Name,
                        this.Config.MaxDbIdentifierLength,
                        this.Config,
                        this.ReservedWordColumnSuffix));

                c.AllowNull = a.EcoAttribute.AllowNull;
                // 255 is kept when the model's Length cannot be read because it is missing, not a
                // number or too large.
                c.Length = 255;
                try
                {
                    c.Length = a.EcoAttribute.Length;
                }
                catch (System.ArgumentNullException)
                {
                }
                catch (System.FormatException)
                {
                }
                catch (System.OverflowException)
                {
                }

                ISingleColumnAttributemapping am =
                    this.MapperDictionary.FindSingleColumnMappingByName(mapper);
                if (am == null)
                {
                    // An explicitly named mapper that is not registered is an error rather than
                    // falling back to the type mapper.
                    if (mapper != string.Empty)
                    {
                        throw new EcoException(InterfacesStringRes.sUnableToFindMappingForType(mapper));
                    }
                    am = this.MapperDictionary.FindSingleColumnMappingByName(
                        classDef.Name + "." + a.Name);
                }
                if (am == null)
                {
                    am = this.MapperDictionary.FindSingleColumnMappingByName(
                        a.Type_.ObjectType.ToString());
                }
                if (am == null)
                {
                    throw new EcoException(InterfacesStringRes.sUnableToFindMappingForType(a.Type_.ObjectType.ToString()));
                }
                c.SqlType = am.ColumnType(c.Length);

                c.DefaultValue =
                    am.DefaultDbValue(a.EcoAttribute.DefaultDbValue, this.Config);

                res.Columns.Add(c);
            }

            classDef.Features.Add(res);
        }

        /// <summary>
        /// Build Mapping For SingleLinks.
        /// </summary>
        /// <param name="classDef">Class (mapping)</param>
        /// <param name="ae">AssociationEnd (model)</param>
        /// <param name="alias">AliasDefinition</param>
        private void BuildMappingForSingleLinks(ClassDefinition classDef, IAssociationEnd ae, AliasDefinition alias)
        {
            // Only to-one ends that are plain or inner links, persistent and stored in this object get a
            // column; collections and other ends are stored on the other side.
            if (ae.Multiplicity.Upper == 1
                && (ae.AssociationEndKind == AssociationEndKind.Normal
                    || ae.AssociationEndKind == AssociationEndKind.InnerLink)
                && ae.EcoAssociationEnd.Persistent
                && ae.EcoAssociationEnd.IsStoredInObject)
            {
                var sl = new SingleLinkDefinition();
                sl.Name = ae.Name;
                sl.Alias = alias;
                if (alias != null && alias.Table != null)
                {
                    sl.OtherEnd = this.Mapping.Classes[ae.Type_.Name];
                    // When the target class is not in this mapping (another database or not
                    // persistent), the link is kept by name with the "<Primary>" key and no
                    // column, index or foreign key is made.
                    if (sl.OtherEnd == null)
                    {
                        sl.OtherEndName = ae.Type_.Name;
                        sl.KeyName = "<Primary>";
                    }
                    else
                    {
                        sl.Key = this.Mapping.FindPrimaryKeyDefinition(sl.OtherEnd);

                        ColumnDefinition c = alias.Table.GetColumn(
                            Common.ExpandName(
                                EcoTaggedValues.ColumnName.GetValue(ae.TaggedValues),
                                ae.Name,
                                this.Config.MaxDbIdentifierLength,
                                this.Config,
                                this.ReservedWordColumnSuffix));
                        c.AllowNull = true;
                        c.SqlType = this.MapperDictionary.FindSingleColumnMappingByName(sl.Key.Signature[0]).ColumnType(-1);
                        sl.Columns.Add(c);

                        IndexDefinition i = new IndexDefinition(alias.Table, Common.ExpandName(
                            "IX_" + alias.Table.Name + "_" + ae.Name, string.Empty, this.Config.MaxIndexNameLength, this.Config, string.Empty));
                        i.Columns.Add(sl.Columns[0]);
                        alias.Table.Indices.Add(i);

                        // A foreign key is made only when the target has exactly one alias with a
                        // single-column id key, so the constraint references one column.
                        if (sl.OtherEnd.Aliases.Count == 1
                            && sl.OtherEnd.Aliases.Any.Keys[this.IdKeyName] != null)
                        {
                            KeyImplementation pk = sl.OtherEnd.Aliases.Any.Keys[this.IdKeyName];
                            if (pk.KeyColumns.Count == 1)
                            {
                                ForeignKeyDefinition fk = new ForeignKeyDefinition(alias.Table, "FK_" + alias.Table.Name + "_" + sl.Columns[0].Name);
                                fk.ForeignColumns.Add(pk.KeyColumns[0].Column);
                                fk.OwnColumns.Add(sl.Columns[0]);
                                alias.Table.ForeignKeys.Add(fk);
                            }
                        }
                    }

                    // An order column is added when the opposite end is unordered; its name is the
                    // column tagged value with "_O" appended.
                    if (ae.OppositeEnd.Ordering == OrderingKind.Unordered)
                    {
                        sl.OrderColumn = new ColumnReference(alias,
                            alias.Table.GetColumn(Common.ExpandName(
                                EcoTaggedValues.ColumnName.GetValue(ae.TaggedValues) + "_O",
                                ae.Name,
                                this.Config.MaxDbIdentifierLength,
                                this.Config,
                                this.ReservedWordColumnSuffix)));
                        sl.OrderColumn.Column.SqlType =
                            this.Int32Mapper.ColumnType(-1);
                        sl.OrderColumn.Column.AllowNull = true;
                    }
                }
                classDef.Features.Add(sl);
            }
        }

        /// <summary>
        /// Gets the discriminator values from a database connection and add it to the database builder hashtable.
        /// </summary>
        /// <param name="db">Database connection (IDatabase)</param>
        private void GetDiscriminatorValuesFromConnection(IDatabase db)
        {
            IQuery q = db.GetQuery();
            try
            {
                q.AssignSqlText(
                    string.Format(
                    CultureInfo.InvariantCulture, 
                    "SELECT {0}, {1} FROM {2}", 
                    this.ClassNameColumnName,
                    this.TypeColumnName,
                    this.EffectiveTypeTableName));
                q.Open();
                
                try
                {
                    while (!q.Eof)
                    {
                        // A class name already in the hashtable is skipped, so the first row read
                        // for a name wins; PostEvolveDb relies on this to keep codes from
                        // Initialize.
                        string s = this.ClassNameMapper.ColumnToValue(q[0].Value) as string;
                        if (!this.types.ContainsKey(s))
                        {
                            // The unboxing cast requires the discriminator mapper to return a
                            // boxed short; any other value type throws InvalidCastException.
                            short value =
                                (short)this.DiscriminatorMapper.ColumnToValue(q[1].Value);
                            if (value > this.highestUsedType)
                            {
                                this.highestUsedType = value;
                            }
                            this.types.Add(s, value);
                        }
                        q.Next();
                    }
                }
                finally
                {
                    // Close and ReleaseQuery are nested in separate finally blocks so the query is
                    // released even when reading rows or closing fails.
                    q.Close();
                }
            }
            finally
            {
                db.ReleaseQuery(q);
            }
        }
        #endregion

        #region IORMappingProvider Members

        #region private initialize data structures

        /// <summary>
        /// Initialize the mapping
        /// </summary>
        /// <param name="typeSystem">The typesystem from which we are getting the object mapping</param>
        /// <param name="db">The database connection from which we are getting the object mapping</param>
        /// <param name="config">SqlConfig we are going to use for the mapper</param>
        /// <param name="addMissingTypes">If true, discriminator values are added for classes that have none.</param>
        public void Initialize(IEcoTypeSystem typeSystem,
                               IDatabase db,
                               SqlDatabaseConfig config,
                               bool addMissingTypes)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }
            // Reset to -1 so the first code handed out by EnsureTypesForAllClasses is 0 when
            // neither the database nor the model supplies any existing codes; codes read later
            // raise it to the highest seen.
            this.highestUsedType = -1;
            this.m_config = config;

            this.m_MapperDictionary = config.PersistenceMappers.GetMapperDictionary();

            this.m_mappingDefinition = new ORMappingDefinition();

            this.m_UseTimeStampTable = this.Config.UseTimestampTable;
            this.m_UseTimeStampColumn = this.Config.UseTimestampColumn;

            // Codes already stored in the type table are read before the model is walked, so pass
            // 2 and EnsureTypesForAllClasses reuse them instead of assigning new ones.
            if (db != null)
            {
                if (!db.Connected)
                {
                    throw new System.ArgumentException(InterfacesStringRes.sConnectionNotOpen);
                }

                this.GetDiscriminatorValuesFromConnection(db);
            }

            // Two passes are needed: pass 1 creates every ClassDefinition and its Id key, and pass
            // 2 looks up superclass and link target definitions by name, which must already exist
            // in Mapping.Classes.
            if (typeSystem != null)
            {
                for (int i = 0; i < typeSystem.AllClasses.Count; ++i)
                {
                    IClass c = typeSystem.AllClasses[i];
                    // Only persistent classes whose database tagged value equals Database are
                    // mapped; with the default empty Database only classes tagged with an empty
                    // name match.
                    if (c.EcoClass.Persistent
                        && EcoTaggedValues.DatabaseName.GetValue(c.TaggedValues) == this.Database)
                    {
                        this.m_mappingDefinition.Classes.Add(
                            this.BuildMappingForClassPass1(typeSystem.AllClasses[i]));
                    }
                }

                // Pass 2 runs in AllClasses order; a class whose superclass is handled later finds
                // no aliases on that superclass yet and builds its own discriminator.
                for (int i = 0; i < typeSystem.AllClasses.Count; ++i)
                {
                    IClass c = typeSystem.AllClasses[i];
                    if (c.EcoClass.Persistent
                        && EcoTaggedValues.DatabaseName.GetValue(c.TaggedValues) == this.Database)
                    {
                        this.BuildMappingForClassPass2(this.m_mappingDefinition.Classes[c.Name], c);
                    }
                }
            }

            // New codes are appended after highestUsedType, so this must run after both the
            // database read and pass 2 have raised it.
            if (addMissingTypes == true)
            {
                this.EnsureTypesForAllClasses();
            }
        }

        #endregion

        #region EnsureTypes For All Classes

        /// <summary>
        /// Ensure Types For All Classes.
        /// </summary>
        private void EnsureTypesForAllClasses()
        {
            // Each class without a code gets highestUsedType + 1; for example with stored codes 0,
            // 1 and 4 the next two unmapped classes get 5 and 6.
            foreach (ClassDefinition cd in this.Mapping.Classes)
            {
                if (!this.types.ContainsKey(cd.Name))
                {
                    this.highestUsedType++;
                    // The counter is an int but codes are stored as short; the cast is unchecked,
                    // so past short.MaxValue it wraps to negative numbers.
                    short val = (short)this.highestUsedType;
                    this.types.Add(cd.Name, val);

                    var dvl = new DiscriminatorValue();
                    // Uses the discriminator found through FindDiscriminator for the class, so an
                    // inherited class shares the one defined on its root.
                    dvl.Discriminator = ORMappingDefinition.FindDiscriminator(cd, this.TypeDiscriminatorName);
                    dvl.Value = val.ToString(CultureInfo.InvariantCulture);
                    dvl.IsFinal = false;
                    cd.DiscriminatorValues.Add(dvl);
                }
            }
        }

        #endregion

        #region SaveTypesToDb (Helper)

        /// <summary>
        /// Save Types To Db.
        /// </summary>
        /// <param name="execQ">IExecQuery</param>
        private void SaveTypesToDb(IExecQuery execQ)
        {
            foreach (DictionaryEntry de in this.types)
            {
                execQ.AssignSqlText(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "INSERT INTO {0} ({1}, {2}) VALUES (:DISCVALUE, :CLASSNAME)",
                        this.EffectiveTypeTableName,
                        this.TypeColumnName,
                        this.ClassNameColumnName));
                // Every entry in the hashtable is written, including codes read from the database
                // for classes no longer in the model.
                this.DiscriminatorMapper.ValueToParameter(de.Value, execQ.ParamByName("DISCVALUE"));
                this.ClassNameMapper.ValueToParameter(de.Key, execQ.ParamByName("CLASSNAME"));
                execQ.ExecSql();
            }
        }
        #endregion

        #region IORMappingProvider Members

        /// <summary>
        /// This method is called after Db.CreateAll(). It creates or clears the type table
        /// and fills it with the discriminator values.
        /// </summary>
        /// <param name="db">The database connection to work on</param>
        /// <param name="sqlDatabaseConfig">The config we are working in</param>
        /// <param name="newMapping">The objectmapping we are using</param>
        public void PostCreateDb(
            IDatabase db,
            SqlDatabaseConfig sqlDatabaseConfig,
            ORMappingDefinition newMapping)
        {
            if (db == null)
            {
                throw new ArgumentNullException("db");
            }
            if (sqlDatabaseConfig == null)
            {
                throw new ArgumentNullException("sqlDatabaseConfig");
            }

            if (!db.Connected)
            {
                throw new ArgumentException(InterfacesStringRes.sConnectionNotOpen);
            }

            this.m_config = sqlDatabaseConfig;
            this.m_MapperDictionary = sqlDatabaseConfig.PersistenceMappers.GetMapperDictionary();

            // An existing type table is only cleared, which needs no schema change, so it always
            // runs in a transaction; creating it runs in one only where the config allows metadata
            // changes in transactions.
            bool typeTableAlreadyExists =
                db.AllTableNames(this.EffectiveTypeTableName, false).Count == 1;
            bool allowMetadataChangesInTransaction =
                typeTableAlreadyExists
                || sqlDatabaseConfig.AllowMetadataChangesInTransaction;
            IExecQuery execQ = null;
            if (allowMetadataChangesInTransaction)
            {
                db.StartTransaction();
            }
            try
            {
                execQ = db.GetExecQuery();

                if (typeTableAlreadyExists)
                {
                    execQ.AssignSqlText(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "DELETE FROM {0}", 
                            this.EffectiveTypeTableName));
                    execQ.ExecSql();
                }
                else
                {
                    execQ.AssignSqlText(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "CREATE TABLE {0} ({1} {3} {5}, {2} {4} {5})",
                            this.EffectiveTypeTableName,
                            this.TypeColumnName,
                            this.ClassNameColumnName,
                            this.DiscriminatorMapper.ColumnType(-1),
                            this.ClassNameMapper.ColumnType(255),
                            sqlDatabaseConfig.SQLforNotNull));
                    execQ.ExecSql();
                }
                if (allowMetadataChangesInTransaction)
                {
                    db.Commit();
                }
            }
            catch (Exception)
            {
                if (allowMetadataChangesInTransaction)
                {
                    db.RollBack();
                }
                throw;
            }
            finally
            {
                db.ReleaseExecQuery(execQ);
            }

            // The codes and the tables-table row are written in their own transaction after the
            // table exists, and are rolled back together on failure.
            db.StartTransaction();
            try
            {
                execQ = db.GetExecQuery();
                this.SaveTypesToDb(execQ);

                execQ.AssignSqlText(
                    string.Format(
                        CultureInfo.InvariantCulture, 
                        "INSERT INTO {0} ({1}) VALUES ('{2}')", 
                        this.EffectiveTablesTableName,
                        this.TablesColumnName,
                        this.EffectiveTypeTableName.Replace("'", "''")));
                execQ.ExecSql();

                db.Commit();
            }
            catch
            {
                db.RollBack();
                throw;
            }
            finally
            {
                db.ReleaseExecQuery(execQ);
            }
        }

        /// <summary>
        /// Does nothing for this builder.
        /// </summary>
        /// <param name="db">The database to analyze</param>
        /// <param name="sqlDatabaseConfig">The config we are working with</param>
        /// <param name="newMapping">The mapping we are using.</param>
        public void SaveMappingInfo(
            IDatabase db,
            SqlDatabaseConfig sqlDatabaseConfig,
            ORMappingDefinition newMapping)
        {
        }

        /// <summary>
        /// This method is called after Db.EvolveUsingBackup() and refills the type table.
        /// </summary>
        /// <param name="db">The database to analyze</param>
        /// <param name="sqlDatabaseConfig">The config we are working with</param>
        /// <param name="newMapping">The mapping we are using.</param>
        public void PostEvolveDb(
            IDatabase db,
            SqlDatabaseConfig sqlDatabaseConfig,
            ORMappingDefinition newMapping)
        {
            if (db == null)
            {
                throw new ArgumentNullException("db");
            }

            if (!db.Connected)
            {
                throw new ArgumentException(InterfacesStringRes.sConnectionNotOpen);
            }

            // Rows from the database are merged first; names already in the hashtable keep their
            // codes and only new names are added before the table is rewritten.
            this.GetDiscriminatorValuesFromConnection(db);

            IExecQuery execQ = null;
            db.StartTransaction();
            try
            {
                execQ = db.GetExecQuery();
                // The table is emptied and refilled in one transaction, so a failed insert
                // restores the previous contents.
                execQ.AssignSqlText(
                    string.Format(
                        CultureInfo.InvariantCulture, 
                        "DELETE FROM {0}", 
                        this.EffectiveTypeTableName));
                execQ.ExecSql();

                this.SaveTypesToDb(execQ);

                db.Commit();
            }
            catch
            {
                db.RollBack();
                throw;
            }
            finally
            {
                db.ReleaseExecQuery(execQ);
            }
        }

        /// <summary>
        /// Returns additional system tables
        /// </summary>
        /// <param name="config">SqlDatabaseConfig we are using</param>
        /// <returns>The additional system tables created.</returns>
        public StringCollection SystemTableNames(SqlDatabaseConfig config)
        {
            // Stores the config because EffectiveTypeTableName reads its identifier length and
            // reserved words.
            this.m_config = config;
            StringCollection sc = new StringCollection();
            sc.Add(this.EffectiveTypeTableName);
            return sc;
        }
        #endregion

        #endregion
    }
}
