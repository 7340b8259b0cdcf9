// TBarcodeLabelReport: the barcode labels of the stock items queued for printing (BarcodePrint,
// filled by Generate Barcodes and View Barcode List), packages left out, in category, stock code and
// size order as the A4 barcode report has them, each as many times as its quantity to print, after
// the blank labels before the start position chosen (TBarcodeStartDialog). Each label is a
// TTempBarcodeLabel copied from its BarcodePrint. The layout may be replaced from a saved .repx.
using System.Collections;
using DevExpress.XtraReports.UI;
using Elrevia.Eco.ObjectRepresentation;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.BarcodeLabelReport")]
	public class TBarcodeLabelReport : TLabelsBase
	{
		private XRLabel xrlStockCode;
		private XRLabel xrlStockDescription;
		private XRLabel xrlItemSize;
		private XRLabel xrlLocationName;
		private XRBarCode xrBarCode;
		internal ArrayList Labels = new ArrayList();
		public System.Windows.Forms.Form Owner;

		private XRLabel AddLabel(string Member, int Top, int Width)
		{
			XRLabel Label = new XRLabel();
			Label.Name = "xrl" + Member;
			Label.Location = new System.Drawing.Point(20, Top);
			Label.Size = new System.Drawing.Size(Width, 50);
			Label.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, Member, "") });
			Detail.Controls.Add(Label);
			return Label;
		}

		private void InitializeComponent()
		{
			Detail.Height = 380;
			Detail.MultiColumn.ColumnWidth = 699F;
			Detail.MultiColumn.Direction = ColumnDirection.DownThenAcross;
			Detail.MultiColumn.Mode = MultiColumnMode.UseColumnWidth;
			xrlStockCode = AddLabel("StockCode", 10, 300);
			xrlItemSize = AddLabel("ItemSize", 10, 300);
			xrlItemSize.Location = new System.Drawing.Point(340, 10);
			xrlStockDescription = AddLabel("StockDescription", 60, 640);
			xrlLocationName = AddLabel("LocationName", 110, 640);
			xrBarCode = new XRBarCode();
			xrBarCode.Name = "xrBarCode";
			xrBarCode.Location = new System.Drawing.Point(20, 170);
			xrBarCode.Size = new System.Drawing.Size(640, 190);
			xrBarCode.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "BarcodeNumber", "") });
			Detail.Controls.Add(xrBarCode);
			PSHandle.RootHandle = rhRoot;
			PSHandle.Expression = "BarcodePrint.AllInstances";
			ehRoot.RootHandle = PSHandle;
			ehRoot.Expression = "self->reject(ParentStockItem.ParentStock->OclIsTypeOf(Package))->orderby(" +
				"ParentStockItem.ParentStock.StockCategory.CategoryName + ParentStockItem.ParentStock.StockCode + ParentStockItem.ItemSize)";
			DataSource = Labels;
		}

		public TBarcodeLabelReport() : base()
		{
			InitializeComponent();
		}

		public TBarcodeLabelReport(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
			PrepareData();
		}

		/// <summary>Copies the queued barcodes into the labels the report prints, each its quantity to print times.</summary>
		public void PrepareData()
		{
			Labels.Clear();
			PSHandle.Execute();
			foreach (IObject Element in ehRoot.Element.GetAsCollection())
			{
				InventoryClassesUnit.BarcodePrint Print = (InventoryClassesUnit.BarcodePrint)Element.AsObject;
				TTempBarcodeLabel Label = new TTempBarcodeLabel();
				Label.EcoClone(Print);
				for (int Copy = 0; Copy < Print.Quantity; Copy++)
					Labels.Add(Label);
			}
			OKToPrint = Labels.Count > 0;
		}

		/// <summary>Asks where on the sheet to start, leaving the labels before it blank, then shows the labels.</summary>
		public new void ShowPreview()
		{
			for (int Blank = TBarcodeStartDialog.BlankLabels(Owner); Blank > 0; Blank--)
				Labels.Insert(0, new TTempBarcodeLabel());
			base.ShowPreview();
		}
	}
}
