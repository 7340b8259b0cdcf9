/*
 * Fills in SQL column types across a whole OR mapping in place, using a private instance that the
 * static entry point creates and runs. The run makes four passes in a fixed order: attribute
 * columns, then alias columns (discriminators, keys, start and stop time), then single-link
 * columns, then a check that only issues warnings. Types come from persistence mappers looked up
 * by name in the config's mapper dictionary. A column that already has a type is left alone, so
 * earlier passes win over later ones, except where a single link forces a copy. When the config is
 * null no mapper lookups happen, and only auto-increment id types, key nullability and single-link
 * copies are applied.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Interfaces;
namespace Elrevia.Eco.Persistence.ORMapping
{
    /// <summary>
    /// Handles automatic configuration of column types. It takes a basic mapping, i.e.
    /// one that defines what classes are stored, what names the tables and columns,
    /// and adds type information to columns from attribute mappings. 
    /// 
    /// While it is possible to do this 'on the fly', doing this pre-processing is
    /// somewhat faster.
    /// </summary>
    public class ColumnTypeFixer
    {
        /// <summary>
        /// Loads sql types based on the mapping of the respective columns and from
        /// the configuration.
        /// </summary>
        public static void FixTypes(ORMappingDefinition mapping, SqlDatabaseConfig config, IEcoTypeSystem model)
        {
            // Each call builds its own fixer, so no state is shared between runs.
            ColumnTypeFixer fixer = new ColumnTypeFixer(mapping, config, model);
            fixer.Fixit();
        }

#region privs

        private ColumnTypeFixer(ORMappingDefinition mapping, SqlDatabaseConfig config, IEcoTypeSystem model)
        {
            m_Mapping = mapping;
            m_Config = config;
            // Without a config the dictionary and Int32 mapper stay null; every method that uses
            // them checks m_Config first.
            if (config != null)
            {
                m_MapperDictionary = config.PersistenceMappers.GetMapperDictionary();
                // The Int32 mapper is found under the type's full name string and is reused for
                // start time, stop time and order columns.
                m_Int32Mapper = m_MapperDictionary.FindSingleColumnMappingByName(typeof(Int32).ToString());
            }
            m_Model = model;
        }

        /// <summary>
        /// Passes the mapper's type for the given length to the string overload; callers here pass
        /// -1 as the length for discriminator, key, time and order columns.
        /// </summary>
        private void EnsureType(ColumnDefinition col, ISingleColumnAttributemapping mapping, int length)
        {
            EnsureType(col, mapping.ColumnType(length));
        }

        private void EnsureType(ColumnDefinition col, string sqlType)
        {
            // Only fix column if type is missing. If the column is (or appears to be)
            // explicitely mapped - i.e. the user has manually specified types or this
            // has already been ran - they never override each other.
            if (col.SqlType == null || col.SqlType.Length == 0)
            {
                ForceType(col, sqlType);
            }
        }

        /// <summary>
        /// Unlike EnsureType, this overwrites any type already on the column. A column flagged
        /// TypeIsExplicit is never changed, and in debug builds the attempt also fails an assertion
        /// naming the table, column and both types.
        /// </summary>
        private static void ForceType(ColumnDefinition col, string sqlType)
        {
            Debug.Assert(!col.TypeIsExplicit, String.Format("Attempt to set column \"{0}.{1}\" to have another type ({2}) while the explicit type has already been set ({3})", col.Table, col.Name, sqlType, col.SqlType));
            if (!col.TypeIsExplicit)
            {
                col.SqlType = sqlType;
            }
        }

        private void EnsureTypes(ColumnCollection cols, IAttributemapping mapping)
        {
            if (mapping == null)
            {
                throw new ArgumentNullException("mapping");
            }
            if (cols == null)
            {
                throw new ArgumentNullException("cols");
            }
            // All types come from one call that uses the first column's length, so cols must not
            // be empty and the mapping must return at least cols.Count types.
            string[] types = mapping.ColumnTypes(cols[0].Length);
            for (int i = 0; i < cols.Count; i++)
            {
                EnsureType(cols[i], types[i]);
            }
        }

        private ORMappingDefinition m_Mapping;
        private SqlDatabaseConfig m_Config;
        private IEcoTypeSystem m_Model;
        private PersistenceMapperDictionary m_MapperDictionary;
        private ISingleColumnAttributemapping m_Int32Mapper;

        private void Fixit()
        {
            IClass umlClass;
            IFeature feat;
            AttributeDefinition attrDef;
            // Attributes go first, so attribute mappers claim their columns before the alias and
            // link passes. Features that are not attributes in the model, or not
            // AttributeDefinitions in the mapping, are skipped.
            foreach (ClassDefinition classDef in m_Mapping.Classes)
            {
                umlClass = m_Model.GetClassifierByName(classDef.Name) as IClass;
                foreach (StructuralFeatureDefinition structDef in classDef.Features)
                {
                    feat = umlClass.EcoClass.AllStructuralFeatures.GetItemByName(structDef.Name) as IAttribute;
                    attrDef = structDef as AttributeDefinition;
                    if (feat != null & attrDef != null)
                    {
                        FixAttribute(attrDef, (IAttribute)feat);
                    }
                }
            }
            // The alias pass must run before the single-link pass, because FixSingleLink copies
            // types from the key columns this pass fills in.
            foreach (ClassDefinition classDef in m_Mapping.Classes)
            {
                foreach (AliasDefinition aliasDef in classDef.Aliases)
                {
                    FixAlias(aliasDef);
                }
            }
            IClass iclass;
            IFeature ifeature;
            foreach (ClassDefinition classDef in m_Mapping.Classes)
            {
                iclass = m_Model.GetClassifierByName(classDef.Name) as IClass;
                foreach (StructuralFeatureDefinition structDef in classDef.Features)
                {
                    ifeature = iclass.EcoClass.AllStructuralFeatures.GetItemByName(structDef.Name);

                    // Only features that are association ends in the model and single links in the
                    // mapping are handled here.
                    if (ifeature is IAssociationEnd && structDef is SingleLinkDefinition)
                    {
                        FixSingleLink(structDef as SingleLinkDefinition);
                    }
                }
            }
            System.Collections.Hashtable columnByName;// Find badly cased columns
            foreach (DatabaseDefinition dbDef in m_Mapping.Databases)
            {
                foreach (TableDefinition tableDef in dbDef.Tables)
                {
                    // Names are compared case-insensitively under the invariant culture, so "Name"
                    // and "NAME" in one table produce a warning, as does an exact repeat. The
                    // table is rebuilt for each TableDefinition, so columns in different tables
                    // never clash.
                    columnByName = new System.Collections.Hashtable(new CaseInsensitiveHashCodeProvider(System.Globalization.CultureInfo.InvariantCulture), new CaseInsensitiveComparer(System.Globalization.CultureInfo.InvariantCulture));
                    foreach (ColumnDefinition col in tableDef.Columns)
                    {
                        if (columnByName[col.Name] != null)
                        {
                            m_Mapping.Warning(InterfacesStringRes.sDuplicateColumnsWithDifferentCase(tableDef.Name, col.Name, ((ColumnDefinition)columnByName[col.Name]).Name));
                        }
                        // The later column replaces the earlier one, so a third match is reported
                        // against the second.
                        columnByName[col.Name] = col;
                        // A column still lacking a type after all passes only gets a warning; the
                        // run is not stopped.
                        if (col.SqlType == null || col.SqlType.Length == 0)
                        {
                            m_Mapping.Warning("Missing type for column: " + tableDef.Name + "." + col.Name);
                        }
                    }
                }
            }
        }

        private void FixAlias(AliasDefinition aliasDef)
        {
            foreach (DiscriminatorImplementation typeDiscriminatorImpl in aliasDef.Discriminators)
            {
                if (m_Config != null)
                {
                    // Discriminator columns use the mapper named by the discriminator's signature.
                    EnsureType(typeDiscriminatorImpl.ColumnRef.Column, m_MapperDictionary.FindSingleColumnMappingByName(typeDiscriminatorImpl.Discriminator.Signature), -1);
                }
            }
            foreach (KeyImplementation keyImpl in aliasDef.Keys)
            {
                // The auto-increment type is set before the signature loop. Because EnsureType
                // never overwrites, the first column of an auto-increment id key keeps this type
                // rather than the signature mapper's.
                if (keyImpl.Key.IsId && keyImpl.AutoInc && keyImpl.Key.KeyMapper is IAutoIncIdMapper)
                {
                    EnsureType(keyImpl.KeyColumns[0].Column, ((IAutoIncIdMapper)keyImpl.Key.KeyMapper).ColumnTypeForAutoInc());
                }
                for (int i = 0; i < keyImpl.KeyColumns.Count; i++)
                {
                    if (m_Config != null)
                    {
                        EnsureType(keyImpl.KeyColumns[i].Column, m_MapperDictionary.FindSingleColumnMappingByName(keyImpl.Key.Signature[i]), -1);
                    }
                    // Every key column is made non-nullable, whether or not a config is present.
                    keyImpl.KeyColumns[i].Column.AllowNull = false;
                }
            }
            // Start and stop time columns are typed with the Int32 mapper.
            if (m_Config != null)
            {
                if (aliasDef.StartTimeColumn != null)
                {
                    EnsureType(aliasDef.StartTimeColumn.Column, m_Int32Mapper, -1);
                }
                if (aliasDef.StopTimeColumn != null)
                {
                    EnsureType(aliasDef.StopTimeColumn.Column, m_Int32Mapper, -1);
                }
            }
        }

        private void FixSingleLink(SingleLinkDefinition singleLinkDef)
        {
            if (m_Config != null && singleLinkDef.OrderColumn != null)
            {
                EnsureType(singleLinkDef.OrderColumn.Column, m_Int32Mapper, -1);
            }
            // Link columns are matched by index to the columns of the key's first implementation,
            // and ForceType overwrites any non-explicit type. For example, a link with two columns
            // takes the types of KeyColumns[0] and [1], so that implementation must have at least
            // as many columns. If a referenced column has no type yet, the link column gets that
            // same missing value.
            if (singleLinkDef.Key != null && singleLinkDef.Key.KeyImplementations.Count > 0)
            {
                // There should be ONE other key implementation...
                for (int i = 0; i < singleLinkDef.Columns.Count; i++)
                {
                    KeyImplementation keyImpl = singleLinkDef.Key.KeyImplementations[0];
                    ColumnDefinition linkedColumn = keyImpl.KeyColumns[i].Column;
                    ForceType(singleLinkDef.Columns[i], linkedColumn.SqlType);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as the name resolves to a mapper, even if the columns already had
        /// types. A single-column mapper wins over a multi-column one of the same name and types
        /// only the first column, using its Length. Returns false for a null name, a null config or
        /// an unknown name.
        /// </summary>
        private bool FindAndUseMapper(AttributeDefinition attrDef, string mapperName)
        {
            if (mapperName != null && m_Config != null)
            {
                ISingleColumnAttributemapping singleMapping = m_MapperDictionary.FindSingleColumnMappingByName(mapperName);
                if (singleMapping != null)
                {
                    EnsureType(attrDef.Columns[0], singleMapping.ColumnType(attrDef.Columns[0].Length));

                    return true;
                }
                IAttributemapping multiMapping = m_MapperDictionary.FindMappingByName(mapperName);
                if (multiMapping != null)
                {
                    EnsureTypes(attrDef.Columns, multiMapping);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries up to three mapper names and stops at the first that resolves: the explicit
        /// AttributeMapper, then the owner-qualified name, then the string form of the attribute's
        /// ObjectType. For attribute Name on class Person, the second try is "Person.Name".
        /// </summary>
        private void FixAttribute(AttributeDefinition attrDef, IAttribute attr)
        {
            if (!FindAndUseMapper(attrDef, attrDef.AttributeMapper))
            {
                if (!FindAndUseMapper(attrDef, attr.Owner.Name + "." + attr.Name))
                {
                    FindAndUseMapper(attrDef, attr.Type_.ObjectType.ToString());
                }
            }
        }
#endregion privs
    }
}
