/*
 * Holds the SQL dialect settings one database needs, as defaults that callers may overwrite
 * through plain properties. Reserved words are kept as one comma-separated string and turned into
 * an upper-case lookup table only when first asked for. That table is cached until ReservedWords
 * is set again. IsSqlWord and QuoteName read through the cache, so a changed word list takes
 * effect on their next call. A few getters derive values instead of returning a field: ConfigValid
 * counts the persistence mappers, and EffectiveSQLForNotNull falls back to a fixed clause.
 */
namespace Elrevia.Eco.Persistence.Configuration
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Globalization;

	/// <summary>
	/// What the persistence layer needs to know about the SQL dialect of a database: the mappers
	/// for attribute and key types, the literals, templates and limits of its SQL, and which
	/// words it reserves.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SqlDatabaseConfig
	{
		/// <summary>
		/// Both mapper collections are made with the config and can't be replaced, only filled;
		/// ConfigValid looks only at the persistence mappers, not the key mappers.
		/// </summary>
		private readonly PersistenceMapperDefinitionCollection m_PersistenceMappers = new PersistenceMapperDefinitionCollection();
		private readonly KeyMapperDefinitionCollection m_KeyMappers = new KeyMapperDefinitionCollection();
		private string m_ReservedWords = string.Empty;
		/// <summary>
		/// Null until ReservedWordsHash is first read, and set back to null by the ReservedWords
		/// setter, so a null here means the table must be rebuilt from m_ReservedWords.
		/// </summary>
		private Hashtable m_ReservedWordsHash;

		private string m_DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
		private DateTime m_DefaultDateTime = DateTime.MinValue;
		private string m_BooleanTrueLiteral = "1";
		private int m_DefaultStringLength = 255;
		private int m_FetchBlockSize = 250;
		private int m_MaxParamsInIdList = 20;
		private int m_MaxDbIdentifierLength = -1;
		private int m_MaxIndexNameLength = -1;
		private string m_SystemTablePrefix = "ECO";
		private IdentifierCharacterMode m_IdentifierCharacterMode = IdentifierCharacterMode.AllowUnicode;
		private bool m_ForceUpperCase;
		private bool m_UseSQL92Joins;
		private bool m_UseTimestampTable;
		private bool m_UseTimestampColumn;
		private bool m_UseClockLog;
		private bool m_AllowMetadataChangesInTransaction = true;
		private bool m_SupportsConstraintsInCreateTable;
		private bool m_SupportsDefaultColumnValues = true;
		private string m_SQLforNotNull = "NOT NULL";
		/// <summary>
		/// Empty by default, and unlike SQLforNotNull it has no fallback getter, so an empty value
		/// stays empty.
		/// </summary>
		private string m_SQLforAllowNull = string.Empty;
		private string m_LengthFunctionName = "LENGTH";
		private string m_UpperCaseFunctionName = "UPPER";
		/// <summary>
		/// The drop templates carry names in angle brackets as placeholders; nothing in this class
		/// fills them in.
		/// </summary>
		private string m_DropTableTemplate = "DROP TABLE <TableName>";
		private string m_DropIndexTemplate = "DROP INDEX <IndexName>";
		private string m_DropColumnTemplate = "ALTER TABLE <TableName> DROP COLUMN <ColumnName>";
		private string m_SqlScriptSeparator = string.Empty;
		private string m_SqlScriptTerminator = ";";
		private string m_SqlScriptCommentStart = "/* ";
		private string m_SqlScriptCommentStop = " */";
		private string m_SqlScriptStartTransaction = string.Empty;
		private string m_SqlScriptCommitTransaction = "COMMIT";
		private string m_SqlScriptRollBackTransaction = "ROLLBACK";

		public PersistenceMapperDefinitionCollection PersistenceMappers
		{
			get { return m_PersistenceMappers; }
		}

		public KeyMapperDefinitionCollection KeyMappers
		{
			get { return m_KeyMappers; }
		}

		/// <summary>
		/// The words the database reserves, separated by commas.
		/// </summary>
		public string ReservedWords
		{
			get { return m_ReservedWords; }
			set
			{
				// Storing empty for null keeps the Split in ReservedWordsHash from ever running on
				// null.
				m_ReservedWords = value ?? string.Empty;
				// Dropping the cache here is what makes a new word list visible; without it the
				// old table would keep answering IsSqlWord.
				m_ReservedWordsHash = null;
			}
		}

		/// <summary>
		/// The reserved words in upper case, as keys.
		/// </summary>
		[Browsable(false)]
		public Hashtable ReservedWordsHash
		{
			get
			{
				if (m_ReservedWordsHash == null)
				{
					Hashtable words = new Hashtable();
					// For example, " select, From ,," splits into " select", " From ", "" and "",
					// which the loop keeps as SELECT and FROM only.
					foreach (string word in m_ReservedWords.Split(','))
					{
						// Upper-casing with the invariant culture gives the same key on any
						// machine, whatever the current culture's casing rules are.
						string trimmed = word.Trim().ToUpper(CultureInfo.InvariantCulture);
						// Skips the empty pieces left by doubled, leading or trailing commas, and
						// by an empty word list, which would otherwise add an empty key.
						if (trimmed.Length > 0)
							words[trimmed] = trimmed;
					}
					m_ReservedWordsHash = words;
				}
				return m_ReservedWordsHash;
			}
		}

		public bool IsSqlWord(string word)
		{
			// A null word returns false before the table is touched. Because the word is
			// upper-cased the same way as the keys, the check ignores case: "order" matches a
			// listed "Order".
			return word != null && ReservedWordsHash.ContainsKey(word.ToUpper(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// A name as SQL may use it: a reserved word is put in double quotes, any other name is
		/// left as it is.
		/// </summary>
		public string QuoteName(string name)
		{
			// The name keeps its own casing inside the quotes: with ORDER reserved, "Order"
			// becomes "\"Order\"". A null name is not a reserved word, so null is returned
			// unchanged.
			return IsSqlWord(name) ? "\"" + name + "\"" : name;
		}

		/// <summary>
		/// The value as an SQL string literal.
		/// </summary>
		public string MakeStringLiteral(string value)
		{
			// Each single quote is doubled so it stays inside the literal: it's becomes 'it''s'.
			// Null is treated as empty and gives ''.
			return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
		}

		/// <summary>
		/// False for a config that has no persistence mappers yet.
		/// </summary>
		[Browsable(false)]
		public bool ConfigValid
		{
			// Only persistence mappers count here; a config holding key mappers but no persistence
			// mappers is still reported invalid.
			get { return m_PersistenceMappers.Count > 0; }
		}

		[Browsable(false)]
		public string EffectiveSQLForNotNull
		{
			// A null or empty SQLforNotNull falls back to "NOT NULL" here, while SQLforNotNull
			// itself still returns whatever was set.
			get { return m_SQLforNotNull != null && m_SQLforNotNull.Length > 0 ? m_SQLforNotNull : "NOT NULL"; }
		}

		public string DateTimeFormat
		{
			get { return m_DateTimeFormat; }
			set { m_DateTimeFormat = value; }
		}

		public DateTime DefaultDateTime
		{
			get { return m_DefaultDateTime; }
			set { m_DefaultDateTime = value; }
		}

		public string BooleanTrueLiteral
		{
			get { return m_BooleanTrueLiteral; }
			set { m_BooleanTrueLiteral = value; }
		}

		public int DefaultStringLength
		{
			get { return m_DefaultStringLength; }
			set { m_DefaultStringLength = value; }
		}

		public int FetchBlockSize
		{
			get { return m_FetchBlockSize; }
			set { m_FetchBlockSize = value; }
		}

		public int MaxParamsInIdList
		{
			get { return m_MaxParamsInIdList; }
			set { m_MaxParamsInIdList = value; }
		}

		/// <summary>
		/// -1 for no limit.
		/// </summary>
		public int MaxDbIdentifierLength
		{
			get { return m_MaxDbIdentifierLength; }
			set { m_MaxDbIdentifierLength = value; }
		}

		/// <summary>
		/// -1 for no limit.
		/// </summary>
		public int MaxIndexNameLength
		{
			get { return m_MaxIndexNameLength; }
			set { m_MaxIndexNameLength = value; }
		}

		public string SystemTablePrefix
		{
			get { return m_SystemTablePrefix; }
			set { m_SystemTablePrefix = value; }
		}

		public IdentifierCharacterMode IdentifierCharacterMode
		{
			get { return m_IdentifierCharacterMode; }
			set { m_IdentifierCharacterMode = value; }
		}

		public bool ForceUpperCase
		{
			get { return m_ForceUpperCase; }
			set { m_ForceUpperCase = value; }
		}

		public bool UseSQL92Joins
		{
			get { return m_UseSQL92Joins; }
			set { m_UseSQL92Joins = value; }
		}

		public bool UseTimestampTable
		{
			get { return m_UseTimestampTable; }
			set { m_UseTimestampTable = value; }
		}

		public bool UseTimestampColumn
		{
			get { return m_UseTimestampColumn; }
			set { m_UseTimestampColumn = value; }
		}

		public bool UseClockLog
		{
			get { return m_UseClockLog; }
			set { m_UseClockLog = value; }
		}

		public bool AllowMetadataChangesInTransaction
		{
			get { return m_AllowMetadataChangesInTransaction; }
			set { m_AllowMetadataChangesInTransaction = value; }
		}

		public bool SupportsConstraintsInCreateTable
		{
			get { return m_SupportsConstraintsInCreateTable; }
			set { m_SupportsConstraintsInCreateTable = value; }
		}

		public bool SupportsDefaultColumnValues
		{
			get { return m_SupportsDefaultColumnValues; }
			set { m_SupportsDefaultColumnValues = value; }
		}

		public string SQLforNotNull
		{
			get { return m_SQLforNotNull; }
			set { m_SQLforNotNull = value; }
		}

		public string SQLforAllowNull
		{
			get { return m_SQLforAllowNull; }
			set { m_SQLforAllowNull = value; }
		}

		public string LengthFunctionName
		{
			get { return m_LengthFunctionName; }
			set { m_LengthFunctionName = value; }
		}

		public string UpperCaseFunctionName
		{
			get { return m_UpperCaseFunctionName; }
			set { m_UpperCaseFunctionName = value; }
		}

		public string DropTableTemplate
		{
			get { return m_DropTableTemplate; }
			set { m_DropTableTemplate = value; }
		}

		public string DropIndexTemplate
		{
			get { return m_DropIndexTemplate; }
			set { m_DropIndexTemplate = value; }
		}

		public string DropColumnTemplate
		{
			get { return m_DropColumnTemplate; }
			set { m_DropColumnTemplate = value; }
		}

		public string SqlScriptSeparator
		{
			get { return m_SqlScriptSeparator; }
			set { m_SqlScriptSeparator = value; }
		}

		public string SqlScriptTerminator
		{
			get { return m_SqlScriptTerminator; }
			set { m_SqlScriptTerminator = value; }
		}

		public string SqlScriptCommentStart
		{
			get { return m_SqlScriptCommentStart; }
			set { m_SqlScriptCommentStart = value; }
		}

		public string SqlScriptCommentStop
		{
			get { return m_SqlScriptCommentStop; }
			set { m_SqlScriptCommentStop = value; }
		}

		public string SqlScriptStartTransaction
		{
			get { return m_SqlScriptStartTransaction; }
			set { m_SqlScriptStartTransaction = value; }
		}

		public string SqlScriptCommitTransaction
		{
			get { return m_SqlScriptCommitTransaction; }
			set { m_SqlScriptCommitTransaction = value; }
		}

		public string SqlScriptRollBackTransaction
		{
			get { return m_SqlScriptRollBackTransaction; }
			set { m_SqlScriptRollBackTransaction = value; }
		}
	}
}
