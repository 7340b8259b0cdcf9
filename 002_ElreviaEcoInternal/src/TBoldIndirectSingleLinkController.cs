using System;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// A single-valued end of an association with a link class: its slot holds the related object,
	/// the end pointing to the association class holds the link object. The link object's inner
	/// links call the IOtherEndController side (with the link object's locator) and the
	/// IIndirectController side (with the related object's locator), so both slots stay in step.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public sealed class TBoldIndirectSingleLinkController : TBoldAbstractObjectReferenceController, IIndirectController, IOtherEndController
	{
		private TBoldLinkObjectReferenceController fControllerPointingToAssociationClass;
		private TBoldLinkObjectSingleLinkController fAssociationClassEndPointingAwayController;

		public TBoldIndirectSingleLinkController(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex)
			: base(Owner, AssociationEnd, MemberContentIndex, FlagIndex)
		{
		}

		public override void Pass2()
		{
			base.Pass2();
			fControllerPointingToAssociationClass = (TBoldLinkObjectReferenceController)Owner.GetMemberPolicy(AssociationEnd.EcoAssociationEnd.EndPointingToAssociationClass);
			fAssociationClassEndPointingAwayController = (TBoldLinkObjectSingleLinkController)OwningCache.GetMemberPolicy(AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingAway);
		}

		/// <summary>The link is made by creating a link object, not by setting this end.</summary>
		public override void SetLocator_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			throw new InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetValueOfNonembeddedLinkInCache"));
		}

		private IDefaultCacheLocatorInternal GetLinkObjectOtherLinkLocator(IDefaultCacheLocatorInternal LinkObjectLocator)
		{
			return fAssociationClassEndPointingAwayController.GetContentsAsLocator(LinkObjectLocator);
		}

		private void SetLink(IDefaultCacheLocatorInternal LinkObject, IDefaultCacheLocatorInternal OwningObject)
		{
			fControllerPointingToAssociationClass.SetContents(OwningObject, LinkObject);
			SetContents(OwningObject, LinkObject != null ? GetLinkObjectOtherLinkLocator(LinkObject) : null);
		}

		public void LinkTo_cache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			SetLink(NewLocator, OwningObject);
			ValueChanged(OwningObject);
		}

		public void LinkTo_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			PreChange(OwningObject);
			SetLink(NewLocator, OwningObject);
			ValueChanged(OwningObject);
		}

		public void LinkTo_fetched(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			object[] contents = OwningCache.GetObjectContents(OwningObject);
			fControllerPointingToAssociationClass.SetOldMemberContent(contents, NewLocator);
			SetOldMemberContent(contents, GetLinkObjectOtherLinkLocator(NewLocator));
		}

		/// <summary>Only the link through OldLocator is broken.</summary>
		public void Unlink_cache(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			if (!object.ReferenceEquals(fControllerPointingToAssociationClass.GetContentsAsLocator(OwningObject), OldLocator))
				return;
			SetLink(null, OwningObject);
			ValueChanged(OwningObject);
		}

		public void Unlink_fcache(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			if (!object.ReferenceEquals(fControllerPointingToAssociationClass.GetContentsAsLocator(OwningObject), OldLocator))
				return;
			PreChange(OwningObject);
			SetLink(null, OwningObject);
			ValueChanged(OwningObject);
		}

		public void Unlink_fetched(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			object[] contents = OwningCache.GetObjectContents(OwningObject);
			if (!object.ReferenceEquals(fControllerPointingToAssociationClass.GetOldMemberContent(contents), OldLocator))
				return;
			fControllerPointingToAssociationClass.SetOldMemberContent(contents, null);
			SetOldMemberContent(contents, null);
		}

		public void AdjustIndirectAdd(IDefaultCacheLocatorInternal ReferredLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			SetContents(OwningObject, ReferredLocator);
		}

		public void AdjustIndirectRemove(IDefaultCacheLocatorInternal ReferredLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			if (object.ReferenceEquals(GetContentsAsLocator(OwningObject), ReferredLocator))
				SetContents(OwningObject, null);
		}

		void IIndirectController.PreChange(IDefaultCacheLocatorInternal OwningObject)
		{
			PreChange(OwningObject);
		}

		/// <summary>The link object end changes with this one, so its subscribers hear it too.</summary>
		protected override void Changed(IDefaultCacheLocatorInternal Loc)
		{
			base.Changed(Loc);
			OwningCache.MemberChanged(Loc, AssociationEnd.EcoAssociationEnd.EndPointingToAssociationClass);
		}

		/// <summary>The link object end's fetched value is kept with this one's.</summary>
		public override void SaveOldValue(object[] ObjectContents)
		{
			CopyOldMemberContent(ObjectContents);
			fControllerPointingToAssociationClass.SaveOldValue(ObjectContents);
		}

		public override void ClearOldValue(object[] ObjectContents)
		{
			RemoveOldMemberContent(ObjectContents);
			fControllerPointingToAssociationClass.ClearOldValue(ObjectContents);
		}
	}
}
