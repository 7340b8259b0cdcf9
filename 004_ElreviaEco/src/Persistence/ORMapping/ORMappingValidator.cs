/*
 * Checks an OR mapping against the model and config, reporting each problem through the mapping's
 * Error method and carrying on, and completes parts of the mapping as it goes. ValidateMapping
 * first checks each class definition against the model. It then walks the model's classes in index
 * order and validates each mapped one: aliases with their key and discriminator implementations,
 * key definitions, ids, discriminator definitions and values, features and auto-increment keys.
 * Along the way it sets each ClassId, resolves each single link's other end and key, and may add
 * generated link columns. The classes-with-id table is shared across classes, so what a subclass
 * inherits depends on its superclass being validated earlier in that order.
 */
using System;
using System.Xml.Serialization;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Persistence.ORMapping
{
    public class ORMappingValidator
    {
        #region props
        private ORMappingDefinition m_Mapping;
        public ORMappingDefinition Mapping
        {
            get
            {
                return m_Mapping;
            }
        }

        private IEcoTypeSystem m_TypeSystem;
        public IEcoTypeSystem TypeSystem
        {
            get
            {
                return m_TypeSystem;
            }
        }

        private SqlDatabaseConfig m_Config;
        public SqlDatabaseConfig Config
        {
            get
            {
                return m_Config;
            }
        }
        #endregion

        /// <summary>
        /// Stays null when no config is given, in which case key signature entries are not checked
        /// against known mappers.
        /// </summary>
        private PersistenceMapperDictionary m_MapperDictionary;

        public ORMappingValidator(ORMappingDefinition mapping, IEcoTypeSystem typeSystem, SqlDatabaseConfig config)
        {
            m_Mapping = mapping;
            m_TypeSystem = typeSystem;
            m_Config = config;
            if(config != null) {
                m_MapperDictionary = config.PersistenceMappers.GetMapperDictionary();
            }
        }

        /// <summary>
        /// Holds each ClassDefinition that declares or inherits an id, keyed and valued by itself;
        /// the superclass entry tells ValidateClassMapping whether an id is inherited.
        /// </summary>
        private System.Collections.Hashtable m_classesWithId = new System.Collections.Hashtable();

		public void ValidateMapping()
		{
			// A definition whose class is not in the model is reported here and never reaches
			// ValidateClassMapping, since the second loop visits only model classes.
			foreach(ClassDefinition classDef in Mapping.Classes)
			{
				if(classDef.Name == null || classDef.Name.Length == 0)
				{
					Mapping.Error("sClassMappingWithNoName");
				}
				else if(!(TypeSystem.AllClasses.GetItemByName(classDef.Name) is IClass))
				{
					Mapping.Error(InterfacesStringRes.sClassNotInModel(classDef.Name));
				}
			}
			// A persistent, concrete model class with features of its own but no mapping is an
			// error; abstract, transient or featureless classes may go unmapped.
			for(int i = 0; i < TypeSystem.AllClasses.Count; i++)
			{
			    IClass umlClass = TypeSystem.AllClasses[i];
				ClassDefinition classDef = Mapping.Classes[umlClass.Name];
                if ((umlClass.EcoClass.Persistent) &&
                   (!umlClass.EcoClass.IsAbstract) &&
                   umlClass.Features.Count != 0 &&
                   classDef == null)
                {
					Mapping.Error(InterfacesStringRes.sNoMappingForPersistentClass(umlClass.Name));
				}
				else if(classDef != null && umlClass != null)
				{
					ValidateClassMapping(classDef, umlClass);
				}
			} 
			// This marks that validation ran, not that it passed; it is set even after errors.
			Mapping.IsValidated = true;
		}
		
		private void	ValidateClassMapping(ClassDefinition classDef, IClass umlClass)
		{
			// ClassId is set first, because ValidateDiscriminatorValue for a subclass later looks
			// up values by its superclass's ClassId.
			classDef.ClassId = umlClass.EcoClass.InternalIndex;
			foreach(AliasDefinition aliasDef in classDef.Aliases)
			{
				ValidateAliasMapping(aliasDef, classDef, umlClass);
			}
			foreach(KeyDefinition keyDef in classDef.Keys)
			{
				ValidateKeyDef(keyDef, classDef);
			}
			// Each table needs a id
			bool hasId = false;
			// can have several keys
			for(int i = 0;i < classDef.Keys.Count;i++)
			{
				KeyDefinition key;
				key = classDef.Keys[i] as KeyDefinition;
				// Two id keys declared on the same class are an error.
				if (key.IsId) 
				{
					if (hasId) 
					{
						Mapping.Error(InterfacesStringRes.sMultipleIDsForClass(classDef.Name));
					}
					hasId = true;
					m_classesWithId[classDef] = classDef;
				}
			}
			// A superclass that was not validated earlier counts as having no id.
			bool usedToHaveId = classDef.SuperClass != null && m_classesWithId[classDef.SuperClass] != null;

			// Example: if Party has an id key and its subclass Person declares another, Person is
			// reported for multiple ids. If neither declares one and Person is concrete, Person is
			// reported as missing an id.
			if (hasId) 
			{
				if (usedToHaveId) 
				{ 
					Mapping.Error(InterfacesStringRes.sMultipleIDsForClass(classDef.Name));
				}
			} 
			if (!hasId && !usedToHaveId && !umlClass.EcoClass.IsAbstract)
			{
				Mapping.Error(InterfacesStringRes.sMissingIdForClass(classDef.Name));
			}
			// Recording inherited ids as well lets an id pass down through several levels.
			if (hasId || usedToHaveId)
			{
				m_classesWithId[classDef] = classDef;
			}
			foreach(DiscriminatorDef typeDisc in classDef.Discriminators)
			{
				ValidateDiscriminatorDef(typeDisc, classDef);
			}
			foreach(DiscriminatorValue typeCond in classDef.DiscriminatorValues)
			{
				ValidateDiscriminatorValue(typeCond, classDef, umlClass);
			}
            // Each discriminator declared on this class or any ancestor must get exactly one value
            // that applies to this class.
            for (ClassDefinition currentClassDef = classDef; currentClassDef != null; currentClassDef = currentClassDef.SuperClass)
            {
                foreach (DiscriminatorDef typeDisc in currentClassDef.Discriminators)
                {
                    EnsureDiscriminatorValue(classDef, typeDisc, umlClass);
                }
			}
			foreach(StructuralFeatureDefinition structDef in classDef.Features)
			{
				if(structDef.Name == null || structDef.Name.Length == 0)
				{
					Mapping.Error(InterfacesStringRes.sFeatureHasNoName(classDef.Name));
				}
				if(structDef is AttributeDefinition) 
				{
					ValidateAttributeDefinition(structDef as AttributeDefinition, classDef, umlClass);
				} 
				else if(structDef is SingleLinkDefinition) 
				{
					ValidateSingleLinkDefinition(structDef as SingleLinkDefinition, classDef, umlClass);
				}
				// Each feature must name at least one column; ValidateSingleLinkDefinition runs
				// first and may have generated them.
				if(structDef.Columns.Count == 0)
				{
					Mapping.Error(InterfacesStringRes.sFeatureDoesNotSpecifyColumns(classDef.Name, structDef.Name));
				} 
 			}
			// Only concrete classes must map every persistent, object-stored feature, own or
			// inherited, looked up by name in classDef.AllFeatures.
			if (!umlClass.EcoClass.IsAbstract) {
				for (int i = 0; i < umlClass.EcoClass.AllStructuralFeatures.Count; i++) {
					IStructuralFeature f = umlClass.EcoClass.AllStructuralFeatures[i];
                    if (f.EcoStructuralFeature.Persistent && f.EcoStructuralFeature.IsStoredInObject)
                    {
                        if (classDef.AllFeatures[f.Name] == null) {
                            Mapping.Error(InterfacesStringRes.sMissingMappingForFeature(classDef.Name, f.Name));
                        }
                    }
				}
			}
			// Across all aliases, including inherited ones, each key may be implemented as
			// auto-increment at most once. A second one is reported and not added, since
			// Hashtable.Add would throw on it.
			System.Collections.Hashtable h = new System.Collections.Hashtable();
			foreach(AliasDefinition alias in classDef.AllAliases)
			{
				foreach (KeyImplementation keyImpl in alias.Keys) {
					if (keyImpl.AutoInc) {
						if (h.ContainsKey(keyImpl.Key)) {
							Mapping.Error(InterfacesStringRes.sInvalidMapping_DuplicateAutoIncKeyImpl(keyImpl.Key.Name, classDef.Name, ((KeyImplementation)h[keyImpl.Key]).Alias.Name, alias.Name));
						}	
						else {
							h.Add(keyImpl.Key, keyImpl);
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks from classDef up the superclass chain, counting values for t that apply to this
		/// class: one set on the class itself, or one marked IsFinal on an ancestor; non-final
		/// ancestor values are ignored. Example: if Vehicle sets a final value and its subclass Car
		/// sets its own, two are found and an error names both classes. If a concrete Car has none
		/// and Vehicle's value is not final, it is reported missing.
		/// </summary>
		private void EnsureDiscriminatorValue(ClassDefinition classDef, DiscriminatorDef t, IClass umlClass)
		{
			ClassDefinition c2 = classDef; // Instead of messing with the foreach, we do this.
			int foundCount = 0;
			ClassDefinition foundClassDef = null;
			while (c2 != null) 
			{
				foreach(DiscriminatorValue typeCond in c2.DiscriminatorValues)
				{
					if(typeCond.Discriminator == t)
					{
						if((classDef == c2) | typeCond.IsFinal)
						{
							foundCount++;
							// Each match after the first is reported against the nearest class
							// found so far.
							if (foundClassDef != null) 
							{
								Mapping.Error(InterfacesStringRes.sMultipleDiscriminatorValuesForClass(t.Name, c2.Name, foundClassDef.Name));
							} 
							foundClassDef = c2;
						}
					}
				}
				c2 = c2.SuperClass;
			}
			if (foundCount == 0 && !umlClass.EcoClass.IsAbstract) 
			{
				Mapping.Error(InterfacesStringRes.sMissingDiscriminatorValuesForClass(t.Name, classDef.Name));
			}
		}

		/// <summary>
		/// Checks the alias's name, its table and that it has keys, then validates each of its key
		/// and discriminator implementations.
		/// </summary>
		private void ValidateAliasMapping(AliasDefinition aliasDef, ClassDefinition classDef, IClass umlClass)
		{
			if(aliasDef.Name == null || aliasDef.Name.Length == 0)
			{
				Mapping.Error(InterfacesStringRes.sClassContainsAliasWithNoName(classDef.Name));
			}
			if(aliasDef.Table == null)
			{
				Mapping.Error(InterfacesStringRes.sAliasDoesNotSpecifyTable(classDef.Name, aliasDef.Name));
			}
			if (aliasDef.Keys.Count == 0)
			{
				Mapping.Error(InterfacesStringRes.sAliasDoesNotSpecifyKeys(classDef.Name, aliasDef.Name));
			}
			foreach (KeyImplementation keyImpl in aliasDef.Keys)
			{
				ValidateKeyImpl(keyImpl, aliasDef, classDef, umlClass);
			}
			
			foreach(DiscriminatorImplementation typeDiscriminatorImpl in aliasDef.Discriminators)
			{
				ValidateDiscriminatorImpl(typeDiscriminatorImpl, aliasDef, classDef, umlClass);
			}
			return;

		}

		private void	ValidateKeyImpl(KeyImplementation keyImpl, AliasDefinition aliasDef, ClassDefinition classDef, IClass umlClass)
		{
			// The number of key columns must equal the number of signature entries.
			if(keyImpl.KeyColumns.Count != keyImpl.Key.Signature.Count)
			{
				Mapping.Error(InterfacesStringRes.sKeyColumnCountDiffers(classDef.Name, aliasDef.Name, keyImpl.Key.Name, keyImpl.Key.Name));
			}
			foreach(ConstantColumnDefinition constantColumn in keyImpl.ConstantColumns)
			{
				if(constantColumn.ColumnRef == null)
				{
					Mapping.Error(InterfacesStringRes.sKeyHasConstantColumnWithNoName(classDef.Name, aliasDef.Name, keyImpl.Key.Name));
				}
				if(constantColumn.Value == null || constantColumn.Value.Length == 0)
				{
					Mapping.Error(InterfacesStringRes.sKeyHasConstantColumnWithNoValue(classDef.Name, aliasDef.Name, keyImpl.Key.Name));
				}
			}
			// Each discriminator column of a key must be the very column object used by one of the
			// alias's discriminator implementations; names are not compared.
			foreach (ColumnDefinition discColumn in keyImpl.DiscriminatorColumns)
			{
				bool found = false;
				foreach (DiscriminatorImplementation typeDisc in aliasDef.Discriminators)
				{
					found = found || typeDisc.ColumnRef.Column == discColumn;
				}
				if (! found) 
				{
					Mapping.Error(InterfacesStringRes.sKeyImplementationHasUndefinedDiscriminatorColumn(classDef.Name, aliasDef.Name, keyImpl.Key.Name, discColumn.Name));
				}
			}
		}

        private void ValidateDiscriminatorDef(DiscriminatorDef typeDisc, ClassDefinition classDef)
		{
			if(typeDisc.Signature == null || typeDisc.Signature.Length == 0)
			{
				Mapping.Error(InterfacesStringRes.sDiscriminatorDefSignatureEmpty(classDef.Name, typeDisc.Name));
			}
			// A discriminator definition may not reuse a name already found from the superclass.
			if (classDef.SuperClass != null && ORMappingDefinition.FindDiscriminator(classDef.SuperClass, typeDisc.Name) != null) 
			{
				Mapping.Error(InterfacesStringRes.sInvalidMapping_DuplicateDiscriminatorDefs(typeDisc.Name, classDef.Name));
			}
		}

        private void ValidateDiscriminatorValue(DiscriminatorValue typeCond, ClassDefinition classDef, IClass umlClass)
		{
			if(typeCond.Discriminator == null)
			{
				Mapping.Error(InterfacesStringRes.sMissingNameForDiscriminatorValue(classDef.Name));
				// Validation stops here because the later checks read the discriminator.
				return;
			}
			if(typeCond.Value == null || typeCond.Value.Length == 0)
			{
				Mapping.Error(InterfacesStringRes.sMissingValueForDiscriminatorValue(classDef.Name, typeCond.Discriminator.Name));
			} 
			// A subclass may not set its own value when the superclass's value for the same
			// discriminator is final.
			if (classDef.SuperClass != null) 
			{
				DiscriminatorValue superTypeCond = typeCond.Discriminator.DiscriminatorValuesByClassId(classDef.SuperClass.ClassId);
				if (superTypeCond != null && superTypeCond.IsFinal) 
				{
					Mapping.Error(InterfacesStringRes.sInvalidMapping_TypeCondOverridesFinalValue(typeCond.Discriminator.Name, classDef.Name));
				}
			}
		}

        private void ValidateDiscriminatorImpl(DiscriminatorImplementation typeDiscriminatorImpl, AliasDefinition aliasDef, ClassDefinition classDef, IClass umlClass)
		{
			if(typeDiscriminatorImpl.Discriminator == null)
			{
				Mapping.Error(InterfacesStringRes.sMissingDiscriminatorForDiscriminatorImpl(classDef.Name, aliasDef.Name));
			}
			if(typeDiscriminatorImpl.ColumnRef == null )
			{
				Mapping.Error(InterfacesStringRes.sMissingColumnNameForDiscriminatorImpl(classDef.Name, aliasDef.Name, typeDiscriminatorImpl.Discriminator.Name));
			}
		}

		private void ValidateAttributeDefinition(AttributeDefinition attrDef, ClassDefinition classDef, IClass umlClass)
		{
			// Pseudo attributes skip the model check; others must exist in the model and be
			// attributes rather than association ends.
			if(!attrDef.Pseudo)
			{
				IStructuralFeature feat = umlClass.EcoClass.AllStructuralFeatures.GetItemByName(attrDef.Name);
				if(feat == null)
				{
					Mapping.Error(InterfacesStringRes.sAttributeNotInModel(classDef.Name, attrDef.Name));
				}
				else if(!(feat is IAttribute))
				{
					Mapping.Error(InterfacesStringRes.sAttributeDefinedButNotInModel(classDef.Name, attrDef.Name));
				}
			}
		}
		
        private void ValidateSingleLinkDefinition(SingleLinkDefinition singleLinkDef, ClassDefinition classDef, IClass umlClass)
		{
			IStructuralFeature feat = umlClass.EcoClass.AllStructuralFeatures.GetItemByName(singleLinkDef.Name);
			IAssociationEnd endFeat = feat as IAssociationEnd;
			if(feat == null)
			{
				Mapping.Error(InterfacesStringRes.sSingleLinkNotInModel(classDef.Name, singleLinkDef.Name));
			}
			else if(endFeat == null)
			{
				Mapping.Error(InterfacesStringRes.sSingleLinkDefinedButNotInModel(classDef.Name, singleLinkDef.Name));
			}
            // OtherEnd is resolved by name only once; a name matching no class definition leaves
            // it null and ends validation of this link below.
            if (singleLinkDef.OtherEnd == null)
            {
                singleLinkDef.OtherEnd = Mapping.Classes[singleLinkDef.OtherEndName];
            }
			// When the opposite end is ordered, this side must name an order column.
			if (endFeat != null && endFeat.OppositeEnd.Ordering == OrderingKind.Ordered && singleLinkDef.OrderColumn == null) 
			{
				Mapping.Error(InterfacesStringRes.sOtherEndOfOrderedMultiLinkHasNoOrderColumn(classDef.Name, singleLinkDef.Name, singleLinkDef.OtherEndName));
			}
			if(singleLinkDef.OtherEnd == null)
			{
				Mapping.Error(InterfacesStringRes.sSingleLinkKeyRefersToUndefinedClass(classDef.Name, singleLinkDef.Name, singleLinkDef.OtherEndName));
				return;
			}
			// Only an unresolved key is looked up: "<Primary>" selects the other end's primary
			// key, and any other name selects a key of that name. ColumnTypeFixer.FixSingleLink
			// copies column types only when this Key is set.
			if(singleLinkDef.Key == null)
			{
				if(singleLinkDef.KeyName == "<Primary>")
				{
                    singleLinkDef.Key = Mapping.FindPrimaryKeyDefinition(singleLinkDef.OtherEnd);
				}
				else
				{
					singleLinkDef.Key = ORMappingDefinition.FindKeyDefinition(singleLinkDef.OtherEnd, singleLinkDef.KeyName);
				}
                // Columns are generated only when none were given: one named after the link for a
                // one-part key, or one per part with an index suffix. For example, link Owner with
                // a two-part key gets Owner_0 and Owner_1. They allow null unless the link is
                // mandatory.
                if (singleLinkDef.Key != null && singleLinkDef.Columns.Count == 0)
				{
                    for (int i = 0; i < singleLinkDef.Key.Signature.Count; i++)
					{
                        string colName = singleLinkDef.Name;
                        if (singleLinkDef.Key.Signature.Count > 1)
						{
							colName += "_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture);
						}
                        ColumnDefinition colDef = singleLinkDef.Alias.Table.EnsureColumn(colName);
                        colDef.AllowNull = !singleLinkDef.Mandatory;
                        singleLinkDef.Columns.Add(colDef);
					}
				}
			}
            if (singleLinkDef.Key == null)
            {
                Mapping.Error(InterfacesStringRes.sSingleLinkKeyRefersToUndefinedKey(classDef.Name, singleLinkDef.Name, singleLinkDef.KeyName, singleLinkDef.OtherEnd.Name));
                return;
            }
            if (singleLinkDef.Key.Signature.Count != singleLinkDef.Columns.Count)
            {
                Mapping.Error(InterfacesStringRes.sSingleLinkKeyColumnCountDiffers(classDef.Name, singleLinkDef.Name, singleLinkDef.OtherEnd.Name, singleLinkDef.KeyName));
            }
        }

        private void ValidateKeyDef(KeyDefinition keyDef, ClassDefinition classDef)
		{
			if(keyDef.Name == null || keyDef.Name.Length == 0)
			{
				Mapping.Error(InterfacesStringRes.sKeyHasNoName(classDef.Name));
			}
			// An empty signature is reported once for the list, and again for each blank entry.
			if(keyDef.Signature.Count == 0)
			{
				Mapping.Error(InterfacesStringRes.sKeyHasEmptySignature(classDef.Name, keyDef.Name));
			}
			foreach(string kInfo in keyDef.Signature)
			{
				if(kInfo == null || kInfo.Length == 0)
				{
					Mapping.Error(InterfacesStringRes.sKeyHasEmptySignature(classDef.Name, keyDef.Name));
				}
				// Each entry must name a known single-column mapper, checked only when a config
				// exists.
				if(m_MapperDictionary != null && m_MapperDictionary.FindSingleColumnMappingByName(kInfo) == null)
				{
					Mapping.Error(InterfacesStringRes.sKeyHasUnknownSignature(classDef.Name, keyDef.Name, kInfo));
				}
			}
			// A key definition may not reuse a name already found from the superclass.
			if (classDef.SuperClass != null && ORMappingDefinition.FindKeyDefinition(classDef.SuperClass, keyDef.Name) != null) 
			{
                Mapping.Error(InterfacesStringRes.sInvalidMapping_DuplicateKeyDefs(keyDef.Name, classDef.Name));
			}
        }
    }
}
