using System;
using System.Collections;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// The multi-valued end that leads to the link objects of an association class. Its list is
	/// kept index-parallel with the related-object list by the indirect controller of the main end,
	/// which adds, removes and resorts both; this controller holds the list and its fetched copy.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public sealed class TBoldLinkObjectListController : TBoldAbstractObjectListController
	{
		public TBoldLinkObjectListController(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex)
			: base(Owner, AssociationEnd, MemberContentIndex, FlagIndex)
		{
		}

		/// <summary>The order is the main end's: its controller resorts this list with its own.</summary>
		public override void EnsureOrder(IDefaultCacheLocatorInternal OwningObject)
		{
			TBoldAbstractObjectListController main = OwningCache.GetMemberPolicy(AssociationEnd.EcoAssociationEnd.MainAssociationEnd) as TBoldAbstractObjectListController;
			if (main != null)
				main.EnsureOrder(OwningObject);
		}

		public override int GetCount(IDefaultCacheLocatorInternal OwningObject)
		{
			ArrayList list = GetContentAsLocatorList(OwningObject);
			return list != null ? list.Count : 0;
		}

		public override IObject GetLocatorByQualifiersAndSubscribe(IElement[] MemberList, SubscriberPair SubscriberBlock, IDefaultCacheLocatorInternal OwningObject)
		{
			EnsureOrder(OwningObject);
			return null;
		}

		public override void SaveOldValue(object[] ObjectContents)
		{
			CopyOldLocatorList(ObjectContents);
		}

		public override void ClearOldValue(object[] ObjectContents)
		{
			RemoveOldMemberContent(ObjectContents);
		}
	}
}
