/*
 * Describes table columns and keeps them in an ordered collection backed by a list. BdpColumn is a
 * plain settable record, and its Clone makes a memberwise copy. BdpColumnCollection looks up
 * columns either by reference or by a culture-aware name comparison that ignores case, symbols and
 * width. The Add overloads and AddRange keep names unique under that comparison: a clash throws a
 * BdpException, and an unnamed column gets a generated COLUMN name. Insert and the indexer setters
 * skip those checks.
 */
using System;
using Elrevia.Data.Common;

namespace Elrevia.Data.Schema
{
	/// <summary>
	///  Describes a column: name, SQL type, type and subtype, precision, scale,
	///  position, nullability and index information.
	/// </summary>
	public sealed class BdpColumn : MarshalByRefObject, ICloneable
	{
		private	string  m_ColumnName = "";
		private	string  m_SQLType = "";
		private	int     m_Position = 0;

		private	Elrevia.Data.Common.BdpType	m_BdpType	 = Elrevia.Data.Common.BdpType.Unknown;
		private	Elrevia.Data.Common.BdpType	m_BdpSubType = Elrevia.Data.Common.BdpType.Unknown;

		private	int     m_Scale = 0;
		private int     m_Precision = 0;

		/// <summary>
		/// A new column starts nullable and ascending, with index type 0, until a caller sets
		/// otherwise.
		/// </summary>
		private bool	m_bAsc = true;
		private bool	m_bNullable = true;
		private int	m_indextype = 0;

		public BdpColumn() {}

		public BdpColumn(string columnName, Elrevia.Data.Common.BdpType Bdptype)
		{
			m_ColumnName = columnName;
			m_BdpType = Bdptype;
		}

		public BdpColumn(string columnName, Elrevia.Data.Common.BdpType Bdptype, Elrevia.Data.Common.BdpType subtype)
		{
			m_ColumnName = columnName;
			m_BdpType = Bdptype;
			m_BdpSubType = subtype;
		}

		public override string ToString()
		{
			return m_ColumnName;
		}

		public Elrevia.Data.Common.BdpType BdpType
		{
			get { return m_BdpType; }
			set { m_BdpType = value; }
		}
		public Elrevia.Data.Common.BdpType BdpSubType
		{
			get { return m_BdpSubType; }
			set { m_BdpSubType = value; }
		}
		public int Precision
		{
			get { return m_Precision; }
			set { m_Precision = value; }
		}
		public int Scale
		{
			get { return m_Scale; }
			set { m_Scale = value; }
		}
		public int Position
		{
			get { return m_Position; }
			set { m_Position = value; }
		}
		public bool IsNullable
		{
			get { return m_bNullable; }
			set { m_bNullable = value; }
		}
		public int IndexType
		{
			get { return m_indextype; }
			set { m_indextype = value; }
		}
		public bool Ascending
		{
			get { return m_bAsc; }
			set { m_bAsc = value; }
		}
		public string ColumnName
		{
			get { return m_ColumnName; }
			set { m_ColumnName = value; }
		}
		public string SQLType
		{
			get { return m_SQLType; }
			set { m_SQLType = value; }
		}

		public Object Clone()
		{
			BdpColumn bc = (BdpColumn) this.MemberwiseClone();
			if (bc != null)
				return bc;
			else
				return null;
		}
	}

	/// <summary>
	/// A collection of BdpColumn objects, accessible by index or by column name.
	/// </summary>
	public sealed class BdpColumnCollection : MarshalByRefObject, System.Collections.IList
	{
		private System.Collections.ArrayList m_ItemArray = new System.Collections.ArrayList();
		/// <summary>
		/// Prefix for generated names: with three columns stored, UniqueColumnName tries COLUMN4
		/// first.
		/// </summary>
		private string m_COLUMNSTR = "COLUMN";
		
		
		public BdpColumnCollection()
		{
		}

		public Type ItemType {
			get {
				return typeof(BdpColumn);
			}
		}

		// CTS.IList
		public bool IsFixedSize {
			get {
				return false;
			}
		}

		public bool IsReadOnly {
			get {
				return false;
			}
		}

		// CTS.ICollection

		public void Clear()
		{
			m_ItemArray.Clear();
		}

		public BdpColumn this[int index]
		{
			get { return (BdpColumn)m_ItemArray[index]; }
			set { m_ItemArray[index] = value; }
		}

		public BdpColumn this[string index]
		{
			// An unknown name makes IndexOf return -1, so ArrayList throws
			// ArgumentOutOfRangeException instead of returning null.
			get { return (BdpColumn) m_ItemArray[IndexOf(index)]; }
			set { m_ItemArray[IndexOf(index)] = value; }
		}

		// IList indexer
		object System.Collections.IList.this[int index] {
			// Unlike Add, this setter stores any object, with no type or name check.
			get { return m_ItemArray[index]; }
			set { m_ItemArray[index] = value; }
		}

		// ICollection
		public object SyncRoot {
			get {
				return this;
			}
		}

		public bool IsSynchronized {
			get {
				return false;
			}
		}

		public int Count {
			get {
				return m_ItemArray.Count;
			}
		}

		public void CopyTo(System.Array array, int index) {
			m_ItemArray.CopyTo(array, index);
		}

		public  System.Collections.IEnumerator GetEnumerator() 
		{
			return  m_ItemArray.GetEnumerator();
		}

		// IList

		public void Insert(int index, object value) {
			// Inserts without the name-uniqueness check or the name generation that Add performs.
			m_ItemArray.Insert(index, value);
		}

		public bool Contains(object value) 
		{								// true if value is found
			return (-1 != IndexOf(value));
		}

		public int IndexOf(object value) 
		{								// >=0 if item found
			int count = m_ItemArray.Count;
			for (int i = 0; i < count; i++) 
			{
				// Compares references, so only the very same instance matches; a different
				// BdpColumn with an equal name gives -1.
				if(value == m_ItemArray[i]) 
				{
					return i;
				}
			}

			return -1;
		}

				// Special Contains IndexOf overrides that take a string value
				// instead of object
		private int Evaluate(string value1, string value2)
		{
			// Returns 0 when the names match under the current culture with case, symbols and
			// width ignored, so Amount and AMOUNT, or Unit Price and UnitPrice, count as the same
			// name.
			return System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(value1 , value2, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreSymbols | System.Globalization.CompareOptions.IgnoreWidth);
		}

		private string UniqueColumnName()
		{
			int n = this.Count + 1;
			// Counts up from Count + 1 until the name is free: with COLUMN1 and COLUMN3 stored, n
			// starts at 3, COLUMN3 is taken, so COLUMN4 is returned.
			while (this.Contains(m_COLUMNSTR + n.ToString()))
				n++;
			return m_COLUMNSTR + n.ToString();
		}

		public bool Contains(string columnName) 
		{								// true if value is found
			return !(-1 == IndexOf(columnName));
		}

		public int IndexOf(string columnName) 
		{								// >=0 if item found
			int elem_number = 0;

			foreach (BdpColumn elem in m_ItemArray)
			{
				if (Evaluate(elem.ColumnName, columnName) == 0)
				{
					return elem_number;
				}
				elem_number++;
			}

			return -1;
		}

		public void RemoveAt(string columnName) 
		{
			// An unmatched name passes -1 to ArrayList.RemoveAt, which throws
			// ArgumentOutOfRangeException.
			RemoveAt(IndexOf(columnName));
		}

		public void RemoveAt(int index) 
		{								// must pass valid index
			m_ItemArray.RemoveAt(index);
		}

		public void Remove(object value) 
		{							// must pass valid value
			// The cast resolves to the reference-comparing IndexOf(object), so only the stored
			// instance itself is removed; any other object raises a BdpException with the
			// ColumnNotFound text.
			int index = IndexOf((BdpColumn) value);
			if (index != -1)
				m_ItemArray.RemoveAt(index);
			else 
				throw new BdpException(BdpResources.GetString("ColumnNotFound"));
		}

		public void Remove(BdpColumn value) 
		{							// must pass valid value
			int index = IndexOf(value);
			if (index != -1)
				m_ItemArray.RemoveAt(index);
			else	
				throw new BdpException(BdpResources.GetString("ColumnNotFound"));
		}

		public  int Add(object value) 
		{
			// A named column is rejected if any stored name matches it under Evaluate; an empty
			// name is replaced by a generated one on the caller's own object before it is
			// appended.
			if (((BdpColumn)value).ColumnName.Length != 0)
			{
				if (this.Contains(((BdpColumn)value).ColumnName))
				{
					throw new BdpException(BdpResources.GetString("ColumnExists"));
				}
				return m_ItemArray.Add(value);
			}
			//assign a new unique name.
			string name = UniqueColumnName();
			((BdpColumn)value).ColumnName = name;
			// Returns the position given by ArrayList.Add, which is the index of the new last
			// item.
			return m_ItemArray.Add(value);
		}

		// Overload for convenience, since add must return the index
		// but users will often want to access the added item.
		public BdpColumn Add(BdpColumn value) 
		{
			if (value.ColumnName.Length != 0)
			{
				if (this.Contains(value.ColumnName))
				{
					throw new BdpException(BdpResources.GetString("ColumnExists"));
				}
				m_ItemArray.Add(value);
				return value;
			}
			//assign a new unique name.
			string name = UniqueColumnName();
			value.ColumnName = name;
			m_ItemArray.Add(value);

			return value;
		}

		public void AddRange(BdpColumnCollection value) 
		{
			string name;
			// Named columns go through Add, so a clash throws partway through and columns already
			// added stay here. The same instances are then shared by both collections.
			foreach(BdpColumn bc in value)
			{
				if (bc.ColumnName.Length != 0)
					Add(bc);
				else
				{
					name = UniqueColumnName();
					bc.ColumnName = name;
					m_ItemArray.Add(bc);
				}
			}
		}

		public BdpColumn Add(string columnName, Elrevia.Data.Common.BdpType type)
		{
			// Builds a new column of this type, with an Unknown subtype, and adds it under the
			// same name rules.
			return Add(new BdpColumn(columnName, type));
		}

		public BdpColumn Add(string columnName, Elrevia.Data.Common.BdpType type, Elrevia.Data.Common.BdpType subtype)
		{
			return Add(new BdpColumn(columnName, type, subtype));
		}
	}
}
