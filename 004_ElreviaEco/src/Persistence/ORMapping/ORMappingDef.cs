namespace Elrevia.Eco.Persistence.ORMapping
{
	using System;
	using System.Collections.Specialized;
	using System.Globalization;
	using System.Text;
	using System.Xml;
	using Elrevia.Eco.Collections;
	using Elrevia.Eco.Globalization;
	using Elrevia.Eco.Interfaces;
	using Elrevia.Eco.Persistence.Configuration;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// <para>
	/// Static support class for generating database specific syntax for statements like
	/// DDL for creating tables, indexes, etc.
	/// </para>
	/// <para>
	/// The methods of this class do not have any dependencies on databases other than the information
	/// in the <see cref="SqlDatabaseConfig"/> object given as a parameter.
	/// </para>
	/// </summary>
	public sealed class DbMetaSupport
	{
		//no instances allowed
		private DbMetaSupport()
		{
		}

		/// <summary>
		/// Creates a column SQL expression like: SQLName SQLType [DEFAULT value] [NULL|NOT NULL]. Conforms with SQL ANSI standard.
		/// </summary>
		/// <param name="col">Column definition</param>
		/// <param name="config">Configuration settings</param>
		/// <returns>The SQL statement</returns>
		/// <exception cref="ArgumentNullException">Thrown if any of the parameters is null</exception>
		public static string SqlForColumn( ColumnDefinition col, SqlDatabaseConfig config )
		{
			if ( col == null )
			{
				throw new ArgumentNullException("col");
			}
			if ( config == null )
			{
				throw new ArgumentNullException("config");
			}

			StringBuilder sb = new StringBuilder();
			sb.Append( col.SqlName );
			sb.Append(' ');
			sb.Append( col.SqlType );

			// A DEFAULT clause is written only if the dialect supports it and a non-empty value is
			// given. The value is inserted verbatim, so it must already be valid SQL.
			if ( config.SupportsDefaultColumnValues && col.DefaultValue != null && col.DefaultValue.Length > 0 )
			{
				sb.Append( " DEFAULT " );
				sb.Append( col.DefaultValue);
			}

			// Nullable columns get an explicit NULL keyword only when the dialect configures one.
			// Otherwise nullability is left to the database default.
			if ( !col.AllowNull )
			{
				sb.Append(' ');
				sb.Append( config.EffectiveSQLForNotNull );
			}
			else if ( config.SQLforAllowNull != null && config.SQLforAllowNull.Length > 0 )
			{
				sb.Append(' ');
				sb.Append( config.SQLforAllowNull );
			}

			return sb.ToString();
		}

		/// <summary>
		/// Creates a CREATE TABLE SQL statement in ANSI style syntax.
		/// </summary>
		/// <param name="table">Mapping definition for table to create</param>
		/// <param name="config">Configuration settings</param>
		/// <returns>The SQL statement</returns>
		/// <exception cref="ArgumentNullException">Thrown if any of the parameters is null</exception>
		public static string SqlForCreateTable( TableDefinition table, SqlDatabaseConfig config )
		{
			if ( table == null )
			{
				throw new ArgumentNullException( "table" );
			}
			if ( config == null )
			{
				throw new ArgumentNullException( "config" );
			}

			StringBuilder sb = new StringBuilder();
			sb.Append("CREATE TABLE ");
			sb.Append(table.SqlName);
			sb.Append(" (");
			bool first = true;
			foreach (ColumnDefinition column in table.Columns)
			{
				if (!first)
				{
					sb.Append(", ");
				}
				first = false;
				sb.Append(SqlForColumn(column, config));
			}

			// Dialects that cannot declare constraints inline get no primary key here, so it has
			// to be created by a separate statement.
			if (config.SupportsConstraintsInCreateTable && table.HasPrimaryKeyIndex)
			{
				sb.Append(", ");
				sb.Append(SqlForPrimaryKey(table.PrimaryKeyIndex, config));
			}
			sb.Append(')');

			return sb.ToString();
		}

		/// <summary>
		/// Create the SQL for a primary key (CONSTRAINT xxx PRIMARY KEY)
		/// </summary>
		/// <param name="index">Index definition for primary key</param>
		/// <param name="config">Configuration settings</param>
		/// <returns>The SQL statement</returns>
		/// <exception cref="ArgumentNullException">Thrown if any of the parameters is null</exception>
		public static string SqlForPrimaryKey( IndexDefinition index, SqlDatabaseConfig config )
		{
			if ( index == null )
			{
				throw new ArgumentNullException("index");
			}
			// The config parameter is not read, so the constraint syntax is the same for every
			// dialect.
			StringBuilder sb = new StringBuilder();
			sb.Append( "CONSTRAINT ");
			sb.Append( index.Name );
			sb.Append( " PRIMARY KEY (" );
			bool first = true;
			foreach ( ColumnDefinition column in index.Columns )
			{
				if ( !first )
				{
					sb.Append( ", " );
				}
				first = false;
				sb.Append( column.SqlName );
			}
			sb.Append( ")" );
			return sb.ToString();
		}

		/// <summary>
		/// Create the SQL for a secondary (or unique) index
		/// </summary>
		/// <param name="index">Index definition</param>
		/// <param name="config">Configuration settings</param>
		/// <returns>The SQL statement</returns>
		/// <exception cref="ArgumentNullException">Thrown if any of the parameters is null</exception>
		public static string SqlForSecondaryIndex( IndexDefinition index, SqlDatabaseConfig config)
		{
			if ( index == null )
			{
				throw new ArgumentNullException("index");
			}

			StringBuilder sb = new StringBuilder();
			sb.Append( "CREATE " );
			if ( index.IsUnique )
			{
				sb.Append( "UNIQUE ");
			}
			sb.Append( "INDEX " );
			sb.Append( index.Name );
			sb.Append( " ON " );
			// Throws if the index has no Table assigned.
			sb.Append( index.Table.SqlName );
			sb.Append( " (" );
			bool first = true;
			foreach ( ColumnDefinition column in index.Columns )
			{
				if ( !first )
				{
					sb.Append(", ");
				}
				first = false;
				sb.Append( column.SqlName );
			}
			sb.Append( ")" );

			return sb.ToString();
		}
	}

	/// <summary>
	/// Common constants and methods
	/// </summary>
	public abstract class Common
	{
		public const string TV_NAME = "<Name>";
		public const string TV_PREFIX = "<Prefix>";

		public const string STARTTIMECOLUMNNAME = "TIMESTAMPSTART";
		public const string STOPTIMECOLUMNNAME = "TIMESTAMPSTOP";

		/// <summary>
		/// Label for primary key index
		/// </summary>
		public const string Primary = "<Primary>";

		/// <summary>
		/// The digits run 0 through 9 and then 0 again, giving 37 characters in total to match the
		/// base-37 encoding in ExpandName.
		/// </summary>
		internal const string TruncateCharacters = @"ABCDEFGHIJKLMNOPQRSTUVXYZ01234567890_";

		/// <summary>
		/// Quote characters count as allowed, so quoted identifiers pass through the cleaning step
		/// unchanged.
		/// </summary>
		private static bool IsAsciiChar( char ch )
		{
			switch ( ch )
			{
				case '_':
					return true;
				case '\'':
					return true;
				case '"':
					return true;
				default:
					if ( ch >= 'a' && ch <= 'z' )
					{
						return true;
					}
					if ( ch >= 'A' && ch <= 'Z' )
					{
						return true;
					}
					if ( ch >= '0' && ch <= '9' )
					{
						return true;
					}
					return false;
			}
		}

		private static char MapAsciiChar( char ch, SqlDatabaseConfig config )
		{
			// Only MapNationalChars transliterates accented letters. Every other disallowed
			// character, and every character in the other non-AsSpecified modes, becomes an
			// underscore.
			if ( config.IdentifierCharacterMode == IdentifierCharacterMode.MapNationalChars )
			{
				switch ( ch )
				{
						//vowel inverted
					case 'à':
					case 'á':
					case 'â':
					case 'ã':
					case 'ä':
					case 'å':
						return 'a';

						//ç - c
					case 'ç':
						return 'c';

						//vowel inverted
					case 'è':
					case 'é':
					case 'ê':
					case 'ë':
						return 'e';

						//vowel inverted
					case 'ì':
					case 'í':
					case 'î':
					case 'ï':
						return 'i';

						//ñ
					case 'ñ':
						return 'n';

						//vowel inverted
					case 'ò':
					case 'ó':
					case 'ô':
					case 'õ':
					case 'ö':
						return 'o';

						//ø
					case 'ø':
						return 'o';

						//vowel inverted
					case 'ù':
					case 'ú':
					case 'û':
					case 'ü':
						return 'u';

						//vowel inverted
					case 'ý':
						return 'y';

						//ÿ
					case 'ÿ':
						return 'y';

						//vowel inverted
					case 'À':
					case 'Á':
					case 'Â':
					case 'Ã':
					case 'Ä':
					case 'Å':
						return 'A';

						//ç - c
					case 'Ç':
						return 'C';

						//vowel inverted
					case 'È':
					case 'É':
					case 'Ê':
					case 'Ë':
						return 'E';

						//vowel inverted
					case 'Ì':
					case 'Í':
					case 'Î':
					case 'Ï':
						return 'I';

					case 'Ð':
						return 'd';

						//Ñ
					case 'Ñ':
						return 'N';

						//vowel inverted
					case 'Ò':
					case 'Ó':
					case 'Ô':
					case 'Õ':
					case 'Ö':
						return 'O';

						//Ø
					case 'Ø':
						return 'O';

						//vowel inverted
					case 'Ù':
					case 'Ú':
					case 'Û':
					case 'Ü':
						return 'U';

						//vowel inverted
					case 'Ý':
						return 'Y';

					default:
						return '_';
				}
			}
			else
			{
				return '_';
			}
		}

		/// <summary>
		/// Method to expand a name supplied in the mapping file
		/// If name is null NULL is returned.
		/// The Expanded names substited are:
		/// TV_NAME means the defaultName which is supplied by the caller
		/// TV_PREFIX means the dbAccess prefix supplied by the caller
		/// maxLength forces the ExpandName to return a truncated name, in case the name is longer than maxLength.
		/// A value of -1 indicates that the caller does not impose a maximum length of the returned name. if length is 0 indicates that no
		/// name is passed as the length is 0.
		/// The suffix is set to the appropriate value if the truncate function needs it to guarantee
		/// an unique name.
		/// </summary>
		/// <param name="name">The name of the element being processed</param>
		/// <param name="defaultName">The default name to use</param>
		/// <param name="maxLength">The maximum length of the name.</param>
		/// <param name="config">Access to config</param>
		/// <param name="suffix">Truncate suffix</param>
		/// <returns>An expanded name</returns>
		public static string ExpandName(string name, string defaultName, int maxLength, SqlDatabaseConfig config, string suffix)
		{
			if ( config == null )
			{
				throw new ArgumentNullException( "config" );
			}
			if ( name == null )
			{
				throw new ArgumentNullException("name");
			}

			string returnValue = name;
			// Replace throws on a null defaultName only when the name contains the placeholder.
			// Without the placeholder a null defaultName is never used.
			returnValue = returnValue.Replace( TV_NAME, defaultName );
			returnValue = returnValue.Replace( TV_PREFIX, config.SystemTablePrefix );

			// Cleaning runs before the reserved-word check, so the check sees the identifier the
			// database will actually receive.
			if ( config.IdentifierCharacterMode != IdentifierCharacterMode.AllowUnicode )
			{
				StringBuilder sb = new StringBuilder();
				for ( int i = 0; i < returnValue.Length; i++ )
				{
					if ( IsAsciiChar( returnValue[i] ) )
					{
						sb.Append( returnValue[i] );
					}
					else
					{
						sb.Append( MapAsciiChar( returnValue[i], config ) );
					}
				}
				returnValue = sb.ToString();
			}

			//check if returnValue is a reserved word in the underlying database and
			//force a rename if so.
			if ( config.ReservedWordsHash.ContainsKey( returnValue.ToUpper( CultureInfo.InvariantCulture ) ) )
			{
				returnValue += suffix;
			}

			//if return vlalue is to long then truncate
			if ( maxLength != -1 && returnValue.Length > maxLength )
			{
				StringBuilder sb = new StringBuilder();
				// Keeps maxLength minus 3 characters, leaving three positions for hash characters.
				// A maxLength below 3 makes Substring throw.
				sb.Append( returnValue.Substring( 0, maxLength - 3 ) ); //keep it within maxlength
				ushort hash = 0;
				foreach ( char ch in returnValue )
				{
					// XOR then rotate left by 3 within 16 bits. For example, hash 0x8001 rotates
					// to 0x000C, because the top bit wraps around into bit 2.
					hash ^= ch;
					hash = (ushort)( ( ( hash << 3 ) & 0xFFFF ) + ( ( hash >> 13 ) ) ); //rotate the value
				}
				//now we can be fairly sure that we get a unique name out of the hash.

				int value = (int)hash;
				int mod;
				// The 16-bit hash is written in base 37, least significant digit first, stopping
				// at maxLength. The maximum of 65535 needs four base-37 digits, so the last digit
				// is dropped when it does not fit, and a zero hash adds nothing.
				while ( value > 0 && sb.Length < maxLength )
				{
					value = Math.DivRem( value, 37, out mod );
					sb.Append( TruncateCharacters.Substring( mod, 1 ) );
				}

				returnValue = sb.ToString();
			}

			// Upper-casing happens last, so the hash characters and suffix are also affected. The
			// reserved-word check above was already case-insensitive.
			if ( config.ForceUpperCase )
			{
				returnValue = returnValue.ToUpper( CultureInfo.InvariantCulture );
			}

			return returnValue;
		}

		public static IClass GetSuperClass(IClass c)
		{
			if (c == null)
			{
				return null;
			}

			IClass sc = null;

			// If several supertypes are classes, the last one wins. A class with no class
			// supertype gives null.
			for (int i = 0; i < c.SuperTypes.Count; i++)
			{
				if (c.SuperTypes[i] is IClass)
				{
					sc = c.SuperTypes[i] as IClass;
				}
			}

			return sc;
		}
	}

	/// <summary>
	/// Root of the ORMapping definition tree.
	/// </summary>
	/// <remarks>Also see "The_Proxy_Generator.pdf".</remarks>
	public sealed class ORMappingDefinition
	{
		private string TranslateString( string msg )
		{
			return ResManager.GetString( this, msg );
		}

		private bool                          m_HasErrors;
		private bool                          m_HasWarnings;
		private bool                          m_IsValidated;

		/// <summary>
		/// Add a warning message the the mapping-messages collection.
		/// </summary>
		/// <param name="msg">Message to log</param>
		public void Warning( string msg )
		{
			Messages.Add( InterfacesStringRes.sWarning + msg );
			m_HasWarnings = true;
		}

		/// <summary>
		/// Add a error message the the mapping-messages collection.
		/// </summary>
		/// <param name="msg">Message to log</param>
		public void Error( string msg )
		{
			Messages.Add( InterfacesStringRes.sError + msg );
			m_HasErrors = true;
		}

		private StringCollection     m_Messages = new StringCollection();

		/// <summary>
		/// Collection of error and warning messages that has been logged after validating the mapping.
		/// </summary>
		public StringCollection Messages
		{
			get
			{
				return m_Messages;
			}
		}

		/// <summary>
		/// True if the mapping has errors. A mapping with errors should not be used.
		/// </summary>
		public bool HasErrors
		{
			get
			{
				return m_HasErrors;
			}
		}

		/// <summary>
		/// True if the mapping has warnings. A mapping with warnings may work,
		/// but may contain settings that could be dangerous.
		/// </summary>
		public bool HasWarnings
		{
			get
			{
				return m_HasWarnings;
			}
		}

		/// <summary>
		/// True if the mapping has been validated, and has no errors.
		/// </summary>
		/// <remarks>Note that this does not guarantee that the mapping is fine.
		/// Runtime errors may occur when using the mapping with certain databases,
		/// or loading some classes with complicated structures.
		/// You should test the mapping with all the targeted databases.
		/// </remarks>
		public bool ValidatedOK
		{
			get
			{
				return IsValidated && !HasErrors;
			}
		}

		/// <summary>
		/// True if the mapping has been validated. A mapping will do this when it is first activated by the system.
		/// </summary>
		public bool IsValidated
		{
			get
			{
				return m_IsValidated;
			}
			set
			{
				m_IsValidated = value;
			}
		}

		private ClassCollection     m_Classes = new ClassCollection();

		/// <summary>
		/// Collection of classes. A one-to-one mapping to all classes in the domain model.
		/// </summary>
		public ClassCollection Classes
		{
			get
			{
				return m_Classes;
			}
		}

		private DatabaseCollection  m_Databases = new DatabaseCollection();

		/// <summary>
		/// Collection of databases/tablespaces/filegroups.
		/// </summary>
		public DatabaseCollection Databases
		{
			get
			{
				return m_Databases;
			}
		}

		/// <summary>
		/// The first database of the mapping, or null if there are no databases.
		/// </summary>
		public DatabaseDefinition DefaultDatabase
		{
			get
			{
				// Returns the first entry of the enumeration. Its order depends on how
				// DatabaseCollection stores its items.
				foreach (DatabaseDefinition db in Databases)
				{
					return db;
				}
				return null;
			}
		}

		/// <summary>
		/// Merge another mapping into the current mapping. Useful when using several mapping files which need
		/// to be defined in different databases.
		/// </summary>
		/// <param name="def">Mapping to merge</param>
		/// <param name="dbName">Name of database to set as default database in the merged mapping</param>
		public void Merge(ORMappingDefinition def, string dbName)
		{
			//I'll take the roundabout way here and convert the def to XML and then read that back into
			//a new classdefinition. This will guarantee that the original def is not affected in any way,
			//and simpler than copy constructors ...

			ORMappingXmlGenerator og = new ORMappingXmlGenerator();

			// Going through XML and back produces independent copies, so adopting the classes and
			// databases below never changes the source mapping.
			XmlDocument xd = og.GenerateMappingXml(def);

			ORMappingXmlReader ors = new ORMappingXmlReader();
			ORMappingDefinition newdef = ors.ReadMappingXml(xd);

			foreach (ClassDefinition c in newdef.Classes)
			{
				// A class that already exists is reported as an error, and the existing definition
				// is kept.
				if (Classes[c.Name] != null)
				{
					Error(InterfacesStringRes.sClassDefinedInMultipleConfigs(c.Name));
				}
				else
				{
					// The owner is reset before the class is added, so errors raised later through
					// the Mapping property go to this mapping's messages.
					c.SetMapping(this);
					Classes.Add(c);
				}
			}

			foreach (DatabaseDefinition dd in newdef.Databases)
			{
				dd.SetMapping(this);
				// Databases are added without any duplicate check here. The dbName parameter is
				// never read.
				Databases.Add(dd);
			}
		}

		//finds the keydefinition, first looks in scd, and then in superclasses
		/// <summary>
		/// Finds the keydefinition, first looks in scd, and then in superclasses
		/// </summary>
		/// <param name="c">Class definition to search in</param>
		/// <param name="keyName">Name of key to find definition for</param>
		/// <returns>Key definition</returns>
		public static KeyDefinition FindKeyDefinition(ClassDefinition c, string keyName)
		{
			KeyDefinition result = null;
			for ( ; c != null; c = c.SuperClass )
			{
				// The search stops at the nearest class that declares the key, so a subclass
				// declaration hides one with the same name in a superclass.
				result = c.Keys[keyName];
					//this will find Id and does not complain if it
					//does not exist
				if ( result != null )
				{
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds the Id keydefinition, first looks in scd, and then in superclasses
		/// </summary>
		/// <param name="c">Class definition to search in</param>
		/// <returns>Key definition</returns>
		public KeyDefinition FindPrimaryKeyDefinition( ClassDefinition c )
		{
			for ( ; c != null; c = c.SuperClass )
			{
				foreach ( KeyDefinition def in c.Keys )
				{
					// Returns the first IsId key in the nearest class that has one. If a class has
					// several, which one wins depends on the collection's enumeration order.
					if ( def.IsId )
					{
						return def;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Finds the discriminatordef starting in scd, and then in superclasses
		/// </summary>
		/// <param name="c">Class definition to search in</param>
		/// <param name="name">Name of discriminator to find</param>
		/// <returns>The discriminator definition</returns>
		public static DiscriminatorDef FindDiscriminator(ClassDefinition c, string name)
		{
			DiscriminatorDef result = null;
			for ( ; c != null; c = c.SuperClass )
			{
				result = c.Discriminators[name];
				if ( result != null )
				{
					return result;
				}
			}
			return result;
		}

		/// <summary>
		/// Check the mapping parsed from the mapping xml file. If errors exist, these are reported in
		/// the Messages collection.
		/// </summary>
		/// <param name="config">Configuration settings</param>
		/// <param name="typeSystem">Model type system</param>
		public void Validate(SqlDatabaseConfig config, IEcoTypeSystem typeSystem)
		{
			//are we validated? no, do it!
			if (!IsValidated)
			{
				ORMappingValidator ormv = new ORMappingValidator(this, typeSystem, config);
				ormv.ValidateMapping();
			}

			//we might need to recheck the config, so we can't depend on isValidated to do. ever.
			if (!HasErrors && config != null)
			{
				//first check the mapping, to see if we need to adjust the types
				ColumnTypeFixer.FixTypes( this, config, typeSystem );
			}
		}
	}
	/// <summary>
	/// A named definition element in a mapping
	/// </summary>
	public class NamedDefinition : IHashBaseElement
	{
		object IHashBaseElement.GetHashKey()
		{
			// The key is read when the element is added, so renaming an element already stored in
			// a HashBase leaves it under its old key.
			return Name;
		}

		private string m_Name;

		/// <summary>
		/// The name of the element being defined. Must be unique for the element type.
		/// </summary>
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
	}


	/// <summary>
	/// A class being mapped (one of the classes in the domain model).
	/// </summary>
	public sealed class ClassDefinition : NamedDefinition
	{
		private ORMappingDefinition m_Mapping; //parent
		/// <summary>
		/// The mapping definition of which this class is a member of.
		/// </summary>
		public ORMappingDefinition Mapping
		{
			get
			{
				return m_Mapping;
			}
		}

		internal void SetMapping(ORMappingDefinition mapping)
		{
			m_Mapping = mapping;
		}

		private AliasCollection                m_AllAliases; //all aliases, including the ones declared in superclases

		/// <summary>
		/// All aliases of this class, including the ones declared in superclasses.
		/// </summary>
		public AliasCollection AllAliases
		{
			get
			{
				// The result is cached and is reset only when SuperClass changes. Aliases added
				// later, in this class or in a superclass, do not appear.
				if (m_AllAliases == null)
				{
					//the first time we look for this, we fetch all aliases from this and superclasses
					m_AllAliases = new AliasCollection();
					
					foreach (AliasDefinition a in Aliases)
					{
						// Own aliases come before inherited ones. If AliasCollection rejects
						// duplicate names, an inherited alias whose name clashes with an own one
						// would fail to add.
						m_AllAliases.Add(a);
					}

					if (this.SuperClass != null)
					{
						foreach (AliasDefinition a in SuperClass.AllAliases)
						{
							m_AllAliases.Add(a);
						}
					}
				}
				return m_AllAliases;
			}
		}

		/// <summary>
		/// Find the main alias
		/// </summary>
		public AliasDefinition MainAlias
		{
			get
			{
				//the best as is the one marked as primary, which also has an id key
				//of course this has to be true for multi alias. For single alias
				//this is probably not set

				//if we can't find such one, we accept an IsMainAlias without havings id
				//keys.
				//the third best is id keys with any name.

				AliasDefinition candidate = null;

				foreach (AliasDefinition a in Aliases)
				{
					if (a.IsMainAlias)
					{
						// Order of preference: the first alias marked as main, then the last own
						// alias with an id key, then any own alias with an id key, then the first
						// own alias at all.
						return a;
					}

					if ( a.HasIdKey )
					{
						candidate = a;
					}
					else if ( candidate == null )
					{
						candidate = a;
					}
				}
                
				if (candidate != null && candidate.HasIdKey)
				{
					return candidate;
				} //otherwise just accept it

				//look in the alias declared in superclasses
				foreach (AliasDefinition a in AllAliases)
				{
					if (a.HasIdKey)
					{
						return a;
					}

					if (candidate == null)
					{
						candidate = a;
					}
						
				}

				return candidate;
			}
		}

		private AliasCollection     m_Aliases = new AliasCollection();

		/// <summary>
		/// The aliases of the class.
		/// </summary>
		public AliasCollection Aliases
		{
			get
			{
				return m_Aliases;
			}
		}

		private DiscriminatorDefCollection      m_Discriminators = new DiscriminatorDefCollection();

		/// <summary>
		/// The discriminators declared in this class.
		/// </summary>
		public DiscriminatorDefCollection Discriminators
		{
			get
			{
				return m_Discriminators;
			}
		}

		private DiscriminatorValueCollection    m_DiscriminatorValues = new DiscriminatorValueCollection();

		/// <summary>
		/// Values for the discriminators declared in this class.
		/// </summary>
		public DiscriminatorValueCollection DiscriminatorValues
		{
			get
			{
				return m_DiscriminatorValues;
			}
		}

		/// <summary>
		/// Get the discriminator value for this class, searching first in this class and then in
		/// superclasses.
		/// </summary>
		/// <param name="disc">Discriminator to search value for</param>
		/// <returns>The discriminator value, if found, otherwise null</returns>
		public DiscriminatorValue GetValueForDiscriminator(DiscriminatorDef disc)
		{
			if (disc == null)
			{
				throw new ArgumentNullException("disc");
			}
			DiscriminatorValue m_DiscriminatorValue = DiscriminatorValues.FindByName( disc.Name );
			// The nearest class with a value for the discriminator wins. Names are compared, not
			// discriminator instances.
			for ( ClassDefinition currentClass = SuperClass; m_DiscriminatorValue == null && currentClass != null; currentClass = currentClass.SuperClass )
			{
				m_DiscriminatorValue = currentClass.DiscriminatorValues.FindByName(disc.Name);
			}
			return m_DiscriminatorValue;
		}

		private KeyDefinitionCollection    m_Keys = new KeyDefinitionCollection();   //index keys (unsorted)
		/// <summary>
		/// Index keys declared in this class. Unsorted.
		/// </summary>
		public KeyDefinitionCollection Keys
		{
			get
			{
				return m_Keys;
			}
		}

		private KeyDefinition   m_Id; //pointer into ix_keys collection

		/// <summary>
		/// The id key. May be null if there is no appropriate index defined.
		/// </summary>
		public KeyDefinition Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}

		/// <summary>
		/// A value of -1 means no class id has been assigned.
		/// </summary>
		private int    m_ClassId = -1; //id of class when used in a database with encapsulating

		/// <summary>
		/// Id of the class when used in a database with encapsulating.
		/// </summary>
		public int ClassId
		{
			get
			{
				return m_ClassId;
			}
			set
			{
				m_ClassId = value;
			}
		}

		private DatabaseDefinition      m_Database;

		/// <summary>
		/// The database used for storing objects of this class and all its superclasses.
		/// </summary>
		public DatabaseDefinition Database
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
		/// Constructor
		/// </summary>
		/// <param name="mapping">The mapping definition this class definition belongs to</param>
		public ClassDefinition(ORMappingDefinition mapping)
		{
			m_Mapping = mapping;
		}

		// Inheritance
		private ClassDefinition m_SuperClass;

		/// <summary>
		/// The superclass of this class. May be null.
		/// </summary>
		public ClassDefinition SuperClass
		{
			get
			{
				return m_SuperClass;
			}
			set
			{
				if (m_SuperClass != value)
				{
					m_SuperClass = value;
					// The cached alias and feature lists depend on the superclass, so changing it
					// forces both to be rebuilt. Changes further up the hierarchy do not clear
					// this class's caches.
					m_AllAliases = null;
					m_AllFeatures = null;
				}
			}
		}

		private FeatureCollection       m_Features = new FeatureCollection();

		/// <summary>
		/// The features declared in this class. Feature naming collisions will be checked,
		/// so no two features with the same name can be in a classdefinition or any of its superclasses.
		/// </summary>
		public FeatureCollection Features
		{
			get
			{
				return m_Features;
			}
		}

		private FeatureCollection      m_AllFeatures;

		/// <summary>
		/// All features of this class, including the ones declared in superclasses.
		/// </summary>
		public FeatureCollection AllFeatures
		{
			get
			{
				if (m_AllFeatures == null)
				{
					//the first time we look for this, we fetch all features from this and superclasses
					m_AllFeatures = new FeatureCollection();
					
					foreach (StructuralFeatureDefinition fd in Features)
						m_AllFeatures.Add(fd);

					if (this.SuperClass != null)
					{
						foreach (StructuralFeatureDefinition fd in SuperClass.AllFeatures)
						{
							// A name clash is logged as an error on the mapping, and the subclass
							// feature is kept. The error is logged only on the first build,
							// because the list is cached.
							if (m_AllFeatures[fd.Name] != null)
							{
								Mapping.Error(InterfacesStringRes.sFeatureAlsoDefinedInSuperclass(fd.Name, this.Name));
							}
							else
							{
								m_AllFeatures.Add(fd);
							}
						}
					}
				}
				return m_AllFeatures;
			}
		}
	}

	/// <summary>
	/// Collection of ClassDefinition
	/// </summary>
	public sealed class ClassCollection :
		HashBase
	{
		#region Public Stuff

		/// <summary>
		/// Add a class definition to the collection
		/// </summary>
		/// <param name="value">The class definition to add</param>
		public void Add( ClassDefinition value )
		{
			// A second class with the same name makes the Hashtable throw instead of replacing the
			// first.
			InternalAdd( value );
		}

		/// <summary>
		/// Index accessor using the class definition name as index
		/// </summary>
		/// <param name="name">Name of the class definition</param>
		/// <returns>A class definition or null if not found</returns>
		public ClassDefinition this[ string name ]
		{
			get { return GetByName( name ) as ClassDefinition; }
		}

		#endregion
	}
}
