using System;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// The single-valued end that leads to the link object of an association class. The indirect
	/// controller of the main end sets it together with the related object; it is not set on its
	/// own, since the link object is what makes the link.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public sealed class TBoldLinkObjectReferenceController : TBoldAbstractObjectReferenceController
	{
		public TBoldLinkObjectReferenceController(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex)
			: base(Owner, AssociationEnd, MemberContentIndex, FlagIndex)
		{
		}

		public override void SetLocator_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject)
		{
			throw new InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetValueOfNonembeddedLinkInCache"));
		}

		public override void SaveOldValue(object[] ObjectContents)
		{
			CopyOldMemberContent(ObjectContents);
		}

		public override void ClearOldValue(object[] ObjectContents)
		{
			RemoveOldMemberContent(ObjectContents);
		}
	}
}
