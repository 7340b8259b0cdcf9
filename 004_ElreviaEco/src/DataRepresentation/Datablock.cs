namespace Elrevia.Eco.DataRepresentation
{
	using System;
	using System.Collections;

	/// <summary>
	/// The values of one object as they travel between the cache and the database: its id,
	/// existence, timestamp and the members that were assigned, by member index.
	/// </summary>
	[Serializable]
	public class ObjectContents
	{
		private ObjectId m_ObjectId;
		private ExistenceState m_ExistenceState;
		private int m_Timestamp = -1;
		private bool m_IsReadOnly;
		private readonly ArrayList m_Members = new ArrayList();
		private readonly ArrayList m_Assigned = new ArrayList();

		public ObjectContents(ObjectId objectId)
		{
			m_ObjectId = objectId;
		}

		public ObjectId ObjectId
		{
			get { return m_ObjectId; }
		}

		internal void SetObjectId(ObjectId objectId)
		{
			m_ObjectId = objectId;
		}

		public ExistenceState ExistenceState
		{
			get { return m_ExistenceState; }
			set { m_ExistenceState = value; }
		}

		/// <summary>
		/// -1 when no timestamp is known.
		/// </summary>
		public int Timestamp
		{
			get { return m_Timestamp; }
			set { m_Timestamp = value; }
		}

		public bool IsReadOnly
		{
			get { return m_IsReadOnly; }
			set { m_IsReadOnly = value; }
		}

		/// <summary>
		/// One more than the highest member index ever assigned.
		/// </summary>
		public int MemberCount
		{
			get { return m_Members.Count; }
		}

		public bool IsMemberAssigned(int index)
		{
			return index >= 0 && index < m_Assigned.Count && (bool)m_Assigned[index];
		}

		/// <summary>
		/// The value of an assigned member; null for one that is not assigned.
		/// </summary>
		public object GetMember(int index)
		{
			return IsMemberAssigned(index) ? m_Members[index] : null;
		}

		public void SetMember(int index, object value)
		{
			while (m_Members.Count <= index)
			{
				m_Members.Add(null);
				m_Assigned.Add(false);
			}
			m_Members[index] = value;
			m_Assigned[index] = true;
		}

		internal void TranslateMembers(IdTranslationList translationList)
		{
			for (int i = 0; i < m_Members.Count; i++)
			{
				AssociationEnd end = m_Members[i] as AssociationEnd;
				if (end != null)
					m_Members[i] = end.Translate(translationList);
			}
		}
	}

	/// <summary>
	/// A set of object contents, one per id, in the order they were added.
	/// </summary>
	[Serializable]
	public class Datablock : IEnumerable
	{
		private readonly ArrayList m_Contents = new ArrayList();
		private readonly Hashtable m_ById = new Hashtable();

		public int Count
		{
			get { return m_Contents.Count; }
		}

		/// <summary>
		/// The contents held for the id, or null.
		/// </summary>
		public ObjectContents GetObjectContents(ObjectId id)
		{
			return id == null ? null : (ObjectContents)m_ById[id];
		}

		/// <summary>
		/// The contents held for the id; new empty contents are added when there are none.
		/// </summary>
		public ObjectContents GetEnsuredObjectContents(ObjectId id)
		{
			ObjectContents result = GetObjectContents(id);
			if (result == null)
			{
				result = new ObjectContents(id);
				m_ById[id] = result;
				m_Contents.Add(result);
			}
			return result;
		}

		/// <summary>
		/// Moves every contents whose id was translated to its new id, and translates the ids
		/// its association ends point at.
		/// </summary>
		public void ApplyTranslationList(IdTranslationList translationList)
		{
			m_ById.Clear();
			foreach (ObjectContents contents in m_Contents)
			{
				// A deleted object translates to no id: it keeps its own.
				ObjectId newId = translationList.TranslateToNewId(contents.ObjectId);
				if (newId != null)
					contents.SetObjectId(newId);
				contents.TranslateMembers(translationList);
				m_ById[contents.ObjectId] = contents;
			}
		}

		/// <summary>
		/// Drops the contents that carry nothing: no member, no known existence and no timestamp.
		/// </summary>
		public void Strip()
		{
			for (int i = m_Contents.Count - 1; i >= 0; i--)
			{
				ObjectContents contents = (ObjectContents)m_Contents[i];
				if (contents.MemberCount == 0 && contents.Timestamp == -1
					&& contents.ExistenceState == default(ExistenceState))
				{
					m_ById.Remove(contents.ObjectId);
					m_Contents.RemoveAt(i);
				}
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_Contents.GetEnumerator();
		}
	}

	/// <summary>
	/// The value of an association end member in object contents.
	/// </summary>
	[Serializable]
	public abstract class AssociationEnd
	{
		internal abstract AssociationEnd Translate(IdTranslationList translationList);

		internal static ObjectIdList TranslateList(ObjectIdList list, IdTranslationList translationList)
		{
			ObjectIdList result = new ObjectIdList();
			foreach (ObjectId id in list)
				result.Add(translationList.TranslateToNewId(id));
			return result;
		}

		/// <summary>The end keeps its own copy: the mappers reuse the lists they fill it from.</summary>
		internal static ObjectIdList Copy(ObjectIdList list)
		{
			if (list == null)
				return null;
			ObjectIdList result = new ObjectIdList();
			foreach (ObjectId id in list)
				result.Add(id);
			return result;
		}
	}

	/// <summary>
	/// A single end: the id of the object pointed at (null for none) and its order number.
	/// </summary>
	[Serializable]
	public class SingleAssociationEnd : AssociationEnd
	{
		private readonly ObjectId m_Id;
		private readonly int m_OrderNo;

		public SingleAssociationEnd(ObjectId id, int orderNo)
		{
			m_Id = id;
			m_OrderNo = orderNo;
		}

		public ObjectId Id
		{
			get { return m_Id; }
		}

		public int OrderNo
		{
			get { return m_OrderNo; }
		}

		internal override AssociationEnd Translate(IdTranslationList translationList)
		{
			return new SingleAssociationEnd(translationList.TranslateToNewId(m_Id), m_OrderNo);
		}

		/// <summary>
		/// The end is not changed: the translated end is returned.
		/// </summary>
		public SingleAssociationEnd ApplyTranslationList(IdTranslationList translationList)
		{
			return (SingleAssociationEnd)Translate(translationList);
		}
	}

	/// <summary>
	/// A single end reached through a link object: Id1 is the link object, Id2 the object at the
	/// far end.
	/// </summary>
	[Serializable]
	public class IndirectSingleAssociationEnd : AssociationEnd
	{
		private readonly ObjectId m_Id1;
		private readonly ObjectId m_Id2;

		public IndirectSingleAssociationEnd(ObjectId id1, ObjectId id2)
		{
			m_Id1 = id1;
			m_Id2 = id2;
		}

		public ObjectId Id1
		{
			get { return m_Id1; }
		}

		public ObjectId Id2
		{
			get { return m_Id2; }
		}

		internal override AssociationEnd Translate(IdTranslationList translationList)
		{
			return new IndirectSingleAssociationEnd(translationList.TranslateToNewId(m_Id1), translationList.TranslateToNewId(m_Id2));
		}
	}

	/// <summary>
	/// A multi end: the ids of the objects pointed at.
	/// </summary>
	[Serializable]
	public class MultiAssociationEnd : AssociationEnd
	{
		private readonly ObjectIdList m_List;

		public MultiAssociationEnd(ObjectIdList list)
		{
			m_List = Copy(list);
		}

		public ObjectIdList List
		{
			get { return m_List; }
		}

		internal override AssociationEnd Translate(IdTranslationList translationList)
		{
			return new MultiAssociationEnd(TranslateList(m_List, translationList));
		}
	}

	/// <summary>
	/// A multi end reached through link objects: List1 holds the link objects, List2 the objects
	/// at the far end, pairwise.
	/// </summary>
	[Serializable]
	public class IndirectMultiAssociationEnd : AssociationEnd
	{
		private readonly ObjectIdList m_List1;
		private readonly ObjectIdList m_List2;

		public IndirectMultiAssociationEnd(ObjectIdList list1, ObjectIdList list2)
		{
			m_List1 = Copy(list1);
			m_List2 = Copy(list2);
		}

		public ObjectIdList List1
		{
			get { return m_List1; }
		}

		public ObjectIdList List2
		{
			get { return m_List2; }
		}

		internal override AssociationEnd Translate(IdTranslationList translationList)
		{
			return new IndirectMultiAssociationEnd(TranslateList(m_List1, translationList), TranslateList(m_List2, translationList));
		}
	}
}
