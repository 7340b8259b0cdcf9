using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// The single end of a plain association: its slot holds the linked object's locator. Setting it
	/// unlinks the object from the old target's opposite end and links it to the new one's; the
	/// IOtherEndController side is what the opposite end calls when the link is changed there.
	/// The _cache variants take a link read from the persistence device (nothing to store), the
	/// _fcache variants a change to be stored, the _fetched variants change the fetched value only.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public class TBoldDirectSingleLinkController : TBoldAbstractObjectReferenceController, IOtherEndController
	{
		[CLSCompliant(false), ComVisible(false)]
		public class DirectSingleLinkControllerFactory : DelphiClassRef
		{
			public DirectSingleLinkControllerFactory()
			{
				FInstanceTypeHandle = typeof(TBoldDirectSingleLinkController).TypeHandle;
			}
			public static DirectSingleLinkControllerFactory sharedInstance = new DirectSingleLinkControllerFactory();
		}

		public TBoldDirectSingleLinkController(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex)
			: base(Owner, AssociationEnd, MemberContentIndex, FlagIndex)
		{
		}

		public override void SetLocator_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			IDefaultCacheLocatorInternal old = GetContentsAsLocator(OwningObject);
			if (object.ReferenceEquals(old, NewLocator))
				return;
			PreChange(OwningObject);
			if (old != null && MainOppositeEndController != null)
				MainOppositeEndController.Unlink_fcache(OwningObject, old);
			SetContents(OwningObject, NewLocator);
			if (NewLocator != null && MainOppositeEndController != null)
				MainOppositeEndController.LinkTo_fcache(OwningObject, NewLocator);
			ValueChanged(OwningObject);
		}

		public override void SaveOldValue(object[] ObjectContents)
		{
			CopyOldMemberContent(ObjectContents);
		}

		public override void ClearOldValue(object[] ObjectContents)
		{
			RemoveOldMemberContent(ObjectContents);
		}

		/// <summary>
		/// A value read from the persistence device: the opposite end of the old and the new target
		/// is told too (without storing), so a list that is read later already holds the objects
		/// read before it.
		/// </summary>
		public override void SetCurrentAndFetchedValue(object Value, IDefaultCacheLocatorInternal OwningObject)
		{
			IDefaultCacheLocatorInternal old = GetContentsAsLocator(OwningObject);
			IDefaultCacheLocatorInternal value = (IDefaultCacheLocatorInternal)Value;
			base.SetCurrentAndFetchedValue(Value, OwningObject);
			if (object.ReferenceEquals(old, value) || MainOppositeEndController == null)
				return;
			if (old != null)
				MainOppositeEndController.Unlink_cache(OwningObject, old);
			if (value != null)
				MainOppositeEndController.LinkTo_cache(OwningObject, value);
		}

		/// <summary>The opposite end took OwningObject over from its old target (not to be stored).</summary>
		public void LinkTo_cache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			IDefaultCacheLocatorInternal old = GetContentsAsLocator(OwningObject);
			if (object.ReferenceEquals(old, NewLocator))
				return;
			if (old != null && MainOppositeEndController != null)
				MainOppositeEndController.Unlink_cache(OwningObject, old);
			SetContents(OwningObject, NewLocator);
			ValueChanged(OwningObject);
		}

		public void LinkTo_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			if (object.ReferenceEquals(GetContentsAsLocator(OwningObject), NewLocator))
				return;
			PreChange(OwningObject);
			SetContents(OwningObject, NewLocator);
			ValueChanged(OwningObject);
		}

		public void LinkTo_fetched(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			SetOldMemberContent(OwningCache.GetObjectContents(OwningObject), NewLocator);
		}

		public void Unlink_cache(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			if (!object.ReferenceEquals(GetContentsAsLocator(OwningObject), OldLocator))
				return;
			SetContents(OwningObject, null);
			ValueChanged(OwningObject);
		}

		/// <summary>Only a link to OldLocator is cleared.</summary>
		public void Unlink_fcache(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			if (!object.ReferenceEquals(GetContentsAsLocator(OwningObject), OldLocator))
				return;
			PreChange(OwningObject);
			SetContents(OwningObject, null);
			ValueChanged(OwningObject);
		}

		public void Unlink_fetched(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			object[] contents = OwningCache.GetObjectContents(OwningObject);
			if (object.ReferenceEquals(GetOldMemberContent(contents), OldLocator))
				SetOldMemberContent(contents, null);
		}
	}
}
