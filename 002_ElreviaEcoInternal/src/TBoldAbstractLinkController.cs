using System;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// Base of the link controllers: the member policy of one association end. The controller of
	/// the opposite end is looked up in Pass2, once every class's member policies exist, so that a
	/// link made or broken on this end can be mirrored on the other.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public abstract class TBoldAbstractLinkController : MemberCachePolicy
	{
		/// <summary>Member flag bit: an ordered list may need resorting.</summary>
		private const byte MayBeOutOfOrderFlag = 64;

		private readonly IAssociationEnd fAssociationEnd;
		private IOtherEndController fMainOppositeEndController;

		protected TBoldAbstractLinkController(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex)
			: base(Owner, MemberContentIndex, FlagIndex)
		{
			fAssociationEnd = AssociationEnd;
		}

		public IAssociationEnd AssociationEnd { get { return fAssociationEnd; } }

		public override IStructuralFeature get_StructuralFeature()
		{
			return (IStructuralFeature)fAssociationEnd;
		}

		/// <summary>
		/// The end whose controller mirrors the links made on this end: the main end of the
		/// opposite end, so an inner link of a link object reaches the association's own end on
		/// the class it points to.
		/// </summary>
		public IAssociationEnd MainOppositeEnd { get { return fAssociationEnd.OppositeEnd.EcoAssociationEnd.MainAssociationEnd; } }

		/// <summary>Null while the opposite end is derived or not navigable into the cache.</summary>
		public IOtherEndController MainOppositeEndController { get { return fMainOppositeEndController; } }

		public override void Pass2()
		{
			base.Pass2();
			fMainOppositeEndController = OwningCache.GetMemberPolicy(MainOppositeEnd) as IOtherEndController;
		}

		public bool GetMayBeOutOfOrder(object[] ObjectContents)
		{
			return GetMemberFlag(ObjectContents, MayBeOutOfOrderFlag);
		}

		public void SetMayBeOutOfOrder(object[] ObjectContents, bool value)
		{
			SetMemberFlag(ObjectContents, MayBeOutOfOrderFlag, value);
		}
	}
}
