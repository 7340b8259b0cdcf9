/*
 * Checks a model's names, class mappings, associations, association ends and attributes, adding
 * errors, warnings and hints to validationArgs.Report; it throws only when an argument is null.
 * Each public Validate method handles one kind of element. The class keeps no instance state, so
 * the calls can come in any order, and PostValidation and Reset do nothing. ValidateNames holds
 * the shared name rules for models, classes, ends and attributes. All table, column, mapping and
 * timestamp checks run only when validationArgs.DatabaseConfig is non-null.
 */
using System;
using System.Globalization;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Interfaces;

namespace Elrevia.Eco.ModelValidation
{
	/// <summary>
	/// Contains information and logic necessary to validate general EcoTypeSystem-compliant
	/// model information. Primarily, this class contains logic related to checking that
	/// all meta-data tagged values necessary for generation of eco-enabled code are
	/// specified, and that conflicting or somehow incorrect values are marked.
	/// </summary>
	public sealed class ModelValidator : IModelValidator
	{
		/// <summary>
		/// Words an element name may not be; IsOclReservedWord compares against them ignoring case,
		/// so "AND" or "Not" are also rejected.
		/// </summary>
		private static string[] OclReserved = new string[] {"and", "div", "implies", "mod", "not", "or", "xor"};
		
		/// <summary>
		/// Linear scan using an invariant-culture, case-insensitive comparison, e.g. "Mod" matches
		/// "mod" and returns true; null or unmatched names fall through to false.
		/// </summary>
		private static bool IsOclReservedWord(string name)
		{
			foreach (string str in OclReserved)
				if (0 == String.Compare(name, str, true, CultureInfo.InvariantCulture))
					return true;
			return false;
		}

		/// <summary>
		/// A valid name starts with a letter and then holds only letters, digits, '$' or '_':
		/// "Order_1" passes, "1Order" fails on its first character, "Order-1" fails on '-'. Null or
		/// empty gives false. Char.IsLetter also accepts non-ASCII letters.
		/// </summary>
		private static bool IsValidSQLIdentifier(string name)
		{
			if (name == null || name.Length == 0 || !Char.IsLetter(name[0]))
				return false;
			foreach(char c in name)
				if (!c.Equals('$') && !c.Equals('_') && ! Char.IsLetterOrDigit(c))
					return false;
			return true;
		}

		/// <summary>
		/// Classifiers take the TableName tagged value and every other element takes ColumnName;
		/// that value, the model name and the configured maximum identifier length go to
		/// Common.ExpandName, whose result is the name checked as an SQL identifier.
		/// </summary>
		private static string ExpandedDBName(IModelElement element, SqlDatabaseConfig databaseConfig)
		{
			string tableName;
			if (element is IClassifier)
				tableName = EcoTaggedValues.TableName.GetValue(element.TaggedValues);
			else
				tableName = EcoTaggedValues.ColumnName.GetValue(element.TaggedValues);
			return Common.ExpandName(tableName, element.Name, databaseConfig.MaxDbIdentifierLength, databaseConfig, "");
		}

		/// <summary>
		/// elementName only labels the messages; the checks themselves read element.Name, and later
		/// the expanded database name.
		/// </summary>
		private static void ValidateNames(IModelElement element, string elementName, ValidationArgs validationArgs)
		{
			// Name cannot be empty or OCL reserved word.
			string name = element.Name; 
			if (name == null || name.Length == 0)
				validationArgs.Report.AddError(InterfacesStringRes.sUMVExpressionNameEmpty(elementName), element);
			else if (IsOclReservedWord(name))
				validationArgs.Report.AddError(InterfacesStringRes.sUMVExpressionNameOCLReserved(name, elementName), element);

			// Stays false when there is no DatabaseConfig, so no table or column name is checked
			// then.
			bool isPersistent = false;
			if (validationArgs.DatabaseConfig != null)
			{
				IClass modelClass = element as IClass;
				if (modelClass != null)
					isPersistent = modelClass.EcoClass.Persistent;
				else if (element is IAttribute)
					isPersistent = (element as IAttribute).EcoAttribute.Persistent && 
                                        !(element as IAttribute).EcoAttribute.IsDerived;
				else if (element is IAssociationEnd)
				{
					// Despite its name this is the element itself; an end is checked for a column
					// name only when it is persistent, not derived, single-valued and embedded,
					// i.e. it is stored as a column in its owner's table.
					IAssociationEnd otherEnd = element as IAssociationEnd;
					isPersistent = otherEnd.EcoAssociationEnd.Persistent &&
									!otherEnd.EcoAssociationEnd.IsDerived && 
									otherEnd.Multiplicity.IsSingle && 
                                    EcoTaggedValues.Embed.GetValue(otherEnd.TaggedValues);
				}
			}
			// Check that provider name is valid as SQL identifier.
			if (isPersistent)
			{
				// Both messages are built before name is overwritten below, so they quote the
				// model name rather than the expanded database name.
				string errorEmpty, errorInvalid;
				if (element is IClass)
				{
					errorEmpty = InterfacesStringRes.sUMVSQLTableNameEmpty(elementName);
					errorInvalid = InterfacesStringRes.sUMVTableNameInvalid(name, elementName);
				}
				else
				{
					errorEmpty = InterfacesStringRes.sUMVSQLColumnNameEmpty(elementName);
					errorInvalid = InterfacesStringRes.sUMVColumnNameInvalid(name, elementName);
				}
				// From here on name holds the expanded database name, which is what must be
				// non-empty and a valid SQL identifier.
				name = ExpandedDBName(element, validationArgs.DatabaseConfig);
				if (name == null || name.Length == 0)
					validationArgs.Report.AddError(errorEmpty, element);
				else if (validationArgs.DatabaseConfig != null && !IsValidSQLIdentifier(name))
					validationArgs.Report.AddError(errorInvalid, element);
			}
		}

		/// <summary>
		/// Returns true at the first class whose EcoClass is versioned; classifiers that are not
		/// IClass are skipped.
		/// </summary>
		private static bool HasVersionedClass(IEcoTypeSystem model)
		{
			foreach (IClassifier classifier in model.AllClasses)
			{
				IClass modelClass = classifier as IClass;
				if (modelClass != null && modelClass.EcoClass.Versioned)
					return true;
			}
			return false;
		}

		#region IModelValidator Members

		/// <summary>
		/// Checks the model's own name, warns about an empty model and warns when versioning is
		/// used without a timestamp table.
		/// </summary>
		public void ValidateModel(IEcoTypeSystem model, ValidationArgs validationArgs)
		{
			if(model == null)
				throw new ArgumentNullException("model");
			if(validationArgs == null)
				throw new ArgumentNullException("validationArgs");

			ValidateNames(model, model.Name, validationArgs);

			// A model with no classes, or whose only class is named "ECOModelRoot", is reported as
			// having no classes; this is a warning, not an error.
			if (model.AllClasses.Count == 0 
				|| (model.AllClasses.Count == 1 && model.AllClasses[0].Name == "ECOModelRoot"))
				validationArgs.Report.AddWarning(InterfacesStringRes.sUMVNoClassesInModel, model);

			// Versioned classes need UseTimestampTable in the database config; without it a
			// warning is added.
			if (validationArgs.DatabaseConfig != null && HasVersionedClass(model) && !validationArgs.DatabaseConfig.UseTimestampTable)
				validationArgs.Report.AddWarning(InterfacesStringRes.sUMVUseTimeStampRequired, model);
		}

		/// <summary>
		/// True when a persistent attribute among the class's own Features has AllowNULL false,
		/// which is also the default when the tagged value is absent.
		/// </summary>
		private static bool HasNotNullMembers(IClass class_)
		{
			foreach (IFeature feature in class_.Features)
			{
				IAttribute attribute = feature as IAttribute;
				if (attribute != null && attribute.EcoAttribute.Persistent && 
					!EcoTaggedValues.AllowNULL.GetValue(attribute.TaggedValues, false))
					return true;
			}
			return false;
		}
		public void ValidateClass(IClass class_, ValidationArgs validationArgs)
		{
			if(class_ == null)
				throw new ArgumentNullException("class_");
			if(validationArgs == null)
				throw new ArgumentNullException("validationArgs");

			// Every class gets the name checks, whatever its persistence settings.
			ValidateNames(class_, class_.Name, validationArgs);

            // Kept outside the database block because the versioning check below runs even without
            // a DatabaseConfig.
            IClass superClass = class_.EcoClass.SuperClass;
			if (validationArgs.DatabaseConfig != null && class_.EcoClass.Persistent)
			{
				// A class mapped to its children's tables has no table of its own, so it must be
				// abstract or it is an error.
				if (EcoTaggedValues.TableMapping.GetValue(class_.TaggedValues) == TableMapping.Children &&
					!class_.EcoClass.IsAbstract)
					validationArgs.Report.AddError(InterfacesStringRes.sUMVChildrenMappedClass(class_.Name), class_);
				// A class mapped into its parent's table gets only a warning when it has not-null
				// attributes.
				if (EcoTaggedValues.TableMapping.GetValue(class_.TaggedValues) == TableMapping.Parent &&
                    HasNotNullMembers(class_))
					validationArgs.Report.AddWarning(InterfacesStringRes.sUMVParentMappedWithNotNullAttribute(class_.Name), class_);
                // A persistent class may not inherit from a non-persistent superclass.
                if (class_.EcoClass.SuperClass != null && !class_.EcoClass.SuperClass.EcoClass.Persistent)
                    validationArgs.Report.AddError(InterfacesStringRes.sUMVPersistenceSubClass(class_.Name), class_);
				// More than one supertype is an error, but only in this persistent,
				// database-configured case.
				if (class_.SuperTypes.Count > 1)
					validationArgs.Report.AddError(InterfacesStringRes.sUMVMultipleSuperClasses(class_.Name), class_);
                // A Parent-mapped class whose persistent superclass is Children-mapped would have
                // each side stored in the other's table, so this pairing is reported as recursive.
                if (superClass != null && superClass.EcoClass.Persistent &&
                    EcoTaggedValues.TableMapping.GetValue(class_.TaggedValues) == TableMapping.Parent &&
                    EcoTaggedValues.TableMapping.GetValue(superClass.TaggedValues) == TableMapping.Children)
                    validationArgs.Report.AddError(InterfacesStringRes.sUMVRecursiveMapping(class_.Name, superClass.Name), class_);
				// TimeStamp optimistic locking needs a timestamp column in the database config.
				if (class_.EcoClass.OptimisticLockingMode == OptimisticLockingMode.TimeStamp && 
					!validationArgs.DatabaseConfig.UseTimestampColumn)
					validationArgs.Report.AddError(InterfacesStringRes.sUMVInvalidMappingModeTimeStampColumn(class_.Name), class_ );
			}


            if (superClass != null)
            {
                // A versioned class must have a versioned superclass.
                if (class_.EcoClass.Versioned && !superClass.EcoClass.Versioned)
                    validationArgs.Report.AddError(InterfacesStringRes.sUMVVersionedClassWithNonVersionedSuperClass(class_.Name), class_);
            }

			// Check whether the class is a link class for an association.
			if (class_.IsAssociationClass)
			{
				// For each of the two ends, walks from the class up its SuperClass chain and adds
				// an error whenever the class or an ancestor owns that end; e.g. link class L with
				// superclass B and association[0].Owner == B yields one error naming B.
				for (int i = 0; i < 2; i++)
					// See if each of our super classes are the owner for either end.
					for (IClassifier modelClassifier = class_; modelClassifier != null; modelClassifier = (modelClassifier as IClass).EcoClass.SuperClass)
						if (modelClassifier == class_.Association[i].Owner)
							validationArgs.Report.AddError(InterfacesStringRes.sUMVLinkClassWithSuperClassAsEnd(class_.Name, modelClassifier.Name), class_);
			}
		}

		/// <summary>
		/// Reads the two ends at indexes 0 and 1, so the association is expected to have both.
		/// </summary>
		public void ValidateAssociation(IAssociation association, ValidationArgs validationArgs)
		{
			if(association == null)
				throw new ArgumentNullException("association");
			if(validationArgs == null)
				throw new ArgumentNullException("validationArgs");

			IClass linkClass = association.AssociationClass;

			IAssociationEnd firstEnd = association[0];
			IAssociationEnd secondEnd = association[1];
			// A derived end turns off the link-class requirements below and forbids a link class.
			bool hasDerivedEnd = firstEnd.EcoAssociationEnd.IsDerived || 
								 secondEnd.EcoAssociationEnd.IsDerived;

			// A non-derived many-to-many association (neither end single) needs a link class.
			if (!hasDerivedEnd && !firstEnd.Multiplicity.IsSingle &&
				!secondEnd.Multiplicity.IsSingle && linkClass == null)

				validationArgs.Report.AddError(InterfacesStringRes.sUMVAssociationM2MNeedsClass(association.Name), association);

			// A link class must be concrete.
			if (linkClass != null && linkClass.EcoClass.IsAbstract)
				validationArgs.Report.AddError(InterfacesStringRes.sUMVLinkClassMustBeConcrete(association.Name), association);

			// Derived associations may not have a link class; non-derived ones need either an
			// embedded end or a link class.
			if (hasDerivedEnd)
			{
				// Check that derived associations do not have a link class
				if (linkClass != null)
					validationArgs.Report.AddError(InterfacesStringRes.sUMVDerivedAssociationCanNotHaveClass(association.Name), association);
			}
			else
			{
				// Check that there is a link class if there are no embedded roles
				if (!EcoTaggedValues.Embed.GetValue(firstEnd.TaggedValues) &&
					!EcoTaggedValues.Embed.GetValue(secondEnd.TaggedValues) &&
					linkClass == null)

					validationArgs.Report.AddError(InterfacesStringRes.sUMVAssociationRolesNeedClass(firstEnd.Name, secondEnd.Name), association);
			}

			// Check that we don't have two aggregated roles.
			if (firstEnd.Aggregation != AggregationKind.None &&
				secondEnd.Aggregation != AggregationKind.None)
				validationArgs.Report.AddError(InterfacesStringRes.sUMVAssociationWithTwoAggregatedEnds(association.Name), association);

			// Check for duplicate end names.
			if (firstEnd.Name.Equals(secondEnd.Name))
				validationArgs.Report.AddError(InterfacesStringRes.sUMVDuplicateAssociationEndName(association.Name, firstEnd.Name), association);

			// Both ends single, embedded, persistent and non-derived stores the link twice, once
			// in each table; this is only a hint.
			if (validationArgs.DatabaseConfig != null &&
				firstEnd.Multiplicity.IsSingle && secondEnd.Multiplicity.IsSingle &&
				EcoTaggedValues.Embed.GetValue(firstEnd.TaggedValues) && 
				EcoTaggedValues.Embed.GetValue(secondEnd.TaggedValues) && 
				firstEnd.EcoAssociationEnd.Persistent && !firstEnd.EcoAssociationEnd.IsDerived &&
				secondEnd.EcoAssociationEnd.Persistent && !secondEnd.EcoAssociationEnd.IsDerived)

				validationArgs.Report.AddHint(InterfacesStringRes.sUMVSingleAssociationEndsEmbeddedInBothEnds(association.Name), association);
		}

		public void ValidateAssociationEnd(IAssociationEnd associationEnd, ValidationArgs validationArgs)
		{
			if(associationEnd == null)
				throw new ArgumentNullException("associationEnd");
			if(validationArgs == null)
				throw new ArgumentNullException("validationArgs");

			// Messages name the end as "Owner.End".
			ValidateNames(associationEnd, associationEnd.Owner.Name + "." + associationEnd.Name, validationArgs);

			// Without a class type the remaining checks would be meaningless, so this error ends
			// the method.
			if(associationEnd.EcoAssociationEnd.Class_ == null)
			{
				validationArgs.Report.AddError(InterfacesStringRes.sUMVAssociationEndNeedsType(associationEnd.Name), associationEnd);
				return;
			}

			if(associationEnd.OppositeEnd == null)
			{
				// A derived end is allowed to have no opposite end.
				if (!associationEnd.EcoAssociationEnd.IsDerived)
					validationArgs.Report.AddError(InterfacesStringRes.sUMVOtherEndNotSet(associationEnd.Name), associationEnd);
			}
			else
			{
				// A navigable multi-valued end whose opposite end is a composite is an error.
				if (associationEnd.IsNavigable &&
					!associationEnd.Multiplicity.IsSingle && associationEnd.OppositeEnd.Aggregation == AggregationKind.Composite)
					validationArgs.Report.AddError(InterfacesStringRes.sUMVAssociationEndIsMultiWithOtherEndComposite(associationEnd.Name), associationEnd);
			}

			// Embedding hints apply only to stored ends when a database config is given.
			if (!associationEnd.EcoAssociationEnd.IsDerived && 
				associationEnd.EcoAssociationEnd.Persistent && 
				validationArgs.DatabaseConfig != null)
			{
				// An end that has an association class and is also marked Embed gets a hint.
				if (associationEnd.EcoAssociationEnd.AssociationClass != null && 
					EcoTaggedValues.Embed.GetValue(associationEnd.TaggedValues))
					validationArgs.Report.AddHint(InterfacesStringRes.sUMVInvalidAssociationEndIndirectAndEmbed(associationEnd.Name, associationEnd.Association.Name), associationEnd);

				// A multi-valued end cannot be held in one column, so Embed on it gets a hint.
				if (!associationEnd.Multiplicity.IsSingle && 
					EcoTaggedValues.Embed.GetValue(associationEnd.TaggedValues))
					validationArgs.Report.AddHint(InterfacesStringRes.sUMVInvalidAssociationEndMultiAndEmbed(associationEnd.Name, associationEnd.Association.Name), associationEnd);
			}
		}

		public void ValidateAttribute(IAttribute attribute, ValidationArgs validationArgs)
		{
			if(attribute == null)
				throw new ArgumentNullException("attribute");
			if(validationArgs == null)
				throw new ArgumentNullException("validationArgs");

			// Messages name the attribute as "Owner.Attribute".
			ValidateNames(attribute, attribute.Owner.Name + "." + attribute.Name, validationArgs);

			if (validationArgs.DatabaseConfig != null)
			{
				if (attribute.EcoAttribute.Persistent)
				{
					// "<Default>" is returned when no mapper name is tagged; the comparison
					// ignores case, so "<default>" also skips the lookup.
					string pMapperName = EcoTaggedValues.PMapperName.GetValue(attribute.TaggedValues, "<Default>");
					// Any other mapper name must be found in the config's PersistenceMappers,
					// otherwise it is an error.
					if (String.Compare(pMapperName, "<Default>", true, CultureInfo.InvariantCulture) != 0 &&
						validationArgs.DatabaseConfig.PersistenceMappers.FindByName(pMapperName) == null)
						validationArgs.Report.AddError(InterfacesStringRes.sUMVAttributeUnknownMapper(attribute.Name, pMapperName), attribute);
				}
			}
		}

		/// <summary>
		/// No cross-element checks are done after the single elements.
		/// </summary>
		public void PostValidation (IEcoTypeSystem model, ValidationArgs validationArgs)
		{
		}

		/// <summary>
		/// Nothing to reset, as the class keeps no state between calls.
		/// </summary>
		public void Reset()
		{
		}
		#endregion
	}
}
