/*
 * Keeps an in-memory history of committed change blocks, numbered by consecutive versions and
 * tagged with a per-instance Guid, so clients can ask what changed since a given version.
 * Submitted blocks wait in a queue; CurrentSyncVersion and GetChangesSince move them into the
 * history list under lock(this), raising the current version by one per block. GetChangesSince
 * turns the selected blocks into a DBChangeCollection that also marks opposite association ends,
 * and reports everything changed when a version carries another Guid or predates the kept history.
 * History is trimmed only inside GetChangesSince, in steps of HistoryDelta.
 */
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Globalization;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.UmlRt;
using System;
using System.Collections;
using System.ComponentModel;

namespace Elrevia.Eco.Persistence
{
	[TypeConverter("Elrevia.Eco.Persistence.SyncHandlerConverter, Elrevia.Eco.Persistence.Design")]
	[System.Drawing.ToolboxBitmap(typeof(PersistenceMapperMultiDb),"Elrevia.Eco.Persistence.SyncHandler.bmp")]
	public class SyncHandler : AbstractSyncHandler, ISyncSink
	{
		const int HistoryDelta = 100;
		private readonly Queue m_CommitQueue = new Queue();
		private readonly ArrayList m_Blocks = new ArrayList();
		private Guid m_Guid = Guid.NewGuid();
		/// <summary>
		/// m_FirstVersion is the version held in m_Blocks[0] and m_CurrentVersion the version of
		/// the last block, so Count equals current minus first plus one; the initial 1 and 0 give
		/// an empty list.
		/// </summary>
		private int m_FirstVersion = 1;
		private int m_CurrentVersion = 0;
		private int m_HistoryLength = 10000;

		[DefaultValue(10000)]
		[LocalizableDescription(typeof(PersistenceStringRes), "sPropertyHistoryLength")]
		[LocalizableCategory(typeof(PersistenceStringRes), "sCategorySynchronization")]
		public int HistoryLength
		{
			get
			{
				return m_HistoryLength;
			}
			set
			{
				m_HistoryLength = value;
			}
		}



		/// <summary>
		/// Both callers already hold lock(this); the queue's SyncRoot, also exposed through
		/// ISyncSink.SyncRoot, additionally orders draining against submitters that lock it.
		/// </summary>
		private void EmptyCommitQueue()
		{
		    lock (m_CommitQueue.SyncRoot)
		    {
		        while (m_CommitQueue.Count > 0)
		        {
		            m_Blocks.Add(m_CommitQueue.Dequeue());
		            m_CurrentVersion++;
		        }
		    }
		}

		object ISyncSink.SyncRoot
		{
			get
			{
				return m_CommitQueue.SyncRoot;
			}
		}

		/// <summary>
		/// Returns the version the block will get once drained in FIFO order: with current 5 and
		/// this block making the queue count 2, the block becomes version 7.
		/// </summary>
		SyncVersion ISyncSink.submit(CommitBlock commitBlock)
		{
            m_CommitQueue.Enqueue(commitBlock);
			return new SyncVersion(m_CurrentVersion + m_CommitQueue.Count, m_Guid);
		}

		/// <summary>
		/// For each persistent, object-stored association end whose single-link value points at an
		/// object, marks the opposite end on that target as changed. The index i is used both in oc
		/// and in AllStructuralFeatures, so their member order must match.
		/// </summary>
		private static void AddNonEmbeddedChanges(DBChangeCollection changeCollection, ObjectContents oc, IEcoTypeSystem typeSystem)
		{
			IClass aClass = typeSystem.AllClasses[oc.ObjectId.ClassId];
			for (int i = 0; i < oc.MemberCount; i++) 
			{
				IStructuralFeature sf = aClass.EcoClass.AllStructuralFeatures[i];
				if (sf.FeatureType == FeatureType.AssociationEnd
					&& sf.EcoStructuralFeature.Persistent
					&& sf.EcoStructuralFeature.IsStoredInObject
					&& oc.IsMemberAssigned(i))
				{
					SingleAssociationEnd firstClassObject = oc.GetMember(i) as SingleAssociationEnd;
					if (firstClassObject != null)
					{
						ObjectId iD = firstClassObject.Id;
						if (iD != null)
						{
							// Changed an association hence also other end must be updated
							int memberId = ((IAssociationEnd)sf).OppositeEnd.EcoAssociationEnd.IndexInAllStructuralFeatures;
							DBChange dbChange = changeCollection[iD];
							dbChange.MemberChanged(memberId); 
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the CurrentSyncVersion.
		/// </summary>
		public override SyncVersion CurrentSyncVersion()
		{
			lock (this)
			{
				EmptyCommitQueue();
				return new SyncVersion(m_CurrentVersion, m_Guid);
			}
		}

		/// <summary>
		/// Gets the changes since a certain syncVersion.
		/// </summary>
		/// <param name="fromVersion">The version to get changes from.</param>
		/// <param name="exclude">
		/// An array of syncVersions to exclude.
		/// </param>
		/// <param name="lastSyncVersion">The final syncVersion of the sync.</param>
		/// <param name="typeSystem">
		/// The typesystem containing the description of the classes of all objects
		/// that are part of the change.
		/// </param>
		public override DBChangeCollection GetChangesSince(SyncVersion fromVersion, SyncVersion[] exclude, out SyncVersion lastSyncVersion, IEcoTypeSystem typeSystem)
		{
			ArrayList commitBlocks = new ArrayList();
			DBChangeCollection changes = new DBChangeCollection();

			// A version from another handler instance cannot be placed in this history, so All is
			// set and no blocks are collected below.
			if (fromVersion.Guid != m_Guid)
			{
				changes.All = true;
			}

			Hashtable excludeHashTable = new Hashtable();
			// Recorded versions are left out of the result; the loop stops at the first visited
			// entry older than fromVersion.
			for (int i = exclude.Length - 1; i >=0; i--)//exclude are descending.
			{
				SyncVersion v = exclude[i];
				if (v.Guid != m_Guid)
				{
					changes.All = true;
				}
				if (v.Version < fromVersion.Version)
				{
					break;
				}
				excludeHashTable[v.Version] = v;
			}
		    lock (this)
		    {
                EmptyCommitQueue();

                lastSyncVersion = new SyncVersion(m_CurrentVersion, m_Guid);
                // With m_FirstVersion 101 after a trim, fromVersion 99 needs block 100, which is
                // gone, so All is set; fromVersion 100 only needs blocks from 101 on.
                if (fromVersion.Version + 1 < m_FirstVersion)
		        {
		            changes.All = true;
		        }
		        if (!changes.All)
		            if (fromVersion.Version < m_CurrentVersion)
		            {
		                // i - m_FirstVersion maps a version to its list slot, for example version
		                // 105 with first version 101 reads m_Blocks[4].
		                for (int i = fromVersion.Version + 1; i <= m_CurrentVersion; i++)
		                {
		                    if (!excludeHashTable.ContainsKey(i))
		                    {
		                        commitBlocks.Add(m_Blocks[i - m_FirstVersion]);
		                    }
		                }
		                // Trimming happens after the needed blocks are copied: with HistoryLength
		                // 10000, 10101 blocks drop to 10001 and m_FirstVersion rises by 100.
		                if (m_Blocks.Count > m_HistoryLength + HistoryDelta)
		                {
		                    m_Blocks.RemoveRange(0, HistoryDelta);
		                    m_FirstVersion += HistoryDelta;
		                }
		            }
		    }
		    // Runs after the lock is released, working only on the copied block list.
		    foreach (CommitBlock commitBlock in commitBlocks)
			{
			    foreach (ObjectContents oc in commitBlock.Changes)
				{
					DBChange dbChange = changes[oc.ObjectId];
				    if (oc.ExistenceState == ExistenceState.New)
				    {
				        dbChange.ObjectCreated();
				    }
				    else if (oc.ExistenceState == ExistenceState.Deleted)
				    {
				        dbChange.ObjectDeleted();
				    }
				    else
				    {
				        // Existing objects get only their embedded members flagged; changed links
				        // are marked by AddNonEmbeddedChanges.
				        dbChange.EmbeddedMembersChanged = true;
				    }
				    AddNonEmbeddedChanges(changes, oc, typeSystem);
				}
			    // Old values point at objects linked before the change, so a target that lost a
			    // link has its end marked too.
			    foreach (ObjectContents oc in commitBlock.OldValues)
				{
					AddNonEmbeddedChanges(changes, oc, typeSystem);
				}
			}
			return changes;
		}

	}
} // End of namespace Elrevia.Eco.Persistence
