/*
 * TCountry keeps the country name and derives from it the state codes, the path of that country's
 * postcode CSV and a set of locale flags for metric units, taxes, zip codes and cell phone
 * wording. SetCountry is the one place that refreshes the stored state list and file path, and the
 * CountryName setter goes through it, so both always match the current name. The date format flag
 * depends only on the current culture and is fixed at construction. THeight carries a
 * feet-and-inches result, and TLocation holds suburb, postcode and state rows ordered by suburb,
 * then postcode.
 */
namespace EvsaTo.JaldeNo {
    public class TCountry {
        internal string FCountryName;
        internal System.IO.FileInfo FAppInfo;
        internal string FFileName;
        internal object[] FCountryList;
        internal object[] FStateList;
        internal string FLocationFileName;
        internal bool FNonAustralianDateFormat;
        public string DateFormat;
        /// <summary>
        /// Name comparisons are exact and case-sensitive; New Zealand, the United Kingdom, Japan
        /// and any unlisted name get a single empty entry, so a list bound to it shows one blank
        /// item rather than none.
        /// </summary>
        internal object[] GetStateList() {
            if (FCountryName == "Australia") {
                return new object[]{"ACT", "NSW", "NT", "QLD", "SA", "TAS", "VIC", "WA", "OTHER"};
            } else if (FCountryName == "United States") {
                return new object[]{
                    "AL", "AK", "AS", "AZ", "AR", "CA", "CO", "CT", "DE", "DC",
                    "FL", "GA", "GU", "HI", "ID", "IL", "IN", "IA", "KS", "KY",
                    "LA", "ME", "MD", "MH", "MA", "MI", "FM", "MN", "MS", "MO",
                    "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND", "MP",
                    "OH", "OK", "OR", "PW", "PA", "PR", "RI", "SC", "SD", "TN",
                    "TX", "UT", "VT", "VA", "VI", "WA", "WV", "WI", "WY"};
            } else if (FCountryName == "Canada") {
                return new object[]{"AB", "BC", "MN", "NB", "NL", "NS", "NT", "NU", "ON", "PE", "QC", "SK", "YU"};
            } else {
                return new object[]{""};
            }
        }
        internal object[] GetCountryList() {
            return new object[]{"Australia", "Canada", "New Zealand", "United Kingdom", "United States", "Japan"};
        }
        /// <summary>
        /// The file sits beside the executable; a name not listed leaves the result null.
        /// </summary>
        internal string GetLocationFileName() {
            string fileName = null;
            if (FCountryName == "New Zealand") fileName = string.Concat(FAppInfo.DirectoryName, "\\", "NzPostcode.csv");
            else if (FCountryName == "Australia") fileName = string.Concat(FAppInfo.DirectoryName, "\\", "Postcode.csv");
            else if (FCountryName == "Canada") fileName = string.Concat(FAppInfo.DirectoryName, "\\", "CanadaPostcode.csv");
            else if (FCountryName == "United States") fileName = string.Concat(FAppInfo.DirectoryName, "\\", "ZipCode.csv");
            else if (FCountryName == "United Kingdom") fileName = string.Concat(FAppInfo.DirectoryName, "\\", "UkPostcode.csv");
            else if (FCountryName == "Japan") fileName = string.Concat(FAppInfo.DirectoryName, "\\", "JapanCodes.csv");
            return fileName;
        }
        internal bool GetNonAustralianDateFormat() => FNonAustralianDateFormat;
        /// <summary>
        /// FAppInfo must be set before SetCountry, because GetLocationFileName reads its
        /// DirectoryName.
        /// </summary>
        public TCountry([System.Runtime.InteropServices.In] string aCountry) {
            FAppInfo = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
            FCountryList = GetCountryList();
            SetCountry(aCountry);
            DateFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // The flag is false only for these day-first patterns; a culture whose short pattern
            // is "M/d/yyyy" gives true.
            FNonAustralianDateFormat = !(DateFormat == "d/MM/yyyy" || DateFormat == "dd/MM/yyyy" || DateFormat == "d/M/yyyy");
        }
        public bool LocationFileExists() {
            if (!System.IO.File.Exists(FLocationFileName)) new System.IO.FileInfo(FLocationFileName);
            return true;
        }
        /// <summary>
        /// File.CreateText creates the file or overwrites an existing one, so calling this empties
        /// any postcode data already there.
        /// </summary>
        public System.IO.StreamWriter GetLocationFile() => System.IO.File.CreateText(FLocationFileName);
        /// <summary>
        /// Integer division and remainder: 70 gives 5 feet 10 inches; C# truncates toward zero, so
        /// -14 gives -1 feet and -2 inches.
        /// </summary>
        public THeight ConvertInchesToFeetAndInches(int aInches) {
            THeight height;
            height.Feet = aInches / 12;
            height.Inches = aInches % 12;
            return height;
        }
        /// <summary>
        /// Keeps the name, state list and location file in step; the flag properties read
        /// FCountryName directly each time.
        /// </summary>
        public void SetCountry([System.Runtime.InteropServices.In] string Value) {
            FCountryName = Value;
            FStateList = GetStateList();
            FLocationFileName = GetLocationFileName();
        }
        /// <summary>
        /// Only "United States" is non-metric; any other name, empty included, counts as metric.
        /// </summary>
        public bool IsMetric() {
            bool metric = true;
            if (FCountryName == "United States") metric = false;
            return metric;
        }
        public bool GetShowTaxes() {
            if (FCountryName == "United States") return true; else return false;
        }
        /// <summary>
        /// True for the United States and Canada, where the wording uses cell rather than mobile.
        /// </summary>
        public bool CellNotMobile() {
            bool useCell = false;
            if (FCountryName == "United States" || FCountryName == "Canada") useCell = true;
            return useCell;
        }
        public bool UseZipCode() {
            bool useZip = false;
            if (FCountryName == "United States") useZip = true;
            return useZip;
        }
        public bool UseStateTax() {
            bool useStateTax = false;
            if (FCountryName == "United States") useStateTax = true;
            return useStateTax;
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public object[] CountryList {
            get => FCountryList;
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public object[] StateList {
            get => FStateList;
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CountryName {
            get => FCountryName;
            [param: System.Runtime.InteropServices.In]
            set => SetCountry(value);
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public string LocationFileName {
            get => FLocationFileName;
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool UseMetric {
            get => IsMetric();
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool ShowTaxes {
            get => GetShowTaxes();
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool NonAustralianDateFormat {
            get => GetNonAustralianDateFormat();
        }
    }
    /// <summary>
    /// Filled field by field by ConvertInchesToFeetAndInches; both fields are plain ints with no
    /// range check.
    /// </summary>
    public struct THeight {
        public int Feet;
        public int Inches;
    }
    public class TLocation : System.IComparable {
        public string Suburb;
        public string Postcode;
        public string State;
        public TLocation() {
        }
        /// <summary>
        /// A string argument is compared with Suburb alone, so a suburb name can be matched against
        /// a TLocation. A null argument or one of another type counts as equal (0). Otherwise the
        /// ordinal order is Suburb first, then Postcode.
        /// </summary>
        public int CompareTo(object o) {
            if (o is string) return string.CompareOrdinal(Suburb, (string)o);
            if (o == null) return 0; else if (!object.Equals((object)o.GetType(), (object)GetType())) return 0; else {
                TLocation other = o as TLocation;
                if (string.CompareOrdinal(Suburb, other.Suburb) < 0) return -1; else if (string.CompareOrdinal(Suburb, other.Suburb) > 0) return 1; else if (string.CompareOrdinal(Postcode, other.Postcode) < 0) return -1; else if (string.CompareOrdinal(Postcode, other.Postcode) > 0) return 1; else return 0;
            }
        }
    }
}
