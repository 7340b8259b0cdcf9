/*
 * Applies one-time data migrations to the object space after a schema evolve. PostEvolveChanges
 * compares the previous build number with fixed thresholds and calls only the steps whose
 * threshold is above it, in ascending threshold order. Most steps follow the same pattern:
 * evaluate an OCL query through EcoSpace, change or delete each returned object, then call
 * UpdateDatabase. Both the space and the Utility helper must be supplied through the two-argument
 * constructor before any step runs.
 */
namespace EvsaTo.JaldeNo {
    using Elrevia.Delphi;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    [TUnitName("EvsaTo.JaldeNo.PostEvolveActions")]
    public partial class TPostEvolveActions {
        
        /// <summary>
        /// Backing field for the read-only EcoSpace property; all migration queries and saves go
        /// through it.
        /// </summary>
        internal IHireEcoSpace fEcoSpace;
        
        /// <summary>
        /// Receives the loaded settings and the final application version stamp.
        /// </summary>
        internal TUtility Utility;
        
        /// <summary>
        /// Reads three integer values from the appSettings section of JaldeNo.exe.config and passes
        /// each name, with its value as text, to Utility.GetSetting.
        /// </summary>
        internal void LoadSettingsIntoDB() {
            Configuration.ConfigSettings Config;
            try {
                Config = new Configuration.ConfigSettings("JaldeNo.exe.config");
                Config.SectionName = "appSettings";
            }
            catch (Exception) {
                throw new Exception("Failed to open JaldeNo.exe.config File");
            }
            int Days;
            try {
                Days = System.Convert.ToInt32(Config.GetValue("ShowDaysInNewHireScreen"));
            }
            catch (Exception) {
                Days = 0;
            }
            this.Utility.GetSetting("ShowDaysInNewHireScreen", Days.ToString());
            try {
                Days = System.Convert.ToInt32(Config.GetValue("SortStockBySize"));
            }
            catch (Exception) {
                Days = 0;
            }
            this.Utility.GetSetting("SortStockBySize", Days.ToString());
            try {
                Days = System.Convert.ToInt32(Config.GetValue("HideDefaultDiscount"));
            }
            catch (Exception) {
                Days = 0;
            }
            this.Utility.GetSetting("HideDefaultDiscount", Days.ToString());
            TObjectHelper.Free(Config);
        }
        
        /// <summary>
        /// Rewrites each Category's DisplayOrderString as its DisplayOrder zero-padded to three
        /// characters, e.g. 7 becomes "007" and 42 becomes "042". PadLeft never truncates, so 1234
        /// stays "1234". For values 0 to 999, comparing the strings orders them like the numbers.
        /// </summary>
        internal void UpdateCategoryDisplayOrder() {
            Elrevia.Eco.ObjectRepresentation.IElement Tem = this.EcoSpace.OclService.Evaluate("Category.AllInstances");
            if (Tem is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                Elrevia.Eco.ObjectRepresentation.IObjectList objList = Tem as Elrevia.Eco.ObjectRepresentation.IObjectList;
                int iCount = objList.Count;
                for (int i = 0; i < iCount; i++) {
                    CoreClassesUnit.Category FCategory = objList[i].AsObject as CoreClassesUnit.Category;
                    FCategory.DisplayOrderString = FCategory.DisplayOrder.ToString().PadLeft(3, '0');
                }
                // Saved once after the whole loop; if the query does not return a list, nothing is
                // changed or saved.
                this.EcoSpace.UpdateDatabase();
            }
        }
        
        /// <summary>
        /// For hired items that belong to a package, swaps Discount and ItemPrice, e.g. price 0 and
        /// discount 25 become price 25 and discount 0. A second run would swap them back, so only
        /// the build check keeps it to a single run.
        /// </summary>
        internal void FixPackageItemPriceAndDiscount() {
            Elrevia.Eco.ObjectRepresentation.IElement hiredItems = this.EcoSpace.OclService.Evaluate("HiredItem.AllInstances");
            if (hiredItems is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                Elrevia.Eco.ObjectRepresentation.IObjectList objList = hiredItems as Elrevia.Eco.ObjectRepresentation.IObjectList;
                int iCount = objList.Count;
                for (int i = 0; i < iCount; i++) {
                    CoreClassesUnit.HiredItem hiredItem = objList[i].AsObject as CoreClassesUnit.HiredItem;
                    if (hiredItem.PackageHeader != null) {
                        double oldDiscount;
                        oldDiscount = hiredItem.Discount;
                        hiredItem.Discount = hiredItem.ItemPrice;
                        hiredItem.ItemPrice = oldDiscount;
                    }
                }
                this.EcoSpace.UpdateDatabase();
            }
        }
        
        /// <summary>
        /// For each Stock flagged NonStockItem that has more than one item, deletes unhired items
        /// while keeping at least one item.
        /// </summary>
        internal void FixNonStockItems() {
            Elrevia.Eco.ObjectRepresentation.IElement Tem = this.EcoSpace.OclService.Evaluate("Stock.AllInstances->select(NonStockItem)");
            if (Tem is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                Elrevia.Eco.ObjectRepresentation.IObjectList objList = Tem as Elrevia.Eco.ObjectRepresentation.IObjectList;
                int iStockCount = objList.Count;
                for (int i = 0; i < iStockCount; i++) {
                    CoreClassesUnit.Stock S = objList[i].AsObject as CoreClassesUnit.Stock;
                    if (S.Items.Count > 1) {
                        int iItemCount;
                        iItemCount = S.Items.Count;
                        int iClearedCount;
                        iClearedCount = 0;
                        // Walks from the last index down. If Delete removes the item from S.Items,
                        // indices not yet visited stay valid.
                        for (int j = S.Items.Count - 1; j >= 0; j--) {
                            if ((S.Items[j].Hired.Count == 0)
                                        && (iClearedCount != (iItemCount - 1))) {
                                S.Items[j].AsIObject().Delete();
                                iClearedCount = (iClearedCount + 1);
                            }
                        }
                    }
                }
                this.EcoSpace.UpdateDatabase();
            }
        }
        
        /// <summary>
        /// Replaces CardNumber, ID and NameOnCard on each record with the output of one shared
        /// RC4Engine. Already-encrypted text would be encrypted again if this ran twice.
        /// </summary>
        internal void EncryptCardDetails() {
            Elrevia.Eco.ObjectRepresentation.IElement oCreditCardDetails = this.EcoSpace.OclService.Evaluate("CreditCardDetails.AllInstances");
            if (oCreditCardDetails is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                Elrevia.Eco.ObjectRepresentation.IObjectList colCreditCardDetails = oCreditCardDetails as Elrevia.Eco.ObjectRepresentation.IObjectList;
                CryptoRC4.RC4Engine Encrypter;
                Encrypter = new CryptoRC4.RC4Engine();
                int iCount = colCreditCardDetails.Count;
                for (int I = 0; I < iCount; I++) {
                    FinanceClassesUnit.CreditCardDetails C = colCreditCardDetails[I].AsObject as FinanceClassesUnit.CreditCardDetails;
                    Encrypter.InClearText = C.CardNumber;
                    Encrypter.Encrypt();
                    C.CardNumber = Encrypter.CryptedText;
                    Encrypter.InClearText = C.ID;
                    Encrypter.Encrypt();
                    C.ID = Encrypter.CryptedText;
                    Encrypter.InClearText = C.NameOnCard;
                    Encrypter.Encrypt();
                    C.NameOnCard = Encrypter.CryptedText;
                }
                this.EcoSpace.UpdateDatabase();
            }
        }
        
        /// <summary>
        /// Sets each hire's PrimaryHirer to its first member, replacing any existing value. Hires
        /// with no members are left unchanged.
        /// </summary>
        internal void AssignPrimaryHirer() {
            Elrevia.Eco.ObjectRepresentation.IElement hires = this.EcoSpace.OclService.Evaluate("Hire.AllInstances");
            if (hires is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                Elrevia.Eco.ObjectRepresentation.IObjectList objList = hires as Elrevia.Eco.ObjectRepresentation.IObjectList;
                int iCount = objList.Count;
                for (int i = 0; i < iCount; i++) {
                    CoreClassesUnit.Hire hire = objList[i].AsObject as CoreClassesUnit.Hire;
                    if (hire.Members.Count > 0) {
                        hire.PrimaryHirer = hire.Members[0];
                    }
                }
                this.EcoSpace.UpdateDatabase();
            }
        }
        
        /// <summary>
        /// Deletes every Barcode whose BarcodeNumber is '001015'.
        /// </summary>
        internal void DeleteBarcode001015() {
            Elrevia.Eco.ObjectRepresentation.IElement barcodes = this.EcoSpace.OclService.Evaluate("Barcode.AllInstances->Select(BarcodeNumber = \'001015\')");
            if (barcodes is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                Elrevia.Eco.ObjectRepresentation.IObjectList objList = barcodes as Elrevia.Eco.ObjectRepresentation.IObjectList;
                int iCount;
                // Runs from the last index down and saves after each delete rather than once at
                // the end.
                for (iCount = (objList.Count - 1);
                            (iCount >= 0);
                            iCount = (iCount + -1)) {
                    CoreClassesUnit.Barcode barcode = objList[iCount].AsObject as CoreClassesUnit.Barcode;
                    barcode.AsIObject().Delete();
                    this.EcoSpace.UpdateDatabase();
                }
            }
        }
        
        /// <summary>
        /// Deletes all BarcodePrint objects, from last to first, saving after each delete.
        /// </summary>
        internal void DeleteBarcodePrintObjects() {
            Elrevia.Eco.ObjectRepresentation.IElement printObjects = this.EcoSpace.OclService.Evaluate("BarcodePrint.AllInstances");
            if (printObjects is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                Elrevia.Eco.ObjectRepresentation.IObjectList objList = printObjects as Elrevia.Eco.ObjectRepresentation.IObjectList;
                int iCount;
                for (iCount = (objList.Count - 1);
                            (iCount >= 0);
                            iCount = (iCount + -1)) {
                    InventoryClassesUnit.BarcodePrint barcodePrint = objList[iCount].AsObject as InventoryClassesUnit.BarcodePrint;
                    barcodePrint.AsIObject().Delete();
                    this.EcoSpace.UpdateDatabase();
                }
            }
        }
        
        /// <summary>
        /// Leaves fEcoSpace and Utility null, and every migration step dereferences them.
        /// </summary>
        public TPostEvolveActions() {
        }
        
        public TPostEvolveActions(IHireEcoSpace aEcoSpace, TUtility aUtility) {
            this.fEcoSpace = aEcoSpace;
            this.Utility = aUtility;
        }
        
        /// <summary>
        /// A build at or above a threshold skips that step. For example, a previous build of 2000
        /// skips the first three steps and then runs the card encryption and settings load, the
        /// primary hirer assignment and both barcode deletions.
        /// </summary>
        public void PostEvolveChanges(int iPreviousBuildNumber) {
            if (iPreviousBuildNumber < 1982) {
                this.UpdateCategoryDisplayOrder();
            }
            if (iPreviousBuildNumber < 1989) {
                this.FixPackageItemPriceAndDiscount();
            }
            if (iPreviousBuildNumber < 1999) {
                this.FixNonStockItems();
            }
            if (iPreviousBuildNumber < 2100) {
                this.EncryptCardDetails();
                this.LoadSettingsIntoDB();
            }
            if (iPreviousBuildNumber < 2473) {
                this.AssignPrimaryHirer();
            }
            if (iPreviousBuildNumber < 3070) {
                // Print objects are removed before the barcodes within this step.
                this.DeleteBarcodePrintObjects();
                this.DeleteBarcode001015();
            }
            // Runs only if no earlier step throws, since nothing here catches exceptions. After it
            // records the current version, a later call with that version will presumably skip
            // these steps, provided the caller passes it back as the previous build number.
            this.Utility.SetCurrentAppVersion(Application.ProductVersion);
        }
        
        /// <summary>
        /// Hides the property from design-time property browsers.
        /// </summary>
        [BrowsableAttribute(false)]
        public IHireEcoSpace EcoSpace {
            get {
                return this.fEcoSpace;
            }
        }
    }
}
