using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// Base of the per-member cache policies. A member owns the content slots starting at
	/// MemberContentIndex of the object's contents and one byte at FlagIndex of the object's flags
	/// array: the low bits hold the member's persistence state, bit 128 its touched flag, bit 64 is
	/// left to the subclasses (GetMemberFlag/SetMemberFlag). The values
	/// as last fetched from the persistence device are kept in the object's old-value array (at the
	/// owner's OldValueIndex), under the same slot index.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSystem")]
	public abstract class MemberCachePolicy
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MemberCachePolicyFactory : DelphiClassRef
		{
			public MemberCachePolicyFactory()
			{
				FInstanceTypeHandle = typeof(MemberCachePolicy).TypeHandle;
			}
			public static MemberCachePolicyFactory sharedInstance = new MemberCachePolicyFactory();
		}

		private const byte TouchedFlag = 128;
		private const byte StateMask = 63;
		/// <summary>Marks an old-value slot that holds no fetched value yet.</summary>
		private static readonly object NoOldValue = new object();

		private readonly ClassCachePolicy fOwner;
		private readonly int fMemberContentIndex;
		private readonly int fFlagIndex;

		protected MemberCachePolicy(ClassCachePolicy Owner, int MemberContentIndex, int FlagIndex)
		{
			fOwner = Owner;
			fMemberContentIndex = MemberContentIndex;
			fFlagIndex = FlagIndex;
		}

		public ClassCachePolicy Owner { get { return fOwner; } }
		public CacheImpl OwningCache { get { return fOwner.Owner; } }
		public int MemberContentIndex { get { return fMemberContentIndex; } }
		public int FlagIndex { get { return fFlagIndex; } }

		public abstract IStructuralFeature get_StructuralFeature();

		public abstract object GetCurrentValue_cache(IDefaultCacheLocatorInternal OwningObject);
		public abstract void SetCurrentValue_cache(IDefaultCacheLocatorInternal OwningObject, object value);
		public abstract object GetFetchedValue(IDefaultCacheLocatorInternal OwningObject);
		public abstract void SetFetchedValue(IDefaultCacheLocatorInternal OwningObject, object Value);
		/// <summary>A value read from the persistence device: current and fetched at once.</summary>
		public virtual void SetCurrentAndFetchedValue(object Value, IDefaultCacheLocatorInternal OwningObject)
		{
			SetContents(OwningObject, Value);
			RemoveOldMemberContent(OwningCache.GetObjectContents(OwningObject));
			Changed(OwningObject);
		}
		/// <summary>Tells the cache that the member's value changed.</summary>
		protected virtual void Changed(IDefaultCacheLocatorInternal Loc)
		{
			OwningCache.MemberChanged(Loc, get_StructuralFeature());
		}
		/// <summary>Keeps the current value as the fetched one, before the first change.</summary>
		public abstract void SaveOldValue(object[] ObjectContents);
		public abstract void ClearOldValue(object[] ObjectContents);

		/// <summary>The number of content slots the member takes.</summary>
		public virtual int GetMemberSlots()
		{
			return 1;
		}
		public virtual void Initialize(object[] ObjectContents)
		{
		}
		/// <summary>Runs once all member policies of all classes exist.</summary>
		public virtual void Pass2()
		{
		}
		public virtual void FreeMemberContent(object[] ObjectContents)
		{
			for (int i = 0; i < GetMemberSlots(); i++)
				ObjectContents[MemberContentIndex + i] = null;
		}

		private byte[] Flags(object[] ObjectContents)
		{
			return (byte[])ObjectContents[ClassCachePolicy.FlagsIndex];
		}
		public PersistenceState GetPersistenceState(object[] ObjectContents)
		{
			return (PersistenceState)(Flags(ObjectContents)[FlagIndex] & StateMask);
		}
		/// <summary>Writes the state without telling anyone.</summary>
		public void InternalSetPersistenceState(object[] ObjectContents, PersistenceState value)
		{
			byte[] flags = Flags(ObjectContents);
			flags[FlagIndex] = (byte)((flags[FlagIndex] & ~StateMask) | ((byte)value & StateMask));
		}
		/// <summary>
		/// Moving the member to or from Modified makes the object's dirtiness unknown, so it is
		/// recalculated; a member turning dirty marks its object dirty in the cache.
		/// </summary>
		public void SetPersistenceState(IDefaultCacheLocatorInternal OwningObject, PersistenceState value)
		{
			object[] contents = OwningCache.GetObjectContents(OwningObject);
			PersistenceState old = GetPersistenceState(contents);
			if (old == value)
				return;
			InternalSetPersistenceState(contents, value);
			if (value == PersistenceState.Modified || old == PersistenceState.Modified)
			{
				Owner.SetHasModifedMemberKnown(contents, false);
				if (value == PersistenceState.Modified)
					OwningCache.MarkObjectDirty(OwningObject);
				else
					OwningCache.MarkObjectPossiblyCleaner(OwningObject);
			}
		}
		protected bool GetMemberFlag(object[] ObjectContents, byte flag)
		{
			return (Flags(ObjectContents)[FlagIndex] & flag) != 0;
		}
		protected void SetMemberFlag(object[] ObjectContents, byte flag, bool value)
		{
			byte[] flags = Flags(ObjectContents);
			flags[FlagIndex] = value ? (byte)(flags[FlagIndex] | flag) : (byte)(flags[FlagIndex] & ~flag);
		}
		public bool GetTouched(object[] ObjectContents)
		{
			return GetMemberFlag(ObjectContents, TouchedFlag);
		}
		public void SetTouched(object[] ObjectContents, bool value)
		{
			SetMemberFlag(ObjectContents, TouchedFlag, value);
		}

		public object GetContents(object[] ObjectContents)
		{
			return ObjectContents[MemberContentIndex];
		}
		public object GetContents(IDefaultCacheLocatorInternal OwningObject)
		{
			return GetContents(OwningCache.GetObjectContents(OwningObject));
		}
		public void SetContents(object[] ObjectContents, object value)
		{
			ObjectContents[MemberContentIndex] = value;
		}
		public void SetContents(IDefaultCacheLocatorInternal OwningObject, object value)
		{
			SetContents(OwningCache.GetObjectContents(OwningObject), value);
		}

		/// <summary>The object's old-value array, created on first use.</summary>
		public object[] GetEnsuredOldValues(object[] ObjectContents)
		{
			object[] old = (object[])ObjectContents[Owner.OldValueIndex];
			if (old == null)
			{
				// Sized by the object's own contents: an inherited member's policy belongs to a superclass with fewer slots.
				old = new object[ObjectContents.Length];
				for (int i = 0; i < old.Length; i++)
					old[i] = NoOldValue;
				ObjectContents[Owner.OldValueIndex] = old;
			}
			return old;
		}
		public bool HasOldMemberContent(object[] ObjectContents)
		{
			object[] old = (object[])ObjectContents[Owner.OldValueIndex];
			return old != null && !object.ReferenceEquals(old[MemberContentIndex], NoOldValue);
		}
		public void SetOldMemberContent(object[] ObjectContents, object value)
		{
			GetEnsuredOldValues(ObjectContents)[MemberContentIndex] = value;
		}
		/// <summary>Without a kept old value, the fetched value is the current one.</summary>
		public object GetOldMemberContent(object[] ObjectContents)
		{
			if (HasOldMemberContent(ObjectContents))
				return ((object[])ObjectContents[Owner.OldValueIndex])[MemberContentIndex];
			return GetContents(ObjectContents);
		}
		public void CopyOldMemberContent(object[] ObjectContents)
		{
			SetOldMemberContent(ObjectContents, GetContents(ObjectContents));
		}
		public void RemoveOldMemberContent(object[] ObjectContents)
		{
			object[] old = (object[])ObjectContents[Owner.OldValueIndex];
			if (old != null)
				old[MemberContentIndex] = NoOldValue;
		}

		/// <summary>
		/// Called before a change that is to be stored (the _fcache changes and a value set through
		/// the cache): the first change of a clean member keeps the fetched value, and a persistent
		/// member of a loaded object turns dirty. A change read from the persistence device (the
		/// _cache changes, SetCurrentAndFetchedValue) comes without it.
		/// </summary>
		protected void PreChange(IDefaultCacheLocatorInternal OwningObject)
		{
			object[] contents = OwningCache.GetObjectContents(OwningObject);
			if (GetPersistenceState(contents) == PersistenceState.Current && !HasOldMemberContent(contents))
				SaveOldValue(contents);
			if (Owner.GetMemberPersistent(contents, this) && GetPersistenceState(contents) == PersistenceState.Current)
				SetPersistenceState(OwningObject, PersistenceState.Modified);
		}
		/// <summary>Called after the current value changed: the cache announces the change.</summary>
		protected void ValueChanged(IDefaultCacheLocatorInternal OwningObject)
		{
			object[] contents = OwningCache.GetObjectContents(OwningObject);
			SetTouched(contents, true);
			Owner.SetTouched(contents, true);
			Changed(OwningObject);
		}
	}
}
