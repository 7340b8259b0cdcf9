/*
 * Keeps association-end values in the per-object content arrays of a class cache, which the owning
 * cache supplies for each object's locator. Single-valued ends store a locator, plus an order
 * number in the next slot when the opposite end is multi-valued and ordered. Multi-valued ends
 * store an ArrayList of locators that is resorted lazily, only after it has been flagged as
 * possibly out of order. Current and fetched (old) values are held separately. Multi-link values
 * reach callers only through read-only IList adapters.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using System.Collections;
	using Elrevia.Eco.DataRepresentation;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Internal.CoreGate;
	using Elrevia.Eco.UmlRt;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.Ocl.ParserCore;

	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public abstract class TBoldAbstractObjectReferenceController : TBoldAbstractLinkController
	{
		/// <summary>
		/// Index of the order-number slot in the object's content array, or -1 when this end keeps
		/// none; it is set once in the constructor and never changed.
		/// </summary>
		private int fOrderNoIndex;

		/// <summary>
		/// Subclasses store NewLocator as the current value of OwningObject here;
		/// SetCurrentValue_cache sends all current-value writes through it.
		/// </summary>
		public abstract void SetLocator_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject);

		protected int OrderNoIndex
		{
			get
			{
				int index = fOrderNoIndex;
				return index;
			}
		}

		/// <summary>
		/// Writes value into the order-number slot. On an end without such a slot only -1 is
		/// accepted and then ignored; any other value throws ArgumentException.
		/// </summary>
		public void SetOrderNo(object[] ObjectContents, int value)
		{
			if (fOrderNoIndex == -1 && value != -1)
			{
				throw new System.ArgumentException("Internal error, SetOrderNo on unordered end", "value");
			}
			if (fOrderNoIndex != -1)
			{
				ObjectContents[fOrderNoIndex] = value;
			}
		}

		/// <summary>
		/// Returns -1 when the end keeps no order number; otherwise unboxes the slot, which
		/// Initialize seeds with -1, so the cast works before any order is assigned.
		/// </summary>
		public int GetOrderNo(object[] ObjectContents)
		{
			int result;
			if (fOrderNoIndex == -1)
			{
				result = -1;
			}
			else
			{
				result = (int)ObjectContents[fOrderNoIndex];
			}
			return result;
		}

		/// <summary>
		/// The locator overloads fetch the object's content array through the owning cache and pass
		/// it to the array overloads.
		/// </summary>
		public void SetOrderNo(IDefaultCacheLocatorInternal Loc, int value)
		{
			SetOrderNo(OwningCache.GetObjectContents(Loc), value);
		}

		public int GetOrderNo(IDefaultCacheLocatorInternal Loc)
		{
			int result = GetOrderNo(OwningCache.GetObjectContents(Loc));
			return result;
		}

		/// <summary>
		/// Reads the order number from the array returned by GetEnsuredOldValues instead of the
		/// current contents, and returns -1 for ends without an order slot.
		/// </summary>
		public int GetFetchedOrderNo(IDefaultCacheLocatorInternal Loc)
		{
			int result;
			if (fOrderNoIndex == -1)
			{
				result = -1;
			}
			else
			{
				result = (int)GetEnsuredOldValues(OwningCache.GetObjectContents(Loc))[OrderNoIndex];
			}
			return result;
		}

		/// <summary>
		/// Stores Value, a locator or null, as the fetched value and refuses ends not stored in the
		/// object. First it keeps the opposite side's fetched state in step: the previous fetched
		/// target is unlinked from OwningObject and the new one is linked. Each step runs only when
		/// that target already has a fetched value for the main opposite end.
		/// </summary>
		public override void SetFetchedValue(IDefaultCacheLocatorInternal OwningObject, object Value)
		{
			if (!((IStructuralFeature)AssociationEnd).EcoStructuralFeature.IsStoredInObject)
			{
				throw new System.InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetValueOfNonembeddedLinkInCache"));
			}
			if (((IEcoStructuralFeature)AssociationEnd.EcoAssociationEnd).IsStoredInObject)
			{
				IDefaultCacheLocatorInternal oldLocator;
				IDefaultCacheLocatorInternal newLocator = (IDefaultCacheLocatorInternal)Value;
				oldLocator = null;
				// Without a fetched value there is no previous target to unlink, so oldLocator
				// stays null.
				if (OwningCache.GetMemberHasFetchedValue(OwningObject, AssociationEnd))
				{
					oldLocator = (IDefaultCacheLocatorInternal)OwningCache.GetFetchedValue(OwningObject, AssociationEnd);
				}
				if (oldLocator != null && OwningCache.GetMemberHasFetchedValue(oldLocator, MainOppositeEnd))
				{
					MainOppositeEndController.Unlink_fetched(OwningObject, oldLocator);
				}
				if (newLocator != null && OwningCache.GetMemberHasFetchedValue(newLocator, MainOppositeEnd))
				{
					MainOppositeEndController.LinkTo_fetched(OwningObject, newLocator);
				}
			}
			// The old-value slot is written only after the opposite side has been adjusted,
			// because that adjustment needs the previous value read above.
			SetOldMemberContent(OwningCache.GetObjectContents(OwningObject), Value);
		}

		public override object GetFetchedValue(IDefaultCacheLocatorInternal OwningObject)
		{
			object value = GetOldMemberContent(OwningCache.GetObjectContents(OwningObject));
			return value;
		}

		/// <summary>
		/// The cast throws InvalidCastException if the slot holds something other than a locator;
		/// null passes through.
		/// </summary>
		public IDefaultCacheLocatorInternal GetContentsAsLocator(IDefaultCacheLocatorInternal OwningObject)
		{
			IDefaultCacheLocatorInternal locator = (IDefaultCacheLocatorInternal)GetContents(OwningObject);
			return locator;
		}

		/// <summary>
		/// value must be a locator or null, or the cast throws.
		/// </summary>
		public override void SetCurrentValue_cache(IDefaultCacheLocatorInternal OwningObject, object value)
		{
			IDefaultCacheLocatorInternal locator = (IDefaultCacheLocatorInternal)value;
			SetLocator_fcache(locator, OwningObject);
		}

		public override object GetCurrentValue_cache(IDefaultCacheLocatorInternal OwningObject)
		{
			object contents = GetContents(OwningObject);
			return contents;
		}

		/// <summary>
		/// Does nothing here; subclasses may override it to record an order number.
		/// </summary>
		public virtual void SetOrderNo_cache(int orderNo, IDefaultCacheLocatorInternal OwningObject)
		{
		}

		/// <summary>
		/// One slot for the locator, plus one for the order number when present. For example, an
		/// ordered end with MemberContentIndex 5 uses slots 5 and 6.
		/// </summary>
		public override int GetMemberSlots()
		{
			int slots;
			if (fOrderNoIndex == -1)
			{
				slots = 1;
			}
			else
			{
				slots = 2;
			}
			return slots;
		}

		/// <summary>
		/// Decides once whether this end carries an order number. Every order-number method above
		/// depends on the fOrderNoIndex chosen here.
		/// </summary>
		public TBoldAbstractObjectReferenceController(Elrevia.Eco.Internal.ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex) : base(Owner, AssociationEnd, MemberContentIndex, FlagIndex)
		{
			// An order number is kept only on plain and inner-link ends whose opposite end is multi-valued and
			// ordered; single or unordered opposite ends never need a position.
			if ((AssociationEnd.AssociationEndKind == AssociationEndKind.Normal || AssociationEnd.AssociationEndKind == AssociationEndKind.InnerLink)
				&& !((IStructuralFeature)AssociationEnd.OppositeEnd).Multiplicity.IsSingle && AssociationEnd.OppositeEnd.Ordering == OrderingKind.Ordered)
			{
				// The order slot sits directly after the locator slot; MemberContentIndex 5 gives
				// index 6.
				fOrderNoIndex = MemberContentIndex + 1;
			}
			else
			{
				fOrderNoIndex = -1;
			}
		}

		/// <summary>
		/// After base initialization, seeds the order slot with a shared boxed -1, so GetOrderNo
		/// can unbox it before any order has been set.
		/// </summary>
		public override void Initialize(object[] ObjectContents)
		{
			base.Initialize(ObjectContents);
			if (fOrderNoIndex != -1)
			{
				ObjectContents[fOrderNoIndex] = Elrevia.Eco.Internal.ClassCachePolicy.BoxedMinusOne;
			}
		}

		/// <summary>
		/// Forces the type initializer of the BoldLinks unit type to run before this class is first
		/// used; every class in this file does the same.
		/// </summary>
		static TBoldAbstractObjectReferenceController()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public abstract partial class TBoldMainMultiLinkController : TBoldAbstractObjectListController
	{
		/// <summary>
		/// EnsureOrder calls this and then calls Resort only when this reports a mismatch.
		/// </summary>
		protected abstract bool IsInOrder(IDefaultCacheLocatorInternal OwningObject);

		protected abstract void Resort(IDefaultCacheLocatorInternal OwningObject);

		/// <summary>
		/// Sets the flag only for ordered ends, and only when it is not already set, so
		/// ValueChanged fires once per transition instead of on every call.
		/// </summary>
		public void MarkPossiblyOutOfOrder(IDefaultCacheLocatorInternal OwningObject)
		{
			if (AssociationEnd.Ordering == OrderingKind.Ordered && !GetMayBeOutOfOrder(OwningCache.GetObjectContents(OwningObject)))
			{
				SetMayBeOutOfOrder(OwningCache.GetObjectContents(OwningObject), true);
				ValueChanged(OwningObject);
			}
		}

		/// <summary>
		/// Restores order lazily. Nothing happens unless the flag is set; then the list is resorted
		/// if IsInOrder reports a mismatch.
		/// </summary>
		public override void EnsureOrder(IDefaultCacheLocatorInternal OwningObject)
		{
			if (GetMayBeOutOfOrder(OwningCache.GetObjectContents(OwningObject)))
			{
				if (!IsInOrder(OwningObject))
				{
					Resort(OwningObject);
				}
				// The flag is cleared even when no resort was needed, so later reads skip the
				// check.
				SetMayBeOutOfOrder(OwningCache.GetObjectContents(OwningObject), false);
			}
		}

		static TBoldMainMultiLinkController()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
		}

		public TBoldMainMultiLinkController(Elrevia.Eco.Internal.ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex) : base(Owner, AssociationEnd, MemberContentIndex, FlagIndex)
		{
		}
	}

	/// <summary>
	/// Base for multi-valued ends: the current contents are an ArrayList of locators that is
	/// created on demand, and both current and fetched values are exposed as read-only adapters.
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public abstract class TBoldAbstractObjectListController : TBoldAbstractLinkController
	{
		public abstract void EnsureOrder(IDefaultCacheLocatorInternal OwningObject);

		public abstract int GetCount(IDefaultCacheLocatorInternal OwningObject);

		public abstract IObject GetLocatorByQualifiersAndSubscribe(IElement[] MemberList, SubscriberPair SubscriberBlock, IDefaultCacheLocatorInternal OwningObject);

		/// <summary>
		/// Snapshots the current list into the old-value slot as a shallow ArrayList copy, so later
		/// changes to the current list leave the snapshot intact; a null list becomes an empty one.
		/// </summary>
		protected void CopyOldLocatorList(object[] ObjectContents)
		{
			ArrayList list = (ArrayList)GetContents(ObjectContents);
			if (list != null)
			{
				SetOldMemberContent(ObjectContents, list.Clone());
			}
			else
			{
				SetOldMemberContent(ObjectContents, new ArrayList());
			}
		}

		/// <summary>
		/// Sorts a copy of the locators by keys, where keys[i] belongs to the locator at position
		/// i, and stores the result as a new list. For example, keys [3,1,2] with locators [A,B,C]
		/// give [B,C,A]. keys is reordered in place too, and its length sets how many locators are
		/// sorted.
		/// </summary>
		public void ResortContents(IDefaultCacheLocatorInternal OwningObject, int[] keys)
		{
			ArrayList list = GetEnsuredContentAsLocatorList(OwningObject);
			IDefaultCacheLocatorInternal[] locators = new IDefaultCacheLocatorInternal[list.Count];
			list.CopyTo(locators);
			System.Array.Sort(keys, locators, keys.GetLowerBound(0), keys.Length, null);
			SetContents(OwningObject, (object)new System.Collections.ArrayList((System.Collections.ICollection)locators));
		}

		/// <summary>
		/// Appends at the end with no ordering or duplicate check.
		/// </summary>
		public void InternalAddLocator(IDefaultCacheLocatorInternal OwningObject, IDefaultCacheLocatorInternal NewLocator)
		{
			GetEnsuredContentAsLocatorList(OwningObject).Add(NewLocator);
		}

		public System.Collections.ArrayList GetContentAsLocatorList(IDefaultCacheLocatorInternal OwningObject)
		{
			System.Collections.ArrayList list = (System.Collections.ArrayList)GetContents(OwningObject);
			return list;
		}

		/// <summary>
		/// Creates and stores an empty list on first access, so callers never get null.
		/// </summary>
		public System.Collections.ArrayList GetEnsuredContentAsLocatorList(IDefaultCacheLocatorInternal OwningObject)
		{
			System.Collections.ArrayList list = GetContentAsLocatorList(OwningObject);
			if (list == null)
			{
				list = new System.Collections.ArrayList();
				SetContents(OwningObject, (object)list);
			}
			return list;
		}

		/// <summary>
		/// A current multi-link value cannot be replaced as a whole.
		/// </summary>
		public override void SetCurrentValue_cache(IDefaultCacheLocatorInternal OwningObject, object Value)
		{
			throw new System.InvalidOperationException();
		}

		public override object GetCurrentValue_cache(IDefaultCacheLocatorInternal OwningObject)
		{
			// Each call returns a new adapter bound to this controller and object.
			object adapter = new Elrevia.Eco.Internal.CacheMultilinkCurrentValueAdapter(OwningObject, this);
			return adapter;
		}

		public override void SetFetchedValue(IDefaultCacheLocatorInternal OwningObject, object Value)
		{
			throw new System.InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sMultiLinksNotModifiableInICache"));
		}

		public override object GetFetchedValue(IDefaultCacheLocatorInternal OwningObject)
		{
			object adapter = new Elrevia.Eco.Internal.CacheMultilinkFetchedValueAdapter(OwningObject, this);
			return adapter;
		}

		/// <summary>
		/// Ensures order first, so index refers to the sorted position; an index out of range
		/// throws from ArrayList.
		/// </summary>
		public IDefaultCacheLocatorInternal GetLocator(int index, IDefaultCacheLocatorInternal OwningObject)
		{
			EnsureOrder(OwningObject);
			IDefaultCacheLocatorInternal locator = (IDefaultCacheLocatorInternal)GetEnsuredContentAsLocatorList(OwningObject)[index];
			return locator;
		}

		/// <summary>
		/// Checks the count first, so an empty end gives false without creating a list. Membership
		/// does not depend on order, so there is no EnsureOrder here.
		/// </summary>
		public bool IncludesLocator(IDefaultCacheLocatorInternal Item, IDefaultCacheLocatorInternal OwningObject)
		{
			bool result;
			if (GetCount(OwningObject) == 0)
			{
				result = false;
			}
			else
			{
				result = GetEnsuredContentAsLocatorList(OwningObject).Contains(Item);
			}
			return result;
		}

		/// <summary>
		/// Unlike IncludesLocator, this sorts first because a position depends on order; it returns
		/// -1 when the end is empty or the item is absent.
		/// </summary>
		public int IndexOfLocator(IDefaultCacheLocatorInternal Item, IDefaultCacheLocatorInternal OwningObject)
		{
			int result;
			if (GetCount(OwningObject) == 0)
			{
				result = -1;
			}
			else
			{
				EnsureOrder(OwningObject);
				result = GetEnsuredContentAsLocatorList(OwningObject).IndexOf(Item);
			}
			return result;
		}

		/// <summary>
		/// Does nothing here; subclasses may override it.
		/// </summary>
		public virtual void FreeContent()
		{
		}

		static TBoldAbstractObjectListController()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
		}

		public TBoldAbstractObjectListController(Elrevia.Eco.Internal.ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex) : base(Owner, AssociationEnd, MemberContentIndex, FlagIndex)
		{
		}
	}

	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public abstract partial class CacheMultilinkAdapter : System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// Controller that the adapter is bound to; it also serves as SyncRoot.
		/// </summary>
		protected TBoldAbstractObjectListController fListController;
		/// <summary>
		/// Object whose multi-link this adapter exposes.
		/// </summary>
		protected IDefaultCacheLocatorInternal fOwningObject;
		public abstract bool Contains(object value);

		public abstract int IndexOf(object value);

		public abstract object get_Item(int index);

		public abstract int get_Count();

		/// <summary>
		/// Stores only the two references; subclasses implement the abstract readers.
		/// </summary>
		public CacheMultilinkAdapter(IDefaultCacheLocatorInternal OwningObject, TBoldAbstractObjectListController ListController)
		{
			fListController = ListController;
			fOwningObject = OwningObject;
		}

		/// <summary>
		/// Every mutator on this adapter throws NotSupportedException with the list-is-read-only
		/// message.
		/// </summary>
		public int Add(object value)
		{
			throw new System.NotSupportedException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sListIsReadOnly"));
		}

		public void Clear()
		{
			throw new System.NotSupportedException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sListIsReadOnly"));
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			System.Collections.IEnumerator enumerator = new CacheMultilinkEnumerator(this);
			return enumerator;
		}

		public void Insert(int index, object value)
		{
			throw new System.NotSupportedException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sListIsReadOnly"));
		}

		public void Remove(object value)
		{
			throw new System.NotSupportedException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sListIsReadOnly"));
		}

		/// <summary>
		/// Copies get_Count items into arr starting at arr[index] through the non-generic IList
		/// view; the array itself raises any bounds error.
		/// </summary>
		public void CopyTo(System.Array arr, int index)
		{
			System.Collections.IList target = arr;
			int count = get_Count();
			for (int i = 0; i < count; i++)
			{
				target[i + index] = get_Item(i);
			}
		}

		public void RemoveAt(int index)
		{
			throw new System.NotSupportedException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sListIsReadOnly"));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool get_IsFixedSize()
		{
			bool result = false;
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool get_IsReadOnly()
		{
			bool result = true;
			return result;
		}

		public void set_Item(int index, object Value)
		{
			throw new System.NotSupportedException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sListIsReadOnly"));
		}

		/// <summary>
		/// The list controller is the lock object, so all adapters over one controller share it.
		/// </summary>
		public object get_SyncRoot()
		{
			object syncRoot = fListController;
			return syncRoot;
		}

		public bool get_IsSynchronized()
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// The explicit interface members forward to the get_ and set_ methods above, so the
		/// indexer setter also throws.
		/// </summary>
		object System.Collections.IList.this[int index]
		{
			get { return get_Item(index); }
			set { set_Item(index, value); }
		}

		bool System.Collections.IList.IsFixedSize
		{
			get { return get_IsFixedSize(); }
		}

		bool System.Collections.IList.IsReadOnly
		{
			get { return get_IsReadOnly(); }
		}

		int System.Collections.ICollection.Count
		{
			get { return get_Count(); }
		}

		object System.Collections.ICollection.SyncRoot
		{
			get { return get_SyncRoot(); }
		}

		bool System.Collections.ICollection.IsSynchronized
		{
			get { return get_IsSynchronized(); }
		}

		#region System.Object implementation
		/// <summary>
		/// The members in this region forward to TObjectHelper, passing either this instance or the
		/// class reference.
		/// </summary>
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public Elrevia.Delphi.DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static string ClassName(CacheMultilinkAdapter.CacheMultilinkAdapterFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static bool ClassNameIs(CacheMultilinkAdapter.CacheMultilinkAdapterFactory Self, [System.Runtime.InteropServices.In]string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(CacheMultilinkAdapter.CacheMultilinkAdapterFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static System.Type ClassInfo(CacheMultilinkAdapter.CacheMultilinkAdapterFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static bool InheritsFrom(CacheMultilinkAdapter.CacheMultilinkAdapterFactory Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static System.Reflection.MemberInfo MethodAddress(CacheMultilinkAdapter.CacheMultilinkAdapterFactory Self, [System.Runtime.InteropServices.In]string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static string MethodName(CacheMultilinkAdapter.CacheMultilinkAdapterFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In]string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		static CacheMultilinkAdapter()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
		}
	}

	partial class CacheMultilinkAdapter
	{
		/// <summary>The class reference of CacheMultilinkAdapter.</summary>
		public class CacheMultilinkAdapterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Class reference that ties the static helpers above to the CacheMultilinkAdapter
			/// type.
			/// </summary>
			public CacheMultilinkAdapterFactory() : base(typeof(CacheMultilinkAdapter)) { }
		}
	}
}
