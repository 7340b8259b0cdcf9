/*
 * Declares the class reference of the multi-link controllers and the fields that link an indirect
 * or direct multi-link controller to the other controllers it works with.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal
{
	public abstract partial class TBoldMainMultiLinkController
	{
		/// <summary>The class reference of the multi-link controllers; aqr is its single instance.</summary>
		[CLSCompliant(false), ComVisible(false)]
		public class MultiLinkControllerFactory : DelphiClassRef
		{
			public static MultiLinkControllerFactory aqr = new MultiLinkControllerFactory();
			public MultiLinkControllerFactory()
			{
				// The type handle is set in the constructor body, so every new instance refers to
				// the abstract TBoldMainMultiLinkController type.
				FInstanceTypeHandle = typeof(TBoldMainMultiLinkController).TypeHandle;
			}
		}
	}

	public sealed partial class TBoldIndirectMultiLinkController
	{
		/// <summary>
		/// The link-object list controller and the two single-link controllers on the association
		/// class's ends, one pointing away and one pointing here.
		/// </summary>
		private TBoldLinkObjectListController fControllerPointingToAssociationClass;
		private TBoldLinkObjectSingleLinkController fAssociationClassEndPointingAwayController;
		private TBoldLinkObjectSingleLinkController fAssociationClassEndPointingHereController;

		public partial class IndirectMultiLinkControllerFactory
		{
			/// <summary>
			/// No initializer, so it stays null until something assigns it.
			/// </summary>
			public static IndirectMultiLinkControllerFactory ara;
		}
	}

	public sealed partial class TBoldDirectMultiLinkController
	{
		private TBoldDirectSingleLinkController fOppositeEndController;

		public partial class DirectMultiLinkControllerFactory
		{
			public static DirectMultiLinkControllerFactory arb;
		}
	}
}
