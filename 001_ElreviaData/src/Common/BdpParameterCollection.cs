/*
 * Keeps an ordered, growable list of BdpParameter objects and finds them by position, by object
 * identity or by name. Name lookups go through Compare, which matches names in the current culture
 * while ignoring case, kana type and width. The Add overloads use that lookup to reject a
 * parameter whose name is already present, and they give a parameter with an empty name a
 * generated one from NextParamName before storing it. The typed Add overloads build a BdpParameter
 * with the matching constructor and pass it to Add(BdpParameter).
 */
using System;
using System.Data;
using System.Collections;
using System.Globalization;

namespace Elrevia.Data.Common {

  public sealed class BdpParameterCollection : MarshalByRefObject, IDataParameterCollection
  {
    private ArrayList items = new ArrayList();
    /// <summary>
    /// Generated names are this text followed by a number.
    /// </summary>
    private string prefix = "Parameter";

    public Type ItemType {
      get { return typeof(BdpParameter); }
    }
    public bool IsFixedSize {
      get { return false; }
    }
    public bool IsReadOnly {
      get { return false; }
    }
    public void Clear() {
      items.Clear();
    }
    public BdpParameter this[int index] 
    {
      get {
        return (BdpParameter)items[index];
      }
      set {
        items[index] = value;
      }
    }
    /// <summary>
    /// An unknown name makes IndexOf return -1, and using that as an index throws
    /// ArgumentOutOfRangeException. The setter replaces the item without a duplicate-name check.
    /// </summary>
    public BdpParameter this[String index]
    {
      get {
        return (BdpParameter)items[this.IndexOf(index)];	
      }
      set {
        items[this.IndexOf(index)] = value;
      }
    }

    object IList.this[int index] {
      get {
        return items[index]; 
      }
      set {
        items[index] = value; 
      }
    }

    object IDataParameterCollection.this[String index]
    {
      get {
        return items[this.IndexOf(index)];	
      }
      set {
        items[this.IndexOf(index)] = value;
      }
    }

    public Object SyncRoot 
    {
      // Lock on the collection itself; the list does no locking of its own.
      get { return this; }
    }
    public bool IsSynchronized {
      get { return false; }
    }
    public int Count 
    {
      get {
        return items.Count;
      }
    }

    public void CopyTo( Array array, int index) 
    {
      items.CopyTo(array, index);
    }

    public IEnumerator GetEnumerator() {
      return items.GetEnumerator();
    }

    /// <summary>
    /// Stores the value at the given position without the name check or name generation that Add
    /// performs.
    /// </summary>
    public void Insert(int index, Object value) {
      items.Insert(index, value);
    }

    public bool Contains (Object value)
    {
      return (-1 != IndexOf(value));
    }

    /// <summary>
    /// Matches by reference only, so a distinct parameter with identical settings is not found.
    /// </summary>
    public int IndexOf (Object value) 
    {
      for (int i = 0; i < items.Count; i++)
      {
        if (value == items[i])
          return i;
      }
      return -1;
    }

    public bool Contains (string parameterName)
    {
      return (-1 != IndexOf(parameterName));
    }
    public int IndexOf (string parameterName)
    {
      int i=0;
      foreach(BdpParameter item in items)
      {
        if(this.Compare(item.ParameterName, parameterName) == 0 )
          return i;
        i++;
      }
      return -1;
    }

    public void RemoveAt(string parameterName)
    {
      // An unknown name passes -1 to RemoveAt, which throws ArgumentOutOfRangeException.
      RemoveAt(IndexOf(parameterName));
    }
    public void RemoveAt(int index)
    {
      items.RemoveAt(index);
    }
    
    public void Remove(object value)
    {
      // A value of any other type fails the cast with InvalidCastException before the search
      // starts.
      int index = IndexOf((BdpParameter)value);
      if ( index != -1 )
        items.RemoveAt(index);
      else
        throw new BdpException(BdpResources.GetString("ParamNotFound"));
    }
    public void Remove(BdpParameter value)
    {
      int index = IndexOf((object)value);
      if ( index != -1 )
        items.RemoveAt(index);
      else
        throw new BdpException(BdpResources.GetString("ParamNotFound"));
    }

    /// <summary>
    /// Returns the position assigned by the underlying list.
    /// </summary>
    public int Add(object value)
    {
      // A null value or a null ParameterName throws NullReferenceException here.
      if(((BdpParameter)value).ParameterName.Length  != 0)
      {
        if(Contains(((BdpParameter)value).ParameterName))
          throw new BdpException(BdpResources.GetString("ParamExists"));

        return items.Add(value);
      }
      else
      {
        // Generated names come from the count, e.g. two items already present gives "Parameter3".
        // After removals, the number is raised until the name is not already in use.
        string paramName = NextParamName();
        ((BdpParameter)value).ParameterName = paramName;
        return items.Add(value);
      }
    }

    public BdpParameter Add(BdpParameter value) 
    {
      if(value.ParameterName.Length != 0)
      {
        if(Contains(value.ParameterName))
          throw new BdpException(BdpResources.GetString("ParamExists"));

        items.Add(value);
        // Returns the same object that was passed in, so callers can chain property assignments on
        // it.
        return value;
      }
      else
      {
        // Names are generated the same way as in Add(object).
        string paramName = NextParamName();
        value.ParameterName = paramName;
        items.Add(value);
        return value;
      }
    }
    
    public void AddRange(BdpParameterCollection value)
    {
      string paramName;
      // A name already present is rejected as in Add. A null collection throws
      // NullReferenceException.
      foreach (BdpParameter param in value)
      {
        // Named parameters go through Add, so a name that is already present stops the loop with
        // the items before it already added.
        if(param.ParameterName.Length != 0)
          Add(param);
        else
        {
          // As in Add, the number is raised until the name is not already in use.
          paramName = NextParamName();
          param.ParameterName = paramName;
          items.Add(param);
        }
      }
    }

    public BdpParameter Add(string parameterName, Object value)
    {
      // This overload ends up with BdpType.Object whatever the value is; see the BdpParameter
      // constructor.
      return Add(new BdpParameter(parameterName,value));
    }
    public BdpParameter Add(string parameterName, DbType type)
    {
      return Add(new BdpParameter(parameterName, type));
    }
    public BdpParameter Add(string parameterName, BdpType type)
    {
      return Add(new BdpParameter(parameterName, type));
    }
    public BdpParameter Add(string parameterName, BdpType type, BdpType subtype)
    {
      return Add(new BdpParameter(parameterName, type, subtype));
    }
    
    public BdpParameter Add(string parameterName, DbType dbType, int size)
    {
      return Add(new BdpParameter(parameterName, dbType,size));
    }
    public BdpParameter Add(string parameterName, BdpType type, int size)
    {
      return Add(new BdpParameter(parameterName, type, size));
    }
    public BdpParameter Add(string parameterName, BdpType type, BdpType subtype, int size)
    {
      return Add(new BdpParameter(parameterName, type, subtype, size));
    }
    
    public BdpParameter Add(string parameterName, DbType dbType, string sourceColumn)
    {
      return Add(new BdpParameter(parameterName, dbType, sourceColumn));
    }
    public BdpParameter Add(string parameterName, BdpType type, string sourceColumn)
    {
      return Add(new BdpParameter(parameterName, type, sourceColumn));
    }
    public BdpParameter Add(string parameterName, BdpType type, BdpType subtype, string sourceColumn)
    {
      return Add(new BdpParameter(parameterName, type, subtype, sourceColumn));
    }
    
    public BdpParameter Add(string parameterName, DbType dbType, int size, string sourceColumn)
    {
      return Add(new BdpParameter(parameterName, dbType, size, sourceColumn));
    }
    public BdpParameter Add(string parameterName, BdpType type, int size, string sourceColumn)
    {
      return Add(new BdpParameter(parameterName, type, size, sourceColumn));
    }
    public BdpParameter Add(string parameterName, BdpType type, BdpType subtype, int size, string sourceColumn)
    {
      return Add(new BdpParameter(parameterName, type, subtype, size, sourceColumn));
    }
    public BdpParameter Add(string parameterName, BdpType bdpType, BdpType bdpSubType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, Object value)
    {
      return Add(new BdpParameter(parameterName, bdpType, bdpSubType, size, direction, isNullable, precision, scale, sourceColumn, sourceVersion, value));
    }
    public BdpParameter Add(string parameterName, BdpType bdpType, BdpType bdpSubType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, int maxPrecision, string sourceColumn, DataRowVersion sourceVersion, Object value)
    {
      return Add(new BdpParameter(parameterName, bdpType, bdpSubType, size, direction, isNullable, precision, scale, maxPrecision, sourceColumn, sourceVersion, value));
    }
    
    private string NextParamName()
    {
      // Counting starts past the current item count. With "Parameter2" and "Parameter3" present,
      // Count is 2, so n=3 is taken and "Parameter4" is returned.
      int n = Count + 1;
      while (Contains(prefix + n.ToString()))
        n++;
      return prefix + n.ToString();
    }

    private int Compare(String strA, String strB)
    {
      // Returns 0 for names that differ only in case, kana type or character width. The result
      // depends on the current culture.
      return CultureInfo.CurrentCulture.CompareInfo.Compare(strA,strB,CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth);
    }
  }
}
