/*
 * Turns an XML mapping document into an ORMappingDefinition of databases, tables, classes,
 * aliases, keys, discriminators and features. The root is walked four times. Pass 0 reads Database
 * elements, pass 1 creates each ClassDef with its aliases, keys and discriminator definitions,
 * pass 2 links superclasses, and pass 3 reads attributes, single links, discriminator values and
 * alias contents. The classmap, tablemap and aliasmap tables are keyed by XmlNode and carry
 * objects built in an earlier pass to a later one. Most problems are recorded through
 * Mapping.Error or Mapping.Warning, and reading carries on rather than throwing.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Collections;

using Elrevia.Eco.Interfaces ;
using Elrevia.Eco.Support;

namespace Elrevia.Eco.Persistence.ORMapping
{
  /// <summary>
  /// Reads a ORMapping from an XML-document.
  /// </summary>
  public sealed class ORMappingXmlReader
  {
    #region Constants
    /// <summary>
    /// XmlNode reports comment nodes under this name. The switches list it so that XML comments are
    /// not warned about as unknown elements.
    /// </summary>
    private const string COMMENTNAME = "#comment";
    #endregion

    /// <summary>
    /// Replaced by a fresh definition on each ReadMappingXml(XmlDocument) call, so Mapping returns
    /// the result of the latest read.
    /// </summary>
    private ORMappingDefinition m_Mapping;

    public ORMappingDefinition Mapping
    {
      get
      {
        return m_Mapping;
      }
    }

    /// <summary>
    /// A missing attribute gives an empty string, never null, so callers treat an absent attribute
    /// the same as an empty one.
    /// </summary>
    private static string GetAttribute(XmlNode node, string attributeName)
    {
      XmlNode n = node.Attributes.GetNamedItem(attributeName);
      if (n == null)
        return string.Empty;
      else
        return n.Value;
    }

    /// <summary>
    /// A null or empty fileName throws ArgumentNullException. The reader skips whitespace and has
    /// no XmlResolver, so external references such as DTDs are not fetched. The reader is closed in
    /// finally even when Load throws.
    /// </summary>
    public ORMappingDefinition ReadMappingXml(string fileName)
    {
      if (fileName == null || fileName.Length == 0)
      {
        throw new ArgumentNullException("fileName", InterfacesStringRes.sNoFileNameForXmlMappingFile);
      }
      XmlDocument doc = new XmlDocument();
      XmlTextReader r = new XmlTextReader(fileName);
      r.WhitespaceHandling = WhitespaceHandling.None;
      r.XmlResolver = null;

      try
      {
        doc.Load(r);
      }
      finally
      {
        r.Close();
      }

      return this.ReadMappingXml(doc);
    }

    /// <summary>
    /// The two root flags read here are consulted later. GetAlias uses ImplicitAliasInFeatures, and
    /// ReadAttribute and ReadSingleLink use ImplicitColumnInFeatures.
    /// </summary>
    private void ReadGlobals(XmlNode root)
    {
      m_ImplicitColumnInFeatures = GetBoolAttribute(root, "ImplicitColumnInFeatures");
      m_ImplicitAliasInFeatures = GetBoolAttribute(root, "ImplicitAliasInFeatures");
    }

    private bool m_ImplicitAliasInFeatures;

    private bool m_ImplicitColumnInFeatures;

    /// <summary>
    /// Set after pass 0 only when exactly one Database element was read. Classes with no Database
    /// attribute then fall back to it.
    /// </summary>
    private DatabaseDefinition m_DefaultDatabaseDef = null;

    /// <summary>
    /// Becomes true once any Database element is read. From then on, a class whose database cannot
    /// be resolved is reported as an error and no longer silently gets an implicit database.
    /// </summary>
    private bool m_ExplicitDatabases = false;

    /// <summary>
    /// Maps each ClassDef node to the ClassDefinition made in pass 1, for passes 2 and 3. A class
    /// skipped as a duplicate has no entry, so those lookups give null.
    /// </summary>
    private Hashtable classmap = new Hashtable();

    /// <summary>
    /// Maps each Table node to its TableDefinition from the first table step, so the second step
    /// can add indexes and foreign keys to it.
    /// </summary>
    private Hashtable tablemap = new Hashtable();

    /// <summary>
    /// Maps each AliasDef node to the alias made in pass 1, so ReadAliasPass3 can fill in keys and
    /// discriminators.
    /// </summary>
    private Hashtable aliasmap = new Hashtable();

    internal bool ImplicitAliasInFeatures
    {
      get
      {
        return m_ImplicitAliasInFeatures;
      }
    }

    internal bool ImplicitColumnInFeatures
    {
      get
      {
        return m_ImplicitColumnInFeatures;
      }
    }

    /// <summary>
    /// Reads a ORMapping from an XML-document.
    /// </summary>
    /// <param name="doc">The XML-document.</param>
    /// <returns>The ORMappingDefinition that the document contained.</returns>

    public ORMappingDefinition ReadMappingXml(XmlDocument doc)
    {
      if (doc == null)
        throw new ArgumentNullException("doc");

      m_Mapping = new ORMappingDefinition();

      // Only top-level nodes named Classes or ORMapping are processed; any other root is ignored.
      foreach (XmlNode child in doc.ChildNodes)
      {
        if (child.Name == "Classes" || child.Name == "ORMapping")
        {
          this.ReadGlobals(child);
          // The order of passes matters. Databases come first so classes can resolve them. All
          // classes exist after pass 1, so pass 2 finds a superclass wherever it appears in the
          // document. Pass 3 relies on aliases, keys, discriminators and superclass links already
          // being in place.
          for (int pass = 0; pass < 4; pass++)
          {
            foreach (XmlNode node in child.ChildNodes)
            {
              if (pass == 0 && node.Name == "Database")
              {
                ReadDatabase(node);
                m_ExplicitDatabases = true;
              }
              if (node.Name == "ClassDef")
              {
                if (pass == 1) ReadClassPass1(node);
                if (pass == 2) ReadClassSuperClasses(node);
                if (pass == 3) ReadClassPass3(node);
              }

            }
            // With one Database element named Main, classes without a Database attribute use Main.
            // With two, there is no default and each class must name one.
            if (pass == 0)
              if (Mapping.Databases.Count == 1)
                m_DefaultDatabaseDef = Mapping.Databases.Any;
          }
        }
      }

      // An empty result is only a warning and is still returned.
      if (Mapping.Classes.Count == 0)
        Mapping.Warning("sNoClassDefinitionsInDocument");

      return Mapping;
    }







    private void ReadDatabase(XmlNode node)
    {
      DatabaseDefinition db = new DatabaseDefinition(Mapping, GetAttribute(node, "Name"));
      // Stays false unless the attribute is literally "true" in any letter case, as
      // GetBoolAttribute reads it.
      db.AllowImplicitDefinitions = GetBoolAttribute(node, "AllowImplicitDefinitions");
      // read the tables in two steps so that we have
      // all the tables defined before we try to
      // use them to resolve references to other tables 
      // (e.g. with foreign keys)

      foreach (XmlNode child in node.ChildNodes)
      {
        if (child.Name == "Table")
          ReadTablePass1(child, db);
      }
      foreach (XmlNode child in node.ChildNodes)
      {
        if (child.Name == "Table")
          ReadTablePass2(child, db);
      }
    }

    /// <summary>
    /// A duplicate table name is reported and the whole Table element is skipped, leaving no
    /// tablemap entry. Its indexes and foreign keys then get a null table in the second step and
    /// are ignored. Only columns are read in this step.
    /// </summary>
    private void ReadTablePass1(XmlNode node, DatabaseDefinition db)
    {
      string name = GetAttribute(node, "Name");

      if (db.Tables[name] != null)
      {
        Mapping.Error(InterfacesStringRes.sDuplicateTableDefinitions(name));
        return;
      }

      TableDefinition tableDef = new TableDefinition(db, name);
      tablemap[node] = tableDef;

      foreach (XmlNode child in node.ChildNodes)
      {
        switch (child.Name)
        {
          case "Column":
            ReadColumn(child, tableDef);
            break;
          case "Index":
          case "ForeignKey":
          case COMMENTNAME:
            // ignore these in pass 1
            break;
          // Unknown children are warned about only here, once. The second step passes over them
          // silently.
          default:
            Mapping.Warning(InterfacesStringRes.sUnknownElementInTable(child.Name, tableDef.Name));
            break;
        }
      }

    }

    private void ReadTablePass2(XmlNode node, DatabaseDefinition db)
    {
      TableDefinition tableDef = tablemap[node] as TableDefinition;
      foreach (XmlNode child in node.ChildNodes)
      {
        switch (child.Name)
        {
          case "Index":
            ReadIndex(child, tableDef);
            break;
          case "ForeignKey":
            ReadForeignKey(child, tableDef);
            break;
        }
      }
    }

    private void ReadIndex(XmlNode node, TableDefinition tableDef)
    {
      // A table skipped in pass 1 as a duplicate has none.
      if (tableDef == null)
        return;
      IndexDefinition indexDef = new IndexDefinition(tableDef, GetAttribute(node, "Name"));
      // Column lists are split on commas and trimmed, so "A, B" gives A and B.
      AddColumns(indexDef.Columns, tableDef, GetAttribute(node, "Columns", ','));
      indexDef.IsUnique = GetBoolAttribute(node, "IsUnique");
      // Read back under the attribute name the generator writes it with.
      indexDef.IsCaseInsensitive = GetBoolAttribute(node, "IsCaseSensitive");
      indexDef.IsPrimary = GetBoolAttribute(node, "IsPrimary");
      indexDef.IsDescending = GetBoolAttribute(node, "IsDescending");
      tableDef.Indices.Add(indexDef);
    }

    // Names of columns the table does not have are left out.
    private static void AddColumns(ColumnCollection columns, TableDefinition tableDef, string[] names)
    {
      foreach (string name in names)
      {
        // Empty names are skipped, which covers a missing Columns attribute because it splits into
        // a single empty entry.
        ColumnDefinition col = tableDef == null || IsEmpty(name) ? null : tableDef.GetColumn(name);
        if (col != null)
          columns.Add(col);
      }
    }

    private void ReadForeignKey(XmlNode node, TableDefinition tableDef)
    {
      // A table skipped in pass 1 as a duplicate has none.
      if (tableDef == null)
        return;
      ForeignKeyDefinition fk = new ForeignKeyDefinition(tableDef, GetAttribute(node, "Name"));
      AddColumns(fk.OwnColumns, tableDef, GetAttribute(node, "Columns", ','));
      // The foreign table is looked up by name in the same database. If it is not found,
      // foreignTable is null, no foreign columns are added and no error is recorded.
      TableDefinition foreignTable = tableDef.Database.Tables[GetAttribute(node, "Table")];
      AddColumns(fk.ForeignColumns, foreignTable, GetAttribute(node, "ForeignColumns", ','));
      tableDef.ForeignKeys.Add(fk);
    }

    /// <summary>
    /// A duplicate column name is reported and skipped. Length defaults to 255 when the attribute
    /// is missing or cannot be parsed. TypeIsExplicit marks the column so that ReadAttribute later
    /// leaves its AllowNull and Length alone.
    /// </summary>
    private void ReadColumn(XmlNode node, TableDefinition tableDef)
    {
      string name = GetAttribute(node, "Name");

      if (tableDef.Columns[name] != null)
      {
        this.Mapping.Error(InterfacesStringRes.sDuplicateColumnDefinitions(name, tableDef.Name));
        return;
      }

      ColumnDefinition coldef = new ColumnDefinition(tableDef, name);
      coldef.AllowNull = GetBoolAttribute(node, "AllowNULL");
      coldef.Length = GetIntAttribute(node, "Length", 255);
      coldef.SqlType = GetAttribute(node, "Type");
      coldef.TypeIsExplicit = true;
      coldef.DefaultValue = GetAttribute(node, "DefaultValue");
    }



    /// <summary>
    /// Compares case-insensitively with true.ToString(). So "true" and "TRUE" give true, while "1",
    /// "yes" or a missing attribute give false.
    /// </summary>
    private static bool GetBoolAttribute(XmlNode node, string attributeName)
    {
      string s = GetAttribute(node, attributeName);
      return (string.Compare(s, true.ToString(), true, CultureInfo.InvariantCulture)) == 0;
    }

    /// <summary>
    /// Never throws on bad text. For example, "abc", "99999999999" (overflow) and an empty string
    /// all return def.
    /// </summary>
    private static int GetIntAttribute(XmlNode node, string attributeName, int def)
    {
      int result = def;
      string s = GetAttribute(node, attributeName);
      try
      {
        if (s != null && s.Length > 0)
          result = int.Parse(s, CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      {
      }
      catch (OverflowException)
      {
      }
      return result;
    }

    /// <summary>
    /// A missing attribute gives a one-element array holding an empty string. "Person.Id" split on
    /// '.' gives "Person" and "Id".
    /// </summary>
    private string[] GetAttribute(XmlNode node, string attributeName, char splitchar)
    {
      string attr = GetAttribute(node, attributeName);
      string[] split = attr.Split(splitchar);
      for (int i = 0; i < split.Length; i++)
        split[i] = split[i].Trim();
      return split;
    }


    /// <summary>
    /// Returns true if string is null or the length is zero
    /// </summary>
    private static bool IsEmpty(string s)
    {
      return s == null || s.Length == 0;
    }

    #region ClassDefinition

    /// <summary>
    /// A duplicate class name is reported and the class is skipped, leaving no classmap entry. With
    /// no Database attribute the single default database is used; otherwise the name is looked up,
    /// including an empty name. If nothing resolves, a new database allowing implicit definitions
    /// is made. This is an error only when Database elements were declared. So when there are none,
    /// each class gets its own implicit database.
    /// </summary>
    public void ReadClassPass1(XmlNode node)
    {
      string name = GetAttribute(node, "Name");

      if (Mapping.Classes[name] != null)
      {
        Mapping.Error(InterfacesStringRes.sDuplicateClassDefinitions(name));
        return;
      }

      ClassDefinition classDef = new ClassDefinition(Mapping);
      classDef.Name = name;

      string db = GetAttribute(node, "Database");
      if (db == "" && m_DefaultDatabaseDef != null)
      {
        classDef.Database = m_DefaultDatabaseDef;
      }
      else
      {
        classDef.Database = Mapping.Databases[db];
      }
      if (classDef.Database == null)
      {
        if (m_ExplicitDatabases)
          this.Mapping.Error(InterfacesStringRes.sUnknownDatabaseInClass(db, name));

        DatabaseDefinition databaseDefinition = new DatabaseDefinition(Mapping, db);
        databaseDefinition.AllowImplicitDefinitions = true;
        classDef.Database = databaseDefinition;
      }

      Mapping.Classes.Add(classDef);

      classmap[node] = classDef;

      foreach (XmlNode child in node.ChildNodes)
      {
        // IsInterned returns null for names not in the intern pool. The case labels are literals
        // and so are interned, which means matching names still match, and any other name lands in
        // default.
        switch (string.IsInterned(child.Name))
        {
          case "AliasDef":
            ReadAliasPass1(child, classDef);
            break;
          // Keys and discriminator definitions are read in pass 1. That way single links and
          // discriminator values in pass 3 can find them in any class.
          case "KeyDef":
            ReadKeyDefinition(child, classDef);
            break;
          case "DiscriminatorDef":
            ReadDiscriminatorDef(child, classDef);
            break;
          case "DiscriminatorValue":
          case "AttributeDef":
          case "SingleLinkDef":
          case COMMENTNAME:
            // ignore
            break;
          default:
            Mapping.Warning(InterfacesStringRes.sUnknownElementInClass(child.Name, classDef.Name));
            break;
        }
      }
    }

    /// <summary>
    /// The superclass is looked up by name among all classes created in pass 1. An unknown name is
    /// reported and leaves SuperClass null.
    /// </summary>
    public void ReadClassSuperClasses(XmlNode node)
    {
      ClassDefinition classDef = classmap[node] as ClassDefinition;
      string s = GetAttribute(node, "SuperClass");
      if (s != null && s.Length > 0)
      {
        classDef.SuperClass = Mapping.Classes[s];
        if (classDef.SuperClass == null)
        {
          Mapping.Error(InterfacesStringRes.sInvalidSuperClassReference(classDef.Name, s));
        }
      }

    }

    /// <summary>
    /// Children that pass 1 already handled or warned about fall through without effect here.
    /// </summary>
    public void ReadClassPass3(XmlNode node)
    {
      ClassDefinition classDef = classmap[node] as ClassDefinition;

      foreach (XmlNode child in node.ChildNodes)
      {
        switch (string.IsInterned(child.Name))
        {
          case "AliasDef":
            ReadAliasPass3(child, classDef);
            break;
          case "DiscriminatorValue":
            ReadDiscriminatorValue(child, classDef);
            break;
          case "AttributeDef":
            ReadAttribute(child, classDef);
            break;
          case "SingleLinkDef":
            ReadSingleLink(child, classDef);
            break;
        }
      }
    }


    #endregion

    #region Alias

    /// <summary>
    /// Only a duplicate name keeps the alias out. An unknown database or table is reported, but the
    /// alias is still added, with a null Table. The alias's database defaults to the class's own
    /// database.
    /// </summary>
    public void ReadAliasPass1(XmlNode node, ClassDefinition classDef)
    {
      if (classDef == null)
        throw new ArgumentNullException("classDef");

      string name = GetAttribute(node, "Name");
      if (classDef.Aliases[name] != null)
      {
        this.Mapping.Error(InterfacesStringRes.sDuplicateAliasInClass(name, classDef.Name));
        return;
      }

      AliasDefinition alias = new AliasDefinition();
      alias.Name = name;


      DatabaseDefinition database = null;
      string dbname = GetAttribute(node, "Database");
      if (dbname == null || dbname.Length == 0)
      {
        database = classDef.Database;
      }
      else
      {
        database = Mapping.Databases[dbname];
      }
      if (database == null)
      {
        Mapping.Error(InterfacesStringRes.sUnknownDatabaseInAlias(dbname, classDef.Name, name));
      }
      else
      {
        string table = GetAttribute(node, "Table");
        if (table == null || table.Length == 0)
        {
          Mapping.Error(InterfacesStringRes.sMissingTableInAlias(classDef.Name, name));
        }
        else
        {
          TableDefinition tabledef = database.GetTable(table);
          if (tabledef == null)
          {
            Mapping.Error(InterfacesStringRes.sUnknownTableInAlias(table, classDef.Name, name));
          }
          alias.Table = tabledef;
        }

      }


      alias.ExtentRequiresDiscriminator = GetBoolAttribute(node, "ExtentRequiresDiscriminator");
      // The time columns are looked up by the fixed names TIMESTAMPSTART and TIMESTAMPSTOP in the
      // alias's table.
      if (GetBoolAttribute(node, "ContainsStartTime"))
        alias.StartTimeColumn = new ColumnReference(alias, alias.Table.GetColumn("TIMESTAMPSTART"));
      if (GetBoolAttribute(node, "ContainsStopTime"))
        alias.StopTimeColumn = new ColumnReference(alias, alias.Table.GetColumn("TIMESTAMPSTOP"));
      alias.IsMainAlias = GetBoolAttribute(node, "IsMainAlias");

      classDef.Aliases.Add(alias);

      aliasmap[node] = alias;
    }

    /// <summary>
    /// An alias skipped in pass 1 has no aliasmap entry, so its contents are ignored.
    /// </summary>
    public void ReadAliasPass3(XmlNode node, ClassDefinition classDef)
    {
      AliasDefinition alias = aliasmap[node] as AliasDefinition;
      if (alias == null)
        return;

      foreach (XmlNode aliasChild in node.ChildNodes)
      {
        switch (string.IsInterned(aliasChild.Name))
        {
          case "KeyImpl":
            ReadKeyImpl(aliasChild, classDef, alias);
            break;
          case "DiscriminatorImpl":
            ReadDiscriminatorImpl(aliasChild, alias, classDef);
            break;
          case COMMENTNAME:
            break; // Ignore
          default:
            Mapping.Warning(InterfacesStringRes.sUnknownElementInAlias(aliasChild.Name, classDef.Name, alias.Name));
            break;
        }
      }
    }




    #endregion

    #region KeyDefinition
    /// <summary>
    /// The signature is split on commas. Only the first key marked IsId becomes classDef.Id; any
    /// later one is reported.
    /// </summary>
    public void ReadKeyDefinition(XmlNode node, ClassDefinition classDef)
    {
      KeyDefinition keyDef = new KeyDefinition();
      keyDef.Name = GetAttribute(node, "Name");
      keyDef.Signature.AddRange(GetAttribute(node, "Signature", ','));
      keyDef.KeyMapperName = GetAttribute(node, "KeyMapper");
      keyDef.IsId = GetBoolAttribute(node, "IsId");

      if (keyDef.IsId)
      {
        if (classDef.Id != null)
        {
          this.Mapping.Error(InterfacesStringRes.sMultipleIDsForClass(classDef.Name));
        }
        else
        {
          classDef.Id = keyDef;
        }
      }

      if (classDef.Keys[keyDef.Name] != null)
      {
        this.Mapping.Error(InterfacesStringRes.sDuplicateKeysInClass(keyDef.Name, classDef.Name));
        return;
      }

      classDef.Keys.Add(keyDef);
    }
    #endregion

    #region Features

    /// <summary>
    /// With no alias name, the class's only alias is used, but only if ImplicitAliasInFeatures is
    /// set and the class has exactly one alias. Otherwise an error is recorded and null returned. A
    /// named alias is searched in AllAliases, so an attribute may point at an alias of a
    /// superclass.
    /// </summary>
    private AliasDefinition GetAlias(string aliasName, ClassDefinition classDef, string propertyname)
    {
      AliasDefinition alias = null;
      if (aliasName == null || aliasName.Length == 0)
      {
        if (ImplicitAliasInFeatures && classDef.Aliases.Count == 1)
        {
          alias = classDef.Aliases.Any;
        }
        else
        {
          this.Mapping.Error(InterfacesStringRes.sFeatureDoesNotSpecifyAlias(classDef.Name, propertyname));
        }
      }
      else
      {
        // Valid references can also be aliases defined in superclasses
        alias = classDef.AllAliases[aliasName];
        if (alias == null)
        {
          this.Mapping.Error(InterfacesStringRes.sFeatureHasInvalidAlias(classDef.Name, propertyname, aliasName));
        }
      }
      return alias;
    }

    /// <summary>
    /// Columns are resolved only when the alias and its table are known. With no Columns attribute
    /// and ImplicitColumnInFeatures set, an attribute named Price maps to a column named Price.
    /// </summary>
    public void ReadAttribute(XmlNode node, ClassDefinition classDef)
    {

      AttributeDefinition attrDef = new AttributeDefinition();
      attrDef.Name = GetAttribute(node, "Name");
      attrDef.Alias = GetAlias(GetAttribute(node, "Alias"), classDef, attrDef.Name);

      if (attrDef.Alias != null && attrDef.Alias.Table != null)
      {
        string[] collist = GetAttribute(node, "Columns", ',');
        if ((collist.Length == 0 || (collist.Length == 1 && IsEmpty(collist[0]))) && ImplicitColumnInFeatures)
          collist = new string[] { attrDef.Name };

        bool allowsnull = GetBoolAttribute(node, "AllowNULL");
        int defLength = GetIntAttribute(node, "Length", 255);

        foreach (string colname in collist)
        {
          ColumnDefinition col = attrDef.Alias.Table.GetColumn(colname);
          if (col == null)
          {
            this.Mapping.Error(InterfacesStringRes.sUnknownColumnInAttribute(colname, classDef.Name, attrDef.Name));
          }
          else
          {
            // For columns without an explicit type, AllowNull can only be widened and Length takes
            // the latest value. If two attributes share such a column and only one sets AllowNULL,
            // the column stays nullable.
            if (!col.TypeIsExplicit)
            {
              col.AllowNull |= allowsnull;
              col.Length = defLength;
            }

            attrDef.Columns.Add(col);
          }
        }
      }

      attrDef.AttributeMapper = GetAttribute(node, "AttributeMapper");
      attrDef.Pseudo = GetBoolAttribute(node, "IsPseudo");


      // A duplicate feature is reported and not added. Its column changes above have already been
      // applied.
      if (classDef.Features[attrDef.Name] != null)
        this.Mapping.Error(InterfacesStringRes.sDuplicateFeatureDefinitionsInClass(attrDef.Name, classDef.Name));
      else
        classDef.Features.Add(attrDef);

    }

    /// <summary>
    /// Columns resolve like those in ReadAttribute, but each found column's AllowNull is set to the
    /// opposite of Mandatory, even for explicitly typed columns.
    /// </summary>
    public void ReadSingleLink(XmlNode node, ClassDefinition classDef)
    {

      SingleLinkDefinition slinkDef = new SingleLinkDefinition();
      slinkDef.Name = GetAttribute(node, "Name");
      slinkDef.Alias = GetAlias(GetAttribute(node, "Alias"), classDef, slinkDef.Name);
      slinkDef.Mandatory = GetBoolAttribute(node, "Mandatory");
      if (slinkDef.Alias != null && slinkDef.Alias.Table != null)
      {
        string[] columns = GetAttribute(node, "Columns", ',');
        if ((columns.Length == 0 || (columns.Length == 1 && IsEmpty(columns[0]))) && ImplicitColumnInFeatures)
          columns = new string[] { slinkDef.Name };

        foreach (string colname in columns)
        {
          if (colname != null && colname.Length > 0)
          {
            ColumnDefinition col = slinkDef.Alias.Table.GetColumn(colname);
            if (col == null)
            {
              this.Mapping.Error(InterfacesStringRes.sUnknownColumnInSingleLink(colname, classDef.Name, slinkDef.Name));
            }
            else
            {
              col.AllowNull = !slinkDef.Mandatory;
              slinkDef.Columns.Add(col);
            }
          }
        }

        string ordercol = GetAttribute(node, "OrderColumn");
        if (ordercol != null && ordercol.Length > 0)
        {
          // The order column reference is made from whatever GetColumn returns for that name.
          slinkDef.OrderColumn = new ColumnReference(slinkDef.Alias, slinkDef.Alias.Table.GetColumn(ordercol));
        }
      }

      // Key must be "OtherClass.KeyName". "A.B.C" splits into three parts and a missing attribute
      // into one part, and both are reported as bad syntax.
      string[] keyref = GetAttribute(node, "Key", '.');
      if (keyref.Length != 2)
      {
        this.Mapping.Error(InterfacesStringRes.sInvalidSyntaxForKeyInSingleLink(classDef.Name, slinkDef.Name));
      }
      else
      {
        string othername = keyref[0];
        string otherkeyname = keyref[1];
        if (IsEmpty(othername) || IsEmpty(otherkeyname))
        {
          this.Mapping.Error(InterfacesStringRes.sSingleLinkDoesNotSpecifyKey(classDef.Name, slinkDef.Name));
        }
        else
        {
          // The other class is searched among all classes from pass 1. If it is not found, only
          // the names are kept and no error is recorded.
          slinkDef.OtherEnd = Mapping.Classes[othername];
          if (slinkDef.OtherEnd == null)
          {
            slinkDef.OtherEndName = othername;
            slinkDef.KeyName = otherkeyname;
          }
          else
          {
            slinkDef.Key = ORMappingDefinition.FindKeyDefinition(slinkDef.OtherEnd, otherkeyname);
            if (slinkDef.Key == null)
            {
              this.Mapping.Error(InterfacesStringRes.sSingleLinkKeyRefersToUndefinedKey(classDef.Name, slinkDef.Name, otherkeyname, othername));
            }
            else if (slinkDef.Key.Signature.Count != slinkDef.Columns.Count)
            {
              this.Mapping.Error(InterfacesStringRes.sSingleLinkKeyColumnCountDiffers(classDef.Name, slinkDef.Name, otherkeyname, othername));
            }
          }
        }
      }

      slinkDef.IsConstrained = GetBoolAttribute(node, "IsConstrained");

      if (classDef.Features[slinkDef.Name] != null)
        this.Mapping.Error(InterfacesStringRes.sDuplicateFeatureDefinitionsInClass(slinkDef.Name, classDef.Name));
      else
        classDef.Features.Add(slinkDef);

    }




    #endregion
    #region Discrimantors

    /// <summary>
    /// A value naming an unknown discriminator is reported and dropped. Discriminators are found
    /// through FindDiscriminator, since all of them were defined in pass 1.
    /// </summary>
    public void ReadDiscriminatorValue(XmlNode node, ClassDefinition classDef)
    {
      DiscriminatorValue dv = new DiscriminatorValue();
      string discname = GetAttribute(node, "Name");
      dv.Discriminator = ORMappingDefinition.FindDiscriminator(classDef, discname);
      if (dv.Discriminator == null)
      {
        this.Mapping.Error(InterfacesStringRes.sTypeConditionRefersToUndefinedDiscriminator(classDef.Name, discname));
        return;
      }
      dv.Class_ = classDef;
      dv.Value = GetAttribute(node, "Value");
      dv.IsFinal = GetBoolAttribute(node, "IsFinal");

      classDef.DiscriminatorValues.Add(dv);
    }

    /// <summary>
    /// Definitions are added without checking for duplicate names.
    /// </summary>
    public void ReadDiscriminatorDef(XmlNode node, ClassDefinition classDef)
    {
      DiscriminatorDef disc = new DiscriminatorDef();
      string s = GetAttribute(node, "Name");
      disc.Name = s;
      disc.Signature = GetAttribute(node, "Signature");

      classDef.Discriminators.Add(disc);
    }

    /// <summary>
    /// An unknown discriminator ends the method. It is reported only when both the class and the
    /// alias are known.
    /// </summary>
    public void ReadDiscriminatorImpl(XmlNode node, AliasDefinition aliasDef, ClassDefinition classDef)
    {
      string name = GetAttribute(node, "Name");

      // get the discriminator
      DiscriminatorDef disc = ORMappingDefinition.FindDiscriminator(classDef, name);

      if (disc == null)
      {
        if (classDef != null && aliasDef != null)
        {
          this.Mapping.Error(InterfacesStringRes.sTypeDiscriminatorImplementationRefersToUnknownDiscriminator(classDef.Name, aliasDef.Name, name));
        }
        return;
      }

      DiscriminatorImplementation impl = new DiscriminatorImplementation(aliasDef);
      impl.Discriminator = disc;

      if (aliasDef != null && aliasDef.Table != null)
      {
        impl.ColumnRef = new ColumnReference(aliasDef, aliasDef.Table.GetColumn(GetAttribute(node, "Column")));
      }

      aliasDef.Discriminators.Add(impl);
    }
    #endregion

    #region Keys

    /// <summary>
    /// An empty key name is reported but processing goes on. A duplicate name, or a name that
    /// FindKeyDefinition cannot resolve for the class, stops here and the key is not added. Key and
    /// discriminator columns are read only when the alias table is known.
    /// </summary>
    public void ReadKeyImpl(XmlNode node, ClassDefinition classDef, AliasDefinition aliasDef)
    {
      string name = GetAttribute(node, "Name");
      if (name == null || name.Length == 0)
      {
        this.Mapping.Error(InterfacesStringRes.sAliasContainsKeyWithNoName(classDef.Name, aliasDef.Name));
      }


      if (aliasDef.Keys[name] != null)
      {
        this.Mapping.Error(InterfacesStringRes.sDuplicateKeysInAlias(name, classDef.Name, aliasDef.Name));
        return;
      }

      KeyImplementation keyImpl = new KeyImplementation(aliasDef);

      keyImpl.Key = ORMappingDefinition.FindKeyDefinition(classDef, name);
      if (keyImpl.Key == null)
      {
        this.Mapping.Error(InterfacesStringRes.sAliasKeyRefersToNonExistingKey(name, aliasDef.Name, classDef.Name));
        return;
      }

      keyImpl.AutoInc = GetBoolAttribute(node, "IsAutoInc");

      foreach (XmlNode child in node.ChildNodes)
      {
        switch (string.IsInterned(child.Name))
        {
          case "KeyColumn":
            if (aliasDef != null && aliasDef.Table != null)
            {
              keyImpl.KeyColumns.Add(new ColumnReference(aliasDef, aliasDef.Table.GetColumn(GetAttribute(child, "Name"))));
            }
            break;
          case "DiscriminatorColumn":
            if (aliasDef != null && aliasDef.Table != null)
            {
              keyImpl.DiscriminatorColumns.Add(new ColumnReference(aliasDef, aliasDef.Table.GetColumn(GetAttribute(child, "Name"))));
            }
            break;
          case "ConstantColumn":
            ReadConstantColumn(child, aliasDef, keyImpl);
            break;
          case COMMENTNAME:
            break; // Ignore
          default:
            Mapping.Warning(InterfacesStringRes.sUnknownElementInKey(child.Name, classDef.Name, aliasDef.Name, keyImpl.Key.Name));
            break;
        }
      }

      // IF a table has no PrimaryKeyIndex 
      // Create the "Primary key index"        
      if (aliasDef.Table != null && aliasDef.Table.Database.Name == "" && !aliasDef.Table.HasPrimaryKeyIndex)
      {
        // Create the indexDefinitions
        IndexDefinition indexDef = new IndexDefinition(aliasDef.Table, "IX_" + aliasDef.Table.Name.ToUpper(CultureInfo.InvariantCulture));
        foreach (ColumnReference keyColumn in keyImpl.KeyColumns)        
        {
          indexDef.Columns.Add(keyColumn.Column);
        }
        foreach (ColumnReference keyColumn in keyImpl.DiscriminatorColumns)
        {
          indexDef.Columns.Add(keyColumn.Column);
        }
        foreach (ConstantColumnDefinition keyColumn in keyImpl.ConstantColumns)        
        {
          indexDef.Columns.Add(keyColumn.ColumnRef.Column);
        }
        indexDef.IsPrimary = true;
        aliasDef.Table.Indices.Add(indexDef);
      }

      aliasDef.Keys.Add(keyImpl);

    }

    /// <summary>
    /// Value and Signature are stored as raw strings. The column reference is set only when the
    /// alias table is known.
    /// </summary>
    private void ReadConstantColumn(XmlNode node, AliasDefinition aliasDef, KeyImplementation keyImpl)
    {
      ConstantColumnDefinition constColDef = new ConstantColumnDefinition();
      if (aliasDef != null && aliasDef.Table != null)
      {
        constColDef.ColumnRef = new ColumnReference(aliasDef, aliasDef.Table.GetColumn(GetAttribute(node, "Column")));
      }

      constColDef.Value = GetAttribute(node, "Value");
      constColDef.Signature = GetAttribute(node, "Signature");

      keyImpl.ConstantColumns.Add(constColDef);
    }
    #endregion
  }
}
