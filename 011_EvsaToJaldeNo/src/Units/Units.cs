/*
 * Declares one sealed wrapper class per form, dialog or report, each holding only a private static
 * nested Globals class with a single private static field typed as the matching T-prefixed class.
 * Every wrapper repeats this shape exactly. Warning 1591, the compiler's warning for publicly
 * visible members without XML documentation comments, is turned off for the whole namespace and
 * turned back on after it.
 */
#pragma warning disable 1591

namespace EvsaTo.JaldeNo.Units {
	using Elrevia.Delphi;
	using JaldeNo;
    using System.Windows.Forms;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using System.Management;

	/// <summary>
	/// Sealed, so no class can derive from it, and its only member is the nested Globals holder, so
	/// it has no instance state.
	/// </summary>
	public sealed class frmCustomers {

		/// <summary>
		/// Because Globals is private and static, it and its field can be reached only from code
		/// inside frmCustomers; each Globals below is scoped the same way.
		/// </summary>
		private static class Globals {
			/// <summary>
			/// The field shares its type's name, and as a static reference field it stays null
			/// until code in the enclosing class assigns it.
			/// </summary>
			private static TfrmCustomers TfrmCustomers;
		}
	}

	public sealed class frmNewStaff {

		private static class Globals {
			private static TfrmNewStaff TfrmNewStaff;
		}
	}

	public sealed class frmStaff {

		private static class Globals {
			private static TfrmStaff TfrmStaff;
		}
	}

	public sealed class ViewHires {

		private static class Globals {
			private static TViewHires TViewHires;
		}
	}

	public sealed class StockMovements {

		private static class Globals {
			private static TStockMovements TStockMovements;
		}
	}

	public sealed class frmNewBarcode {

		private static class Globals {
			private static TfrmNewBarcode TfrmNewBarcode;
		}
	}

	public sealed class frmBarcodes {

		private static class Globals {
			private static TfrmBarcodes TfrmBarcodes;
		}
	}

	public sealed class frmNewComment {

		private static class Globals {
			private static TfrmNewComment TfrmNewComment;
		}
	}

	public sealed class frmComments {

		private static class Globals {
			private static TfrmComments TfrmComments;
		}
	}

	public sealed class HintBox {

		private static class Globals {
			private static THintBox THintBox;
		}
	}

	public sealed class StockMovementBarcodes {

		private static class Globals {
			private static TStockMovementBarcodes TStockMovementBarcodes;
		}
	}

	public sealed class frmNewItem {

		private static class Globals {
			private static TfrmNewItem TfrmNewItem;
		}
	}

	public sealed class frmNewPackage {

		private static class Globals {
			private static TfrmNewPackage TfrmNewPackage;
		}
	}

	public sealed class frmNewStock {

		private static class Globals {
			private static TfrmNewStock TfrmNewStock;
		}
	}

	public sealed class RetailStockAddEdit {

		private static class Globals {
			private static TRetailStockAddEdit TRetailStockAddEdit;
		}
	}

	public sealed class StockItemDisplayOrder {

		private static class Globals {
			private static TStockItemDisplayOrder TStockItemDisplayOrder;
		}
	}

	public sealed class StockTypeSelector {

		private static class Globals {
			private static TStockTypeSelector TStockTypeSelector;
		}
	}

	public sealed class frmStock {

		private static class Globals {
			private static TfrmStock TfrmStock;
		}
	}

	public sealed class frmNewTender {

		private static class Globals {
			private static TfrmNewTender TfrmNewTender;
		}
	}

	public sealed class frmTenders {

		private static class Globals {
			private static TfrmTenders TfrmTenders;
		}
	}

	public sealed class HireLocation {

		private static class Globals {
			private static THireLocation THireLocation;
		}
	}

	/// <summary>
	/// Last wrapper before the warning is restored, so a public, undocumented class added after the
	/// restore line would raise 1591 warnings again.
	/// </summary>
	public sealed class HiresDueBackReport {

		private static class Globals {
			private static THiresDueBackReport THiresDueBackReport;
		}
	}
}
#pragma warning restore 1591
