/*
 * Runs one-time data migrations on the object space after the schema has evolved, choosing them by
 * the build number the data was last used with. PostEvolveChanges calls each migration whose
 * threshold is above that build, in ascending order, then records the running product version
 * through the utility object. Each migration fetches its objects with an OCL AllInstances
 * expression, edits or deletes them, and saves through the space's UpdateDatabase. The price swap
 * and the card encryption are not repeatable, so the build gating is what keeps them from applying
 * twice.
 */
using System;
using Elrevia.Eco.ObjectRepresentation;
using Configuration;
using CC = CoreClassesUnit;

namespace EvsaTo.JaldeNo
{
    using Elrevia.Delphi;
    using CryptoRC4;
    using FinanceClassesUnit;
    using InventoryClassesUnit;

    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.PostEvolveActions")]
    public class TPostEvolveActions
    {
        /// <summary>
        /// Space that all migrations query and save through. Only the two-argument constructor sets
        /// it.
        /// </summary>
        internal IHireEcoSpace fEcoSpace;
        /// <summary>
        /// Used to store the settings and the application version. It must be non-null before
        /// LoadSettingsIntoDB or PostEvolveChanges runs.
        /// </summary>
        internal TUtility Utility;
        /// <summary>
        /// Reads three integer settings from JaldeNo.exe.config and passes each one, as a string,
        /// to Utility.GetSetting under the same key. A failure to open the file is rethrown as an
        /// exception with a fixed message. A setting that is not an integer falls back to 0, so a
        /// HideDefaultDiscount of "yes" gives "0". One int variable is reused for all three values.
        /// </summary>
        internal void LoadSettingsIntoDB()
        {
            ConfigSettings configSettings;
            try
            {
                configSettings = new Configuration.ConfigSettings("JaldeNo.exe.config");
                configSettings.SectionName = "appSettings";
            }
            catch (System.Exception)
            {
                throw new System.Exception("Failed to open JaldeNo.exe.config File");
            }
            int showDaysInNewHireScreen;
            try
            {
                showDaysInNewHireScreen = Convert.ToInt32(configSettings.GetValue("ShowDaysInNewHireScreen"));
            }
            catch (System.Exception)
            {
                showDaysInNewHireScreen = 0;
            }
            this.Utility.GetSetting("ShowDaysInNewHireScreen", showDaysInNewHireScreen.ToString());
            try
            {
                showDaysInNewHireScreen = Convert.ToInt32(configSettings.GetValue("SortStockBySize"));
            }
            catch (System.Exception)
            {
                showDaysInNewHireScreen = 0;
            }
            this.Utility.GetSetting("SortStockBySize", showDaysInNewHireScreen.ToString());
            try
            {
                showDaysInNewHireScreen = Convert.ToInt32(configSettings.GetValue("HideDefaultDiscount"));
            }
            catch (System.Exception)
            {
                showDaysInNewHireScreen = 0;
            }
            this.Utility.GetSetting("HideDefaultDiscount", showDaysInNewHireScreen.ToString());
            Elrevia.Delphi.TObjectHelper.Free(configSettings);
        }
        /// <summary>
        /// Copies each category's DisplayOrder into DisplayOrderString, padded with zeros to at
        /// least three digits. For example, 7 gives "007", 42 gives "042", and 1234 stays "1234",
        /// so for orders up to 999 the text order matches the numeric order. Running it again gives
        /// the same result.
        /// </summary>
        internal void UpdateCategoryDisplayOrder()
        {
            CC.Category category;
            int i;
            IElement expression = EcoSpace.OclService.Evaluate("Category.AllInstances");
            if (expression is IObjectList) 
            {
                IObjectList objectList = expression as IObjectList;
                for (i = 0; i < objectList.Count; i++)
                {
                    category = objectList[i].AsObject as CC.Category;
                    category.DisplayOrderString = category.DisplayOrder.ToString().PadLeft(3, '0'); // Pad with 0
                }
                EcoSpace.UpdateDatabase();
            }
        }
        /// <summary>
        /// For hired items that belong to a package, swaps Discount and ItemPrice. Discount 5 and
        /// ItemPrice 20 become Discount 20 and ItemPrice 5. A second run swaps them back, so this
        /// must run only once.
        /// </summary>
        internal void FixPackageItemPriceAndDiscount()
        {
            CC.HiredItem hiredItem;
            int i;
            double num;
            IElement expression = EcoSpace.OclService.Evaluate("HiredItem.AllInstances");
            if (expression is IObjectList)
            {
                IObjectList objectList = expression as IObjectList;
                for (i = 0; i < objectList.Count; i++)
                {
                    hiredItem = objectList[i].AsObject as CC.HiredItem;
                    if (hiredItem.PackageHeader != null)
                    {
                        num = hiredItem.Discount;
                        hiredItem.Discount = hiredItem.ItemPrice;
                        hiredItem.ItemPrice = num;
                    }
                }
                EcoSpace.UpdateDatabase();
            }
        }
        /// <summary>
        /// For each non-stock Stock with more than one item, deletes the items that have never been
        /// hired, from the last index down. It never deletes more than the count minus one, so each
        /// stock keeps at least one item. With four unhired items, indices 3, 2 and 1 are deleted
        /// and index 0 stays. With three items where 0 and 2 are hired, only 1 is deleted.
        /// </summary>
        internal void FixNonStockItems()
        {
            int i;
            int j;
            CC.Stock stock;
            int deletedCount;
            int itemCount;
            IElement expression = EcoSpace.OclService.Evaluate("Stock.AllInstances->select(NonStockItem)");
            if (expression is IObjectList)
            {
                IObjectList objectList = expression as IObjectList;
                for (i = 0; i < objectList.Count; i++)
                {
                    stock = objectList[i].AsObject as CC.Stock;
                    if (stock.Items.Count > 1)
                    {
                        itemCount = stock.Items.Count;
                        deletedCount = 0;
                        for (j = stock.Items.Count - 1; j >= 0; j--)
                        {
                            if (stock.Items[j].Hired.Count == 0 && deletedCount != itemCount - 1)
                            {
                                stock.Items[j].AsIObject().Delete();
                                deletedCount++;
                            }
                        }
                    }
                }
                EcoSpace.UpdateDatabase();
            }
        }
        /// <summary>
        /// Replaces CardNumber, ID and NameOnCard of every card record with the RC4Engine output
        /// for its current text, reusing one engine for all fields. Text that is already encrypted
        /// would be encrypted again, so this must run only once.
        /// </summary>
        internal void EncryptCardDetails()
        {
            RC4Engine rC4Engine;
            CreditCardDetails creditCardDetail;
            int i;
            IElement expression = EcoSpace.OclService.Evaluate("CreditCardDetails.AllInstances");
            if (expression is IObjectList)
            {
                IObjectList objectList = expression as IObjectList;
                rC4Engine = new RC4Engine();
                for (i = 0; i < objectList.Count; i++)
                {
                    creditCardDetail = objectList[i].AsObject as CreditCardDetails;
                    rC4Engine.InClearText = creditCardDetail.CardNumber;
                    rC4Engine.Encrypt();
                    creditCardDetail.CardNumber = rC4Engine.CryptedText;
                    rC4Engine.InClearText = creditCardDetail.ID;
                    rC4Engine.Encrypt();
                    creditCardDetail.ID = rC4Engine.CryptedText;
                    rC4Engine.InClearText = creditCardDetail.NameOnCard;
                    rC4Engine.Encrypt();
                    creditCardDetail.NameOnCard = rC4Engine.CryptedText;
                }
                EcoSpace.UpdateDatabase();
            }
        }
        /// <summary>
        /// Sets each hire's PrimaryHirer to its first member, overwriting any value already there.
        /// Hires with no members are left as they are.
        /// </summary>
        internal void AssignPrimaryHirer()
        {
            CC.Hire hire;
            int i;
            IElement expression = EcoSpace.OclService.Evaluate("Hire.AllInstances");
            if (expression is IObjectList)
            {
                IObjectList objectList = expression as IObjectList;
                for (i = 0; i < objectList.Count; i++)
                {
                    hire = objectList[i].AsObject as CC.Hire;
                    if (hire.Members.Count > 0)
                    {
                        hire.PrimaryHirer = hire.Members[0];
                    }
                }
                EcoSpace.UpdateDatabase();
            }
        }
        /// <summary>
        /// Deletes every barcode whose number is '001015', saving after each delete. Walking
        /// backwards keeps the indices still to visit valid if a delete shrinks the list. When
        /// nothing matches, nothing is saved.
        /// </summary>
        internal void DeleteBarcode001015()
        {
            int i;
            CC.Barcode barcode;
            IElement expression = EcoSpace.OclService.Evaluate("Barcode.AllInstances->Select(BarcodeNumber = '001015')");
            if (expression is IObjectList)
            {
                IObjectList objectList = expression as IObjectList;
                for (i = objectList.Count - 1; i >= 0; i--)
                {
                    barcode = objectList[i].AsObject as CC.Barcode;
                    barcode.AsIObject().Delete();
                    EcoSpace.UpdateDatabase();
                }
            }
        }

        /// <summary>
        /// Deletes all BarcodePrint objects the same way, with one save per delete.
        /// </summary>
        internal void DeleteBarcodePrintObjects()
        {
            int i;
            InventoryClassesUnit.BarcodePrint barcodePrint;
            IElement expression = EcoSpace.OclService.Evaluate("BarcodePrint.AllInstances");
            if (expression is IObjectList)
            {
                IObjectList objectList = expression as IObjectList;
                for (i = objectList.Count - 1; i >= 0; i--)
                {
                    barcodePrint = objectList[i].AsObject as InventoryClassesUnit.BarcodePrint;
                    barcodePrint.AsIObject().Delete();
                    EcoSpace.UpdateDatabase();
                }
            }
        }

        public TPostEvolveActions()
        {
        }

        /// <summary>
        /// The migrations need both arguments, and the parameterless constructor leaves them null.
        /// </summary>
        public TPostEvolveActions(IHireEcoSpace aEcoSpace, TUtility aUtility)
        {
            fEcoSpace = aEcoSpace;
            Utility = aUtility;
        }

        /// <summary>
        /// Thresholds are checked independently in ascending order, so older data gets every later
        /// step. A previous build of 2000 skips the first three steps, then runs the encryption and
        /// settings load, the primary hirer and both deletions. Builds of 3070 or above run no
        /// migration. The current version is recorded in every case.
        /// </summary>
        public void PostEvolveChanges(int iPreviousBuildNumber)
        {
            if (iPreviousBuildNumber < 1982)
            {
                UpdateCategoryDisplayOrder();
            }
            if (iPreviousBuildNumber < 1989)
            {
                FixPackageItemPriceAndDiscount();
            }
            if (iPreviousBuildNumber < 1999)
            {
                FixNonStockItems();
            }
            if (iPreviousBuildNumber < 2100)
            {
                EncryptCardDetails();
                LoadSettingsIntoDB();
            }
            if (iPreviousBuildNumber < 2473)
            {
                AssignPrimaryHirer();
            }
            if (iPreviousBuildNumber < 3070)
            {
                DeleteBarcodePrintObjects();
                DeleteBarcode001015();
            }
            this.Utility.SetCurrentAppVersion(System.Windows.Forms.Application.ProductVersion);
        }

        /// <summary>
        /// Hidden from the designer's property grid. It gives read-only access to the space passed
        /// to the constructor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IHireEcoSpace EcoSpace
        {
            get { return fEcoSpace; }
        }

        /// <summary>
        /// Forces the class constructor of the PostEvolveActions unit class before this type is
        /// first used.
        /// </summary>
        static TPostEvolveActions()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.PostEvolveActions).TypeHandle);
        }

    }
}
