/*
 * Builds a print list of barcode labels as BarcodePrint objects in the Eco space, creates missing
 * barcodes for stock items, and previews the list as labels or as an A4 report.
 * AddOneLabelForEachBarcode and GenerateCategoryLabels set the mode flag and call GetCategories,
 * which may first clear the existing print list and then shows a category dialog without blocking.
 * When that dialog closes with OK, CategoryCheckList_Closed adds prints for barcodes in the chosen
 * categories and, in one-label mode, goes on to RunReport. GenerateBarcodesForStockItems instead
 * filters by CategoryList, which the caller must assign first.
 */
using System;
using System.Collections;
using System.Windows.Forms; 
using System.ComponentModel;
using System.IO;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Handles;
using CoreClassesUnit; 
using InventoryClassesUnit;
#pragma warning disable 1591
namespace EvsaTo.JaldeNo
{
[TUnitName("EvsaTo.JaldeNo.BarcodePrintGeneration")]
public partial class TBarcodePrintGeneration : System.ComponentModel.Component
{
    /// <summary>
    /// Only the constructor that takes an Eco space sets this; after the parameterless constructor,
    /// EcoSpace returns null.
    /// </summary>
    protected internal IHireEcoSpace fEcoSpace;
    internal System.Windows.Forms.Form FOwner;
    /// <summary>
    /// True selects one-label-per-barcode mode. It decides whether existing prints are cleared,
    /// which dialog variant is shown, how each print's Quantity is set, and whether the report runs
    /// straight after generation.
    /// </summary>
    internal bool FAddOneLabelPerBarcode;
	/// <summary>
	/// True makes GenerateBarcodesForStockItems create one barcode per stock item; false creates
	/// one barcode per owned unit.
	/// </summary>
	internal bool FGenerateOneBarcodePerSize;
    internal System.Collections.ArrayList FCategoryList;
    internal string FBarcodeLabelReportName;
    public ReferenceHandle rhRoot;

   /// <summary>
   /// Runs when the category dialog closes, and does nothing unless the result is OK. It walks
   /// every barcode whose stock item is active and adds a BarcodePrint for each one whose stock
   /// category was ticked.
   /// </summary>
   internal void CategoryCheckList_Closed(object sender, System.EventArgs e)
   {
        if (((TCategoryCheckList)sender).DialogResult == DialogResult.OK)
            {
            CoreClassesUnit.Barcode aBarcode ;
            InventoryClassesUnit.BarcodePrint aBarcodePrint;
            int endIndex, index;
            // The chosen categories are read here because the dialog is freed on the next line.
            System.Collections.ArrayList aCategoryList = ((TCategoryCheckList)sender).CategoryList;
			Elrevia.Delphi.TObjectHelper.Free((TCategoryCheckList)sender);
			// Pending window messages are processed so the closed dialog clears from the screen
			// before the database query runs.
			System.Windows.Forms.Application.DoEvents();
            object oclResult = Units.frmMain.Utility.EvaluateOclInDB("Barcode.AllInstances->reject(ParentStockItem.NotActive)");
            if (oclResult != null && oclResult is IObjectList)
            {
                CoreClassesUnit.HireLocation HireLocation1 = Units.frmMain.Utility.GetHireLocationObject();
                IObjectList ListOfObjects1 = (IObjectList)oclResult;
                int IndexOfEachItem1 = 0;
                endIndex = ListOfObjects1.Count - 1;
                index = IndexOfEachItem1;
                // The upper bound is made exclusive by the increment below: with 3 barcodes,
                // endIndex goes from 2 to 3 and index takes the values 0, 1 and 2. An empty list
                // gives endIndex -1, so the loop is skipped.
                if (endIndex >= index)
                {
		            endIndex++;
                    do {
                        aBarcode = ((Barcode)((IObject)ListOfObjects1[index]).AsObject);
                        if (aCategoryList.Contains(aBarcode.ParentStockItem.ParentStock.StockCategory))
                        {
                            aBarcodePrint = new BarcodePrint(EcoSpace);
                            aBarcodePrint.BarcodeNumber = aBarcode.BarcodeNumber;
                            aBarcodePrint.ParentStockItem = aBarcode.ParentStockItem;
                            aBarcodePrint.LocationName = HireLocation1.LocationName;
							// A stock item with several barcodes gets one label per barcode. In
							// category mode, a stock item with a single barcode and QuantityOwned
							// 5 gets one print with Quantity 5.
							if (FAddOneLabelPerBarcode || aBarcode.ParentStockItem.Barcodes.Count > 1)
								aBarcodePrint.Quantity = 1;
								else
								aBarcodePrint.Quantity = aBarcode.ParentStockItem.QuantityOwned;
                            // Each print is saved as soon as it is created rather than once at the
                            // end.
                            EcoSpace.UpdateDatabase();
                        }
                        index++;
                    } while (index != endIndex);
                }
                // In category mode the list is left for a later call to RunReport.
                if (FAddOneLabelPerBarcode) RunReport();
            }
        }
    }

   internal void GetCategories()
    {
        TCategoryCheckList frmCategoryCheckList;
	    // In one-label mode, if the query yields a print list, the user must confirm clearing it.
	    // Declining returns before the dialog is shown, so nothing is generated.
	    if (FAddOneLabelPerBarcode) 
		{
			object oclResult = Units.frmMain.Utility.EvaluateOclInDB("BarcodePrint.AllInstances");
    		if (oclResult != null && oclResult is IObjectList)
			{
			if (!Units.uUtilities.GraniteYesNoBox("This Will Clear Existing Labels from the Print List First. Continue?"))
				{
				return;
				}
			DeleteBarcodePrintObjects();
			}
		}
	     if(FAddOneLabelPerBarcode)
		 frmCategoryCheckList = new TCategoryCheckList(EcoSpace,true);
		 else
		 frmCategoryCheckList = new TCategoryCheckList(EcoSpace,false);
		frmCategoryCheckList.Closed += new EventHandler(CategoryCheckList_Closed);
         // Show does not block, so this method returns at once and the work continues in
         // CategoryCheckList_Closed.
         frmCategoryCheckList.Show(Owner);
    }


    private void InitializeComponent()
    {
        rhRoot = new ReferenceHandle();
    }

    public TBarcodePrintGeneration() : base()
    {
        InitializeComponent();
    }


    /// <summary>
    /// Both mode flags start as true. aEcoSpace must not be null, because GetType is called on it
    /// through EcoSpace.
    /// </summary>
    public TBarcodePrintGeneration(IHireEcoSpace aEcoSpace) : base()
    {
        InitializeComponent();
        fEcoSpace = aEcoSpace;

        rhRoot.EcoSpaceType = EcoSpace.GetType() ;
        FAddOneLabelPerBarcode = true;
		FGenerateOneBarcodePerSize = true;
    }
    public void AddOneLabelForEachBarcode()
		{
        FAddOneLabelPerBarcode = true;
        GetCategories() ;
        }
    public void GenerateCategoryLabels()
        {
        FAddOneLabelPerBarcode = false;
        GetCategories() ;
        }

    /// <summary>
    /// Button 1 previews the label report and button 2 previews the A4 report; any other result
    /// does nothing. Only the A4 path offers to clear the print list afterwards.
    /// </summary>
    public void RunReport()
    {

	    TOptionBox frmOptionBox;
        object oclResult = Units.frmMain.Utility.EvaluateOclInDB("BarcodePrint.AllInstances");
        if (oclResult == null || ! (oclResult is IObjectList))
        Units.uUtilities.GraniteInfoBox("There Are No Barcodes to Print");
        else
        {
			frmOptionBox = new TOptionBox("Print Labels or A4 Report?","Labels","A4 Report");
			frmOptionBox.ShowDialog(Owner);
			if (frmOptionBox.ButtonPressed == 1)
				{
				TBarcodeLabelReport frmBarcodeLabelReport = GetBarcodeLabelReport();
				frmBarcodeLabelReport.Owner = Owner;
				frmBarcodeLabelReport.ShowPreview();
				}
			if (frmOptionBox.ButtonPressed == 2)
				{
				TBarcodeReport frmBarcodeReport = new TBarcodeReport(EcoSpace);
				frmBarcodeReport.ShowPreview();
				if(Units.uUtilities.GraniteYesNoBox("Clear Label List?"))
					DeleteBarcodePrintObjects();

				}
        }
    }
    public void DeleteBarcodePrintObjects()
    { // delete barcode print objs
        int index;
        InventoryClassesUnit.BarcodePrint aBarcodePrint;
        IElement barcodePrintElements = EcoSpace.OclService.Evaluate("BarcodePrint.AllInstances");
        if (barcodePrintElements is IObjectList)
        {
            IObjectList iObjectList1 = (barcodePrintElements as IObjectList);
            // Objects are deleted from the last index down to 0, with a database update after each
            // deletion.
            index = iObjectList1.Count - 1;
            if (index >= 0)
                do
                {
                    aBarcodePrint = iObjectList1[index].AsObject as BarcodePrint;
                    aBarcodePrint.AsIObject().Delete();
                    EcoSpace.UpdateDatabase();
                    index--;
                } while (index != -1);
        }
    }
    
    /// <summary>
    /// Creates barcodes for active stock items that have none and own at least one unit, and
    /// returns how many barcodes it made. With FGenerateOneBarcodePerSize false and QuantityOwned
    /// 3, barcodeCount is 3 and endIndex goes from 2 to 3, giving three barcodes and adding 3 to
    /// Result.
    /// </summary>
    public int GenerateBarcodesForStockItems()
    {
		CoreClassesUnit.Barcode aBarcode;
        object oclResult ;
        CoreClassesUnit.StockItem aStockItem;
        int Result = 0 ;
		oclResult = Units.frmMain.Utility.EvaluateOclInDB("StockItem.AllInstances->select(Barcodes->size = 0)->select(QuantityOwned > 0)->reject(NotActive)");
        if (oclResult != null && oclResult is IObjectList)
        {
            IObjectList StockItemList1 = (IObjectList)oclResult;
            if (StockItemList1.Count > 0)
            {
                int IndexOfEachItem1 = StockItemList1.Count - 1;
                if (IndexOfEachItem1 >= 0)
                    do
                    {
                        aStockItem = ((CoreClassesUnit.StockItem)((IObject)StockItemList1[IndexOfEachItem1]).AsObject);
                        // FCategoryList has to be assigned through CategoryList before this point
                        // is reached.
                        if (FCategoryList.Contains(aStockItem.ParentStock.StockCategory))
                        {
							int barcodeCount;
							if (FGenerateOneBarcodePerSize)
							barcodeCount = 1;
							else
							barcodeCount = aStockItem.QuantityOwned;
                            int firstIndex = 0, endIndex = barcodeCount - 1, barcodeIndex = firstIndex;
                            if (endIndex >= barcodeIndex)
                            {
								endIndex++;
                                do {
                                    aBarcode = new CoreClassesUnit.Barcode(EcoSpace);
                                    aBarcode.ParentStockItem = aStockItem;
                                    // Each barcode is linked to its stock item before its number
                                    // is generated, and it is saved straight afterwards.
                                    aBarcode.GenerateBarcodeNumber();
                                    EcoSpace.UpdateDatabase();
                                    Result++;
                                    barcodeIndex++;
                                } while (barcodeIndex != endIndex);
                            }
                        }
                        IndexOfEachItem1--;
                    } while (IndexOfEachItem1 != -1);
            }
        }
		return Result;
    }
    /// <summary>
    /// Loads the layout from TBarcodeLabelReport.repx in the application directory and records that
    /// path in BarcodeLabelReportname. If that file is missing but TBarcodeLabels.repx exists, that
    /// layout is loaded and the file is renamed, so later calls find the new name. If neither file
    /// exists, the report is returned without a loaded layout.
    /// </summary>
    public TBarcodeLabelReport GetBarcodeLabelReport()
    {
        TBarcodeLabelReport Result = new TBarcodeLabelReport(EcoSpace);
		 BarcodeLabelReportname = Units.frmMain.Utility.AppInfo.DirectoryName+@"\"+"TBarcodeLabelReport.repx";
		 if (System.IO.File.Exists(BarcodeLabelReportname))
			Result.LoadState(BarcodeLabelReportname);
			else
			{
			 String dirName = Units.frmMain.Utility.AppInfo.DirectoryName+@"\"+"TBarcodeLabels.repx";
			if (System.IO.File.Exists(dirName)) {
				Result.LoadState(dirName);
					System.IO.File.Copy(dirName, BarcodeLabelReportname);
					System.IO.File.Delete(dirName);
					}
			}
        return Result;
      }

    [Browsable(false)]
    public IHireEcoSpace EcoSpace
    {
        get
        {
            return fEcoSpace;
        }
    }

    [Browsable(false)]
    public System.Windows.Forms.Form Owner
    {
        get
        {
            return FOwner;
        }
        set
        {
            FOwner = value;
        }
    }
    [Browsable(false)]
    public bool GenerateOneBarcodePerSize
    {
        get
        {
            return FGenerateOneBarcodePerSize;
        }
        set
        {
            FGenerateOneBarcodePerSize = value;
        }
    }
    [Browsable(false)]
    public System.Collections.ArrayList CategoryList
    {
        get
        {
            return FCategoryList;
        }
        set
        {
            FCategoryList = value;
        }
    }
    [Browsable(false)]
    public string BarcodeLabelReportname
    {
        get
        {
            return FBarcodeLabelReportName;
        }
        set
        {
            FBarcodeLabelReportName = value;
        }
    }
    
	
} // TBarcodePrintGeneration

} // namespace EvsaTo.JaldeNo
#pragma warning restore 1591
