namespace Elrevia.Eco.Persistence.ORMapping
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;

	/// <summary>
	/// Named definitions in the order they were added, found by name. A second definition with a
	/// name already held is kept in the order but not found by that name.
	/// </summary>
	public abstract class Collection : IEnumerable
	{
		private readonly ArrayList m_Items = new ArrayList();
		private readonly Hashtable m_ByName = new Hashtable();

		public int Count
		{
			get { return m_Items.Count; }
		}

		protected void InternalAdd(NamedDefinition value)
		{
			m_Items.Add(value);
			string name = value.Name ?? string.Empty;
			if (!m_ByName.ContainsKey(name))
				m_ByName[name] = value;
		}

		protected NamedDefinition InternalGet(string name)
		{
			return (NamedDefinition)m_ByName[name ?? string.Empty];
		}

		protected NamedDefinition InternalGet(int index)
		{
			return (NamedDefinition)m_Items[index];
		}

		/// <summary>
		/// The first definition, or null for an empty collection.
		/// </summary>
		protected NamedDefinition InternalAny
		{
			get { return m_Items.Count == 0 ? null : (NamedDefinition)m_Items[0]; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}

	/// <summary>
	/// A database (tablespace) of the mapping and its tables. With AllowImplicitDefinitions,
	/// tables and columns that are asked for but not declared are made on the fly.
	/// </summary>
	public sealed class DatabaseDefinition : NamedDefinition
	{
		private ORMappingDefinition m_Mapping;
		private readonly TableCollection m_Tables = new TableCollection();
		private bool m_AllowImplicitDefinitions;

		/// <summary>
		/// The database joins the mapping's databases unless one of that name is there already.
		/// </summary>
		public DatabaseDefinition(ORMappingDefinition mapping, string name)
		{
			Name = name;
			m_Mapping = mapping;
			if (mapping != null && mapping.Databases[name] == null)
				mapping.Databases.Add(this);
		}

		public ORMappingDefinition Mapping
		{
			get { return m_Mapping; }
		}

		internal void SetMapping(ORMappingDefinition mapping)
		{
			m_Mapping = mapping;
		}

		public TableCollection Tables
		{
			get { return m_Tables; }
		}

		public bool AllowImplicitDefinitions
		{
			get { return m_AllowImplicitDefinitions; }
			set { m_AllowImplicitDefinitions = value; }
		}

		/// <summary>
		/// The table of that name; an undeclared one is made only when implicit definitions are
		/// allowed, else null.
		/// </summary>
		public TableDefinition GetTable(string name)
		{
			TableDefinition result = m_Tables[name];
			if (result == null && m_AllowImplicitDefinitions)
				result = new TableDefinition(this, name);
			return result;
		}

		public TableDefinition EnsureTable(string name)
		{
			return m_Tables[name] ?? new TableDefinition(this, name);
		}
	}

	public sealed class DatabaseCollection : Collection
	{
		public void Add(DatabaseDefinition value)
		{
			InternalAdd(value);
		}

		public DatabaseDefinition this[string name]
		{
			get { return (DatabaseDefinition)InternalGet(name); }
		}

		public DatabaseDefinition Any
		{
			get { return (DatabaseDefinition)InternalAny; }
		}
	}

	/// <summary>
	/// A table: its columns, indices and foreign keys.
	/// </summary>
	public sealed class TableDefinition : NamedDefinition
	{
		private readonly DatabaseDefinition m_Database;
		private readonly ColumnCollection m_Columns = new ColumnCollection();
		private readonly IndexCollection m_Indices = new IndexCollection();
		private readonly ForeignKeyCollection m_ForeignKeys = new ForeignKeyCollection();

		/// <summary>
		/// The table joins the database's tables.
		/// </summary>
		public TableDefinition(DatabaseDefinition database, string name)
		{
			Name = name;
			m_Database = database;
			if (database != null)
				database.Tables.Add(this);
		}

		public DatabaseDefinition Database
		{
			get { return m_Database; }
		}

		public string SqlName
		{
			get { return Name; }
		}

		public ColumnCollection Columns
		{
			get { return m_Columns; }
		}

		public IndexCollection Indices
		{
			get { return m_Indices; }
		}

		public ForeignKeyCollection ForeignKeys
		{
			get { return m_ForeignKeys; }
		}

		/// <summary>
		/// The column of that name; an undeclared one is made only when the database allows
		/// implicit definitions, else null.
		/// </summary>
		public ColumnDefinition GetColumn(string name)
		{
			ColumnDefinition result = m_Columns[name];
			if (result == null && m_Database != null && m_Database.AllowImplicitDefinitions)
				result = new ColumnDefinition(this, name);
			return result;
		}

		public ColumnDefinition EnsureColumn(string name)
		{
			return m_Columns[name] ?? new ColumnDefinition(this, name);
		}

		public IndexDefinition PrimaryKeyIndex
		{
			get
			{
				foreach (IndexDefinition index in m_Indices)
					if (index.IsPrimary)
						return index;
				return null;
			}
		}

		public bool HasPrimaryKeyIndex
		{
			get { return PrimaryKeyIndex != null; }
		}
	}

	public sealed class TableCollection : Collection
	{
		public void Add(TableDefinition value)
		{
			InternalAdd(value);
		}

		public TableDefinition this[string name]
		{
			get { return (TableDefinition)InternalGet(name); }
		}

		public TableDefinition this[int index]
		{
			get { return (TableDefinition)InternalGet(index); }
		}
	}

	/// <summary>
	/// A column. TypeIsExplicit marks a type that was declared, which features then leave alone.
	/// </summary>
	public sealed class ColumnDefinition : NamedDefinition
	{
		private readonly TableDefinition m_Table;
		private bool m_AllowNull;
		private int m_Length;
		private string m_SqlType = string.Empty;
		private bool m_TypeIsExplicit;
		private string m_DefaultValue = string.Empty;

		/// <summary>
		/// The column joins the table's columns.
		/// </summary>
		public ColumnDefinition(TableDefinition table, string name)
		{
			Name = name;
			m_Table = table;
			if (table != null)
				table.Columns.Add(this);
		}

		public TableDefinition Table
		{
			get { return m_Table; }
		}

		public string SqlName
		{
			get { return Name; }
		}

		public bool AllowNull
		{
			get { return m_AllowNull; }
			set { m_AllowNull = value; }
		}

		public int Length
		{
			get { return m_Length; }
			set { m_Length = value; }
		}

		public string SqlType
		{
			get { return m_SqlType; }
			set { m_SqlType = value; }
		}

		public bool TypeIsExplicit
		{
			get { return m_TypeIsExplicit; }
			set { m_TypeIsExplicit = value; }
		}

		public string DefaultValue
		{
			get { return m_DefaultValue; }
			set { m_DefaultValue = value; }
		}

		public override string ToString()
		{
			return m_Table == null ? Name : m_Table.Name + "." + Name;
		}
	}

	public sealed class ColumnCollection : Collection
	{
		public void Add(ColumnDefinition value)
		{
			InternalAdd(value);
		}

		public ColumnDefinition this[string name]
		{
			get { return (ColumnDefinition)InternalGet(name); }
		}

		public ColumnDefinition this[int index]
		{
			get { return (ColumnDefinition)InternalGet(index); }
		}

		/// <summary>
		/// The column names separated by ", ".
		/// </summary>
		public string CommaList()
		{
			string[] names = new string[Count];
			for (int i = 0; i < Count; i++)
				names[i] = this[i].Name;
			return string.Join(", ", names);
		}
	}

	public sealed class IndexDefinition : NamedDefinition
	{
		private readonly TableDefinition m_Table;
		private readonly ColumnCollection m_Columns = new ColumnCollection();
		private bool m_IsUnique;
		private bool m_IsCaseInsensitive;
		private bool m_IsPrimary;
		private bool m_IsDescending;

		public IndexDefinition(TableDefinition table, string name)
		{
			Name = name;
			m_Table = table;
		}

		public TableDefinition Table
		{
			get { return m_Table; }
		}

		public ColumnCollection Columns
		{
			get { return m_Columns; }
		}

		public bool IsUnique
		{
			get { return m_IsUnique; }
			set { m_IsUnique = value; }
		}

		public bool IsCaseInsensitive
		{
			get { return m_IsCaseInsensitive; }
			set { m_IsCaseInsensitive = value; }
		}

		public bool IsPrimary
		{
			get { return m_IsPrimary; }
			set { m_IsPrimary = value; }
		}

		public bool IsDescending
		{
			get { return m_IsDescending; }
			set { m_IsDescending = value; }
		}
	}

	public sealed class IndexCollection : Collection
	{
		public void Add(IndexDefinition value)
		{
			InternalAdd(value);
		}

		public IndexDefinition this[string name]
		{
			get { return (IndexDefinition)InternalGet(name); }
		}

		public IndexDefinition this[int index]
		{
			get { return (IndexDefinition)InternalGet(index); }
		}
	}

	/// <summary>
	/// A foreign key: columns of its own table that refer to columns of another table.
	/// </summary>
	public sealed class ForeignKeyDefinition : NamedDefinition
	{
		private readonly TableDefinition m_Table;
		private readonly ColumnCollection m_OwnColumns = new ColumnCollection();
		private readonly ColumnCollection m_ForeignColumns = new ColumnCollection();

		public ForeignKeyDefinition(TableDefinition table, string name)
		{
			Name = name;
			m_Table = table;
		}

		public TableDefinition Table
		{
			get { return m_Table; }
		}

		public ColumnCollection OwnColumns
		{
			get { return m_OwnColumns; }
		}

		public ColumnCollection ForeignColumns
		{
			get { return m_ForeignColumns; }
		}
	}

	public sealed class ForeignKeyCollection : Collection
	{
		public void Add(ForeignKeyDefinition value)
		{
			InternalAdd(value);
		}

		public ForeignKeyDefinition this[string name]
		{
			get { return (ForeignKeyDefinition)InternalGet(name); }
		}
	}

	/// <summary>
	/// A column as seen through an alias. It converts to its column where a column is wanted.
	/// </summary>
	public sealed class ColumnReference
	{
		private readonly AliasDefinition m_Alias;
		private readonly ColumnDefinition m_Column;

		public ColumnReference(AliasDefinition alias, ColumnDefinition column)
		{
			m_Alias = alias;
			m_Column = column;
		}

		public AliasDefinition Alias
		{
			get { return m_Alias; }
		}

		public ColumnDefinition Column
		{
			get { return m_Column; }
		}

		/// <summary>
		/// The column prefixed with its alias name, as in a select list.
		/// </summary>
		public string AliasColumn
		{
			get { return m_Alias.Name + "." + m_Column.SqlName; }
		}

		public static implicit operator ColumnDefinition(ColumnReference reference)
		{
			return reference == null ? null : reference.m_Column;
		}
	}

	public sealed class ColumnReferenceCollection
	{
		private readonly ArrayList m_Items = new ArrayList();

		public int Count
		{
			get { return m_Items.Count; }
		}

		public ColumnReference this[int index]
		{
			get { return (ColumnReference)m_Items[index]; }
		}

		public void Add(ColumnReference value)
		{
			m_Items.Add(value);
		}

		/// <summary>
		/// The SQL names of the columns, prefixed with the alias name for UseAlias.
		/// </summary>
		public StringCollection CreateStringCollection(AliasMode mode)
		{
			StringCollection result = new StringCollection();
			foreach (ColumnReference reference in this)
				result.Add(mode == AliasMode.UseAlias ? reference.Alias.Name + "." + reference.Column.SqlName : reference.Column.SqlName);
			return result;
		}

		public Enumerator GetEnumerator()
		{
			return new Enumerator(m_Items.GetEnumerator());
		}

		/// <summary>
		/// Typed, so that a loop may take the items as references or as their columns.
		/// </summary>
		public struct Enumerator
		{
			private readonly IEnumerator m_Inner;

			internal Enumerator(IEnumerator inner)
			{
				m_Inner = inner;
			}

			public ColumnReference Current
			{
				get { return (ColumnReference)m_Inner.Current; }
			}

			public bool MoveNext()
			{
				return m_Inner.MoveNext();
			}
		}
	}

	/// <summary>
	/// A key column that always holds the same value for the class.
	/// </summary>
	public sealed class ConstantColumnDefinition
	{
		private ColumnReference m_ColumnRef;
		private string m_Value;
		private string m_Signature;
		private ISingleColumnAttributemapping m_Mapper;

		public ColumnReference ColumnRef
		{
			get { return m_ColumnRef; }
			set { m_ColumnRef = value; }
		}

		public string Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		public string Signature
		{
			get { return m_Signature; }
			set { m_Signature = value; }
		}

		/// <summary>
		/// The mapper for Signature, which puts Value into parameters.
		/// </summary>
		public ISingleColumnAttributemapping Mapper
		{
			get { return m_Mapper; }
			set { m_Mapper = value; }
		}
	}

	/// <summary>
	/// A table of a class under a name, with the keys and discriminators it implements.
	/// </summary>
	public sealed class AliasDefinition : NamedDefinition
	{
		private TableDefinition m_Table;
		private bool m_ExtentRequiresDiscriminator;
		private ColumnReference m_StartTimeColumn;
		private ColumnReference m_StopTimeColumn;
		private bool m_IsMainAlias;
		private bool m_MarkedHasIdKey;
		private readonly KeyImplementationCollection m_Keys = new KeyImplementationCollection();
		private readonly DiscriminatorImplementationCollection m_Discriminators = new DiscriminatorImplementationCollection();

		public TableDefinition Table
		{
			get { return m_Table; }
			set { m_Table = value; }
		}

		public bool ExtentRequiresDiscriminator
		{
			get { return m_ExtentRequiresDiscriminator; }
			set { m_ExtentRequiresDiscriminator = value; }
		}

		public ColumnReference StartTimeColumn
		{
			get { return m_StartTimeColumn; }
			set { m_StartTimeColumn = value; }
		}

		public ColumnReference StopTimeColumn
		{
			get { return m_StopTimeColumn; }
			set { m_StopTimeColumn = value; }
		}

		public bool IsMainAlias
		{
			get { return m_IsMainAlias; }
			set { m_IsMainAlias = value; }
		}

		public KeyImplementationCollection Keys
		{
			get { return m_Keys; }
		}

		public DiscriminatorImplementationCollection Discriminators
		{
			get { return m_Discriminators; }
		}

		/// <summary>
		/// The table followed by the alias name, as in a FROM clause.
		/// </summary>
		public string AliasTable
		{
			get { return m_Table.SqlName + " " + Name; }
		}

		/// <summary>
		/// The implementation of the class's id key in this alias, or null.
		/// </summary>
		public KeyImplementation IdKey
		{
			get
			{
				foreach (KeyImplementation key in m_Keys)
					if (key.Key != null && key.Key.IsId)
						return key;
				return null;
			}
		}

		public bool HasIdKey
		{
			get { return m_MarkedHasIdKey || IdKey != null; }
		}

		public void MarkHasIdKey()
		{
			m_MarkedHasIdKey = true;
		}

		/// <summary>
		/// The first key that both aliases implement, or null.
		/// </summary>
		public KeyDefinition FindCommonKey(AliasDefinition other)
		{
			foreach (KeyImplementation key in m_Keys)
				if (key.Key != null && other.Keys[key.Key.Name] != null)
					return key.Key;
			return null;
		}
	}

	public sealed class AliasCollection : Collection
	{
		public void Add(AliasDefinition value)
		{
			InternalAdd(value);
		}

		public AliasDefinition this[string name]
		{
			get { return (AliasDefinition)InternalGet(name); }
		}

		public AliasDefinition Any
		{
			get { return (AliasDefinition)InternalAny; }
		}
	}

	/// <summary>
	/// A key of a class: the types of its parts (Signature), the key mapper that makes ids of
	/// it, and whether it is the id.
	/// </summary>
	public sealed class KeyDefinition : NamedDefinition
	{
		private readonly StringCollection m_Signature = new StringCollection();
		private string m_KeyMapperName;
		private bool m_IsId;
		private IKeyMapper m_KeyMapper;
		private bool m_IsAutoInc;
		private readonly ArrayList m_Attributemappings = new ArrayList();
		private readonly KeyImplementationCollection m_KeyImplementations = new KeyImplementationCollection();

		public StringCollection Signature
		{
			get { return m_Signature; }
		}

		public int KeyColumnCount
		{
			get { return m_Signature.Count; }
		}

		public string KeyMapperName
		{
			get { return m_KeyMapperName; }
			set { m_KeyMapperName = value; }
		}

		public bool IsId
		{
			get { return m_IsId; }
			set { m_IsId = value; }
		}

		public IKeyMapper KeyMapper
		{
			get { return m_KeyMapper; }
		}

		public void SetKeyMapper(IKeyMapper keyMapper)
		{
			m_KeyMapper = keyMapper;
		}

		/// <summary>
		/// True once an alias implements the key with an auto-increment column.
		/// </summary>
		public bool IsAutoInc
		{
			get { return m_IsAutoInc; }
		}

		public void MarkAutoInc()
		{
			m_IsAutoInc = true;
		}

		/// <summary>
		/// The attribute mappings of the key's parts, in signature order.
		/// </summary>
		public ArrayList Attributemappings
		{
			get { return m_Attributemappings; }
		}

		/// <summary>
		/// The aliases' implementations of this key.
		/// </summary>
		public KeyImplementationCollection KeyImplementations
		{
			get { return m_KeyImplementations; }
		}
	}

	public sealed class KeyDefinitionCollection : Collection
	{
		public void Add(KeyDefinition value)
		{
			InternalAdd(value);
		}

		public KeyDefinition this[string name]
		{
			get { return (KeyDefinition)InternalGet(name); }
		}

		public KeyDefinition this[int index]
		{
			get { return (KeyDefinition)InternalGet(index); }
		}
	}

	/// <summary>
	/// How an alias holds a key: its key columns, discriminator columns and constant columns.
	/// </summary>
	public sealed class KeyImplementation
	{
		private readonly AliasDefinition m_Alias;
		private KeyDefinition m_Key;
		private bool m_AutoInc;
		private KeyCoverage m_ColumnsCoveredByMember;
		private readonly ColumnReferenceCollection m_KeyColumns = new ColumnReferenceCollection();
		private readonly ColumnReferenceCollection m_DiscriminatorColumns = new ColumnReferenceCollection();
		private readonly ArrayList m_ConstantColumns = new ArrayList();

		public KeyImplementation(AliasDefinition alias)
		{
			m_Alias = alias;
		}

		public AliasDefinition Alias
		{
			get { return m_Alias; }
		}

		/// <summary>
		/// Setting the key also lists this implementation with it.
		/// </summary>
		public KeyDefinition Key
		{
			get { return m_Key; }
			set
			{
				m_Key = value;
				if (value != null)
					value.KeyImplementations.Add(this);
			}
		}

		public bool AutoInc
		{
			get { return m_AutoInc; }
			set { m_AutoInc = value; }
		}

		public KeyCoverage ColumnsCoveredByMember
		{
			get { return m_ColumnsCoveredByMember; }
			set { m_ColumnsCoveredByMember = value; }
		}

		public ColumnReferenceCollection KeyColumns
		{
			get { return m_KeyColumns; }
		}

		public ColumnReferenceCollection DiscriminatorColumns
		{
			get { return m_DiscriminatorColumns; }
		}

		/// <summary>
		/// The ConstantColumnDefinitions of the key.
		/// </summary>
		public ArrayList ConstantColumns
		{
			get { return m_ConstantColumns; }
		}
	}

	/// <summary>
	/// Key implementations, found by the name of their key.
	/// </summary>
	public sealed class KeyImplementationCollection : IEnumerable
	{
		private readonly ArrayList m_Items = new ArrayList();

		public int Count
		{
			get { return m_Items.Count; }
		}

		public void Add(KeyImplementation value)
		{
			m_Items.Add(value);
		}

		public KeyImplementation this[int index]
		{
			get { return (KeyImplementation)m_Items[index]; }
		}

		public KeyImplementation this[string keyName]
		{
			get
			{
				foreach (KeyImplementation item in m_Items)
					if (item.Key != null && item.Key.Name == keyName)
						return item;
				return null;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}

	/// <summary>
	/// A discriminator of a class hierarchy; Signature names the type of its values.
	/// </summary>
	public sealed class DiscriminatorDef : NamedDefinition
	{
		private string m_Signature;
		private readonly DiscriminatorValueCollection m_Values = new DiscriminatorValueCollection();
		private readonly Hashtable m_ValuesByClassId = new Hashtable();
		private ISingleColumnAttributemapping m_Mapper;

		public string Signature
		{
			get { return m_Signature; }
			set { m_Signature = value; }
		}

		/// <summary>
		/// The mapper for Signature, which puts values into parameters.
		/// </summary>
		public ISingleColumnAttributemapping Mapper
		{
			get { return m_Mapper; }
			set { m_Mapper = value; }
		}

		/// <summary>
		/// The values the classes give this discriminator.
		/// </summary>
		public DiscriminatorValueCollection Values
		{
			get { return m_Values; }
		}

		/// <summary>
		/// Values are written quoted into SQL.
		/// </summary>
		public bool IsStringType
		{
			get { return m_Signature == typeof(string).ToString(); }
		}

		internal void AddValue(DiscriminatorValue value)
		{
			m_Values.Add(value);
		}

		/// <summary>
		/// Gives the class with that class id the value, e.g. one inherited from its superclass.
		/// </summary>
		public void SetDiscriminatorValuesByClassId(int classId, DiscriminatorValue value)
		{
			m_ValuesByClassId[classId] = value;
		}

		/// <summary>
		/// The value the class with that class id gives this discriminator, or null.
		/// </summary>
		public DiscriminatorValue DiscriminatorValuesByClassId(int classId)
		{
			if (m_ValuesByClassId.ContainsKey(classId))
				return (DiscriminatorValue)m_ValuesByClassId[classId];
			foreach (DiscriminatorValue value in m_Values)
				if (value.Class_ != null && value.Class_.ClassId == classId)
					return value;
			return null;
		}
	}

	public sealed class DiscriminatorDefCollection : Collection
	{
		public void Add(DiscriminatorDef value)
		{
			InternalAdd(value);
		}

		public DiscriminatorDef this[string name]
		{
			get { return (DiscriminatorDef)InternalGet(name); }
		}
	}

	/// <summary>
	/// The value a class gives a discriminator. A final value is not overridden by subclasses.
	/// </summary>
	public sealed class DiscriminatorValue
	{
		private DiscriminatorDef m_Discriminator;
		private ClassDefinition m_Class;
		private string m_Value;
		private bool m_IsFinal;

		/// <summary>
		/// Setting the discriminator also lists this value with it.
		/// </summary>
		public DiscriminatorDef Discriminator
		{
			get { return m_Discriminator; }
			set
			{
				m_Discriminator = value;
				if (value != null)
					value.AddValue(this);
			}
		}

		public ClassDefinition Class_
		{
			get { return m_Class; }
			set { m_Class = value; }
		}

		public string Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		public bool IsFinal
		{
			get { return m_IsFinal; }
			set { m_IsFinal = value; }
		}
	}

	public sealed class DiscriminatorValueCollection : IEnumerable
	{
		private readonly ArrayList m_Items = new ArrayList();

		public int Count
		{
			get { return m_Items.Count; }
		}

		public void Add(DiscriminatorValue value)
		{
			m_Items.Add(value);
		}

		/// <summary>
		/// The value for the discriminator of that name, or null.
		/// </summary>
		public DiscriminatorValue FindByName(string discriminatorName)
		{
			foreach (DiscriminatorValue item in m_Items)
				if (item.Discriminator != null && item.Discriminator.Name == discriminatorName)
					return item;
			return null;
		}

		/// <summary>
		/// The value with that text, or null.
		/// </summary>
		public DiscriminatorValue FindByValue(string value)
		{
			foreach (DiscriminatorValue item in m_Items)
				if (item.Value == value)
					return item;
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}

	/// <summary>
	/// The column of an alias that holds a discriminator.
	/// </summary>
	public sealed class DiscriminatorImplementation
	{
		private readonly AliasDefinition m_Alias;
		private DiscriminatorDef m_Discriminator;
		private ColumnReference m_ColumnRef;

		public DiscriminatorImplementation(AliasDefinition alias)
		{
			m_Alias = alias;
		}

		public AliasDefinition Alias
		{
			get { return m_Alias; }
		}

		public DiscriminatorDef Discriminator
		{
			get { return m_Discriminator; }
			set { m_Discriminator = value; }
		}

		public ColumnReference ColumnRef
		{
			get { return m_ColumnRef; }
			set { m_ColumnRef = value; }
		}
	}

	public sealed class DiscriminatorImplementationCollection : IEnumerable
	{
		private readonly ArrayList m_Items = new ArrayList();

		public int Count
		{
			get { return m_Items.Count; }
		}

		public void Add(DiscriminatorImplementation value)
		{
			m_Items.Add(value);
		}

		/// <summary>
		/// The implementation of the discriminator of that name, or null.
		/// </summary>
		public DiscriminatorImplementation this[string discriminatorName]
		{
			get
			{
				foreach (DiscriminatorImplementation item in m_Items)
					if (item.Discriminator != null && item.Discriminator.Name == discriminatorName)
						return item;
				return null;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}

	/// <summary>
	/// An attribute or single link of a class: the alias and columns that store it.
	/// </summary>
	public abstract class StructuralFeatureDefinition : NamedDefinition
	{
		private AliasDefinition m_Alias;
		private readonly ColumnCollection m_Columns = new ColumnCollection();
		private bool m_Pseudo;

		public AliasDefinition Alias
		{
			get { return m_Alias; }
			set { m_Alias = value; }
		}

		public ColumnCollection Columns
		{
			get { return m_Columns; }
		}

		public string ColumnsAsString
		{
			get { return m_Columns.CommaList(); }
		}

		public bool Pseudo
		{
			get { return m_Pseudo; }
			set { m_Pseudo = value; }
		}
	}

	/// <summary>
	/// A stored attribute; AttributeMapper names its mapper where not the type's, and a pseudo
	/// attribute has no model attribute behind it.
	/// </summary>
	public sealed class AttributeDefinition : StructuralFeatureDefinition
	{
		private string m_AttributeMapper;

		public string AttributeMapper
		{
			get { return m_AttributeMapper; }
			set { m_AttributeMapper = value; }
		}
	}

	/// <summary>
	/// A single association end stored as the key of the object at the other end. Until the
	/// other class is known, OtherEndName and KeyName hold the names.
	/// </summary>
	public sealed class SingleLinkDefinition : StructuralFeatureDefinition
	{
		private ClassDefinition m_OtherEnd;
		private string m_OtherEndName;
		private KeyDefinition m_Key;
		private string m_KeyName;
		private ColumnReference m_OrderColumn;
		private bool m_IsConstrained;
		private bool m_Mandatory;

		public ClassDefinition OtherEnd
		{
			get { return m_OtherEnd; }
			set { m_OtherEnd = value; }
		}

		public string OtherEndName
		{
			get { return m_OtherEndName; }
			set { m_OtherEndName = value; }
		}

		public KeyDefinition Key
		{
			get { return m_Key; }
			set { m_Key = value; }
		}

		public string KeyName
		{
			get { return m_KeyName; }
			set { m_KeyName = value; }
		}

		public ColumnReference OrderColumn
		{
			get { return m_OrderColumn; }
			set { m_OrderColumn = value; }
		}

		public bool IsConstrained
		{
			get { return m_IsConstrained; }
			set { m_IsConstrained = value; }
		}

		public bool Mandatory
		{
			get { return m_Mandatory; }
			set { m_Mandatory = value; }
		}
	}

	public sealed class FeatureCollection : Collection
	{
		public void Add(StructuralFeatureDefinition value)
		{
			InternalAdd(value);
		}

		public StructuralFeatureDefinition this[string name]
		{
			get { return (StructuralFeatureDefinition)InternalGet(name); }
		}
	}
}
