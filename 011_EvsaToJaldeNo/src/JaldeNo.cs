/*
 * Wraps a hire ECO space to read and create named system settings, to hand out numbers that rise
 * by one on each call, and to find customers, stock, barcodes, staff, hire groups and the hire
 * location with OCL expressions. Most lookups go through EvaluateOclInDB, which runs each
 * expression on the one OclPSHandle that InitializeComponent roots at rhRoot. Only the constructor
 * that takes an ECO space sets fEcoSpace and the root's EcoSpaceType, and every lookup needs both.
 * GetTextSetting caches the setting it finds or creates in SystemSetting, and SetCurrentAppVersion
 * later writes through that cache.
 */
namespace EvsaTo.JaldeNo {
    public class TUtility : System.ComponentModel.Component {
        /// <summary>
        /// Set only by the constructor that takes an ECO space; the EcoSpace property exposes it
        /// read-only.
        /// </summary>
        protected internal IHireEcoSpace fEcoSpace;
        /// <summary>
        /// Holds the setting last found or created by GetTextSetting, so SetCurrentAppVersion can
        /// change it without another lookup.
        /// </summary>
        internal CoreClassesUnit.SystemSettings SystemSetting;
        /// <summary>
        /// Shared by every EvaluateOclInDB call, which replaces its Expression and MaxAnswers
        /// before each Execute.
        /// </summary>
        private Elrevia.Eco.Handles.OclPSHandle PSHandle;
        public Elrevia.Eco.Handles.ReferenceHandle rhRoot;
        /// <summary>
        /// Stays null unless the product name is non-empty and does not contain "SERVER".
        /// </summary>
        public System.IO.FileInfo AppInfo;
        /// <summary>
        /// Finds the first SystemSettings object whose SettingName matches, using OclService rather
        /// than PSHandle. If there is none, it creates one holding DefaultValue and saves it. An
        /// existing setting returns its stored value, so DefaultValue is ignored once the setting
        /// exists.
        /// </summary>
        internal string GetTextSetting(string SettingName, string DefaultValue) {
            string settingValue = "????";
            Elrevia.Eco.ObjectRepresentation.IElement element = EcoSpace.OclService.Evaluate(string.Concat("SystemSettings.AllInstances->select(SettingName = '", SettingName, "')->First"));
            if ((object)element.AsObject != null && element.AsObject is CoreClassesUnit.SystemSettings) SystemSetting = element.AsObject as CoreClassesUnit.SystemSettings; else {
                SystemSetting = new CoreClassesUnit.SystemSettings((Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider)EcoSpace);
                SystemSetting.SettingName = SettingName;
                SystemSetting.SettingValue = DefaultValue;
                // Saves the new setting at once so that later lookups by name find it and do not
                // create a duplicate.
                EcoSpace.UpdateDatabase();
            }
            settingValue = SystemSetting.SettingValue;
            return settingValue;
        }
        /// <summary>
        /// PSHandle is rooted at rhRoot, so its queries run against the ECO space type that the
        /// constructor assigns to rhRoot.
        /// </summary>
        private void InitializeComponent() {
            rhRoot = new Elrevia.Eco.Handles.ReferenceHandle();
            PSHandle = new Elrevia.Eco.Handles.OclPSHandle();
            PSHandle.MaxAnswers = 1;
            ((Elrevia.Eco.Handles.RootedHandle)PSHandle).RootHandle = (Elrevia.Eco.Handles.ElementHandle)rhRoot;
        }
        public TUtility() => InitializeComponent();
        public TUtility(IHireEcoSpace aEcoSpace) {
            InitializeComponent();
            fEcoSpace = aEcoSpace;
            ((Elrevia.Eco.Handles.RootHandle)rhRoot).EcoSpaceType = ((object)EcoSpace).GetType();
            // Upper-casing makes the check case-blind: a product named "HireServer" becomes
            // "HIRESERVER", which contains "SERVER", so AppInfo stays null.
            string productName = System.Windows.Forms.Application.ProductName.ToUpper();
            if (productName.IndexOf("SERVER") == -1 && productName.Length > 0) AppInfo = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public IHireEcoSpace EcoSpace {
            get => fEcoSpace;
        }
        /// <summary>
        /// ExistingVersion is used only to seed a missing setting; the call also fills
        /// SystemSetting.
        /// </summary>
        public string GetCurrentAppVersion(string ExistingVersion) => GetTextSetting("CurrentAppVersion", ExistingVersion);
        /// <summary>
        /// Returns the next value of a named counter. An existing setting is parsed as an integer,
        /// raised by one, saved and returned, so a stored "10005" gives "10006". A missing setting
        /// is created with DefaultValue, and that value comes back unchanged, so the first customer
        /// number is "10000" and the next is "10001". A value that is not an integer makes
        /// Convert.ToInt32 throw, and nothing is saved.
        /// </summary>
        public string GetSetting(string SettingName, string DefaultValue) {
            CoreClassesUnit.SystemSettings setting;
            string settingValue = "????";
            // The lock is taken on this instance, so it orders only the callers that share the
            // same TUtility.
            System.Threading.Monitor.Enter((object)this);
            try {
                Elrevia.Eco.ObjectRepresentation.IElement element = EcoSpace.OclService.Evaluate(string.Concat("SystemSettings.AllInstances->select(SettingName = '", SettingName, "')->First"));
                if ((object)element.AsObject != null && element.AsObject is CoreClassesUnit.SystemSettings) {
                    setting = element.AsObject as CoreClassesUnit.SystemSettings;
                    // Unloads the setting before reading SettingValue, so the increment starts
                    // from a freshly loaded value rather than from the copy held in memory.
                    EcoSpace.PersistenceService.Unload((Elrevia.Eco.ObjectRepresentation.IObject)setting.AsIObject());
                    setting.SettingValue = System.Convert.ToString(System.Convert.ToInt32(setting.SettingValue) + 1);
                    EcoSpace.UpdateDatabase();
                } else {
                    setting = new CoreClassesUnit.SystemSettings((Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider)EcoSpace);
                    setting.SettingName = SettingName;
                    setting.SettingValue = DefaultValue;
                    EcoSpace.UpdateDatabase();
                }
            } finally {
                System.Threading.Monitor.Exit((object)this);
            }
            settingValue = setting.SettingValue;
            return settingValue;
        }
        /// <summary>
        /// Group and customer numbers start at 10000, while staff and stock codes below start at
        /// 10.
        /// </summary>
        public string GetNewGroupNumber() => GetSetting("GroupNumber", "10000");
        public string GetNewCustomerNumber() => GetSetting("CustomerNumber", "10000");
        public string GetNewStaffCode() => GetSetting("StaffCode", "10");
        public string GetNewStockCode() => GetSetting("StockCode", "10");
        /// <summary>
        /// Looks for one customer with the exact number. On a match it shows an error box with the
        /// number and full name and returns true. The box appears whenever a match is found,
        /// whatever DisplayMessage holds.
        /// </summary>
        public bool CustomerNumberAlreadyExists(string aCustomerNumber, bool DisplayMessage) {
            object found;
            CoreClassesUnit.Customer customer;
            bool exists = false;
            found = EvaluateOclInDB(string.Concat("Customer.AllInstances->select(CustomerNumber = '", aCustomerNumber, "')"), 1);
            if (found != null && found is CoreClassesUnit.Customer) {
                customer = found as CoreClassesUnit.Customer;
                EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox(string.Concat(new string[]{"This Customer Number Has Already Been Used\rCustomer Number: ", customer.CustomerNumber, "\r", "Customer Name: ", ((CoreClassesUnit.Person)customer).FullName}));
                exists = true;
            }
            return exists;
        }
        /// <summary>
        /// Checks the description first and checks the code only when the description is free and
        /// the code is non-empty, so at most one error box appears. The description query keeps
        /// inactive stock, while the code check goes through GetStockFromStockcode, which drops
        /// inactive stock and packages.
        /// </summary>
        public bool StockAlreadyExists(string aStockCode, string aStockDescription) {
            object found;
            CoreClassesUnit.Stock stock;
            bool exists = false;
            found = EvaluateOclInDB(string.Concat("Stock.AllInstances->select(StockDescription = '", aStockDescription, "')"), 1);
            if (found != null && found is CoreClassesUnit.Stock) {
                stock = found as CoreClassesUnit.Stock;
                EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox(string.Concat(new string[]{"This Stock Description Has Already Been Used\rStock Code: ", stock.StockCode, "\r", "Stock Description: ", stock.StockDescription}));
                exists = true;
            } else if (aStockCode.Length > 0) {
                stock = GetStockFromStockcode(aStockCode);
                if ((object)stock != null) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox(string.Concat(new string[]{"This Stock Code Has Already Been Used\rStock Code: ", stock.StockCode, "\r", "Stock Description: ", stock.StockDescription}));
                    exists = true;
                }
            }
            return exists;
        }
        /// <summary>
        /// Same filter as GetStockFromStockcode, so inactive stock and packages do not count, and
        /// no message is shown.
        /// </summary>
        public bool StockCodeAlreadyExists(string aStockCode) {
            CoreClassesUnit.Stock stock;
            bool exists = false;
            stock = GetStockFromStockcode(aStockCode);
            if ((object)stock != null) exists = true;
            return exists;
        }
        /// <summary>
        /// Returns null when no barcode matches or when the active filters exclude the barcode.
        /// </summary>
        public CoreClassesUnit.StockItem GetStockItemFromBarcode(string aBarcodeNumber) {
            CoreClassesUnit.Barcode barcode;
            CoreClassesUnit.StockItem stockItem = null;
            barcode = GetBarcodeFromBarcodeNumber(aBarcodeNumber);
            if ((object)barcode != null) stockItem = barcode.ParentStockItem;
            return stockItem;
        }
        public CoreClassesUnit.Barcode GetBarcodeFromBarcodeNumber(string aBarcodeNumber) {
            object found;
            CoreClassesUnit.Barcode barcode = null;
            // The barcode, its stock item and that item's parent stock must all be active for a
            // match.
            found = EvaluateOclInDB("Barcode.AllInstances->select(BarcodeNumber = '" + aBarcodeNumber + "')->reject(NotActive)->reject(ParentStockItem.NotActive)->reject(ParentStockItem.ParentStock.NotActive)", 1);
            if (found != null && found is CoreClassesUnit.Barcode) barcode = found as CoreClassesUnit.Barcode;
            return barcode;
        }
        public CoreClassesUnit.Stock GetStockFromStockcode(string aStockcode) {
            object found;
            CoreClassesUnit.Stock stock = null;
            // With maxObjects -1, EvaluateOclInDB returns the whole list when there is more than
            // one object, so the branches below handle both a single object and a list.
            found = EvaluateOclInDB("Stock.AllInstances->select(Stockcode = '" + aStockcode + "')->reject(NotActive)", -1);
            // Packages also count as Stock here, so they are skipped. For matches [Package P,
            // Stock S] the loop returns S; if every match is a package, the result is null.
            if (found != null && found is CoreClassesUnit.Stock && !(found is CoreClassesUnit.Package)) stock = found as CoreClassesUnit.Stock; else if (found != null && found is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                Elrevia.Eco.ObjectRepresentation.IObjectList list = (Elrevia.Eco.ObjectRepresentation.IObjectList)found;
                int count = ((Elrevia.Eco.ObjectRepresentation.IObjectContainer)list).Count;
                for (int index = 0; index < count; index++) {
                    if (!(((Elrevia.Eco.ObjectRepresentation.IElement)list[index]).AsObject is CoreClassesUnit.Package)) {
                        stock = ((Elrevia.Eco.ObjectRepresentation.IElement)list[index]).AsObject as CoreClassesUnit.Stock;
                        break;
                    }
                }
            }
            return stock;
        }
        public bool GroupNumberAlreadyExists(string aGroupNumber) {
            object found;
            bool exists = false;
            // A group number counts as used when any Hire object carries it.
            found = EvaluateOclInDB("Hire.AllInstances->select(GroupNumber = '" + aGroupNumber + "')", 1);
            if (found != null && found is CoreClassesUnit.Hire) exists = true;
            return exists;
        }
        /// <summary>
        /// Returns the first HireLocation. If there is none, it builds a default one that this
        /// method does not save with UpdateDatabase.
        /// </summary>
        public CoreClassesUnit.HireLocation GetHireLocationObject() {
            CoreClassesUnit.HireLocation location = null;
            object found = EvaluateOclInDB("HireLocation.AllInstances", 1);
            if (found != null && found is CoreClassesUnit.HireLocation) location = found as CoreClassesUnit.HireLocation;
            if ((object)location == null) {
                location = new CoreClassesUnit.HireLocation((Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider)EcoSpace);
                ((CoreClassesUnit.Person)location).FirstName = "JaldeNo by EvsaTo";
                location.AgreementTerms1 = "All Prices Include GST. Please Read terms & conditions, return all gear on time, in good clean condtion. ** Chains must be tried on your car before leaving for the snow.";
            }
            return location;
        }
        public CoreClassesUnit.Staff GetStaffFromCode(string aStaffCode) {
            object found;
            CoreClassesUnit.Staff staff = null;
            // Inactive staff are filtered out inside the select, so an inactive code gives null.
            found = EvaluateOclInDB("Staff.AllInstances->select((StaffCode = '" + aStaffCode + "') and (not NotActive))", 1);
            if (found != null && found is CoreClassesUnit.Staff) staff = found as CoreClassesUnit.Staff;
            return staff;
        }
        /// <summary>
        /// Passes -1 so that a non-empty result comes back as the list itself rather than as its
        /// first object.
        /// </summary>
        public object EvaluateOclInDB(string oclExpression) => EvaluateOclInDB(oclExpression, -1);
        /// <summary>
        /// The result can take four shapes: null when nothing is found or the list is empty; the
        /// first object when maxObjects is 1; the list itself for any other maxObjects; or the
        /// element's object when the result is not a list. Callers tell these apart with type
        /// checks.
        /// </summary>
        public object EvaluateOclInDB(string oclExpression, int maxObjects) {
            object result = null;
            PSHandle.Expression = oclExpression;
            PSHandle.MaxAnswers = maxObjects;
            PSHandle.Execute();
            var element = ((Elrevia.Eco.Handles.ElementHandle)PSHandle).Element;
            if ((object)element != null) {
                if ((object)element is Elrevia.Eco.ObjectRepresentation.IObjectList) {
                    Elrevia.Eco.ObjectRepresentation.IObjectList list = (Elrevia.Eco.ObjectRepresentation.IObjectList)(object)element;
                    if (((Elrevia.Eco.ObjectRepresentation.IObjectContainer)list).Count > 0) {
                        if (maxObjects == 1) result = ((Elrevia.Eco.ObjectRepresentation.IElement)list[0]).AsObject; else result = list;
                    }
                } else result = element.AsObject;
            }
            return result;
        }
        /// <summary>
        /// Tries the main customer number first and then an additional number, which resolves to
        /// its parent customer. An error box is shown and null returned only when both lookups
        /// fail.
        /// </summary>
        public CoreClassesUnit.Customer GetCustomerFromNumber(string aCustomerNumber) {
            object found;
            CoreClassesUnit.Customer customer;
            CoreClassesUnit.Customer result = null;
            customer = null;
            found = EvaluateOclInDB(string.Concat("Customer.AllInstances->select(CustomerNumber = '", aCustomerNumber, "')"), 1);
            if (found != null && found is CoreClassesUnit.Customer) {
                customer = found as CoreClassesUnit.Customer;
                result = customer;
            }
            if ((object)customer == null) {
                found = EvaluateOclInDB(string.Concat("AdditionalNumber.AllInstances->select(AdditionalCustomerNumber = '", aCustomerNumber, "')"), 1);
                if (found != null && found is CoreClassesUnit.AdditionalNumber) {
                    CoreClassesUnit.AdditionalNumber additionalNumber = found as CoreClassesUnit.AdditionalNumber;
                    customer = additionalNumber.ParentCustomer;
                    result = customer;
                }
            }
            if ((object)customer == null) EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("No Customer Found for this Number");
            return result;
        }
        public void SetCurrentAppVersion(string NewVersion) {
            if ((object)SystemSetting == null) GetCurrentAppVersion("1.0.0.0");
            SystemSetting.SettingValue = NewVersion;
            EcoSpace.UpdateDatabase();
        }
        /// <summary>
        /// Ten digits become 4-3-3 groups, so "0412345678" gives "0412 345 678", and eight digits
        /// become "1234 5678". A 12-character string with spaces at positions 4 and 8 is taken as
        /// already formatted and returned unchanged. Anything else gets a leading "*", so "12345"
        /// gives "*12345".
        /// </summary>
        public string FormatMobileNumber(string unFormattedNumber) {
            System.Text.RegularExpressions.Match match;
            if (System.Text.RegularExpressions.Regex.IsMatch(unFormattedNumber, "^\\d{10}$")) {
                match = System.Text.RegularExpressions.Regex.Match(unFormattedNumber, "^?(\\d{4})?(\\d{3})?(\\d{3})$");
                return string.Concat(new string[]{match.Groups[1].ToString(), " ", match.Groups[2].ToString(), " ", match.Groups[3].ToString()});
            } else if (System.Text.RegularExpressions.Regex.IsMatch(unFormattedNumber, "^\\d{8}$")) {
                match = System.Text.RegularExpressions.Regex.Match(unFormattedNumber, "^?(\\d{4})?(\\d{4})$");
                return string.Concat(match.Groups[1].ToString(), " ", match.Groups[2].ToString());
            } else if (unFormattedNumber.Length == 12 && unFormattedNumber.Substring(4, 1) == " " && unFormattedNumber.Substring(8, 1) == " ") return unFormattedNumber; else return string.Concat("*", unFormattedNumber);
        }
        protected override void Dispose(bool disposing) => base.Dispose(disposing);
    }
}
