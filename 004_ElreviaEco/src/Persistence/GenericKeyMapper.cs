/*
 * Builds SQL WHERE fragments that pick rows by object id, either as named parameters or as inline
 * literals. InternalInitialize must run first, because it stores the database config and key
 * mapper list that GetStringRep, GetParamStr and GetKeyMapper read. InternalIdListToWhereFragment
 * chooses one form for the whole list. It then calls GetParamStr for each id, which either binds
 * the key into a parameter or formats it as literal text.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Data;

using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Support;

namespace Elrevia.Eco.Persistence {
  public class GenericKeyMapper  {
    private SqlDatabaseConfig m_SqlDatabaseConfig;
    private PersistenceMapperDictionary m_MapperDictionary;
    private ArrayList m_KeyMappers;

    public SqlDatabaseConfig SqlDatabaseConfig {
      get { return m_SqlDatabaseConfig; }
    }
    public PersistenceMapperDictionary MapperDictionary
    {
      get { return m_MapperDictionary; }
    }
    public ArrayList KeyMappers 
    {
      get { return m_KeyMappers; }
    }

    /// <summary>
    /// Turns a key value into SQL text. A DateTime uses the config's DateTimeFormat, a Guid uses
    /// the 32-digit form without hyphens (format "N"), and anything else uses its ToString. The
    /// result then passes through the mapper's DefaultDbValue to get its final form.
    /// </summary>
    private string GetStringRep(object value, ISingleColumnAttributemapping keyMapper)  {
      string strValue;
      if (value is System.DateTime) {
        strValue = ((System.DateTime)value).ToString(SqlDatabaseConfig.DateTimeFormat);
      }
      else if (value is Guid) {
        strValue = ((Guid)value).ToString("N");
      }
      else {
        strValue = value.ToString();
      }
      return keyMapper.DefaultDbValue(strValue, SqlDatabaseConfig);
    }



    /// <summary>
    /// With parameters it returns a placeholder such as ":ID3" for index 3. When parameterized is
    /// given, it also writes the key into the parameter of that name; with a null parameterized
    /// only the placeholder is produced. Without parameters it returns literal text from
    /// GetStringRep, built with the first key mapper.
    /// </summary>
    private string GetParamStr(ObjectId id, int index, bool useParams, IParameterized parameterized, ISingleColumnAttributemapping mapper) {
      string paramName, paramStr;

      if (useParams) {
        paramName = "ID" + index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        paramStr = ":" + paramName;
        if (parameterized != null) {
          IDataParameter p = parameterized.ParamByName(paramName);
          object value = id.Key;
          mapper.ValueToParameter(value, p);
        }
      }
      else {
        paramStr = GetStringRep(id.Key, GetKeyMapper(0) as ISingleColumnAttributemapping );
      }
      return paramStr;
    }

    protected string InternalIdListToWhereFragment(ObjectIdCollection idList, IParameterized parameterized, StringCollection idColumns, ISingleColumnAttributemapping mapper)  {
      if (idList == null)
        throw new ArgumentNullException("idList");
      if (idColumns == null)
        throw new ArgumentNullException("idColumns");
      // Parameters are used only up to MaxParamsInIdList ids. With a limit of 2, for example, a
      // list of 3 ids is written entirely as literals.
      bool useParams = (idList.Count <= SqlDatabaseConfig.MaxParamsInIdList);

      // Only the first id column is used, whatever the collection holds.
      string result = idColumns[0];
      // One id gives "COL = :ID0". Several ids are numbered from 1, so two ids give COL, then " IN
      // (", then ":ID1, :ID2", then ")".
      if (idList.Count == 1) {
        result += " = " + GetParamStr(idList.Any, 0, useParams, parameterized, mapper);
      }
      else {
        StringCollection paramList = new StringCollection();
        int index = 1;
        foreach (ObjectId id in idList) {
          paramList.Add(GetParamStr(id, index, useParams, parameterized, mapper));
          index++;
        }
        result += EcoSupport.SeparateStringCollection(paramList, ", ", " IN (", ")");
      }

      return result;
    }


    /// <summary>
    /// Must be called before any other member. The mapper dictionary is fetched from the config
    /// here, once. The keyMappers list is stored by reference.
    /// </summary>
    protected void InternalInitialize(SqlDatabaseConfig sqlDatabaseConfig, ArrayList keyMappers)  {
      if (sqlDatabaseConfig == null)
        throw new ArgumentNullException("sqlDatabaseConfig");
      m_SqlDatabaseConfig = sqlDatabaseConfig;
      m_MapperDictionary = sqlDatabaseConfig.PersistenceMappers.GetMapperDictionary();
      m_KeyMappers = keyMappers;
    }

    /// <summary>
    /// Returns null when the entry at index is not an ISingleColumnAttributemapping. An index past
    /// the end throws from ArrayList.
    /// </summary>
    public ISingleColumnAttributemapping GetKeyMapper(int index) {
      return KeyMappers[index] as ISingleColumnAttributemapping;
    }
  }
}
