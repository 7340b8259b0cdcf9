// Class references (metaclasses) of the model's classes: the compiler made one per class for
// the class methods (ClassName, InheritsFrom, ...) that take the class as Self; each stands for
// the class it is nested in.
using Elrevia.Delphi;

namespace CoreClassesUnit
{
	partial class Barcode
	{
		/// <summary>
		/// MetaBarcode hands typeof(Barcode) to the DelphiClassRef constructor. It takes no
		/// arguments, so it can be created with new MetaBarcode() or Activator.CreateInstance
		/// without any setup.
		/// </summary>
		public class MetaBarcode : DelphiClassRef { public MetaBarcode() : base(typeof(Barcode)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// The Eco_LoopbackIndices nested in Barcode gets its own class reference. The
			/// qualified typeof(Barcode.Eco_LoopbackIndices) ties it to Barcode's nested type and
			/// not to the same-named nested types of Category, Comment and the other classes.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(Barcode.Eco_LoopbackIndices)) { } }
		}
	}
	partial class Category
	{
		/// <summary>
		/// Category's reference is built like MetaBarcode. It declares no members of its own beyond
		/// the constructor, which passes typeof(Category) to the base.
		/// </summary>
		public class MetaCategory : DelphiClassRef { public MetaCategory() : base(typeof(Category)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// The simple name MetaEco_LoopbackIndices recurs in many classes. Outside
			/// Category.Eco_LoopbackIndices, this one must be named through both enclosing types.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(Category.Eco_LoopbackIndices)) { } }
		}
	}
	partial class Comment
	{
		/// <summary>
		/// Comment's reference follows the Meta prefix plus class name pattern and passes
		/// typeof(Comment).
		/// </summary>
		public class MetaComment : DelphiClassRef { public MetaComment() : base(typeof(Comment)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// typeof(Comment.Eco_LoopbackIndices) resolves to the type nested in the partial
			/// Comment class of CoreClassesUnit.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(Comment.Eco_LoopbackIndices)) { } }
		}
	}
	partial class CoreClasses
	{
		partial class AdditionallNumbers { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class BarcodeAddedBarcodesStockMovementStockAdded { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class BarcodePrintBarcodesToPrintStockItemParentStockItem { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class BarcodeRemovedBarcodesStockMovementStockRemoved { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class BarcodesScanned { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class CategoryPackages { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class CategoryPricing { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class CustomerCustomersCustomerClassCustomerClass { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class CustomerLinks { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class CustomerSkierSettings { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class GenericBooking { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class GroupCustomer { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class GroupMemberMemberSuitDetailsSuitDetailsSuitDetail { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class GroupMemberPrimaryHirerHireResponsibleFor { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class GroupMembers { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class GroupMembersBonds { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HireBonds { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HireComments { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HireParentHireImageDetailsHireImage { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HirePayments { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HirePricingPeriods { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HireStaff { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HiredItems { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HiredPackage { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class HiredStockItems { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class ItemBarcodes { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class MemberBoarders { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class MemberSkiers { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class MovementsStaff { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class PricePeriods { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class PurchaseInterest { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StaffBonds { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StaffComments { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StaffPayment { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StaffStatusChanges { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StatusChanges { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StockCategories { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StockCommentStockCommentComments { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StockItemCommentStockItemCommentComments { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StockItems { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StockMovements { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class StockPricing { partial class _fakeCreatorName { private static TClass _pvUnitInstance; } }
		partial class _fakeCreatorName
		{
			/// <summary>
			/// Gives CoreClasses' own _fakeCreatorName a private static TClass slot. Each
			/// _fakeCreatorName nested in the classes above is a distinct type with its own
			/// separate field. Because the field is private, only code inside that type can assign
			/// it, and it stays null until such code does.
			/// </summary>
			private static TClass _pvUnitInstance;
		}
	}
	partial class CustomerClass
	{
		/// <summary>
		/// CustomerClass's reference passes typeof(CustomerClass), the model class itself, not its
		/// Eco_LoopbackIndices.
		/// </summary>
		public class MetaCustomerClass : DelphiClassRef { public MetaCustomerClass() : base(typeof(CustomerClass)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Named MetaLoopbackIndices, not MetaEco_LoopbackIndices as in most other classes.
			/// Code that refers to CustomerClass's loopback reference must use this shorter name.
			/// </summary>
			public class MetaLoopbackIndices : DelphiClassRef { public MetaLoopbackIndices() : base(typeof(CustomerClass.Eco_LoopbackIndices)) { } }
		}
	}
	partial class ImageDetails
	{
		/// <summary>
		/// ImageDetails leaves the Meta prefix pattern: its reference is ImageDetailsClass, and it
		/// still passes typeof(ImageDetails).
		/// </summary>
		public class ImageDetailsClass : DelphiClassRef { public ImageDetailsClass() : base(typeof(ImageDetails)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Named LoopbackIndicesClass, the same scheme StockMovement uses for its nested
			/// reference.
			/// </summary>
			public class LoopbackIndicesClass : DelphiClassRef { public LoopbackIndicesClass() : base(typeof(ImageDetails.Eco_LoopbackIndices)) { } }
		}
	}
	partial class Package
	{
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Package's loopback reference follows the MetaEco_LoopbackIndices pattern, with
			/// typeof qualified through Package.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(Package.Eco_LoopbackIndices)) { } }
		}
	}
	partial class Person
	{
		/// <summary>
		/// MetaPerson hands typeof(Person) to DelphiClassRef.
		/// </summary>
		public class MetaPerson : DelphiClassRef { public MetaPerson() : base(typeof(Person)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// The qualified typeof(Person.Eco_LoopbackIndices) keeps this reference on Person's
			/// nested type and off any other class's type of that name.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(Person.Eco_LoopbackIndices)) { } }
		}
	}
	partial class Staff
	{
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Staff's loopback reference passes typeof(Staff.Eco_LoopbackIndices) and follows the
			/// usual MetaEco_LoopbackIndices naming.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(Staff.Eco_LoopbackIndices)) { } }
		}
	}
	partial class StockMovement
	{
		/// <summary>
		/// StockMovementClass, like ImageDetailsClass, uses a Class suffix instead of the Meta
		/// prefix.
		/// </summary>
		public class StockMovementClass : DelphiClassRef { public StockMovementClass() : base(typeof(StockMovement)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// This type and ImageDetails.Eco_LoopbackIndices.LoopbackIndicesClass share a simple
			/// name, so a reference to either must go through its outer class.
			/// </summary>
			public class LoopbackIndicesClass : DelphiClassRef { public LoopbackIndicesClass() : base(typeof(StockMovement.Eco_LoopbackIndices)) { } }
		}
	}
	partial class SystemSettings
	{
		/// <summary>
		/// MetaSystemSettings passes typeof(SystemSettings) and is built the same way as the other
		/// Meta references.
		/// </summary>
		public class MetaSystemSettings : DelphiClassRef { public MetaSystemSettings() : base(typeof(SystemSettings)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Refers to SystemSettings.Eco_LoopbackIndices and follows the usual nested naming.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(SystemSettings.Eco_LoopbackIndices)) { } }
		}
	}
	partial class TPackageSummary
	{
		/// <summary>
		/// The metaclass name drops the T: it is MetaPackageSummary, while it passes
		/// typeof(TPackageSummary).
		/// </summary>
		public class MetaPackageSummary : DelphiClassRef { public MetaPackageSummary() : base(typeof(TPackageSummary)) { } }
	}
}

namespace FinanceClassesUnit
{
	partial class BondType
	{
		/// <summary>
		/// In FinanceClassesUnit, BondType follows the Meta prefix plus class name pattern.
		/// </summary>
		public class MetaBondType : DelphiClassRef { public MetaBondType() : base(typeof(BondType)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// BondType's nested loopback reference passes the qualified
			/// typeof(BondType.Eco_LoopbackIndices).
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(BondType.Eco_LoopbackIndices)) { } }
		}
	}
	partial class CreditCardDetails
	{
		/// <summary>
		/// MetaCreditCardDetails passes typeof(CreditCardDetails).
		/// </summary>
		public class MetaCreditCardDetails : DelphiClassRef { public MetaCreditCardDetails() : base(typeof(CreditCardDetails)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// CreditCardDetails' nested loopback reference passes the qualified type.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(CreditCardDetails.Eco_LoopbackIndices)) { } }
		}
	}
	partial class MemberBond
	{
		/// <summary>
		/// MemberBond names its reference just MetaClass. The type nested in
		/// MemberBond.Eco_LoopbackIndices has the same simple name, so MemberBond.MetaClass and
		/// MemberBond.Eco_LoopbackIndices.MetaClass differ only by their enclosing types.
		/// </summary>
		public class MetaClass : DelphiClassRef { public MetaClass() : base(typeof(MemberBond)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Inside Eco_LoopbackIndices this MetaClass hides the outer MemberBond.MetaClass. An
			/// unqualified MetaClass written there means this one.
			/// </summary>
			public class MetaClass : DelphiClassRef { public MetaClass() : base(typeof(MemberBond.Eco_LoopbackIndices)) { } }
		}
	}
	partial class ZkeyTenderSummary
	{
		/// <summary>
		/// ZkeyTenderSummary also calls its reference MetaClass, with the same pair of outer and
		/// nested names as MemberBond.
		/// </summary>
		public class MetaClass : DelphiClassRef { public MetaClass() : base(typeof(ZkeyTenderSummary)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// Within ZkeyTenderSummary.Eco_LoopbackIndices, an unqualified MetaClass resolves to
			/// this type, not to the outer one.
			/// </summary>
			public class MetaClass : DelphiClassRef { public MetaClass() : base(typeof(ZkeyTenderSummary.Eco_LoopbackIndices)) { } }
		}
	}
}

namespace InventoryClassesUnit
{
	partial class BarcodePrint
	{
		/// <summary>
		/// In InventoryClassesUnit, BarcodePrint's reference passes typeof(BarcodePrint).
		/// </summary>
		public class MetaBarcodePrint : DelphiClassRef { public MetaBarcodePrint() : base(typeof(BarcodePrint)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// BarcodePrint's nested loopback reference uses the usual MetaEco_LoopbackIndices
			/// name.
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(BarcodePrint.Eco_LoopbackIndices)) { } }
		}
	}
	partial class InventoryClasses
	{
		/// <summary>
		/// MetaInventoryClasses passes typeof(InventoryClasses).
		/// </summary>
		public class MetaInventoryClasses : DelphiClassRef { public MetaInventoryClasses() : base(typeof(InventoryClasses)) { } }
	}
	partial class PickingListLabel
	{
		/// <summary>
		/// MetaPickingListLabel passes typeof(PickingListLabel).
		/// </summary>
		public class MetaPickingListLabel : DelphiClassRef { public MetaPickingListLabel() : base(typeof(PickingListLabel)) { } }
		partial class Eco_LoopbackIndices
		{
			/// <summary>
			/// PickingListLabel's nested loopback reference passes
			/// typeof(PickingListLabel.Eco_LoopbackIndices).
			/// </summary>
			public class MetaEco_LoopbackIndices : DelphiClassRef { public MetaEco_LoopbackIndices() : base(typeof(PickingListLabel.Eco_LoopbackIndices)) { } }
		}
	}
}
