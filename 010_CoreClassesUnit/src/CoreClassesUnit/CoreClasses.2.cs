/*
 * Records UML model metadata for the CoreClassesUnit package and has no behaviour of its own. The
 * outer class carries package-level attributes that list the model classes the package owns. A
 * series of empty nested classes each stand for one association by carrying an Association element
 * attribute with an Id. Nothing here holds state or runs code. Attributes can only be read through
 * reflection over these types, so the types and their attribute arguments are the whole content.
 */
namespace CoreClassesUnit
{
	using System;
	using Elrevia.Delphi;
	using Elrevia.Eco.UmlCodeAttributes;
	// Each ownedElement entry names a model class with typeof, so the compiler rejects an entry
	// whose type does not exist. The entries are interleaved with the unit-name attribute, the
	// code-generation version attribute and the Package element attribute that carries the package
	// Id. Reflection does not guarantee attribute order, so no reader of these attributes can rely
	// on where an entry sits in this list.
	[UmlMetaAttributeAttribute("ownedElement", typeof(Customer))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(HiredItem))]
	[TUnitNameAttribute("CoreClassesUnit")]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Pricing))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(CustomerClass))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Boot))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(AdditionalNumber))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(RetailStock))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(HiredItemStatus))]
	[EcoCodeGenVersionAttribute("2.0")]
	[UmlMetaAttributeAttribute("ownedElement", typeof(ImageDetails))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(PricingPeriod))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Barcode))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Package))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(HireLocation))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Comment))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(SystemSettings))]
	[UmlElementAttribute("Package", Id="1a0f64c6-5513-410f-865c-773610e9deed")]
	[UmlMetaAttributeAttribute("ownedElement", typeof(GroupMember))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Person))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Staff))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Stock))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(SystemAccess))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Category))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(StockItem))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(StockMovement))]
	[UmlMetaAttributeAttribute("ownedElement", typeof(Hire))]
	public class CoreClasses : System.Object
	{
		// Every nested association class has an empty body and derives only from System.Object.
		// Its meaning lies wholly in the Association element attribute above it. The Id string is
		// the only value that sets one association apart from another, and it does not depend on
		// the class name. Renaming the class leaves the Id unchanged.
		[UmlElementAttribute("Association", Id="c71e4d51-3d69-4109-8f7f-19c6f00086f7")]
		public class HireStaff : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="a6a3667a-08a7-4c46-9fbd-1c1278c1779e")]
		public class HireComments : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="02ef0bcd-b8b7-4691-8494-0058568b776a")]
		public class StaffComments : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="c8d2dcf7-479e-41af-95d9-75d868e4a572")]
		public class GroupMembers : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="d81d6046-531f-41f0-bfdd-f76d7b91e3de")]
		public class GroupCustomer : System.Object
		{
		}
		// This class name is used exactly as spelled. Any code that refers to this association by
		// type must use this spelling.
		[UmlElementAttribute("Association", Id="b9e30510-c88e-4870-b5d4-ceedd0d626e9")]
		public class AdditionallNumbers : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="1ccb1c7b-3ea9-4c37-b098-bd1565118b27")]
		public class CustomerLinks : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="6b53ebcc-d425-42d3-a749-fa5192306cca")]
		public class CustomerSkierSettings : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="ed08003d-781d-4c85-a9b1-60fcaee8e214")]
		public class PurchaseInterest : System.Object
		{
		}
		// Long names such as this one are plain identifiers like the short ones. The Id is what
		// sets the association apart, not how its name is built.
		[UmlElementAttribute("Association", Id="92c33dfa-0b5b-4de5-8b58-db4e0ce9c2a5")]
		public class CustomerCustomersCustomerClassCustomerClass : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="8f150e6d-3fd3-42c4-9145-7966f836b418")]
		public class HiredItems : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="0110e822-f966-4c51-9e80-83595787f1d4")]
		public class MemberBoarders : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="0674bf6d-ff00-41d8-820a-700bb0416101")]
		public class MemberSkiers : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="5796ead6-277d-4602-a19b-2ee7eb45ec3a")]
		public class StockPricing : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="b5e861ff-04f2-48bd-8021-58de5ed837d8")]
		public class PricePeriods : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="9c3855df-ba1d-4d6a-9f03-68e6ec947787")]
		public class HirePricingPeriods : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="228fd3b8-c992-464b-9a88-9059ef72afae")]
		public class CategoryPricing : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="777a18fb-1ab3-4e18-8aff-63d6663632ed")]
		public class GroupMembersBonds : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="4df46d32-a2fe-4764-a238-329c74497330")]
		public class GroupMemberPrimaryHirerHireResponsibleFor : System.Object
		{
		}
		// As with the others, an instance of this class would be an empty object. The type and its
		// attribute are what carry information.
		[UmlElementAttribute("Association", Id="b60c03bd-a13b-49a2-a886-46951d655230")]
		public class GroupMemberMemberSuitDetailsSuitDetailsSuitDetail : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="be65242a-96ff-4800-80aa-3f75ecc34e9f")]
		public class HiredStockItems : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="e7b5516d-64f3-4264-97d2-e666e6a23568")]
		public class StaffStatusChanges : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="07064946-4896-4005-bb82-7b7dee012e09")]
		public class StatusChanges : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="6aa79429-aeba-4487-bc50-387271d2c0b1")]
		public class HiredPackage : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="3fdc20cd-1b90-4f39-b2e9-60e16a510bbb")]
		public class ItemBarcodes : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="e8f92350-15ee-4a71-8016-301a0721a005")]
		public class BarcodesScanned : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="3a31986f-c288-4c9a-8f45-ed74e6104804")]
		public class StockMovements : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="7e4b3e13-01dc-4c49-99f8-7d4c86c19107")]
		public class MovementsStaff : System.Object
		{
		}
		// This association and the one below it have parallel names but distinct Ids and distinct
		// types. Swapping one for the other changes which association is referred to.
		[UmlElementAttribute("Association", Id="1b3a7b19-29e7-42b9-a3c2-49a51f8157cf")]
		public class BarcodeAddedBarcodesStockMovementStockAdded : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="344ebdfa-3071-4762-ba2a-b1292374608a")]
		public class BarcodeRemovedBarcodesStockMovementStockRemoved : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="c92b45ee-0ad0-49b2-8f24-6be408e13c01")]
		public class GenericBooking : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="e5288214-85c5-460d-8842-7f12fd9ceb79")]
		public class CategoryPackages : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="c3d914ba-f57c-4ce7-ab4d-90bf893c86d0")]
		public class StockCategories : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="8e11656c-5436-4275-b27d-62f84adb6e6f")]
		public class StockItems : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="67fa2e7a-f768-4c9c-8cdd-74b000d6d275")]
		public class StockCommentStockCommentComments : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="0c3ddbaa-8926-4038-9d23-ec768528e2a5")]
		public class StockItemCommentStockItemCommentComments : System.Object
		{
		}
		// Association names here do not always match the owned class names listed on the outer
		// class. Nothing in this file checks that they correspond.
		[UmlElementAttribute("Association", Id="949d2ded-360a-473c-86f1-f73d059a1d35")]
		public class BarcodePrintBarcodesToPrintStockItemParentStockItem : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="a58138dc-dbb1-434b-8188-b38488fa6735")]
		public class HireBonds : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="dbfc311b-495b-4dc2-9392-76f14fd009f8")]
		public class HirePayments : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="64f1a171-cbe7-49f1-8f4a-48641d28d0b1")]
		public class HireParentHireImageDetailsHireImage : System.Object
		{
		}
		[UmlElementAttribute("Association", Id="eaaf414f-6ac8-4af8-a97e-20c83fcc7eca")]
		public class StaffPayment : System.Object
		{
		}
		// Last association in the outer class. Each association in this file follows the same
		// pattern of an empty nested class with an Id that no other association here uses.
		[UmlElementAttribute("Association", Id="393efa7d-6a81-460a-a6af-2b36686e4a02")]
		public class StaffBonds : System.Object
		{
		}
	}
}
