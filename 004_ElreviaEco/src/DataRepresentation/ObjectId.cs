namespace Elrevia.Eco.DataRepresentation
{
	using System;
	using System.Collections;

	/// <summary>
	/// Identifies one object between the cache and the database: the key the database stores, the
	/// class id (the class's index in the type system) and the version (timestamp) it was read at.
	/// Two ids are equal when class, key and timestamp are equal, and equal ids hash alike.
	/// </summary>
	[Serializable]
	public abstract class ObjectId
	{
		private readonly int m_ClassId;

		protected ObjectId(int classId)
		{
			m_ClassId = classId;
		}

		public int ClassId
		{
			get { return m_ClassId; }
		}

		public abstract object Key { get; }

		/// <summary>
		/// int.MaxValue marks an id that is not bound to a version.
		/// </summary>
		public virtual int Timestamp
		{
			get { return int.MaxValue; }
		}

		/// <summary>
		/// False for an id that only lives in the cache and has no database key yet.
		/// </summary>
		public virtual bool IsStorable
		{
			get { return true; }
		}

		public abstract ObjectId CloneWithClassId(int classId);

		public override bool Equals(object obj)
		{
			ObjectId other = obj as ObjectId;
			return other != null && other.ClassId == ClassId && other.Timestamp == Timestamp
				&& object.Equals(other.Key, Key);
		}

		public override int GetHashCode()
		{
			return (Key == null ? 0 : Key.GetHashCode()) ^ Timestamp;
		}

		/// <summary>
		/// Orders ids by class id, then key, then timestamp, so equal ids sort next to each other.
		/// </summary>
		public int Compare(ObjectId other)
		{
			if (other == null)
				return 1;
			if (ClassId != other.ClassId)
				return ClassId.CompareTo(other.ClassId);
			int result = CompareKeys(Key, other.Key);
			return result != 0 ? result : Timestamp.CompareTo(other.Timestamp);
		}

		private static int CompareKeys(object key1, object key2)
		{
			if (key1 == null || key2 == null)
				return (key1 == null ? 0 : 1) - (key2 == null ? 0 : 1);
			if (key1.GetType() == key2.GetType() && key1 is IComparable)
				return ((IComparable)key1).CompareTo(key2);
			return string.CompareOrdinal(key1.ToString(), key2.ToString());
		}

		public override string ToString()
		{
			return ClassId.ToString() + ":" + Convert.ToString(Key);
		}
	}

	/// <summary>
	/// An id made of a database key and a class id.
	/// </summary>
	[Serializable]
	public class DefaultId : ObjectId
	{
		private readonly object m_Key;

		public DefaultId(object key, int classId) : base(classId)
		{
			m_Key = key;
		}

		public override object Key
		{
			get { return m_Key; }
		}

		public override ObjectId CloneWithClassId(int classId)
		{
			return new DefaultId(m_Key, classId);
		}

		/// <summary>
		/// The same object as read at the given version.
		/// </summary>
		public ObjectId CloneWithTimestamp(int timestamp)
		{
			return new TimestampedDefaultId(m_Key, ClassId, timestamp);
		}
	}

	/// <summary>
	/// A DefaultId bound to the version (timestamp) it was read at.
	/// </summary>
	[Serializable]
	public class TimestampedDefaultId : DefaultId
	{
		private readonly int m_Timestamp;

		public TimestampedDefaultId(object key, int classId, int timestamp) : base(key, classId)
		{
			m_Timestamp = timestamp;
		}

		public override int Timestamp
		{
			get { return m_Timestamp; }
		}

		public override ObjectId CloneWithClassId(int classId)
		{
			return new TimestampedDefaultId(Key, classId, m_Timestamp);
		}
	}

	/// <summary>
	/// The key of an object whose key spans several columns: equal when all items are equal.
	/// </summary>
	[Serializable]
	public sealed class ContentEqualArray
	{
		private readonly object[] m_Items;

		public ContentEqualArray(int count)
		{
			m_Items = new object[count];
		}

		public object GetItem(int index)
		{
			return m_Items[index];
		}

		public void SetItem(int index, object value)
		{
			m_Items[index] = value;
		}

		public override bool Equals(object obj)
		{
			ContentEqualArray other = obj as ContentEqualArray;
			if (other == null || other.m_Items.Length != m_Items.Length)
				return false;
			for (int i = 0; i < m_Items.Length; i++)
				if (!object.Equals(m_Items[i], other.m_Items[i]))
					return false;
			return true;
		}

		public override int GetHashCode()
		{
			int result = m_Items.Length;
			foreach (object item in m_Items)
				result = result * 31 + (item == null ? 0 : item.GetHashCode());
			return result;
		}

		public override string ToString()
		{
			string[] parts = new string[m_Items.Length];
			for (int i = 0; i < m_Items.Length; i++)
				parts[i] = Convert.ToString(m_Items[i]);
			return string.Join(",", parts);
		}
	}

	/// <summary>
	/// An ordered list of ids.
	/// </summary>
	[Serializable]
	public class ObjectIdList : System.Collections.CollectionBase
	{
		public ObjectId this[int index]
		{
			get { return (ObjectId)InnerList[index]; }
			set { InnerList[index] = value; }
		}

		public int Add(ObjectId id)
		{
			return InnerList.Add(id);
		}

		public bool Contains(ObjectId id)
		{
			return InnerList.Contains(id);
		}

		public int IndexOf(ObjectId id)
		{
			return InnerList.IndexOf(id);
		}

		public void Remove(ObjectId id)
		{
			InnerList.Remove(id);
		}
	}

	/// <summary>
	/// A set of ids that keeps the order they were added in. IdById returns the id held in the
	/// set that equals the one given.
	/// </summary>
	[Serializable]
	public class ObjectIdCollection : IEnumerable
	{
		private readonly ArrayList m_Ids = new ArrayList();
		private readonly Hashtable m_Index = new Hashtable();

		public ObjectIdCollection()
		{
		}

		public ObjectIdCollection(IEnumerable ids)
		{
			foreach (ObjectId id in ids)
				Add(id);
		}

		public int Count
		{
			get { return m_Ids.Count; }
		}

		public bool IsEmpty
		{
			get { return m_Ids.Count == 0; }
		}

		/// <summary>
		/// The first id of the set, or null when it is empty.
		/// </summary>
		public ObjectId Any
		{
			get { return m_Ids.Count == 0 ? null : (ObjectId)m_Ids[0]; }
		}

		/// <summary>
		/// Adds the id unless an equal one is already held.
		/// </summary>
		public void Add(ObjectId id)
		{
			if (id != null && !m_Index.ContainsKey(id))
			{
				m_Index[id] = id;
				m_Ids.Add(id);
			}
		}

		public bool Contains(ObjectId id)
		{
			return id != null && m_Index.ContainsKey(id);
		}

		public ObjectId IdById(ObjectId id)
		{
			return id == null ? null : (ObjectId)m_Index[id];
		}

		public void Remove(ObjectId id)
		{
			ObjectId held = IdById(id);
			if (held != null)
			{
				m_Index.Remove(held);
				m_Ids.Remove(held);
			}
		}

		public void Clear()
		{
			m_Ids.Clear();
			m_Index.Clear();
		}

		/// <summary>
		/// Removes up to count ids from the front of the set and returns them as a new set.
		/// </summary>
		public ObjectIdCollection ExtractIds(int count)
		{
			ObjectIdCollection result = new ObjectIdCollection();
			int n = Math.Min(count, m_Ids.Count);
			for (int i = 0; i < n; i++)
				result.Add((ObjectId)m_Ids[i]);
			foreach (ObjectId id in result)
				m_Index.Remove(id);
			m_Ids.RemoveRange(0, n);
			return result;
		}

		public ObjectIdCollection Clone()
		{
			return new ObjectIdCollection(m_Ids);
		}

		public IEnumerator GetEnumerator()
		{
			return m_Ids.GetEnumerator();
		}
	}

	/// <summary>
	/// What an update did to ids: each old (temporary or inexact) id maps to the id the database
	/// gave it, and an object may get the timestamp it was written with. Ids without a
	/// translation translate to themselves.
	/// </summary>
	[Serializable]
	public class IdTranslationList
	{
		private readonly ObjectIdList m_OldIds = new ObjectIdList();
		private readonly ObjectIdList m_NewIds = new ObjectIdList();
		private readonly Hashtable m_Translations = new Hashtable();
		private readonly Hashtable m_Timestamps = new Hashtable();

		/// <summary>
		/// The old ids in the order they were translated; NewIds holds their new ids at the same
		/// positions.
		/// </summary>
		public ObjectIdList OldIds
		{
			get { return m_OldIds; }
		}

		public ObjectIdList NewIds
		{
			get { return m_NewIds; }
		}

		public int Count
		{
			get { return m_OldIds.Count; }
		}

		public void AddTranslation(ObjectId oldId, ObjectId newId)
		{
			if (m_Translations.ContainsKey(oldId))
				m_NewIds[m_OldIds.IndexOf(oldId)] = newId;
			else
			{
				m_OldIds.Add(oldId);
				m_NewIds.Add(newId);
			}
			m_Translations[oldId] = newId;
		}

		public ObjectId TranslateToNewId(ObjectId id)
		{
			if (id != null && m_Translations.ContainsKey(id))
				return (ObjectId)m_Translations[id];
			return id;
		}

		public void AddTimestampTranslation(ObjectId id, int timestamp)
		{
			m_Timestamps[id] = timestamp;
		}

		/// <summary>
		/// The timestamp the object was written with, or -1 when there is none.
		/// </summary>
		public int TranslateTimestamp(ObjectId id)
		{
			object result = id == null ? null : m_Timestamps[id];
			return result == null ? -1 : (int)result;
		}
	}
}
