/*
 * Key mappers that convert object ids to database key column values and back, one id strategy per
 * class. The strategies are keys built from the object's own attribute values, Guids created
 * before the update, integers handed out in blocks from a counter table, and values the database
 * assigns on insert. Every mapper binds an id to command parameters, rebuilds an id from fetched
 * fields, and writes SQL WHERE fragments for one id or a list of ids. GetIdAllocationMode tells
 * the caller which creation path applies: NewIdPreUpdate for the PreUpdate mappers,
 * NewIdFromAttributes for attribute keys, and neither for the post-insert mappers, which return
 * null from both. Initialize must run before column types or WHERE fragments are requested, since
 * it calls InternalInitialize and looks up the column mappers those later calls read.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Data;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Support;
using Elrevia.Eco.Interfaces;
namespace Elrevia.Eco.Persistence
{
	/// <summary>
	/// Summary description for AttributeKeyMapper.
	/// </summary>
	public class AttributeKeyMapper : GenericKeyMapper, IKeyMapper
	{
		public AttributeKeyMapper() : base()
		{
		}

		/// <summary>
		/// Writes one parameter per key column, pairing parameters[i] with KeyMappers[i], so the
		/// array must hold at least KeyMappers.Count entries.
		/// </summary>
		public void IdToParameters(ObjectId id, IDataParameter[] parameters)
		{
			int i;
			// A null id binds null to every key column so that each parameter still gets a value.
			if (id == null)
			{
				for (i = 0; i < KeyMappers.Count; i++)
				{
					((ISingleColumnAttributemapping) KeyMappers[i]).ValueToParameter(null, parameters[i]);
				}
			}
			else if (KeyMappers.Count == 1)
			{
				((ISingleColumnAttributemapping) KeyMappers[0]).ValueToParameter(id.Key, parameters[0]);
			}
			else
			{
				// For a composite key the id key must be a ContentEqualArray with one item per
				// mapper, read in the same order as KeyMappers.
				ContentEqualArray arr = id.Key as ContentEqualArray;
				for (i = 0; i < KeyMappers.Count; i++)
					((ISingleColumnAttributemapping) KeyMappers[i]).ValueToParameter(arr.GetItem(i), parameters[i]);
			}
		}

		/// <summary>
		/// Reads key field fieldNo and converts it with the matching key mapper; a database null
		/// comes back as null without calling the mapper.
		/// </summary>
		private Object GetFieldValue(int fieldNo, IField[] keyFields)
		{
			IField fld = keyFields[fieldNo];
			if (fld.IsNull)
			{
				return null;
			}
			return ((ISingleColumnAttributemapping) KeyMappers[fieldNo]).ColumnToValue(fld.Value);
		}

		/// <summary>
		/// Rebuilds an id from the fetched key fields, attaching classId and, when present, the
		/// time stamp.
		/// </summary>
		public ObjectId IdFromFields(IField[] keyFields, ArrayList keyMappers, int classId, int timeStamp)
		{
			Object keys;
			if (KeyMappers.Count == 1)
			{
				// A single key column gives the converted value itself as the key, which may be
				// null.
				keys = GetFieldValue(0, keyFields);
			}
			else
			{
				ContentEqualArray arr = new ContentEqualArray(KeyMappers.Count);
				for (int i = 0; i < KeyMappers.Count; i++)
				{
					Object value = GetFieldValue(i, keyFields);
					// One null column makes the whole composite key null, so a partly null key row
					// maps to no id rather than to a key with holes.
					if (value == null)
					{
						arr = null;
						break;
					}
					arr.SetItem(i, value);
				}
				keys = arr;
			}
			if (keys == null)
			{
				return null;
			}
            // int.MaxValue marks a read without a time stamp and yields a plain DefaultId; any
            // other value is kept in a TimestampedDefaultId.
            if (timeStamp != int.MaxValue)
            {
                return new TimestampedDefaultId(keys, classId, timeStamp);
            }
            else
            {
                return new DefaultId(keys, classId);
            }
		}

		/// <summary>
		/// One column per key mapper, matching the parameter and field counts used above.
		/// </summary>
		public int ColumnCount()
		{
			return KeyMappers.Count;
		}

		public void ReserveId()
		{
		}

		/// <summary>
		/// Returns null because attribute keys are built by NewIdFromAttributes, the path chosen by
		/// GetIdAllocationMode.
		/// </summary>
		public ObjectId NewIdPreUpdate(IDatabase db, ObjectId oldId)
		{
			return null;
		}

		/// <summary>
		/// Turns one member of the object into a key value. A single association end is replaced by
		/// the key of its target id after translation through translationList, or by its OrderNo
		/// for an order column. An end with no target gives null, and any other member is used as
		/// it is.
		/// </summary>
		private Object GetMemberValue(Object member, IdTranslationList translationList, bool isOrderColumn)
		{
			SingleAssociationEnd end = member as SingleAssociationEnd;
			if (end != null)
			{
				if (end.Id != null)
				{
					ObjectId id = translationList.TranslateToNewId(end.Id);
					// A translated id that is still not storable cannot be written as a key, so id
					// creation stops here with an EcoException.
					if (!id.IsStorable)
					{
						throw new EcoException(InterfacesStringRes.sInternalIdEncountered);
					}
					if (isOrderColumn)
					{
						return end.OrderNo;
					}
					return id.Key;
				}
				return null;
			}
			return member;
		}

		/// <summary>
		/// Builds the id of a new object from the members listed in memberIndexes, in list order,
		/// keeping the class id of the object's current id.
		/// </summary>
		public ObjectId NewIdFromAttributes(ObjectContents objContents, ArrayList memberIndexes, IdTranslationList translationList)
		{

			if (memberIndexes == null )
				throw new ArgumentNullException( "memberIndexes" );
			if ( objContents == null )
				throw new ArgumentNullException( "objContents" );

			// One member gives a plain key value and more give a ContentEqualArray, so
			// memberIndexes needs one entry per key mapper for the key to have the shape the other
			// methods read.
			if (memberIndexes.Count == 1)
			{
				MemberIndexColumnIndex index = memberIndexes[0] as MemberIndexColumnIndex;
				return new DefaultId(GetMemberValue(objContents.GetMember(index.MemberIndex), translationList, index.IsOrderColumn), objContents.ObjectId.ClassId);
			}

			ContentEqualArray keys = new ContentEqualArray(memberIndexes.Count);
			for (int i = 0; i < memberIndexes.Count; i++)
			{
				MemberIndexColumnIndex index = memberIndexes[i] as MemberIndexColumnIndex;
				keys.SetItem(i, GetMemberValue(objContents.GetMember(index.MemberIndex), translationList, index.IsOrderColumn));
			}
			return new DefaultId(keys, objContents.ObjectId.ClassId);
		}

		public void InitializePSDescriptions(DatabaseDefinition db)
		{
		}

		public void InitializeDatabase(IDatabase db)
		{
		}

		public void InitializeDatabaseScript(StringCollection script)
		{
		}

		public IdAllocationMode GetIdAllocationMode()
		{
			return IdAllocationMode.FromAttributes;
		}

		/// <summary>
		/// The column type comes from the mapper list passed in rather than from KeyMappers, with
		/// -1 passed as the column number.
		/// </summary>
		public String ColumnType(ArrayList keyMappers, int columnNum)
		{
			if (keyMappers == null)
			{
				throw new ArgumentNullException("keyMappers");
			}

			return ((ISingleColumnAttributemapping)keyMappers[columnNum]).ColumnType(-1);
		}

		public void Initialize(SqlDatabaseConfig config, ArrayList keyMappers)
		{
			InternalInitialize(config, keyMappers);
		}

		/// <summary>
		/// Produces a WHERE fragment matching any id in idList; idColumns must name one column per
		/// key mapper, in the same order.
		/// </summary>
		public String IdListToWhereFragment(ObjectIdCollection idList, IParameterized parameterized, StringCollection idColumns)
		{
			if (idList == null)
				throw new ArgumentNullException("idList");
			if (idColumns == null)
				throw new ArgumentNullException("idColumns");

			// Parameters are used only while the total number of values stays within
			// MaxParamsInIdList. For example, 30 ids over 2 key columns need 60 values, so a limit
			// of 50 switches to literal values.
			bool useParams = idList.Count * KeyMappers.Count <= SqlDatabaseConfig.MaxParamsInIdList;
			// Composite keys cannot use IN, so each id becomes an AND group of column tests and
			// the groups are joined by OR. Two ids over columns A and B give ((A = :ID1 AND B =
			// :ID2) OR (A = :ID3 AND B = :ID4)).
			if (KeyMappers.Count != 1)
			{
				System.Text.StringBuilder whereClause = new System.Text.StringBuilder();
				int i = 0;
				whereClause.Append("(");
				IEnumerator enumer = idList.GetEnumerator();
				while (enumer.MoveNext())
				{
					if (i > 0)
					{
						whereClause.Append(" OR ");
					}
					whereClause.Append("(");
					for (int j = 0; j < KeyMappers.Count; j++)
					{
						if (j > 0)
						{
							whereClause.Append(" AND ");
						}
						ObjectId id = (ObjectId) enumer.Current;
						whereClause.Append(idColumns[j]);
						whereClause.Append(" = ");
						whereClause.Append(GetParamStr(id, i, j, useParams, parameterized));
					}
					whereClause.Append(")");
					i++;
				}
				whereClause.Append(")");
				return whereClause.ToString();
			}
			else
			{
				// With one key column, a single id becomes column = value and several ids become
				// an IN list built from the values in list order.
				String result = idColumns[0];
				if (idList.Count == 1)
				{
					result = result + " = " + GetParamStr(idList.Any, 0, 0, useParams, parameterized);
				}
				else
				{
					StringCollection keyStringsCollection = new StringCollection();
					int i = 0;
					foreach (ObjectId id in idList)
					{
						keyStringsCollection.Add(GetParamStr(id, i, 0, useParams, parameterized));
						i++;
					}
					String keyString = EcoSupport.SeparateStringCollection(keyStringsCollection, ", ", " IN (", ")");
					result += keyString;
				}
				return result;
			}
		}

		/// <summary>
		/// Formats a key value as literal SQL text. DateTime values use the configured
		/// DateTimeFormat and other values use ToString, so the value must not be null; the key
		/// mapper's DefaultDbValue then turns the string into its database form.
		/// </summary>
		private String GetStringRep(Object value, ISingleColumnAttributemapping keyMapper)
		{
			String str;
			if (value is System.DateTime)
			{
				str = ((System.DateTime) value).ToString(SqlDatabaseConfig.DateTimeFormat);
			}
			else
			{
				str = value.ToString();
			}
			return keyMapper.DefaultDbValue(str, SqlDatabaseConfig);
		}

		/// <summary>
		/// Returns the SQL text for field fieldIndex of id idIndex: a parameter reference when
		/// useParams is set, otherwise a literal.
		/// </summary>
		private String GetParamStr(ObjectId id, int idIndex, int fieldIndex, bool useParams, IParameterized parameterized)
		{
			Object key;
			// The key shape follows the same single-versus-composite rule as IdToParameters.
			if (KeyMappers.Count == 1)
			{
				key = id.Key;
			}
			else
			{
				ContentEqualArray keys;
				keys = (ContentEqualArray) id.Key;
				key = keys.GetItem(fieldIndex);
			}

			String result;
			if (useParams)
			{
				// Parameter names are numbered from 1 across the whole list, KeyMappers.Count per
				// id. With 2 key columns, id 1 field 0 gets ID3 and field 1 gets ID4, and the
				// caller's parameterized object must hold those names.
				result = "ID" + (KeyMappers.Count * idIndex + fieldIndex + 1).ToString(CultureInfo.InvariantCulture);
				// With no parameterized object only the name is returned and no value is bound, so
				// the caller must bind the values itself.
				if (parameterized != null)
				{
					IDataParameter param = parameterized.ParamByName(result);
					((ISingleColumnAttributemapping)KeyMappers[fieldIndex]).ValueToParameter(key, param);
				}
				// The colon prefix is added after the lookup because ParamByName takes the bare
				// name.
				result = ":" + result;
			}
			else
			{
				result = GetStringRep(key, (ISingleColumnAttributemapping)KeyMappers[fieldIndex]);
			}
			return result;
		}

		/// <summary>
		/// A single id goes through the list path, so its fragment and parameter names match those
		/// of a one-item list.
		/// </summary>
		public String IdToWhereFragment(ObjectId id, IParameterized parameterized, StringCollection idColumns)
		{
            ObjectIdCollection IdList = new ObjectIdCollection();
            IdList.Add(id);
			return IdListToWhereFragment(IdList, parameterized, idColumns);
		}
	}
	/// <summary>
	/// Summary description for GuidKeyMapper.
	/// </summary>
	public class GuidKeyMapper : GenericKeyMapper, IKeyMapper
	{
		/// <summary>
		/// Guid column mapper found in Initialize; column type lookups and WHERE fragments read it,
		/// so Initialize must run first.
		/// </summary>
		private ISingleColumnAttributemapping m_GuidMapper;

		private String InternalColumnType(int columnNum)
		{
			return m_GuidMapper.ColumnType(columnNum);
		}
		public GuidKeyMapper() : base()
		{
		}

		public void IdToParameters(ObjectId id, IDataParameter[] parameters)
		{
			ISingleColumnAttributemapping keyMapper = (ISingleColumnAttributemapping) KeyMappers[0];
			// A null id binds null; otherwise the id key goes through the first key mapper.
			keyMapper.ValueToParameter((id != null) ? id.Key : null, parameters[0]);
		}

		public ObjectId IdFromFields(IField[] keyFields, ArrayList keyMappers, int classId, int timeStamp)
		{
			IField fld = keyFields[0];
			if (fld.IsNull)
			{
				return null;
			}

			ISingleColumnAttributemapping keyMapper = (ISingleColumnAttributemapping) KeyMappers[0];
			// The key is whatever the first key mapper returns for the column value.
			Object key =  keyMapper.ColumnToValue(fld.Value);
            if (timeStamp != int.MaxValue)
            {
                return new TimestampedDefaultId(key, classId, timeStamp);
            }
            else
            {
                return new DefaultId(key, classId);
            }
		}

		public int ColumnCount()
		{
			return 1;
		}

		public void ReserveId()
		{
		}

		/// <summary>
		/// An id whose key is already a Guid keeps that key. Any other id gets a fresh Guid.NewGuid
		/// value under the same class id.
		/// </summary>
		public ObjectId NewIdPreUpdate(IDatabase db, ObjectId oldId)
		{
			if (oldId == null)
			{
				throw new ArgumentNullException("oldId");
			}
			if (oldId.Key is Guid)
			{
				return oldId;
			}
			Guid gid = Guid.NewGuid();
			return new DefaultId(gid, oldId.ClassId);
		}

		public ObjectId NewIdFromAttributes(ObjectContents objContents, ArrayList memberIndexes, IdTranslationList translationList)
		{
			return null;
		}

		public void InitializePSDescriptions(DatabaseDefinition db)
		{
		}

		public void InitializeDatabase(IDatabase db)
		{
		}

		public void InitializeDatabaseScript(StringCollection script)
		{
		}

		/// <summary>
		/// PreUpdate tells the caller to obtain keys through NewIdPreUpdate.
		/// </summary>
		public IdAllocationMode GetIdAllocationMode()
		{
			return IdAllocationMode.PreUpdate;
		}

		public String ColumnType(ArrayList KeyMappers, int columnNum)
		{
			return InternalColumnType(columnNum);
		}

		public void Initialize(SqlDatabaseConfig config, ArrayList keyMappers)
		{
			InternalInitialize(config, keyMappers);
			// Looks the Guid mapper up by the full type name of Guid.
			m_GuidMapper =
				(ISingleColumnAttributemapping)MapperDictionary.FindSingleColumnMappingByName(typeof(Guid).ToString());
		}

		public String IdListToWhereFragment(ObjectIdCollection idList, IParameterized parameterized, StringCollection idColumns)
		{
			return InternalIdListToWhereFragment(idList, parameterized, idColumns, m_GuidMapper);
		}

		public String IdToWhereFragment(ObjectId id, IParameterized parameterized, StringCollection idColumns)
		{
            ObjectIdCollection IdList = new ObjectIdCollection();
            IdList.Add(id);
			return IdListToWhereFragment(IdList, parameterized, idColumns);
		}
	}

	/// <summary>
	/// Summary description for DefaultEcoIdMapper.
	/// </summary>
	public class DefaultEcoIdMapper : GenericKeyMapper, IKeyMapper
	{
		public static String DefaultKeyMapperName = "DefaultEcoIdMapper";
		/// <summary>
		/// The &lt;Prefix&gt; placeholder in the table name is replaced by the configured
		/// SystemTablePrefix in EffectiveIdTableName.
		/// </summary>
		private static String IDTABLE_NAME = "<Prefix>_ID";
		private static String IDCOLUMN_NAME = "BOLD_ID";
		/// <summary>
		/// Key value that IdFromFields reads back as no id; IdToParameters writes it for a null id
		/// only when UseInternalNullKey is true.
		/// </summary>
		private static int INTERNALNULLKEY = -1;
		public bool UseInternalNullKey
		{
			get
			{
				return false;
			}
		}

		private String EffectiveIdTableName()
		{
			String str = IDTABLE_NAME.Replace("<Prefix>", SqlDatabaseConfig.SystemTablePrefix);
			return str;
		}

		/// <summary>
		/// Ids in the block m_NextId..m_LastReservedId are handed out without touching the
		/// database. m_ReservedCount counts ReserveId calls since the last block was fetched and
		/// sets the size of the next block fetched.
		/// </summary>
		int m_ReservedCount;
		int m_LastReservedId;
		int m_NextId;
		/// <summary>
		/// Int32 column mapper found in Initialize, used for the counter column type and for WHERE
		/// fragments.
		/// </summary>
		ISingleColumnAttributemapping m_Int32Mapper = null;

		public DefaultEcoIdMapper() : base()
		{
			// Because -1 is greater than -2, the first NewIdPreUpdate call finds the block empty
			// and fetches from the database.
			m_LastReservedId = -2;
			m_NextId = -1;
		}

		private String InternalColumnType(int columnNum)
		{
			return m_Int32Mapper.ColumnType(columnNum);
		}

		public void IdToParameters(ObjectId id, IDataParameter[] parameters)
		{
			Object key;
			if (id != null)
			{
				key = id.Key;
			}
			else
			{
				if (UseInternalNullKey)
				{
					key = INTERNALNULLKEY;
				}
				else
				{
					key = null;
				}
			}

			ISingleColumnAttributemapping keyMapper = (ISingleColumnAttributemapping) KeyMappers[0];
			keyMapper.ValueToParameter(key,
				parameters[0]);
		}

		public ObjectId IdFromFields(IField[] keyFields, ArrayList keyMappers, int classId, int timeStamp)
		{
			IField fld = keyFields[0];
			if (fld.IsNull)
			{
				return null;
			}

			ISingleColumnAttributemapping keyMapper = (ISingleColumnAttributemapping) KeyMappers[0];
			Object key = keyMapper.ColumnToValue(fld.Value);
			// The key is cast to int, so the first key mapper must yield an Int32. The internal
			// null key maps back to no id.
			if (((int)key) == INTERNALNULLKEY)
			{
				return null;
			}
            if (timeStamp != int.MaxValue)
            {
                return new TimestampedDefaultId(key, classId, timeStamp);
            }
            else
            {
                return new DefaultId(key, classId);
            }
		}

		public int ColumnCount()
		{
			return 1;
		}

		/// <summary>
		/// Each call adds one id to the size of the next block fetched; the block currently in hand
		/// is not changed.
		/// </summary>
		public void ReserveId()
		{
			m_ReservedCount++;
		}

		public ObjectId NewIdPreUpdate(IDatabase db, ObjectId oldId)
		{
			if (db == null)
			{
				throw new System.ArgumentNullException("db");
			}
			if (oldId == null)
			{
				throw new System.ArgumentNullException("oldId");
			}

			// The block is used up once m_NextId has passed m_LastReservedId, and only then is the
			// counter table touched.
			if (m_NextId > m_LastReservedId)
			{
				IQuery query;
				IExecQuery execQuery;
				// The UPDATE, the SELECT and the optional INSERT run in one transaction, so the
				// counter is raised and read together.
				db.StartTransaction();
				query = db.GetQuery();
				execQuery = db.GetExecQuery();
				try
				{
					// Raises the stored counter by the block size first, then reads it back. The
					// value read is one past the end of this block; for example, a stored 10 with
					// m_ReservedCount 3 becomes 13.
					execQuery.AssignSqlText(string.Format(CultureInfo.InvariantCulture,
						"UPDATE {0} SET {1} = {2} + {3}",
						EffectiveIdTableName(),
						IDCOLUMN_NAME,
						IDCOLUMN_NAME,
						m_ReservedCount
						));
					execQuery.ExecSql();
					query.AssignSqlText(string.Format(CultureInfo.InvariantCulture,
						"SELECT {0} FROM {1}",
						IDCOLUMN_NAME,
						EffectiveIdTableName()
						));
					bool rowFound = false;
					int dbStartID = -1;
					query.Open();
					try
					{
						if (!query.Eof)
						{
							dbStartID = query[0].AsInt32;
							rowFound = true;
						}
					}
					finally
					{
						query.Close();
					}
					// An empty table is seeded with 1 + m_ReservedCount so that the block starts
					// at 1. With m_ReservedCount 3 the row gets 4, and ids 1 to 3 are handed out.
					if (!rowFound)
					{
						dbStartID = 1 + m_ReservedCount;
						execQuery.AssignSqlText(string.Format(CultureInfo.InvariantCulture,
							"INSERT INTO {0} ({1}) VALUES ({2})",
							EffectiveIdTableName(),
							IDCOLUMN_NAME,
							dbStartID
							));
						execQuery.ExecSql();
					}
					// The block fields change only after Commit, so a failed fetch leaves the
					// in-memory block as it was.
					db.Commit();
					// The block start is the value read minus the block size: 13 - 3 gives 10, and
					// m_LastReservedId is 10 + 3 - 1 = 12, so ids 10, 11 and 12 are issued
					// locally.
					m_NextId = dbStartID - m_ReservedCount;
					m_LastReservedId = (m_NextId + m_ReservedCount) - 1;
					// Cleared only once a block is fetched, so ReserveId calls made while a block
					// is left still size the next fetch.
					m_ReservedCount = 0;
				}
				catch (Exception ex) 
				{
					// Any failure rolls the transaction back and is rethrown as
					// EcoCantGetNewObjectId, with the original exception attached.
					db.RollBack();
					throw new EcoCantGetNewObjectId(string.Format(CultureInfo.InvariantCulture,
						InterfacesStringRes.sCantGetID(ex.GetType().ToString(), ex.ToString()),
						ex));
				}
				finally
				{
					// Both query objects are released in every case, including when the
					// transaction failed.
					db.ReleaseQuery(query);
					db.ReleaseExecQuery(execQuery);
				}
			}
			// Returns the next id of the block with the class id of oldId, then advances the
			// pointer.
			ObjectId result = new DefaultId(m_NextId, oldId.ClassId);
			m_NextId++;
			return result;
		}

		public ObjectId NewIdFromAttributes(ObjectContents objContents, ArrayList memberIndexes, IdTranslationList translationList)
		{
			return null;
		}

		/// <summary>
		/// Registers the counter table and its single non-null integer column in the given database
		/// definition.
		/// </summary>
		public void InitializePSDescriptions(DatabaseDefinition db)
		{
			if (db == null)
			{
				throw new System.ArgumentNullException("db");
			}

			TableDefinition tblDef = db.EnsureTable(EffectiveIdTableName());

			ColumnDefinition col = tblDef.EnsureColumn(IDCOLUMN_NAME);
			// The column type comes from the Int32 mapper, so Initialize must run before this
			// call.
			col.SqlType = InternalColumnType(0);
			col.AllowNull = false;
			col.DefaultValue = "";
		}

		public void InitializeDatabase(IDatabase db)
		{
		}

		public void InitializeDatabaseScript(StringCollection script)
		{
		}

		public IdAllocationMode GetIdAllocationMode()
		{
			return IdAllocationMode.PreUpdate;
		}

		public String ColumnType(ArrayList KeyMappers, int columnNum)
		{
			return InternalColumnType(columnNum);
		}

		public void Initialize(SqlDatabaseConfig config, ArrayList keyMappers)
		{
			InternalInitialize(config, keyMappers);
			// Looks the Int32 mapper up by the full type name of int.
			m_Int32Mapper =
				(ISingleColumnAttributemapping)MapperDictionary.FindSingleColumnMappingByName(typeof(int).ToString());
		}

		public String IdListToWhereFragment(ObjectIdCollection idList, IParameterized parameterized, StringCollection idColumns)
		{
			return InternalIdListToWhereFragment(idList, parameterized, idColumns, m_Int32Mapper);
		}

		public String IdToWhereFragment(ObjectId id, IParameterized parameterized, StringCollection idColumns)
		{
            ObjectIdCollection IdList = new ObjectIdCollection();
            IdList.Add(id);
			return IdListToWhereFragment(IdList, parameterized, idColumns);
		}
	}

    /// <summary>
    /// Base for keys the database assigns on insert: no id is made before the update or from
    /// attributes. Derived classes name the integer and auto-increment column mappers through the
    /// two abstract properties.
    /// </summary>
    public abstract class AbstractAutoIncKeyMapper : GenericKeyMapper, IKeyMapper, IAutoIncIdMapper
    {
        /// <summary>
        /// Plain integer mapper, used for the key column type and WHERE fragments. m_AutoIncMapper
        /// supplies the auto-increment column type and makes a column auto-increment.
        /// </summary>
        ISingleColumnAttributemapping m_IntMapper;
        IAutoIncAttributemapping m_AutoIncMapper;
        protected AbstractAutoIncKeyMapper() : base()
        {
        }

        protected abstract String AutoIncAttributeMapperName { get; }
        protected abstract String IntAttributeMapperName { get; }

        public void IdToParameters(ObjectId id, IDataParameter[] parameters)
        {
            ISingleColumnAttributemapping keyMapper = (ISingleColumnAttributemapping)KeyMappers[0];
            keyMapper.ValueToParameter((id != null) ? id.Key : null, parameters[0]);
        }

        /// <summary>
        /// A null field, or a mapper result of null, gives no id.
        /// </summary>
        public ObjectId IdFromFields(IField[] keyFields, ArrayList keyMappers, int classId, int timeStamp)
        {
            IField fld = keyFields[0];
            if (!fld.IsNull)
            {
                ISingleColumnAttributemapping keyMapper = (ISingleColumnAttributemapping)KeyMappers[0];
                Object key = keyMapper.ColumnToValue(fld.Value);
                if (key == null)
                {
                    return null;
                }
                else
                {
                    // A time-stamped read, meaning any timeStamp other than int.MaxValue, is
                    // rejected with an EcoException carrying sAutoIncNotSupportingVersionedDBs.
                    if (timeStamp != int.MaxValue) 
                    {
                        throw new EcoException(InterfacesStringRes.sAutoIncNotSupportingVersionedDBs);
                    }
                    return new DefaultId(key, classId);
                }
            }
            return null;
        }

        public int ColumnCount()
        {
            return 1;
        }

        public void ReserveId()
        {
        }

        public ObjectId NewIdPreUpdate(IDatabase db, ObjectId oldId)
        {
            return null;
        }

        public ObjectId NewIdFromAttributes(ObjectContents objContents, ArrayList memberIndexes, IdTranslationList translationList)
        {
            return null;
        }

        public void InitializePSDescriptions(DatabaseDefinition db)
        {
        }

        public void InitializeDatabase(IDatabase db)
        {
        }

        public void InitializeDatabaseScript(StringCollection script)
        {
        }

        public IdAllocationMode GetIdAllocationMode()
        {
            // PostUpdate means the key is known only after the row is inserted, so NewIdPreUpdate
            // and NewIdFromAttributes both return null.
            return IdAllocationMode.PostUpdate;
        }

        public String ColumnType(ArrayList KeyMappers, int columnNum)
        {
            return m_IntMapper.ColumnType(-1);
        }

        public String ColumnTypeForAutoInc()
        {
            return m_AutoIncMapper.ColumnType(-1);
        }

        /// <summary>
        /// Looks up both mappers by the names the derived class gives. If the mapper under
        /// AutoIncAttributeMapperName is missing or not an auto-increment mapper, this throws
        /// InvalidOperationException.
        /// </summary>
        public void Initialize(SqlDatabaseConfig config, ArrayList keyMappers)
        {
            InternalInitialize(config, keyMappers);
            m_IntMapper = (ISingleColumnAttributemapping)MapperDictionary.FindSingleColumnMappingByName(IntAttributeMapperName);
            m_AutoIncMapper = MapperDictionary.FindSingleColumnMappingByName(AutoIncAttributeMapperName) as IAutoIncAttributemapping;
            if (m_AutoIncMapper == null)
                throw new InvalidOperationException(InterfacesStringRes.sUnableToFindImplementor);

        }

        public String IdListToWhereFragment(ObjectIdCollection idList, IParameterized parameterized, StringCollection idColumns)
        {
            return InternalIdListToWhereFragment(idList, parameterized, idColumns, m_IntMapper);
        }

        public String IdToWhereFragment(ObjectId id, IParameterized parameterized, StringCollection idColumns)
        {
            ObjectIdCollection IdList = new ObjectIdCollection();
            IdList.Add(id);
            return IdListToWhereFragment(IdList, parameterized, idColumns);
        }

        /// <summary>
        /// Delegates to the auto-increment mapper, which makes the named column of the named table
        /// an auto-increment column in the database.
        /// </summary>
        public void InitializeAutoIncField(string tableName, string columnName, IDatabase database)
        {
            m_AutoIncMapper.MakeColumnAutoInc(tableName, columnName, database);
        }


    }


    /// <summary>
    /// Summary description for AutoIncKeyMapper.
    /// </summary>
    public class AutoIncKeyMapper : AbstractAutoIncKeyMapper, IKeyMapper, IAutoIncIdMapper
    {
        public AutoIncKeyMapper() : base()
        {
        }

        /// <summary>
        /// Pairs the AutoInc mapper with System.Int32 for the key column type and WHERE fragments.
        /// </summary>
        protected override string AutoIncAttributeMapperName
        {
            get { return "AutoInc"; }
        }

        protected override string IntAttributeMapperName
        {
            get { return "System.Int32"; }
        }
    }

    public class AutoInc16KeyMapper : AbstractAutoIncKeyMapper, IKeyMapper, IAutoIncIdMapper
    {
        public AutoInc16KeyMapper() : base()
        {
        }

        /// <summary>
        /// Same scheme with the AutoInc16 mapper and System.Int16 keys.
        /// </summary>
        protected override string AutoIncAttributeMapperName
        {
            get { return "AutoInc16"; }
        }

        protected override string IntAttributeMapperName
        {
            get { return "System.Int16"; }
        }
    }


	/// <summary>
	/// Same post-insert scheme as AbstractAutoIncKeyMapper with Guid keys: the auto-increment
	/// mapper handles the database-filled column, and the Guid mapper gives the key column type and
	/// WHERE fragments.
	/// </summary>
	public abstract class AbstractAutoGuidKeyMapper : GenericKeyMapper, IKeyMapper, IAutoIncIdMapper
	{
		IAutoIncAttributemapping m_AutoIncMapper;
		ISingleColumnAttributemapping m_GuidMapper;
		protected AbstractAutoGuidKeyMapper() : base()
		{
		}

		protected abstract String AutoGuidAttributeMapperName { get; }
		protected abstract String GuidAttributeMapperName { get; }

		public void IdToParameters(ObjectId id, IDataParameter[] parameters)
		{
			ISingleColumnAttributemapping keyMapper = (ISingleColumnAttributemapping) KeyMappers[0];
			keyMapper.ValueToParameter((id != null) ? id.Key : null, parameters[0]);
		}

		/// <summary>
		/// Same rules as the auto-increment reader: a null value gives no id, and a time-stamped
		/// read throws.
		/// </summary>
		public ObjectId IdFromFields(IField[] keyFields, ArrayList keyMappers, int classId, int timeStamp)
		{
			IField fld = keyFields[0];
			if (!fld.IsNull)
			{
				ISingleColumnAttributemapping keyMapper = (ISingleColumnAttributemapping) KeyMappers[0];
				Object key = keyMapper.ColumnToValue(fld.Value);
				if (key == null)
				{
					return null;
				}
				else
				{
                    if (timeStamp != int.MaxValue) 
                    {
                        throw new EcoException(InterfacesStringRes.sAutoIncNotSupportingVersionedDBs);
                    }
					return new DefaultId(key, classId);
				}
			}
			return null;
		}

		public int ColumnCount()
		{
			return 1;
		}

		public void ReserveId()
		{
		}

		public ObjectId NewIdPreUpdate(IDatabase db, ObjectId oldId)
		{
			return null;
		}

		public ObjectId NewIdFromAttributes(ObjectContents objContents, ArrayList memberIndexes, IdTranslationList translationList)
		{
			return null;
		}

		public void InitializePSDescriptions(DatabaseDefinition db)
		{
		}

		public void InitializeDatabase(IDatabase db)
		{
		}

		public void InitializeDatabaseScript(StringCollection script)
		{
		}

		public IdAllocationMode GetIdAllocationMode()
		{
			return IdAllocationMode.PostUpdate;
		}

		public String ColumnType(ArrayList KeyMappers, int columnNum)
		{
			return m_GuidMapper.ColumnType(-1);
		}

        public String ColumnTypeForAutoInc()
        {
            return m_AutoIncMapper.ColumnType(-1);
        }

		/// <summary>
		/// Must run before ColumnType, ColumnTypeForAutoInc, the WHERE fragments or
		/// InitializeAutoIncField, since all of them read the mappers found here.
		/// </summary>
		public void Initialize(SqlDatabaseConfig config, ArrayList keyMappers)
		{
			InternalInitialize(config, keyMappers);
			m_GuidMapper = (ISingleColumnAttributemapping) MapperDictionary.FindSingleColumnMappingByName(GuidAttributeMapperName);
			m_AutoIncMapper = MapperDictionary.FindSingleColumnMappingByName(AutoGuidAttributeMapperName) as IAutoIncAttributemapping;
			if (m_AutoIncMapper == null)
				throw new InvalidOperationException(InterfacesStringRes.sUnableToFindImplementor);
		}

		public String IdListToWhereFragment(ObjectIdCollection idList, IParameterized parameterized, StringCollection idColumns)
		{
			return InternalIdListToWhereFragment(idList, parameterized, idColumns, m_GuidMapper);
		}

		public String IdToWhereFragment(ObjectId id, IParameterized parameterized, StringCollection idColumns)
		{
			ObjectIdCollection IdList = new ObjectIdCollection();
			IdList.Add(id);
			return IdListToWhereFragment(IdList, parameterized, idColumns);
		}
          
		public void InitializeAutoIncField(string tableName, string columnName, IDatabase database)
		{
			m_AutoIncMapper.MakeColumnAutoInc(tableName, columnName, database);
		}
	}

    /// <summary>
    /// Summary description for AutoGuidKeyMapper.
    /// </summary>
    public class AutoGuidKeyMapper : AbstractAutoGuidKeyMapper, IKeyMapper, IAutoIncIdMapper
    {
        public AutoGuidKeyMapper() : base()
        {
        }

        /// <summary>
        /// Pairs the AutoGuid mapper with System.Guid.
        /// </summary>
        protected override string AutoGuidAttributeMapperName
        {
            get { return "AutoGuid"; }
        }
        protected override string GuidAttributeMapperName
        {
            get { return "System.Guid"; }
        }
    }
    /// <summary>
    /// Points one key part at a member of ObjectContents. NewIdFromAttributes reads MemberIndex to
    /// fetch the member, and reads IsOrderColumn to take the association's order number instead of
    /// its target key.
    /// </summary>
    public class MemberIndexColumnIndex
    {
        private int m_MemberIndex;
        private int m_ColumnIndex;
        private bool m_IsOrderColumn;

        public MemberIndexColumnIndex(int memberIndex, int columnIndex, bool isOrderColumn)
        {
            m_MemberIndex = memberIndex;
            m_ColumnIndex = columnIndex;
            m_IsOrderColumn = isOrderColumn;
        }

        public int MemberIndex
        {
            get
            {
                return m_MemberIndex;
            }
        }

        public int ColumnIndex
        {
            get
            {
                return m_ColumnIndex;
            }
        }

        public bool IsOrderColumn
        {
            get
            {
                return m_IsOrderColumn;
            }
        }
    }
    /// <summary>
    /// Read-only description of one column (name, SQL type, nullability and default database
    /// value), all set in the constructor.
    /// </summary>
    public class ColumnDescription
    {
        private String m_DefaultDbValue;
        private String m_ColumnName;
        private String m_ColumnType;
        private bool m_AllowNull;

        public ColumnDescription(String columnName, String columnType, bool allowNull, String defaultDbValue)
        {
            m_ColumnName = columnName;
            m_ColumnType = columnType;
            m_AllowNull = allowNull;
            m_DefaultDbValue = defaultDbValue;
        }

        public String ColumnName
        {
            get
            {
                return m_ColumnName;
            }
        }

        public String ColumnType
        {
            get
            {
                return m_ColumnType;
            }
        }

        public bool AllowNull
        {
            get
            {
                return m_AllowNull;
            }
        }

        public String DefaultDBValue
        {
            get
            {
                return m_DefaultDbValue;
            }
        }
    }
}
