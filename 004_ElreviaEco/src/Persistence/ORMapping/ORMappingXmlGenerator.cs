/*
 * Serializes an ORMapping object model into an XmlDocument with an ORMapping root, which can be
 * returned as is, written to a UTF-8 file with indentation, or returned as a string.
 * GenerateMappingXml(ORMappingDefinition) is the single builder that both output methods call. It
 * walks the model top-down: each class, then each database, with nested Generate* helpers creating
 * one element per model object. Every helper fills its element and its children first and appends
 * it to the parent last. Boolean flags become attributes holding "True" or "False".
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Elrevia.Eco.Persistence.ORMapping
{
	/// <summary>
    /// Generates an XML document containing an ORMapping from a ORMapping object model.
	/// </summary>
	public sealed class ORMappingXmlGenerator
	{
		/// <summary>
		/// Creates the attribute through doc, so node must belong to that same document.
		/// XmlAttributeCollection.Append replaces any existing attribute with the same name, so
		/// repeating a name keeps only the last value.
		/// </summary>
		private static void SetAttribute(XmlNode node, XmlDocument doc, string attributeName, string value) 
		{
            XmlAttribute attribute = doc.CreateAttribute(attributeName);
			attribute.Value = value;
			node.Attributes.Append(attribute);
		}

		/// <summary>
		/// Joins the strings with ", " between them, e.g. ["Id", "Code"] gives "Id, Code", and an
		/// empty collection gives "".
		/// </summary>
		private static string CommaSeparate(StringCollection s)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < s.Count; i++)
			{
				// The separator test looks at the builder's length, not at the index, so leading
				// empty strings get no separator: ["", "B"] gives "B".
				if (sb.Length != 0) 
				{
					sb.Append(", ");
				}

				sb.Append(s[i]);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Same joining as the string overload, but it takes each column's Name, e.g. columns A and
		/// B give "A, B".
		/// </summary>
		private static string CommaSeparate(ColumnCollection columns)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < columns.Count; i++)
			{
				if (sb.Length != 0) 
				{
					sb.Append(", ");
				}

				sb.Append(columns[i].Name);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Generates a mapping XML file from an ORMapping object model.
		/// </summary>
		/// <param name="mapping">ORMapping object model</param>
		/// <param name="fileName">Output file name</param>
		public void GenerateMappingXml(ORMappingDefinition mapping, string fileName)
		{
			// The whole document is built before the file is opened, so if generation throws, no
			// file is created or truncated.
			XmlDocument doc = GenerateMappingXml(mapping);
			XmlTextWriter w = new XmlTextWriter(fileName, Encoding.UTF8);
			try
			{
				w.Formatting = Formatting.Indented;
				doc.Save(w);
			}
			finally
			{
				// Closes the file handle even when Save throws, though a partly written file can
				// then remain.
				w.Close();
			}
		}
		
		/// <summary>
        /// Generates an XML document containing an ORMapping from a ORMapping object model.
		/// </summary>
		/// <param name="mapping">ORMapping object model</param>
		/// <returns>String with resulting mapping XML</returns>
		public string GenerateMappingXmlString(ORMappingDefinition mapping)
		{
			XmlDocument doc = GenerateMappingXml(mapping);
			StringWriter w = new Utf8StringWriter();
			doc.Save(w);
			// Returns the writer's accumulated text without any separate flush.
			return w.GetStringBuilder().ToString();
		}

		/// <summary>
        /// Generates an XML document containing an ORMapping from a ORMapping object model.
		/// </summary>
		/// <param name="mapping">ORMapping object model</param>
		/// <returns>XML document with the resulting mapping</returns>
		public XmlDocument GenerateMappingXml(ORMappingDefinition mapping)
		{
			// This is the only null check on the model; null nested members are not checked here
			// unless a helper tests them explicitly.
			if (mapping == null)
			{
				throw new ArgumentNullException("mapping");
			}

			XmlDocument doc = new XmlDocument();
			XmlNode parent = doc.CreateElement("ORMapping");
			doc.AppendChild(parent);

			// All ClassDef elements come before all Database elements under the root, in
			// collection order.
			foreach (ClassDefinition c in mapping.Classes) 
			{
				GenerateClassMapping(c, doc, parent);
			}

			foreach (DatabaseDefinition d in mapping.Databases)
			{
				GenerateDatabaseMapping(d, doc, parent);
			}

			return doc;
		}

		private void GenerateClassMapping(ClassDefinition c, XmlDocument doc, XmlNode parent)
		{
			 XmlNode node = doc.CreateElement("ClassDef");
			SetAttribute(node, doc, "Name", c.Name);

			// The Database attribute is left out when the class has no database or the database
			// name is empty.
			if (c.Database != null && c.Database.Name.Length > 0) 
			{
				SetAttribute(node, doc, "Database", c.Database.Name);
			}
			
			// SuperClass is written by name only, so the reader must resolve it against another
			// ClassDef.
			if (c.SuperClass != null) 
			{
				SetAttribute(node, doc, "SuperClass", c.SuperClass.Name);
			}

			// Children are emitted in a fixed order: aliases, keys, discriminator definitions,
			// discriminator values, then features.
			foreach (AliasDefinition alias in c.Aliases) 
			{
				GenerateAliasMapping(alias, doc, node);
			}

			foreach (KeyDefinition k in c.Keys) 
			{
				GenerateKeyDef(k, doc, node);
			}

			foreach (DiscriminatorDef d in c.Discriminators) 
			{
				GenerateDiscriminatorDef(d, doc, node);
			}

			foreach (DiscriminatorValue d in c.DiscriminatorValues)
			{
				GenerateDiscriminatorValue(d, doc, node);
			}

			// Only attribute and single-link features are written; any other
			// StructuralFeatureDefinition subtype is skipped without error.
			foreach (StructuralFeatureDefinition f in c.Features) 
			{
				if (f is AttributeDefinition) 
				{
					GenerateAttributeDefinition(f as AttributeDefinition, doc, node);
				}
				else if (f is SingleLinkDefinition) 
				{
					GenerateSingleLinkDefinition(f as SingleLinkDefinition, doc, node);
				}
			}

			parent.AppendChild(node);
		}

		private void GenerateAliasMapping(AliasDefinition alias, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("AliasDef");
			SetAttribute(node, doc, "Name", alias.Name);
			
			// Unlike the ClassDef case, the database itself is not null-checked here, only its
			// name.
			if (alias.Table.Database.Name != null && alias.Table.Database.Name.Length > 0)
			{
				SetAttribute(node, doc, "Database", alias.Table.Database.Name);
			}
			SetAttribute(node, doc, "Table", alias.Table.Name);
			// Written on every alias as "True" or "False", unlike the flags below, which appear
			// only when true.
			SetAttribute(node, doc, "ExtentRequiresDiscriminator", alias.ExtentRequiresDiscriminator.ToString());
			// Only the presence of the start and stop time columns is recorded, as "True". The
			// column names themselves are not written.
			if (alias.StartTimeColumn != null)
			{
				SetAttribute(node, doc, "ContainsStartTime", true.ToString());
			}
			if (alias.StopTimeColumn != null)
			{
				SetAttribute(node, doc, "ContainsStopTime", true.ToString());
			}

			if (alias.IsMainAlias) 
			{
				SetAttribute(node, doc, "IsMainAlias", true.ToString());
			}

			// Key implementations come before discriminator implementations inside each AliasDef.
			foreach (KeyImplementation k in alias.Keys)
			{
				GenerateKeyImpl(k, doc, node);
			}

			foreach (DiscriminatorImplementation d in alias.Discriminators)
			{
				GenerateDiscriminatorImpl(d, doc, node);
			}

			parent.AppendChild(node);
		}

		private void GenerateKeyImpl(KeyImplementation k, XmlDocument doc, XmlNode parent) 
		{
			XmlNode node = doc.CreateElement("KeyImpl");
			SetAttribute(node, doc, "Name", k.Key.Name);
		
			// Written only when true, so a present IsAutoInc always reads "True" and its absence
			// means false.
			if (k.AutoInc) 
			{
				SetAttribute(node, doc, "IsAutoInc", k.AutoInc.ToString());
			}
		
			// KeyImpl children are ordered as all KeyColumn elements, then DiscriminatorColumn,
			// then ConstantColumn.
			foreach( ColumnReference c in k.KeyColumns ) 
			{
				XmlNode child = doc.CreateElement("KeyColumn");
				SetAttribute(child, doc, "Name", c.Column.Name);
				node.AppendChild(child);
			}
			
			foreach (ColumnDefinition c in k.DiscriminatorColumns)
			{
				XmlNode child = doc.CreateElement("DiscriminatorColumn");
				SetAttribute(child, doc, "Name", c.Name);
				node.AppendChild(child);
			}

			foreach (ConstantColumnDefinition c in k.ConstantColumns)
			{
				XmlNode child = doc.CreateElement("ConstantColumn");
				// A constant column is written as a column name plus its Value and Signature
				// strings.
				SetAttribute(child, doc, "Column", c.ColumnRef.Column.Name);
				SetAttribute(child, doc, "Value", c.Value);
				SetAttribute(child, doc, "Signature", c.Signature);
				node.AppendChild(child);
			}
		
			parent.AppendChild(node);
		}

		private void GenerateDiscriminatorDef(DiscriminatorDef d, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("DiscriminatorDef");
			SetAttribute(node, doc, "Name", d.Name);
			SetAttribute(node, doc, "Signature", d.Signature);
			parent.AppendChild(node);
		}

		private void GenerateDiscriminatorValue(DiscriminatorValue dv, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("DiscriminatorValue");
			SetAttribute(node, doc, "Name", dv.Discriminator.Name);
			SetAttribute(node, doc, "Value", dv.Value);

			// Absence of IsFinal means the value is not final.
			if (dv.IsFinal) 
			{
				SetAttribute(node, doc, "IsFinal", true.ToString());
			}

			parent.AppendChild(node);
		}

		private void GenerateDiscriminatorImpl(DiscriminatorImplementation d, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("DiscriminatorImpl");
			// Both the discriminator and the column are written by name, not as nested elements.
			SetAttribute(node, doc, "Name", d.Discriminator.Name);
			SetAttribute(node, doc, "Column", d.ColumnRef.Column.Name);
			parent.AppendChild(node);
		}

		private void GenerateAttributeDefinition(AttributeDefinition attribute, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("AttributeDef");
			SetAttribute(node, doc, "Name", attribute.Name);
			SetAttribute(node, doc, "Alias", attribute.Alias.Name);
			// Columns holds the column names joined by ", ", e.g. "FirstName, LastName".
			SetAttribute(node, doc, "Columns", CommaSeparate(attribute.Columns));
			// An AttributeMapper that is null or empty is omitted, not written as an empty
			// attribute.
			if (attribute.AttributeMapper != null  &&  attribute.AttributeMapper.Length > 0)
			{
				SetAttribute(node, doc, "AttributeMapper", attribute.AttributeMapper);
			}
			if (attribute.Pseudo)
			{
				SetAttribute(node, doc, "IsPseudo", attribute.Pseudo.ToString());
			}

			parent.AppendChild(node);
		}

		private void GenerateSingleLinkDefinition(SingleLinkDefinition s, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("SingleLinkDef");
			SetAttribute(node, doc, "Name", s.Name);
			SetAttribute(node, doc, "Alias", s.Alias.Name);
			SetAttribute(node, doc, "Columns", CommaSeparate(s.Columns));
			// Key is written as "<other end>.<key>". With no resolved OtherEnd, the stored names
			// are used, e.g. OtherEndName "Person" and KeyName "Id" give "Person.Id". Otherwise
			// the names come from the resolved OtherEnd and Key objects.
			if (s.OtherEnd == null)
			{
				SetAttribute(node, doc, "Key", s.OtherEndName + '.' + s.KeyName);
			} 
			else 
			{
				SetAttribute(node, doc, "Key", s.OtherEnd.Name + '.' + s.Key.Name);
			}
			// OrderColumn, IsConstrained and Mandatory appear only when set, so their absence
			// means no order column or false.
			if (s.OrderColumn != null)
			{
				SetAttribute(node, doc, "OrderColumn", s.OrderColumn.Column.Name);
			}
			if (s.IsConstrained)
			{
				SetAttribute(node, doc, "IsConstrained", s.IsConstrained.ToString());
			}
			if (s.Mandatory)
			{
				SetAttribute(node, doc, "Mandatory", s.Mandatory.ToString());
			}

			parent.AppendChild(node);
		}

		private void GenerateKeyDef(KeyDefinition k, XmlDocument doc, XmlNode parent) 
		{
			XmlNode node = doc.CreateElement("KeyDef");
			SetAttribute(node, doc, "Name", k.Name);
			// The key signature strings are joined with ", " into one attribute.
			SetAttribute(node, doc, "Signature", CommaSeparate(k.Signature));
			if (k.IsId) 
			{
				SetAttribute(node, doc, "IsId", true.ToString());
			}
			// KeyMapper is written unconditionally, unlike the IsId flag above.
			SetAttribute(node, doc, "KeyMapper", k.KeyMapperName);

			parent.AppendChild(node);
		}

		private void GenerateDatabaseMapping(DatabaseDefinition db, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("Database");
			SetAttribute(node, doc, "Name", db.Name);

			foreach (TableDefinition table in db.Tables)
			{
				GenerateTableMapping(table, doc, node);
			}

			parent.AppendChild(node);
		}

		private void GenerateTableMapping(TableDefinition table, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("Table");
			SetAttribute(node, doc, "Name", table.Name);

			// Each table lists its columns first, then indices, then foreign keys.
			foreach (ColumnDefinition col in table.Columns)
			{
				GenerateColumnMapping(col, doc, node);
			}

			foreach (IndexDefinition ix in table.Indices)
			{
				GenerateIndexMapping(ix, doc, node);
			}

			foreach (ForeignKeyDefinition fk in table.ForeignKeys)
			{
				GenerateFKMapping(fk, doc, node);
			}

			parent.AppendChild(node);
		}

		private void GenerateColumnMapping(ColumnDefinition col, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("Column");
			SetAttribute(node, doc, "Name", col.Name);
			// AllowNULL is always present as "True" or "False".
			SetAttribute(node, doc, "AllowNULL", col.AllowNull.ToString());
			SetAttribute(node, doc, "Type", col.SqlType);
			// The invariant culture keeps the digits of Length independent of the current
			// culture's number format.
			SetAttribute(node, doc, "Length", col.Length.ToString(CultureInfo.InvariantCulture));
			SetAttribute(node, doc, "DefaultValue", col.DefaultValue);

			parent.AppendChild(node);
		}

		private void GenerateIndexMapping(IndexDefinition ix, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("Index");
			SetAttribute(node, doc, "Name", ix.Name);
			// Columns here comes from the collection's own CommaList, not from the local
			// CommaSeparate helpers.
			SetAttribute(node, doc, "Columns", ix.Columns.CommaList());
			SetAttribute(node, doc, "IsUnique", ix.IsUnique.ToString());
			SetAttribute(node, doc, "IsCaseSensitive", ix.IsCaseInsensitive.ToString());
			SetAttribute(node, doc, "IsPrimary", ix.IsPrimary.ToString());
			SetAttribute(node, doc, "IsDescending", ix.IsDescending.ToString());

			parent.AppendChild(node);
		}

		private void GenerateFKMapping(ForeignKeyDefinition fk, XmlDocument doc, XmlNode parent)
		{
			XmlNode node = doc.CreateElement("ForeignKey");
			SetAttribute(node, doc, "Name", fk.Name);
			SetAttribute(node, doc, "Columns", fk.OwnColumns.CommaList());
			// The referenced table name is taken from the first foreign column only.
			SetAttribute(node, doc, "Table", fk.ForeignColumns[0].Table.Name);
			SetAttribute(node, doc, "ForeignColumns", fk.ForeignColumns.CommaList());

			parent.AppendChild(node);
		}
	}
}
