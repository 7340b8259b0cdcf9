namespace Elrevia.Eco.Persistence
{
	using System;
	using System.Collections;
	using Elrevia.Eco.DataRepresentation;

	/// <summary>
	/// What a persistence mapper is asked to find: objects of one class (ClassId is the class's
	/// index in the type system) as they were at Version (int.MaxValue for the latest).
	/// </summary>
	[Serializable]
	public abstract class AbstractCondition
	{
		private readonly int m_ClassId;
		private int m_Version = int.MaxValue;

		protected AbstractCondition(int classId)
		{
			m_ClassId = classId;
		}

		public int ClassId
		{
			get { return m_ClassId; }
		}

		public int Version
		{
			get { return m_Version; }
			set { m_Version = value; }
		}
	}

	/// <summary>
	/// Every object of the class.
	/// </summary>
	[Serializable]
	public class AllInstancesCondition : AbstractCondition
	{
		public AllInstancesCondition(int classId) : base(classId)
		{
		}
	}

	/// <summary>
	/// The versions between StartVersion and EndVersion at which the given objects, or the given
	/// members of them (indexes into the class's structural features), changed.
	/// </summary>
	[Serializable]
	public class ChangePointCondition : AbstractCondition
	{
		private readonly ObjectIdList m_ObjectIds;
		private readonly int m_StartVersion;
		private readonly int m_EndVersion;
		private readonly int[] m_MemberIds;

		public ChangePointCondition(int classId, ObjectIdList objectIds, int startVersion, int endVersion, int[] memberIds) : base(classId)
		{
			m_ObjectIds = objectIds;
			m_StartVersion = startVersion;
			m_EndVersion = endVersion;
			m_MemberIds = memberIds;
		}

		public ObjectIdList ObjectIds
		{
			get { return m_ObjectIds; }
		}

		public int StartVersion
		{
			get { return m_StartVersion; }
		}

		public int EndVersion
		{
			get { return m_EndVersion; }
		}

		public int[] MemberIds
		{
			get { return m_MemberIds; }
		}
	}

	/// <summary>
	/// A condition an update must meet before it is written.
	/// </summary>
	[Serializable]
	public abstract class UpdatePrecondition
	{
	}

	/// <summary>
	/// The values the objects had when they were read; the update fails where the database
	/// holds other values now.
	/// </summary>
	[Serializable]
	public class OptimisticLockingPrecondition : UpdatePrecondition
	{
		private readonly Datablock m_Datablock = new Datablock();

		public Datablock Datablock
		{
			get { return m_Datablock; }
		}

		public bool HasOptimisticLocks
		{
			get { return m_Datablock.Count > 0; }
		}
	}

	/// <summary>
	/// How an update went.
	/// </summary>
	[Serializable]
	public abstract class UpdateResult
	{
		public abstract bool Failed { get; }
	}

	[Serializable]
	public class OkResult : UpdateResult
	{
		public override bool Failed
		{
			get { return false; }
		}
	}

	/// <summary>
	/// The objects whose stored values conflicted with the precondition, as the database holds
	/// them; the update failed when there is any.
	/// </summary>
	[Serializable]
	public class OptimisticLockingResult : UpdateResult
	{
		private readonly Datablock m_Conflicts = new Datablock();

		public Datablock Conflicts
		{
			get { return m_Conflicts; }
		}

		public override bool Failed
		{
			get { return m_Conflicts.Count > 0; }
		}
	}

	/// <summary>
	/// A point in a sync handler's history of committed updates. Guid names the history, so
	/// versions of another history are not comparable.
	/// </summary>
	[Serializable]
	public class SyncVersion
	{
		public static readonly SyncVersion None = new SyncVersion(-1, Guid.Empty);

		private readonly int m_Version;
		private readonly Guid m_Guid;

		public SyncVersion(int version, Guid guid)
		{
			m_Version = version;
			m_Guid = guid;
		}

		public int Version
		{
			get { return m_Version; }
		}

		public Guid Guid
		{
			get { return m_Guid; }
		}

		public override bool Equals(object obj)
		{
			SyncVersion other = obj as SyncVersion;
			return other != null && other.m_Version == m_Version && other.m_Guid == m_Guid;
		}

		public override int GetHashCode()
		{
			return m_Version ^ m_Guid.GetHashCode();
		}
	}

	/// <summary>
	/// What changed on one object since a sync version: created, deleted, changed as a whole
	/// (embedded members) or only some members (MemberIds).
	/// </summary>
	[Serializable]
	public class DBChange
	{
		public enum ChangeKind
		{
			ckMembersChanged,
			ckObjectChanged,
			ckObjectCreated,
			ckObjectDeleted
		}

		private readonly ObjectId m_ObjectId;
		private ChangeKind m_Kind = ChangeKind.ckMembersChanged;
		private readonly ArrayList m_MemberIds = new ArrayList();

		public DBChange(ObjectId objectId)
		{
			m_ObjectId = objectId;
		}

		public ObjectId ObjectId
		{
			get { return m_ObjectId; }
		}

		public ChangeKind Kind
		{
			get { return m_Kind; }
		}

		public int[] MemberIds
		{
			get { return (int[])m_MemberIds.ToArray(typeof(int)); }
		}

		public void MemberChanged(int memberId)
		{
			if (!m_MemberIds.Contains(memberId))
				m_MemberIds.Add(memberId);
		}

		public void ObjectCreated()
		{
			if (m_Kind != ChangeKind.ckObjectDeleted)
				m_Kind = ChangeKind.ckObjectCreated;
		}

		public void ObjectDeleted()
		{
			m_Kind = ChangeKind.ckObjectDeleted;
		}

		/// <summary>
		/// Members stored in the object's own row changed, so the whole object is reported.
		/// </summary>
		public bool EmbeddedMembersChanged
		{
			get { return m_Kind == ChangeKind.ckObjectChanged; }
			set
			{
				if (value && m_Kind == ChangeKind.ckMembersChanged)
					m_Kind = ChangeKind.ckObjectChanged;
			}
		}
	}

	/// <summary>
	/// The changes since a sync version, one per object. All means the history could not tell,
	/// and everything must be taken as changed.
	/// </summary>
	[Serializable]
	public class DBChangeCollection : IEnumerable
	{
		private readonly ArrayList m_Changes = new ArrayList();
		private readonly Hashtable m_ById = new Hashtable();
		private bool m_All;

		public bool All
		{
			get { return m_All; }
			set { m_All = value; }
		}

		public int Count
		{
			get { return m_Changes.Count; }
		}

		/// <summary>
		/// The change of the object; an empty one is added when there is none.
		/// </summary>
		public DBChange this[ObjectId id]
		{
			get
			{
				DBChange result = (DBChange)m_ById[id];
				if (result == null)
				{
					result = new DBChange(id);
					m_ById[id] = result;
					m_Changes.Add(result);
				}
				return result;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_Changes.GetEnumerator();
		}
	}
}

namespace Elrevia.Eco.Internal.DefaultImpl
{
	using System;
	using System.Collections;
	using Elrevia.Eco.DataRepresentation;

	/// <summary>
	/// One committed update as a sync sink receives it: the new values and the values they
	/// replaced.
	/// </summary>
	[Serializable]
	public class CommitBlock
	{
		private readonly Datablock m_Changes;
		private readonly Datablock m_OldValues;

		public CommitBlock(Datablock changes, Datablock oldValues)
		{
			m_Changes = changes;
			m_OldValues = oldValues;
		}

		public Datablock Changes
		{
			get { return m_Changes; }
		}

		public Datablock OldValues
		{
			get { return m_OldValues; }
		}
	}
}
