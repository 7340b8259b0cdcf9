/*
 * Holds a database connection description as two case-insensitive key/value dictionaries, one for
 * connection properties and one for options, each readable and writable as a semicolon-separated
 * key=value string. Typed properties read and write single entries in those dictionaries,
 * converting booleans, integers and the isolation enum to and from their string forms. Setting
 * ConnectionString or ConnectionOptions replaces the whole dictionary through StringToDictionary
 * and ExtractParts, and reading them rebuilds the string with DictionaryToString. Equivalent
 * compares two descriptions on a short list of important keys, and Clone copies the name and both
 * strings into a new instance of the runtime type.
 */
namespace Elrevia.Data.Common
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Xml.Serialization;

	[Serializable]
	public class BdpConnectionString : ICloneable
	{
		///<summary>Keys used in PropertyDictionary and OptionsDictionary.</summary>
		protected const string SAssembly	    = "Assembly";
		protected const string SDatabase        = "Database";
        protected const string SLoginPrompt     = "LoginPrompt";
        protected const string SPassword        = "Password";
        protected const string SProvider        = "Provider";
        /// <summary>
        /// StringDictionary stores keys lowercased, so this option shows up as "transaction
        /// isolation" in the ConnectionOptions text.
        /// </summary>
        protected const string STransIsolation  = "Transaction Isolation";
		protected const string SUserName        = "UserName";
		protected const string SVendorClient	= "VendorClient";


		///<summary>Further keys used in OptionsDictionary and PropertyDictionary.</summary>
		protected const string SQuoteObjects    = "QuoteObjects";
		protected const string SOsAuthentication= "OsAuthentication";
		protected const string SRoleName        = "RoleName";
        protected const string SSQLDialect      = "SQLDialect";
        protected const string STracing         = "Tracing";


        ///<summary>Connection pooling variables.</summary>
		protected const string SPooling					= "Pooling";
		/// <summary>
		/// The pooling keys are kept in PropertyDictionary, so they travel in ConnectionString
		/// rather than in ConnectionOptions.
		/// </summary>
		protected const string SMinPoolSize				= "Min Pool Size";
		protected const string SMaxPoolSize				= "Max Pool Size";
		protected const string SGrowOnDemand			= "Grow On Demand";
		protected const string SLifetime				= "Connection Lifetime";


        ///<summary>Default values.</summary>
		protected const string DefUserName = "myuser";	
        protected const string DefPassword = "mypass";	
		protected const string DefDatabase = "database";


		#region Private fields
        /// <summary>
        /// The name lives outside both dictionaries, so it never appears in ConnectionString or
        /// ToString and plays no part in Equivalent.
        /// </summary>
        private string lname = String.Empty;
        /// <summary>
        /// assembly and vendorClient hold the values last set through DefaultAssembly and
        /// DefaultVendorClient; AssemblyChanged and VendorClientChanged compare the live dictionary
        /// entries against them.
        /// </summary>
        private string assembly = String.Empty;
        private string vendorClient = String.Empty;
		/// <summary>
		/// Backs ConnectionString; the indexer returns null for a key that is not present, which
		/// the typed getters then convert.
		/// </summary>
		private StringDictionary m_PropertyDictionary = new StringDictionary();
		/// <summary>
		/// Backs ConnectionOptions: login prompt, isolation, object quoting, tracing and any other
		/// option text parsed in.
		/// </summary>
		private StringDictionary m_OptionsDictionary = new StringDictionary();

		/// <summary>
		/// Only these property keys take part in Equivalent, so differences in user name, password
		/// or pooling settings do not make two descriptions differ.
		/// </summary>
		public static string[] ImportantBdpConnectionKeywords = new string[]
			{ 
				SAssembly, 
				SDatabase, 
               	SProvider,
				SVendorClient
			};

		/// <summary>
		/// Only these option keys are compared by Equivalent; the other options are ignored there.
		/// </summary>
		public static string[] ImportantBdpConnectionOptionKeywords = new string[]
			{
				SRoleName,
                SSQLDialect
			};

		#endregion

		#region Visual Designer support
		/// <summary>
		/// Category captions are looked up from BdpResources once per instance, when the field
		/// initializers run at construction.
		/// </summary>
		protected string ConnectionCat	= BdpResources.GetString("BDPCS.Connection");
		protected string PoolingCat		= BdpResources.GetString("BDPCS.Pooling");
		protected string OptionsCat		= BdpResources.GetString("BDPCS.Options");
		protected string ProviderCat	= BdpResources.GetString("BDPCS.ProviderSettings");

		#endregion

		#region Constructors

		/// <summary>
		/// Seeds a usable description: default database, user and password, ReadCommitted stored
		/// explicitly as an option, a pool maximum of 100 and growth on demand. Clone depends on
		/// this constructor through Activator.CreateInstance.
		/// </summary>
		public BdpConnectionString()
		{
            Database = DefDatabase;
            UserName = DefUserName;
            UserPassword = DefPassword;
			TransactionIsolation = BdpIsolation.ReadCommitted;
			MaxPoolSize = 100;
			GrowOnDemand = true;
		}

		/// <summary>
		/// Sets only the name; unlike the parameterless constructor it seeds no defaults, so both
		/// dictionaries start empty.
		/// </summary>
		public BdpConnectionString(string name)
		{
			Name = name;
		}

		public BdpConnectionString(string name, string connectionString)
			: this(name)
		{
			// Parsing clears the property dictionary first, so only the keys in connectionString
			// remain.
			ConnectionString = connectionString;
		}

        public BdpConnectionString(string name, string connectionString, string connectionOptions)
            : this(name, connectionString)
        {
            ConnectionOptions = connectionOptions;
        }

        #endregion

		#region Protected methods

        /// <summary>
        /// The new instance comes from the parameterless constructor, so its seeded defaults exist
        /// briefly; assigning ConnectionOptions and ConnectionString clears each dictionary before
        /// refilling it, leaving only the copied entries.
        /// </summary>
        object ICloneable.Clone()
        {
            BdpConnectionString newCSobject = (BdpConnectionString)(Activator.CreateInstance(GetType()));
            newCSobject.Name = this.Name;
            newCSobject.ConnectionOptions = this.ConnectionOptions;
            newCSobject.ConnectionString = this.ConnectionString;
            return newCSobject;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison; two nulls count as equal, so a key missing on both
        /// sides matches, while null against a value does not.
        /// </summary>
        public bool KeyValuesEqual(string str1, string str2)
        {
            if (str1 != null && str2 != null)
                return str1.Equals(str2);
            return str1 == str2;
        }

        /// <summary>
        /// Parses dictionaryString into a fresh dictionary and checks only the listed keys. Key
        /// lookup ignores case but values compare exactly: against Database=db1, the string
        /// "DATABASE=db1" matches while "Database=DB1" does not.
        /// </summary>
        protected bool CompareDictionariesUsingKeys(StringDictionary dictionary1, string dictionaryString, string[] keywords)
        {
            StringDictionary dictionary2 = new StringDictionary();
            StringToDictionary(dictionaryString, ref dictionary2);

            if (keywords == null || keywords.Length == 0)
                return dictionary1.Equals(dictionary2);
            foreach (string key in keywords)
            {
                if (!KeyValuesEqual(dictionary1[key], dictionary2[key]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Joins entries as key=value with ';' between them and none trailing, so two entries give
        /// "database=db1;username=u". Keys come back lowercased and in the dictionary's internal
        /// order, not the order they were set, and values are written as stored with no quoting
        /// added.
        /// </summary>
        protected string DictionaryToString(StringDictionary dictionary)
        {
            int size = dictionary.Count;
            string result = String.Empty;

            string[] keys = new string[size];
            string[] values = new string[size];

            // Pairing keys[i] with values[i] relies on both collections enumerating the underlying
            // hashtable in the same order.
            dictionary.Keys.CopyTo(keys, 0);
            dictionary.Values.CopyTo(values, 0);
            for (int i = 0; i < size; i++)
            {
                if (result.Length != 0) result += ";";
                result += String.Concat(keys[i], "=", values[i]);
            }
            return result;
        }

        /// <summary>
        /// Clears the target first, so the result holds only the parsed pairs. Each part splits at
        /// its first '=', so "Password=a=b" gives key Password and value "a=b"; parts without '='
        /// are skipped, and a key repeated in the string makes Add throw.
        /// </summary>
        protected void StringToDictionary(string connectionString, ref StringDictionary dictionary)
        {
            string[] keyValueStrings;
            int equalIndex;
            string key, value;

            dictionary.Clear();
            keyValueStrings = ExtractParts(connectionString);
            foreach (string keyValue in keyValueStrings)
            {
                equalIndex = keyValue.IndexOf("=");
                if (equalIndex != -1)
                {
                    key = keyValue.Substring(0, equalIndex).Trim();
                    value = keyValue.Substring(equalIndex + 1).Trim();
                    dictionary.Add(key, value);
                }
            }
        }

        // Extracts one or more parts from the given string.
        protected string[] ExtractParts(string connectionString)
        {
            ArrayList strings = new ArrayList();
            char c;
            // A semicolon inside a double-quoted span does not split, and the quote characters
            // stay in the part: Database="a;b";UserName=x gives the two parts Database="a;b" and
            // UserName=x.
            bool inQuotes = false;
            int length = connectionString.Length;
            int startIndex = 0;

            for (int i = 0; i < length; i++)
            {
                c = connectionString[i];
                if (c.Equals('"'))
                {
                    inQuotes = !inQuotes;
                }
                else
                {
                    if (c.Equals(';') && inQuotes == false)
                    {
                        strings.Add(connectionString.Substring(startIndex, (i - startIndex)));
                        startIndex = i + 1;
                    }
                }
            }

            // Adds the text after the last separator; a trailing ';' leaves nothing to add, ";;"
            // yields an empty part that StringToDictionary skips, and an empty input returns an
            // empty array.
            if (startIndex < length)
                strings.Add(connectionString.Substring(startIndex, (length - startIndex)));

            return (string[])strings.ToArray(typeof(string));
        }

        protected void SetProvider(string providerName)
        {
            PropertyDictionary[SProvider] = providerName;
        }

		[ReadOnly(true)]
		protected StringDictionary PropertyDictionary
        {
            get { return m_PropertyDictionary; }
        }

		[ReadOnly(true)]
		protected StringDictionary OptionsDictionary
        {
            get { return m_OptionsDictionary; }
        }

		/// <summary>
		/// Setting it records the baseline in vendorClient and also writes the same value into the
		/// VendorClient entry of the property dictionary.
		/// </summary>
		protected string DefaultVendorClient
		{
			get { return vendorClient; }
			set 
			{
				vendorClient = value;
				VendorClient = vendorClient;
			}
		}

		protected string DefaultAssembly
		{
			get { return assembly; }
			set 
			{
				assembly = value;
				Assembly = assembly;
			}
		}

        /// <summary>
        /// True when the VendorClient entry now differs from the value last set through
        /// DefaultVendorClient.
        /// </summary>
        private bool VendorClientChanged()
        {
            return (this.VendorClient != vendorClient);
        }

        private bool AssemblyChanged()
        {
            return (this.Assembly != assembly);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Produces the same text as the ConnectionString getter, including every stored property
        /// value.
        /// </summary>
        public override string ToString()
        {
            return this.DictionaryToString(m_PropertyDictionary);
        }

        /// <summary>
        /// Returns true at once when both strings match this instance's serialized forms exactly; a
        /// string with different key case or order fails that test and is parsed and compared on
        /// the important property and option keys instead.
        /// </summary>
        public bool Equivalent(string connStr, string optStr)
        {
            if (connStr == null)
                return false;
            if (ConnectionString.Equals(connStr) && ConnectionOptions.Equals(optStr))
                return true;
            return
                CompareDictionariesUsingKeys(m_PropertyDictionary, connStr, ImportantBdpConnectionKeywords) &&
                CompareDictionariesUsingKeys(m_OptionsDictionary, optStr, ImportantBdpConnectionOptionKeywords);
        }

        public bool Equivalent(BdpConnectionString connStr)
        {
            if (connStr == null)
                return false;
            return Equivalent(connStr.ConnectionString, connStr.ConnectionOptions);
        }

        /// <summary>
        /// An explicit user name and password are enough; otherwise an OsAuthentication property
        /// that parses as true counts. A missing entry converts to false, and a non-boolean value
        /// throws inside the try and is swallowed, giving false.
        /// </summary>
        public bool HasLoginInformation()
        {
            if (!String.IsNullOrEmpty(UserName) && !String.IsNullOrEmpty(UserPassword))
                return true;

            try
            {
                string s = PropertyDictionary[SOsAuthentication];
                if (s != String.Empty && Convert.ToBoolean(s))
                    return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Looks only at the property dictionary, so options alone leave it empty; an instance from
        /// the parameterless constructor is never empty because of its seeded entries.
        /// </summary>
        public bool IsEmpty()
        {
            return (PropertyDictionary.Count == 0);
        }

        public void RemoveProperty(string key)
        {
            m_PropertyDictionary.Remove(key);
        }

        public void RemoveOption(string key)
        {
            m_OptionsDictionary.Remove(key);
        }

		#endregion

        #region Public properties

        [Browsable(false), XmlIgnore]
		public string ConnectionString
		{
			get { return this.DictionaryToString(m_PropertyDictionary); }
			set { this.StringToDictionary(value, ref m_PropertyDictionary); }
		}

        [Browsable(false), XmlIgnore]
		public string ConnectionOptions
		{
			get { return this.DictionaryToString(m_OptionsDictionary); }
			set { this.StringToDictionary(value, ref m_OptionsDictionary); }
		}

        /// <summary>Provider name, retrieved from the values stored in the connection string.</summary>
        [ReadOnly(true), LocalizableCategory("BDPCS.ProviderSettings")]
        public string Provider
        {
            get { return PropertyDictionary[SProvider]; }
        }

		/// <summary>The VendorClient used by the Bdp layer. This is set by the 
		/// Bdp layer according to the DB description.</summary>
		[ReadOnly(true), LocalizableCategory("BDPCS.ProviderSettings")]
		public string VendorClient
		{
			get { return PropertyDictionary[SVendorClient]; }
			set { PropertyDictionary[SVendorClient] = value; }
		}

		[LocalizableCategory("BDPCS.ProviderSettings")]
		public string Assembly
		{
			get { return PropertyDictionary[SAssembly]; }
			set { PropertyDictionary[SAssembly] = value; }
		}

		/// <summary>Informal, user-defined name for the connection string.</summary>
		[ReadOnly(true), LocalizableCategory("BDPCS.Connection")]
		public string Name
		{
            get { return lname; }
            set { lname = value; }
		}

		/// <summary>Database name or filename.</summary>
		[LocalizableCategory("BDPCS.Connection")]
		public string Database
		{
			get { return PropertyDictionary[SDatabase]; }
			set { PropertyDictionary[SDatabase] = value; }
		}

		/// <summary>User name.</summary>
		[LocalizableCategory("BDPCS.Connection")]
		public string UserName
		{
			get { return PropertyDictionary[SUserName]; }
			set { PropertyDictionary[SUserName] = value; }
		}

		/// <summary>Password.</summary>
		[LocalizableCategory("BDPCS.Connection")]
		public string UserPassword
		{
			get { return PropertyDictionary[SPassword]; }
			set { PropertyDictionary[SPassword] = value; }
		}

		/// <summary>Display login dialog box if needed.</summary>
		[DefaultValue(false), LocalizableCategory("BDPCS.Options")]
		public bool LoginPrompt
		{
			// A missing entry converts to false; text other than true or false, in any letter
			// case, throws FormatException.
			get { return Convert.ToBoolean(OptionsDictionary[SLoginPrompt]); }
			set { OptionsDictionary[SLoginPrompt] = value.ToString(); }
		}

		/// <summary>
		/// ANSI transaction isolation level for any given DBMS.
		/// See ANSI limitation for the exact isolation level in the spec.
		/// </summary>
		[LocalizableCategory("BDPCS.Options"), DefaultValue(BdpIsolation.ReadCommitted)]
		public BdpIsolation TransactionIsolation
		{
			get 
			{ 
				// Missing or empty text falls back to ReadCommitted; parsing ignores case, so
				// "readcommitted" works, and an unknown name throws.
				string transIsol = OptionsDictionary[STransIsolation];
				if (transIsol == null || transIsol == String.Empty)
					return BdpIsolation.ReadCommitted;
				return (BdpIsolation)Enum.Parse(typeof(BdpIsolation), transIsol, true);
			}
			// Stores the enum member name, such as ReadCommitted, which the getter parses back.
			set { OptionsDictionary[STransIsolation] = value.ToString(); }
		}

		/// <summary>True if quoting names used for those DBMS that support it.</summary>
		[LocalizableCategory("BDPCS.Options"), DefaultValue(false)]
		public bool QuoteObjects
		{
			get { return Convert.ToBoolean(OptionsDictionary[SQuoteObjects]); }
			set { OptionsDictionary[SQuoteObjects] = value.ToString(); }
		}

		/// <summary>True if trace information should be printed.</summary>
        [LocalizableCategory("BDPCS.Options"), DefaultValue(false)]
		public bool Tracing
		{
			get { return Convert.ToBoolean(OptionsDictionary[STracing]); }
            set { OptionsDictionary[STracing] = value.ToString(); }
		}

		/// <summary>True if connection pooling is to be used.</summary>
		[LocalizableCategory("BDPCS.Pooling"), DefaultValue(false)]
		public bool Pooling
		{
			get { return Convert.ToBoolean(PropertyDictionary[SPooling]); }
			set { PropertyDictionary[SPooling] = value.ToString(); }
		}

		/// <summary>Minimum number of connections to maintain. >= 0, <= MaxPoolSize. Default is 0</summary>
		[LocalizableCategory("BDPCS.Pooling")]
		public int MinPoolSize
		{
			// A missing entry reads as 0; non-numeric text throws FormatException.
			get { return Convert.ToInt32(PropertyDictionary[SMinPoolSize]); }
			set { PropertyDictionary[SMinPoolSize] = value.ToString(); }
		}

		/// <summary>Maximum number of connections to maintain. >= 0. Default is 100.</summary>
		[LocalizableCategory("BDPCS.Pooling"), DefaultValue(100)]
		public int MaxPoolSize
		{
			// Reads 0 unless set, so the value 100 is present only when the parameterless
			// constructor ran.
			get { return Convert.ToInt32(PropertyDictionary[SMaxPoolSize]); }
			set { PropertyDictionary[SMaxPoolSize] = value.ToString(); }
		}

		/// <summary>Life time of a connection. Default is 0.</summary>
		[LocalizableCategory("BDPCS.Pooling"), DefaultValue(0)]
		public int ConnectionLifetime
		{
			get { return Convert.ToInt32(PropertyDictionary[SLifetime]); }
			set { PropertyDictionary[SLifetime] = value.ToString(); }
		}

		/// <summary>True if we should grow the pool if all connections are currently used.</summary>
		[LocalizableCategory("BDPCS.Pooling"), DefaultValue(true)]
		public bool GrowOnDemand
		{
			get { return Convert.ToBoolean(PropertyDictionary[SGrowOnDemand]); }
			set { PropertyDictionary[SGrowOnDemand] = value.ToString(); }
		}

		#endregion
	}
}
