/*
 * Controls a single-valued link held by an association-class object and keeps the far end's
 * indirect collection in step when that link changes. Pass2 has to run before the other members,
 * because it looks up the two controllers they depend on. fOtherController is the controller for
 * the association-class end pointing away from the main opposite end. fOtherOuterController is the
 * indirect controller of the far end. When this link is set, the object reached through the other
 * link is the outer locator whose indirect list gets the new target added, or the old target
 * removed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public sealed class TBoldLinkObjectSingleLinkController : TBoldDirectSingleLinkController
	{
		[ComVisible(false), CLSCompliant(false)]
		public class SingleLinkControllerFactory : DirectSingleLinkControllerFactory
		{
			public SingleLinkControllerFactory()
			{
				FInstanceTypeHandle = typeof(TBoldLinkObjectSingleLinkController).TypeHandle;
				FClassParent = DirectSingleLinkControllerFactory.sharedInstance;
			}
			public static SingleLinkControllerFactory sharedInstance = new SingleLinkControllerFactory();
			static SingleLinkControllerFactory()
			{
				RuntimeHelpers.RunClassConstructor(typeof(TBoldLinkObjectSingleLinkController).TypeHandle);
			}
			public virtual object CreateInstance(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex)
			{
				object a = new TBoldLinkObjectSingleLinkController(Owner, AssociationEnd, MemberContentIndex, FlagIndex);
				return a;
			}
		}
		private TBoldLinkObjectSingleLinkController fOtherController;
		private IIndirectController fOtherOuterController;
	static TBoldLinkObjectSingleLinkController()
	{
		RuntimeHelpers.RunClassConstructor(typeof(BoldLinks).TypeHandle);
	}
		public TBoldLinkObjectSingleLinkController(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex)
			: base(Owner, AssociationEnd, MemberContentIndex, FlagIndex)
		{
		}
		/// <summary>
		/// Returns the object the owning link object reaches through its other single link. A null
		/// result means that side is unset, and callers then skip the indirect adjustment.
		/// </summary>
		private IDefaultCacheLocatorInternal GetOtherOuterLocator(IDefaultCacheLocatorInternal OwningObject)
		{
			IDefaultCacheLocatorInternal a = fOtherController.GetContentsAsLocator(OwningObject);
			return a;
		}
		/// <summary>
		/// Both the other locator and the current target are read before the base call overwrites
		/// the link, because the removal branch still needs the previous target b. Example: link
		/// object L points to X here and to Y through the other link. Setting this end to null
		/// calls PreChange(Y) and then AdjustIndirectRemove(X, Y) on Y's indirect controller.
		/// Setting it to Z calls AdjustIndirectAdd(Z, Y).
		/// </summary>
		public override void SetLocator_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			IDefaultCacheLocatorInternal a = GetOtherOuterLocator(OwningObject);
			IDefaultCacheLocatorInternal b = GetContentsAsLocator(OwningObject);
			base.SetLocator_fcache(NewLocator, OwningObject);
			if (!(object.ReferenceEquals(a, null)))
			{
				if (!(object.ReferenceEquals(NewLocator, null)))
				{
					fOtherOuterController.AdjustIndirectAdd(NewLocator, a);
				}
				else
				{
					fOtherOuterController.PreChange(a);
					fOtherOuterController.AdjustIndirectRemove(b, a);
				}
			}
		}
		/// <summary>
		/// Unlike SetLocator_fcache, this path only adds. After the base stores the value, it is
		/// cast to a locator and registered with the other end's indirect controller.
		/// </summary>
		public override void SetCurrentAndFetchedValue(object value, IDefaultCacheLocatorInternal OwningObject)
		{
			base.SetCurrentAndFetchedValue(value, OwningObject);
			IDefaultCacheLocatorInternal a = GetOtherOuterLocator(OwningObject);
			if (!(object.ReferenceEquals(a, null)))
			{
				fOtherOuterController.AdjustIndirectAdd((IDefaultCacheLocatorInternal)value, a);
			}
		}
		/// <summary>
		/// Both lookups are cast to concrete controller types, so a policy of another type at
		/// either member throws InvalidCastException here.
		/// </summary>
		public override void Pass2()
		{
			base.Pass2();
			fOtherController = (TBoldLinkObjectSingleLinkController)Owner.GetMemberPolicy(MainOppositeEnd.EcoAssociationEnd.AssociationClassEndPointingAway);
			fOtherOuterController = (IIndirectController)OwningCache.GetMemberPolicy(MainOppositeEnd.OppositeEnd);
		}
	}
}
