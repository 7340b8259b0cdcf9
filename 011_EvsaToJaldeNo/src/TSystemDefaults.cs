/*
 * Holds the hire program's settings in memory and keeps them in step with two stores: the
 * JaldeNo.exe.config file for the register number, cash drawer, printer and docket logo values,
 * and SystemSettings objects in the EcoSpace database for the rest. The constructor opens the
 * config file and runs LoadData. LoadData reads each value, creates any missing database setting
 * with its default, builds the Country object and then fills the customer pick lists. Each
 * property getter returns a cached field, and its setter goes through a Set method that updates
 * the field and writes the value back to its store. The first-name, last-name and referrer lists
 * come from text files, and the suburb list from Country's location file; when these do not all
 * load, the lists are rebuilt from every Customer object and written back.
 */
namespace EvsaTo.JaldeNo
{
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectRepresentation;
using Configuration;
using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;
using EvsaTo.Text;

	[TUnitName("EvsaTo.JaldeNo.SystemDefaults")]
	public partial class TSystemDefaults
	{
		/// <summary>
		/// Each F-prefixed field caches one setting loaded by LoadData. The matching property
		/// returns it, and its Set method changes it and saves the new value, so a field matches
		/// its store only while writes go through those methods.
		/// </summary>
		internal bool FAllowAdditionOfStockHeaders;

		internal int FAskForCustomerConfirmationDays;

		internal bool FAskToAddBarcodes;

		internal bool FAskToDeleteCreditCardBonds;

		internal bool FAskToImport;

		internal int FAgreementHeaderHeight;

		internal int FAgreementPrintQty;

		internal string FAgreementPrinter;

		/// <summary>
		/// Points at the running executable. GetFile uses its DirectoryName, so the name and
		/// referrer files are written beside the program.
		/// </summary>
		internal FileInfo FAppInfo;

		internal bool FAutoPickup;

		internal string FCashDrawerOpenCode;

		internal string FCashDrawerPort;

		internal bool FCashDrawerFitted;

		internal bool FChildPriceFromDIN;

		/// <summary>
		/// Upper-cased first names kept in ascending order, because UpdateList finds insertion
		/// points with BinarySearch. LoadData creates it empty just before SetCustomerLists fills
		/// it.
		/// </summary>
		internal ArrayList FFirstNameList;

		internal string FDefaultAddressState;

		internal bool FDefaultPaymentAmountToBalance;

		internal bool FDINUnder10Correction;

		internal string FDocketLogo;

		internal string FDocketPrinterEjectCode;

		internal string FDocketPrinterFullCutCode;

		internal string FDocketPrinterName;

		internal string FDocketPrinterPartialCutCode;

		internal int FFindScreenDelay;

		internal int FFindScreenPickupDaysEnd;

		internal int FFindScreenPickupDaysStart;

		internal bool FFormalWearHire;

		internal bool FHideDefaultDiscount;

		internal bool FIncludePickupDay;

		internal bool FIncludeReturnDay;

		internal ArrayList FLastNameList;

		internal string FLabelPrinter;

		internal int FMaximumAgeForChild;

		internal string FPickupDayPriorTime;

		internal bool FPreBookings;

		internal bool FPrintAgreementHeader;

		internal bool FPromptForBondAtPickup;

		internal ArrayList FReferrerList;

		internal int FRegisterNumber;

		internal bool FScanDINInfo;

		internal bool FShowDaysInNewHireScreen;

		internal bool FShowHolidayAddress;

		internal bool FShowQtyAvailable;

		internal bool FShowReferrer;

		internal bool FSortStockBySize;

		/// <summary>
		/// Holds TLocation objects rather than strings, kept ordered by suburb so
		/// UpdateLocationList can BinarySearch it with a suburb string.
		/// </summary>
		internal ArrayList FSuburbList;

		/// <summary>
		/// Stays 0 when Country.ShowTaxes is false at load time; otherwise it is parsed from the
		/// TaxRate setting.
		/// </summary>
		internal double FTaxRate;

		internal bool FUseCashBond;

		internal bool FUseDefaultTender;

		internal bool FUseExtraDays;

		internal bool FUseInAdditionToPackagePrice;

		/// <summary>
		/// Reader and writer for the config file, pointed at the appSettings section in the
		/// constructor. Only the register, cash drawer, printer and docket logo getters and setters
		/// use it.
		/// </summary>
		internal Configuration.ConfigSettings config;

		public bool LiteVersion;

		public bool MultiUser;

		/// <summary>
		/// Byte form of FCashDrawerOpenCode, rebuilt by GetOpenCodes. It starts as an empty array,
		/// so it is not null even when no code has been parsed.
		/// </summary>
		public byte[] DrawerOpenCodes;

		/// <summary>
		/// Built in LoadData from the SystemCountry setting. It supplies the tax switch, the state
		/// list, and the location file name and writer, so no code that uses those may run before
		/// LoadData creates it.
		/// </summary>
		public TCountry Country;

		/// <summary>
		/// Object space used for every OCL lookup and database update. It must be set before
		/// LoadData runs, because every database setting read goes through the EcoSpace property.
		/// </summary>
		protected internal IHireEcoSpace fEcoSpace;

		/// <summary>
		/// Stores the object space, records the executable path and an empty drawer code array,
		/// then opens the config file and loads every setting. The inner catch turns a LoadData
		/// failure into its own exception. That throw happens inside the outer try, so the outer
		/// catch replaces it, and in both cases the caller receives the "Failed to open" message.
		/// </summary>
		public TSystemDefaults(IHireEcoSpace aEcoSpace)
		{
			IHireEcoSpace tmpEcoSpace;
			byte[] tmpOpenCodes;

			tmpEcoSpace = aEcoSpace;
			// Must come before LoadData, whose setting reads reach the database through EcoSpace.
			fEcoSpace = tmpEcoSpace;

			FAppInfo = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);

			tmpOpenCodes = new byte[0];
			DrawerOpenCodes = tmpOpenCodes;
			try
			{
				// open config file.
				config = new Configuration.ConfigSettings("JaldeNo.exe.config");
				// All later GetValue and SetValue calls read and write keys in this section.
				config.SectionName = "appSettings";

				try
				{
					LoadData();
				}
				catch (Exception e)
				{
					throw new Exception("Failed to Load Settings from Config File");
				}
			}
			catch (Exception e)
			{
				throw new Exception("Failed to open JaldeNo.exe.config File");
			}
		}

		[Browsable(false)]
		public IHireEcoSpace EcoSpace
		{

			get {return fEcoSpace;}
		}

		/// <summary>
		/// Overwrites the name and referrer files beside the executable. The location file is
		/// written only when Country.LocationFileExists() returns true. StoreListToFile reports its
		/// own failures as false and those results are not checked here; any exception from the
		/// Country calls stops the remaining writes and is ignored.
		/// </summary>
		public void StoreLists()
		{
			try
			{
				StoreListToFile(FFirstNameList, "FirstNameList.txt");
				StoreListToFile(FLastNameList, "LastNameList.txt");

				StoreListToFile(FReferrerList, "ReferrerList.txt");

				if (Country.LocationFileExists())
				{
					StoreLocationListToFile(FSuburbList);

				}
			}
			catch (Exception e)
			{

			}
		}

		/// <summary>
		/// Writes each entry's text on its own line, in list order, to a file that GetFile creates
		/// afresh. Returns true after a full write and false if creating or writing fails. The
		/// finally closes the writer even when a write throws, and the catch then turns that
		/// failure into false.
		/// </summary>
		internal bool StoreListToFile(ArrayList list, string filename)
		{
			bool result;
			StreamWriter fp;

			try
			{
				fp = GetFile(filename);
				try
				{
					// Runs from index 0 to Count - 1, so an empty list produces an empty file.
					for (int _to = list.Count - 1, i1 = 0; i1 <= _to; i1++)
					{
						fp.WriteLine(list[i1]);
					}
					fp.Flush();
					result = true;
				}
				finally
				{
					fp.Close();
				}
			}
			catch (Exception e)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes one "Postcode,Suburb,State" line per TLocation to the writer that
		/// Country.GetLocationFile returns. For example, postcode 1234, suburb NORTHSIDE and state
		/// AB becomes "1234,NORTHSIDE,AB". LoadLocationsFromFile reads the columns back as fields
		/// 0, 1 and 2, so the two methods must change together.
		/// </summary>
		internal bool StoreLocationListToFile(ArrayList list)
		{
			bool result;
			StreamWriter fp;
			TLocation location;

			try
			{
				fp = Country.GetLocationFile();
				try
				{
					for (int _to = list.Count - 1, i1 = 0; i1 <= _to; i1++)
					{
						// An element that is not a TLocation becomes null here and throws on the
						// next line; the outer catch turns that into false.
						location = list[i1] as TLocation;
						fp.WriteLine(location.Postcode + "," + location.Suburb + "," + location.State);
					}
					fp.Flush();
					result = true;
				}
				finally
				{
					fp.Close();
				}
			}
			catch (Exception e)
			{
				result = false;
			}
			return result;
		}

		public object[] GetStateList()
		{
			return Country.StateList;
		}

		/// <summary>
		/// Appends one TLocation per CSV line of Country.LocationFileName to list, and returns true
		/// once the reader signals the end with a null line. When the file is absent it returns
		/// false and leaves the list untouched. When the reader cannot be built it shows an error
		/// box and returns false. Each line needs at least three fields; a shorter line throws out
		/// of the method.
		/// </summary>
		internal bool LoadLocationsFromFile(ArrayList list)
		{
			bool result;
			string[] data;
			TLocation location;
			string filename;
			CSVReader reader;

			result = false;
			filename = Country.LocationFileName;

			if (System.IO.File.Exists(filename))
			{
				try
				{
					reader = new CSVReader(filename);
				}
				catch (Exception e)
				{
					uUtilities.GraniteErrorBox("Unable to Open " + filename);
					return result;
				}
				while (true)
				{
					data = reader.GetCSVLine();
					if (data == null)
					{
						break;
					}
					location = new TLocation();
					location.Postcode = data[0];
					location.Suburb = data[1];
					location.State = data[2];
					list.Add(location);
				}
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Appends every line of filename to list, unchanged and including blank lines, and returns
		/// true; a missing file leaves the list untouched and returns false. The path is used as
		/// given, so a relative name resolves against the current directory, while StoreListToFile
		/// writes through GetFile into the executable's directory.
		/// </summary>
		internal bool LoadListFromFile(ArrayList list, string filename)
		{
			bool result;
			FileStream fs;
			StreamReader fp;
			string line;
			result = false;

			if (System.IO.File.Exists(filename))
			{
				fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
				try
				{
					fp = new StreamReader(fs);
					try
					{
						// Peek returns -1 at the end of the stream, which ends the loop.
						while (fp.Peek() >= 0)
						{
							line = fp.ReadLine();
							list.Add(line);
						}
						result = true;
					}
					finally
					{
						// Closing the reader also closes fs; the later Close on the same stream
						// has no further effect.
						fp.Close();
					}
				}
				finally
				{
					fs.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Fills the four pick lists from their files. When the location file or either name file
		/// fails to load, it rebuilds the lists from every Customer object and writes them all back
		/// through StoreLists. Referrers come only from their file and are sorted in either case.
		/// </summary>
		internal void SetCustomerLists()
		{
			bool locationLists = LoadLocationsFromFile(FSuburbList);

			// Because && short-circuits, the last-name file is read only if the first-name file
			// loaded. With no first-name file, the last-name list starts empty and is filled from
			// customers alone.
			bool firstlast = LoadListFromFile(FFirstNameList, "FirstNameList.txt") && LoadListFromFile(FLastNameList, "LastNameList.txt");

			IElement element;
			IObjectList list;
			Customer customer;
			string first;
			string last;

			LoadListFromFile(FReferrerList, "ReferrerList.txt");
			FReferrerList.Sort();

			// The rebuild path sorts first because UpdateList and UpdateLocationList insert by
			// BinarySearch, which needs ascending order. Entries already loaded from files are
			// kept, and customer values are merged into them without duplicates.
			if (! (locationLists && firstlast))
			{
				FFirstNameList.Sort();
				FLastNameList.Sort();
				FSuburbList.Sort();
				// OCL query for all Customer instances. A result that is not an IObjectList skips
				// the merge, but StoreLists still runs.
				element = EcoSpace.OclService.Evaluate("Customer.AllInstances");
				// An exception from any customer, such as a null name failing on Trim, stops the
				// loop. Entries merged before that stay in the lists and are still stored.
				try{
					if (element is IObjectList)
					{
						list = element as IObjectList;
						for (int _to = list.Count - 1, i1 = 0; i1 <= _to; i1++)
						{
							customer = list[i1].AsObject as Customer;
							// Names are trimmed and upper-cased before merging, so " smith " and
							// "SMITH" become one entry; blank names are skipped.
							first = customer.FirstName.Trim().ToUpper();
							if (first.Length > 0)
							UpdateList(FFirstNameList, first);
							last = customer.LastName.Trim().ToUpper();
							if (last.Length > 0)
							UpdateList(FLastNameList, last);
							// Suburbs are merged only when the location file did not load, so a
							// loaded location file is not extended from customer data.
							if (!locationLists && customer.Suburb.Length > 0)
							UpdateLocationList(FSuburbList, customer);
						}
					}
				}catch(Exception e){

				}
				// Runs only on the rebuild path, so lists that all loaded from files are not
				// rewritten.
				StoreLists();
			}
		}

		/// <summary>
		/// Inserts value at its sorted position unless an equal entry is already there; the list
		/// must be sorted ascending beforehand. When the value is absent, BinarySearch returns the
		/// bitwise complement of the insertion point. For example, with ["ADAMS","JONES"] and
		/// "BROWN" it returns -2, and -(-2) - 1 = 1 places BROWN between them. The search uses
		/// value.ToUpper() but the inserted string is value as passed, which SetCustomerLists has
		/// already upper-cased.
		/// </summary>
		public void UpdateList(ArrayList list, string value)
		{
			int index;

			index = list.BinarySearch(value.ToUpper());
			if (index < 0)
			{
				index = - index - 1;
				// Insert at Count would also append; either branch puts a value that sorts after
				// every entry at the end.
				if (index >= list.Count)
				list.Add(value);
				else
				list.Insert(index, value);
			}
		}

		/// <summary>
		/// Merges a customer's suburb into the sorted TLocation list. On a match it only fills an
		/// empty state or postcode from the customer and keeps values already set. On a miss it
		/// creates a location with the suburb and state upper-cased and inserts it at the
		/// complement index, as UpdateList does; for example, a return of -4 gives index 3.
		/// </summary>
		public void UpdateLocationList(ArrayList list, Customer aCustomer)
		{
			int c;
			TLocation location;
			// The upper-cased suburb string is searched for in a list of TLocation objects, which
			// compare their suburb against a string.
			c = list.BinarySearch(aCustomer.Suburb.ToUpper());
			if (c >= 0)
			{
				location = list[c] as TLocation;
				if (location.State.Length == 0)
				location.State = aCustomer.State;
				if (location.Postcode.Length == 0)
				location.Postcode = aCustomer.Postcode;
			}
			else{
				location = new TLocation();
				location.Suburb = aCustomer.Suburb.ToUpper();
				location.State = aCustomer.State.ToUpper();
				location.Postcode = aCustomer.Postcode;
				c = - c - 1;
				if (c >= list.Count)
				list.Add(location);
				else
				list.Insert(c, location);
			}
		}

		/// <summary>
		/// Reads every setting into its field, and the order matters. Config-file values come
		/// first, then database settings; GetBooleanSetting and GetStringSetting create any missing
		/// setting with its default, so the first run fills the database. Country is built before
		/// the tax rate, which depends on Country.ShowTaxes. The lists are created just before
		/// SetCustomerLists, which needs both Country and the lists.
		/// </summary>
		internal void LoadData()
		{
			FRegisterNumber = GetRegisterNumber();
			FCashDrawerFitted = GetCashDrawerFitted();
			FCashDrawerPort = GetCashDrawerPort();
			FCashDrawerOpenCode = GetCashDrawerOpenCode();
			FDocketPrinterName = GetDocketPrinterName();
			FDocketPrinterEjectCode = GetDocketPrinterEjectCode();
			FDocketPrinterFullCutCode = GetDocketPrinterFullCutCode();
			FDocketPrinterPartialCutCode = GetDocketPrinterPartialCutCode();
			FLabelPrinter = GetLabelPrinter();
			FAgreementPrinter = GetAgreementPrinter();
			FDocketLogo = GetDocketLogo();
			FIncludePickupDay = GetBooleanSetting("IncludePickupDay", false);
			FIncludeReturnDay = GetBooleanSetting("IncludeReturnDay", false);
			FSortStockBySize = GetBooleanSetting("SortStockBySize", false);
			FHideDefaultDiscount = GetBooleanSetting("HideDefaultDiscount", false);
			FDefaultAddressState = GetStringSetting("DefaultAddressState", "");
			FChildPriceFromDIN = GetBooleanSetting("ChildPriceFromDIN", true);
			FScanDINInfo = GetBooleanSetting("ScanDINInfo", false);
			FShowHolidayAddress = GetBooleanSetting("ShowHolidayAddress", false);
			FShowReferrer = GetBooleanSetting("ShowReferrer", false);
			FShowQtyAvailable = GetBooleanSetting("ShowQtyAvailable", true);
			FUseCashBond = GetBooleanSetting("UseCashBond", true);
			// SettingExists must be checked before GetBooleanSetting, which would create
			// FormalWearHire. The first branch runs only when there is no FormalWearHire setting
			// and the first or second command-line argument contains FORMAL in any case; it flips
			// the five defaults below. Settings that already exist keep their stored values in
			// both branches, because a default applies only when a setting is created.
			if (!SettingExists("FormalWearHire") && (Elrevia.Delphi.Units.System.ParamStr(1).ToUpper().IndexOf("FORMAL") > - 1 || Elrevia.Delphi.Units.System.ParamStr(2).ToUpper().IndexOf("FORMAL") > - 1))
			{
				FFormalWearHire = GetBooleanSetting("FormalWearHire", true);
				FUseExtraDays = GetBooleanSetting("UseExtraDays", false);
				FAskToAddBarcodes = GetBooleanSetting("AskToAddBarcodes", false);
				// This key string must match the one SetUseInAdditionToPackagePrice writes, or the
				// two would refer to different settings.
				FUseInAdditionToPackagePrice = GetBooleanSetting("UseInAddionToPackagePrice", true);
				FShowDaysInNewHireScreen = GetBooleanSetting("ShowDaysInNewHireScreen", false);
			}
			else{
				FFormalWearHire = GetBooleanSetting("FormalWearHire", false);
				FUseExtraDays = GetBooleanSetting("UseExtraDays", true);
				FAskToAddBarcodes = GetBooleanSetting("AskToAddBarcodes", true);
				FUseInAdditionToPackagePrice = GetBooleanSetting("UseInAddionToPackagePrice", false);
				FShowDaysInNewHireScreen = GetBooleanSetting("ShowDaysInNewHireScreen", true);
			}


			FAllowAdditionOfStockHeaders = GetBooleanSetting("AllowAdditionOfStockHeaders", false);
			FDefaultPaymentAmountToBalance = GetBooleanSetting("DefaultPaymentAmountToBalance", true);
			FPromptForBondAtPickup = GetBooleanSetting("PromptForBondAtPickup", false);
			FPrintAgreementHeader = GetBooleanSetting("PrintAgreementHeader", true);
			FDINUnder10Correction = GetBooleanSetting("DINUnder10Correction", false);
			FPreBookings = GetBooleanSetting("PreBookings", true);
			FAskToImport = GetBooleanSetting("AskToImport", true);
			FAskToDeleteCreditCardBonds = GetBooleanSetting("AskToDeleteCreditCardBonds", false);
			FUseDefaultTender = GetBooleanSetting("UseDefaultTender", false);
			// AutoPickup is not a stored setting. It is true unless a file named NoAutoPickup.dll
			// exists in the directory given by frmMain.Utility.AppInfo, and SetAutoPickup changes
			// it only for the current run.
			FAutoPickup = ! (System.IO.File.Exists(frmMain.Utility.AppInfo.DirectoryName + "\\" + "NoAutoPickup.dll"));
			// Numeric settings are stored as strings. A stored value that Convert.ToInt32 cannot
			// parse throws out of LoadData and so out of the constructor; a
			// FindScreenPickupDaysStart of "-7" parses to -7.
			FMaximumAgeForChild = Convert.ToInt32(GetStringSetting("MaximumAgeForChild", "14"));
			FAgreementPrintQty = Convert.ToInt32(GetStringSetting("AgreementPrintQty", "2"));
			FAgreementHeaderHeight = Convert.ToInt32(GetStringSetting("AgreementHeaderHeight", "25"));
			FFindScreenDelay = Convert.ToInt32(GetStringSetting("FindScreenDelay", "850"));
			FFindScreenPickupDaysStart = Convert.ToInt32(GetStringSetting("FindScreenPickupDaysStart", "-7"));
			FFindScreenPickupDaysEnd = Convert.ToInt32(GetStringSetting("FindScreenPickupDaysEnd", "21"));
			FAskForCustomerConfirmationDays = Convert.ToInt32(GetStringSetting("AskForCustomerConfirmationDays", "180"));
			FPickupDayPriorTime = GetStringSetting("PickupDayPriorTime", "2:00PM");
			string countryname = GetStringSetting("SystemCountry", "Australia");
			Country = new TCountry(countryname);
			// When taxes are not shown, the TaxRate setting is neither read nor created and
			// FTaxRate is 0. The string is parsed in the current culture, the same culture
			// SetSetting(double) uses when it writes with ToString.
			if (Country.ShowTaxes)FTaxRate = Convert.ToDouble(GetStringSetting("TaxRate", "2.5")); else FTaxRate = 0;
			FFirstNameList = new ArrayList();
			FLastNameList = new ArrayList();
			FSuburbList = new ArrayList();
			FReferrerList = new ArrayList();


			// Must stay last, because it reads Country.LocationFileName and fills the lists
			// created just above.
			SetCustomerLists();
		}

		/// <summary>
		/// Splits the comma-separated FCashDrawerOpenCode into DrawerOpenCodes, one byte per item;
		/// for example, "10,20" yields {10, 20}. Each item must parse to a value from 0 to 255, or
		/// Convert.ToByte throws. An empty code leaves the previous array in place.
		/// </summary>
		internal void GetOpenCodes()
		{
			string[] ar;


			if (FCashDrawerOpenCode.Length != 0)
			{
				ar = FCashDrawerOpenCode.Split(new char[]{','});
				DrawerOpenCodes = new byte[ar == null ? 0 : ar.Length];
				for (int _to = (ar == null ? 0 : ar.Length) - 1, i1 = 0; i1 <= _to; i1++)
				DrawerOpenCodes[i1] = Convert.ToByte(ar[i1]);
			}
		}

		/// <summary>
		/// Finds the SystemSettings object whose SettingName matches, using an OCL select. It
		/// returns true only for the stored value "1", so "0", "true" or an empty value all read as
		/// false. When no setting exists, it creates one holding "1" or "0" for defaultValue, saves
		/// it with UpdateDatabase and returns the default.
		/// </summary>
		internal bool GetBooleanSetting([In] string SettingName, [In] bool defaultValue)
		{
			bool result;
			CoreClassesUnit.SystemSettings setting;
			CoreClassesUnit.SystemSettings tmpSetting;

			IElement tmpResult;

			tmpResult = EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->first");
			if (tmpResult != null && tmpResult.AsObject is CoreClassesUnit.SystemSettings)
			{
				setting = tmpResult.AsObject as CoreClassesUnit.SystemSettings;
				if (setting.SettingValue == "1")
				result = true;
				else
				result = false;
			}
			else{
				tmpSetting = new CoreClassesUnit.SystemSettings(EcoSpace);
				tmpSetting.SettingName = SettingName;
				if (defaultValue)
				tmpSetting.SettingValue = "1";
				else
				tmpSetting.SettingValue = "0";
				EcoSpace.UpdateDatabase();
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// Finds or creates the named setting and stores "1" for true or "0" for false, the form
		/// GetBooleanSetting reads; UpdateDatabase saves it at once.
		/// </summary>
		internal void SetSetting([In] string SettingName, [In] bool newValue)
		{
			CoreClassesUnit.SystemSettings setting;

			IElement tmpResult;

			tmpResult = EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->first");

			if (tmpResult != null && tmpResult.AsObject is CoreClassesUnit.SystemSettings)
			{
				setting = tmpResult.AsObject as CoreClassesUnit.SystemSettings;
			}
			else{
				setting = new CoreClassesUnit.SystemSettings(EcoSpace);
				setting.SettingName = SettingName;
			}
			if (newValue)
			setting.SettingValue = "1";
			else
			setting.SettingValue = "0";
			EcoSpace.UpdateDatabase();
		}

		/// <summary>
		/// Returns the stored string for SettingName. A missing setting is created with Default,
		/// saved, and the default returned, so later calls find it; callers convert the string
		/// themselves.
		/// </summary>
		internal string GetStringSetting([In] string SettingName, [In] string Default)
		{
			string result;
			CoreClassesUnit.SystemSettings setting;

			IElement tmpResult;

			tmpResult = EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->first");
			if (tmpResult != null && tmpResult.AsObject is CoreClassesUnit.SystemSettings)
			setting = tmpResult.AsObject as CoreClassesUnit.SystemSettings;
			else{
				setting = new CoreClassesUnit.SystemSettings(EcoSpace);
				setting.SettingName = SettingName;
				setting.SettingValue = Default;
				EcoSpace.UpdateDatabase();
			}
			result = setting.SettingValue;
			return result;
		}

		/// <summary>
		/// Same find-or-create-and-save steps as the bool overload, storing the string unchanged.
		/// </summary>
		internal void SetSetting([In] string SettingName, [In] string newValue)
		{
			CoreClassesUnit.SystemSettings setting;

			IElement tmpResult;

			tmpResult = EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->first");

			if (tmpResult != null && tmpResult.AsObject is CoreClassesUnit.SystemSettings)
			setting = tmpResult.AsObject as CoreClassesUnit.SystemSettings;
			else{
				setting = new CoreClassesUnit.SystemSettings(EcoSpace);
				setting.SettingName = SettingName;
			}
			setting.SettingValue = newValue;
			EcoSpace.UpdateDatabase();
		}

		/// <summary>
		/// Stores the integer's decimal text, which LoadData reads back with Convert.ToInt32.
		/// </summary>
		internal void SetSetting([In] string SettingName, [In] int newValue)
		{
			CoreClassesUnit.SystemSettings setting;

			IElement tmpResult;

			tmpResult = EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->first");
			if (tmpResult != null && tmpResult.AsObject is CoreClassesUnit.SystemSettings)
			setting = tmpResult.AsObject as CoreClassesUnit.SystemSettings;
			else{
				setting = new CoreClassesUnit.SystemSettings(EcoSpace);
				setting.SettingName = SettingName;
			}
			setting.SettingValue = newValue.ToString();
			EcoSpace.UpdateDatabase();
		}

		internal void SetSetting([In] string SettingName, [In] double newValue)
		{
			CoreClassesUnit.SystemSettings setting;

			IElement tmpResult;

			tmpResult = EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->first");
			if (tmpResult != null && tmpResult.AsObject is CoreClassesUnit.SystemSettings)
			setting = tmpResult.AsObject as CoreClassesUnit.SystemSettings;
			else{
				setting = new CoreClassesUnit.SystemSettings(EcoSpace);
				setting.SettingName = SettingName;
			}
			setting.SettingValue = newValue.ToString();
			EcoSpace.UpdateDatabase();
		}

		/// <summary>
		/// Each Set method from here on updates its cached field first and then saves through
		/// SetSetting, which writes to the database on every call.
		/// </summary>
		internal void SetShowDaysInNewHireScreen([In] bool Value)
		{
			FShowDaysInNewHireScreen = Value;
			SetSetting("ShowDaysInNewHireScreen", Value);
		}

		internal void SetAgreementHeaderHeight([In] int Value)
		{
			FAgreementHeaderHeight = Value;
			SetSetting("AgreementHeaderHeight", Value);
		}

		internal void SetAgreementPrintQty([In] int Value)
		{
			FAgreementPrintQty = Value;
			SetSetting("AgreementPrintQty", Value);
		}

		internal void SetAskToDeleteCreditCardBonds([In] bool Value)
		{
			FAskToDeleteCreditCardBonds = Value;
			SetSetting("AskToDeleteCreditCardBonds", Value);
		}

		internal void SetChildPriceFromDIN([In] bool Value)
		{
			FChildPriceFromDIN = Value;
			SetSetting("ChildPriceFromDIN", Value);
		}

		internal void SetDefaultAddressState([In] string Value)
		{
			FDefaultAddressState = Value;
			SetSetting("DefaultAddressState", Value);
		}

		internal void SetDefaultPaymentAmountToBalance([In] bool Value)
		{
			FDefaultPaymentAmountToBalance = Value;
			SetSetting("DefaultPaymentAmountToBalance", Value);
		}

		internal void SetDINUnder10Correction([In] bool Value)
		{
			FDINUnder10Correction = Value;
			SetSetting("DINUnder10Correction", Value);
		}

		internal void SetDocketPrinterEjectCode([In] string Value)
		{
			FDocketPrinterEjectCode = Value;
			SetSetting("DocketPrinterEjectCode", Value);
		}

		internal void SetDocketPrinterFullCutCode([In] string Value)
		{
			FDocketPrinterFullCutCode = Value;
			SetSetting("DocketPrinterFullCutCode", Value);
		}

		internal void SetDocketPrinterPartialCutCode([In] string Value)
		{
			FDocketPrinterPartialCutCode = Value;
			SetSetting("DocketPrinterPartialCutCode", Value);
		}

		internal void SetFindScreenDelay([In] int Value)
		{
			FFindScreenDelay = Value;
			SetSetting("FindScreenDelay", Value);
		}

		internal void SetHideDefaultDiscount([In] bool Value)
		{
			FHideDefaultDiscount = Value;
			SetSetting("HideDefaultDiscount", Value);
		}

		internal void SetIncludePickupDay([In] bool Value)
		{
			FIncludePickupDay = Value;
			SetSetting("IncludePickupDay", Value);
		}

		internal void SetIncludeReturnDay([In] bool Value)
		{
			FIncludeReturnDay = Value;
			SetSetting("IncludeReturnDay", Value);
		}

		internal void SetMaximumAgeForChild([In] int Value)
		{
			FMaximumAgeForChild = Value;
			SetSetting("MaximumAgeForChild", Value);
		}

		internal void SetPickupDayPriorTime([In] string Value)
		{
			FPickupDayPriorTime = Value;
			SetSetting("PickupDayPriorTime", Value);
		}

		internal void SetPrintAgreementHeader([In] bool Value)
		{
			FPrintAgreementHeader = Value;
			SetSetting("PrintAgreementHeader", Value);
		}

		internal void SetPromptForBondAtPickup([In] bool Value)
		{
			FPromptForBondAtPickup = Value;
			SetSetting("PromptForBondAtPickup", Value);
		}

		internal void SetSortStockBySize([In] bool Value)
		{
			FSortStockBySize = Value;
			SetSetting("SortStockBySize", Value);
		}

		/// <summary>
		/// The register number, cash drawer, printer and docket logo setters write to the config
		/// file through config.SetValue, not to the database.
		/// </summary>
		internal void SetRegisterNumber([In] int value)
		{
			FRegisterNumber = value;
			config.SetValue("RegisterNumber", value.ToString());
		}

		/// <summary>
		/// mode is always true, so this stores "1" when value is true and "0" otherwise, the text
		/// GetCashDrawerFitted compares against.
		/// </summary>
		internal void SetCashDrawerFitted([In] bool value)
		{
			bool mode = true;
			FCashDrawerFitted = value;
			if (value == mode)
			config.SetValue("CashDrawerFitted", "1");
			else
			config.SetValue("CashDrawerFitted", "0");
		}

		internal void SetCashDrawerPort([In] string value)
		{
			FCashDrawerPort = value;
			config.SetValue("CashDrawerPort", value);
		}

		/// <summary>
		/// GetOpenCodes runs before the config write. If the code does not parse, the exception
		/// leaves the field already changed and nothing written to the config file.
		/// </summary>
		internal void SetCashDrawerOpenCode([In] string value)
		{
			FCashDrawerOpenCode = value;
			GetOpenCodes();
			config.SetValue("CashDrawerOpenCode", value);
		}

		internal void SetAgreementPrinter([In] string value)
		{
			FAgreementPrinter = value;
			config.SetValue("AgreementPrinter", value);
		}

		internal void SetLabelPrinter([In] string value)
		{
			FLabelPrinter = value;
			config.SetValue("LabelPrinter", value);
		}

		internal void SetDocketPrinterName([In] string value)
		{
			FDocketPrinterName = value;
			config.SetValue("DocketPrinterName", value);
		}

		/// <summary>
		/// Written under the key HireDocketLogo.ImageUrl, the same key GetDocketLogo reads.
		/// </summary>
		internal void SetDocketLogo([In] string value)
		{
			FDocketLogo = value;
			config.SetValue("HireDocketLogo.ImageUrl", value);
		}

		/// <summary>
		/// Starts at 1. If reading or converting the config value throws, it writes "1" to the
		/// config file and returns 1.
		/// </summary>
		internal int GetRegisterNumber()
		{
			int result;

			result = 1;
			try
			{
				result = Convert.ToInt32(config.GetValue("RegisterNumber"));
			}
			catch (Exception e)
			{
				config.SetValue("RegisterNumber", "1");
			}
			return result;
		}

		internal void SetTaxRate([In] double Value)
		{
			FTaxRate = Value;
			SetSetting("TaxRate", Value);
		}

		internal void SetScanDINInfo([In] bool Value)
		{
			FScanDINInfo = Value;
			SetSetting("ScanDINInfo", Value);
		}

		internal void SetShowHolidayAddress([In] bool Value)
		{
			FShowHolidayAddress = Value;
			SetSetting("ShowHolidayAddress", Value);
		}

		internal void SetShowReferrer([In] bool Value)
		{
			FShowReferrer = Value;
			SetSetting("ShowReferrer", Value);
		}

		internal void SetAllowAdditionOfStockHeaders([In] bool Value)
		{
			FAllowAdditionOfStockHeaders = Value;
			SetSetting("AllowAdditionOfStockHeaders", Value);
		}

		internal void SetShowQtyAvailable([In] bool Value)
		{
			FShowQtyAvailable = Value;
			SetSetting("ShowQtyAvailable", Value);
		}

		internal void SetUseCashBond([In] bool Value)
		{
			FUseCashBond = Value;
			SetSetting("UseCashBond", Value);
		}

		internal void SetAskForCustomerConfirmationDays([In] int Value)
		{
			FAskForCustomerConfirmationDays = Value;
			SetSetting("AskForCustomerConfirmationDays", Value);
		}

		internal void SetFormalWearHire([In] bool Value)
		{
			FFormalWearHire = Value;
			SetSetting("FormalWearHire", Value);
		}

		internal void SetUseExtraDays([In] bool Value)
		{
			FUseExtraDays = Value;
			SetSetting("UseExtraDays", Value);
		}

		internal void SetUseInAdditionToPackagePrice([In] bool Value)
		{
			FUseInAdditionToPackagePrice = Value;
			SetSetting("UseInAddionToPackagePrice", Value);
		}

		internal void SetAskToAddBarcodes([In] bool Value)
		{
			FAskToAddBarcodes = Value;
			SetSetting("AskToAddBarcodes", Value);
		}

		internal void SetPreBookings([In] bool Value)
		{
			FPreBookings = Value;
			SetSetting("PreBookings", Value);
		}

		internal void SetAskToImport([In] bool Value)
		{
			FAskToImport = Value;
			SetSetting("AskToImport", Value);
		}

		internal void SetFindScreenPickupDaysStart([In] int Value)
		{
			FFindScreenPickupDaysStart = Value;
			SetSetting("FindScreenPickupDaysStart", Value);
		}

		internal void SetFindScreenPickupDaysEnd([In] int Value)
		{
			FFindScreenPickupDaysEnd = Value;
			SetSetting("FindScreenPickupDaysEnd", Value);
		}

		internal void SetUseDefaultTender([In] bool Value)
		{
			FUseDefaultTender = Value;
			SetSetting("UseDefaultTender", Value);
		}

		/// <summary>
		/// Only the field changes and nothing is saved, so LoadData recomputes the value from the
		/// file check on the next load.
		/// </summary>
		internal void SetAutoPickup([In] bool Value) => FAutoPickup = Value;

		/// <summary>
		/// Returns the configured port upper-cased. If reading throws, it stores DOCKETPRINTER in
		/// the config file and returns it.
		/// </summary>
		internal string GetCashDrawerPort()
		{
			string result;
			result = "DOCKETPRINTER";
			try
			{
				result = config.GetValue("CashDrawerPort").ToUpper();
			}
			catch (Exception e)
			{
				config.SetValue("CashDrawerPort", result);
			}
			return result;
		}

		/// <summary>
		/// True only when the config text is "1". If reading throws, it stores "0" and returns
		/// false.
		/// </summary>
		internal bool GetCashDrawerFitted()
		{
			bool result;
			result = false;
			try
			{
				result = config.GetValue("CashDrawerFitted") == "1";
			}
			catch (Exception e)
			{
				config.SetValue("CashDrawerFitted", "0");
			}
			return result;
		}

		/// <summary>
		/// Also sets FCashDrawerOpenCode and rebuilds DrawerOpenCodes from the value read. If
		/// reading throws, "7" is written to the config file and returned, but DrawerOpenCodes
		/// keeps its previous contents.
		/// </summary>
		internal string GetCashDrawerOpenCode()
		{
			string result;
			result = "7";
			try
			{
				result = config.GetValue("CashDrawerOpenCode");
				FCashDrawerOpenCode = result;
				GetOpenCodes();
			}
			catch (Exception e)
			{
				config.SetValue("CashDrawerOpenCode", result);
			}
			return result;
		}

		/// <summary>
		/// Like the other config getters that follow, a failed read writes the fallback back to the
		/// config file and returns it; here the fallback is empty.
		/// </summary>
		internal string GetAgreementPrinter()
		{
			string result;
			result = "";
			try
			{
				result = config.GetValue("AgreementPrinter");
			}
			catch (Exception e)
			{
				config.SetValue("AgreementPrinter", result);
			}
			return result;
		}

		/// <summary>
		/// The fallback is assigned only inside the catch, so a successful read returns the config
		/// value as it is.
		/// </summary>
		internal string GetDocketPrinterName()
		{
			string result;

			try
			{
				result = config.GetValue("DocketPrinterName");
			}
			catch (Exception e)
			{
				result = "Generic / Text Only";
				config.SetValue("DocketPrinterName", result);
			}
			return result;
		}

		internal string GetDocketPrinterEjectCode()
		{
			string result;
			result = "";
			try
			{
				result = config.GetValue("DocketPrinterEjectCode");
			}
			catch (Exception e)
			{
				config.SetValue("DocketPrinterEjectCode", result);
			}
			return result;
		}

		/// <summary>
		/// The fallback is kept as comma-separated text; this class stores it and does not convert
		/// it to bytes.
		/// </summary>
		internal string GetDocketPrinterFullCutCode()
		{
			string result;
			result = "27,105";
			try
			{
				result = config.GetValue("DocketPrinterFullCutCode");
			}
			catch (Exception e)
			{
				config.SetValue("DocketPrinterFullCutCode", result);
			}
			return result;
		}

		internal string GetDocketPrinterPartialCutCode()
		{
			string result;
			result = "27,109";
			try
			{
				result = config.GetValue("DocketPrinterPartialCutCode");
			}
			catch (Exception e)
			{
				config.SetValue("DocketPrinterPartialCutCode", result);
			}
			return result;
		}

		internal string GetLabelPrinter()
		{
			string result;
			result = "";
			try
			{
				result = config.GetValue("LabelPrinter");
			}
			catch (Exception e)
			{
				config.SetValue("LabelPrinter", result);
			}
			return result;
		}

		/// <summary>
		/// On a failed read, this fixed path is written to the config file as the logo location.
		/// </summary>
		internal string GetDocketLogo()
		{
			string result;
			result = "C:\\Program Files\\EvsaTo\\JaldeNo\\logo.gif";
			try
			{
				result = config.GetValue("HireDocketLogo.ImageUrl");
			}
			catch (Exception e)
			{
				config.SetValue("HireDocketLogo.ImageUrl", result);
			}
			return result;
		}

		internal string GetCountryName() => Country.CountryName;

		/// <summary>
		/// Renames the existing Country object and stores the name. FTaxRate, which LoadData chose
		/// from Country.ShowTaxes, is not recomputed here.
		/// </summary>
		internal void SetSystemCountry([In] string Value)
		{
			Country.CountryName = Value;
			SetSetting("SystemCountry", Value);
		}

		/// <summary>
		/// These members pass the instance, or the metaclass cast to TClass, on to TObjectHelper.
		/// </summary>
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType() => TObjectHelper.ClassType(this);

		[TMethod(4)]
		public static string ClassName(TSystemDefaults.MetaTSystemDefaults Self) => TObjectHelper.ClassName((TClass)Self);

		[TMethod(4)]
		public static bool ClassNameIs(TSystemDefaults.MetaTSystemDefaults Self, [In] string Name) => TObjectHelper.ClassNameIs((TClass)Self, Name);

		[TMethod(4)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TSystemDefaults.MetaTSystemDefaults Self) => TObjectHelper.ClassParent((TClass)Self);

		[TMethod(4)]
		public static System.Type ClassInfo(TSystemDefaults.MetaTSystemDefaults Self) => TObjectHelper.ClassInfo((TClass)Self);

		[TMethod(4)]
		public static bool InheritsFrom(TSystemDefaults.MetaTSystemDefaults Self, TClass AClass) => TObjectHelper.InheritsFrom((TClass)Self, AClass);

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TSystemDefaults.MetaTSystemDefaults Self, [In] string AName) => TObjectHelper.MethodAddress((TClass)Self, AName);

		[TMethod(4)]
		public static string MethodName(TSystemDefaults.MetaTSystemDefaults Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName((TClass)Self, ACode);

		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// File.CreateText creates or truncates the file in the executable's directory, so each
		/// store replaces the earlier contents.
		/// </summary>
		internal System.IO.StreamWriter GetFile(string filename) => System.IO.File.CreateText(FAppInfo.DirectoryName + "\\" + filename);

		/// <summary>
		/// Runs the same OCL lookup as the getters but never creates a setting, so it can test for
		/// absence without changing the database. LoadData relies on this for FormalWearHire.
		/// </summary>
		internal bool SettingExists([In] string SettingName)
		{
			bool result;
			IElement tmpResult;

			result = false;

			tmpResult = EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->first");
			if (tmpResult != null && tmpResult.AsObject is CoreClassesUnit.SystemSettings)
			result = true;
			return result;
		}

		/// <summary>
		/// Each property from here reads its cached field and routes writes through the matching
		/// Set method, so an assignment also saves the value. Every one is marked Browsable(false).
		/// </summary>
		[Browsable(false)]
		public bool CashDrawerFitted
		{
			get{ return FCashDrawerFitted;}
			[param: In]
			set{ SetCashDrawerFitted(value);}


		}


		[Browsable(false)]
		public bool ShowDaysInNewHireScreen
		{
			get{ return FShowDaysInNewHireScreen;}
			[param: In]
			set{ SetShowDaysInNewHireScreen(value);}


		}

		[Browsable(false)]
		public bool IncludePickupDay
		{
			get{ return FIncludePickupDay;}
			[param: In]
			set{ SetIncludePickupDay(value);}


		}

		[Browsable(false)]
		public bool IncludeReturnDay
		{
			get{ return FIncludeReturnDay;}
			[param: In]
			set{ SetIncludeReturnDay(value);}


		}

		[Browsable(false)]
		public bool SortStockBySize
		{
			get{ return FSortStockBySize;}
			[param: In]
			set{ SetSortStockBySize(value);}


		}

		[Browsable(false)]
		public bool HideDefaultDiscount
		{
			get{ return FHideDefaultDiscount;}
			[param: In]
			set{ SetHideDefaultDiscount(value);}


		}

		[Browsable(false)]
		public bool ChildPriceFromDIN
		{
			get{ return FChildPriceFromDIN;}
			[param: In]
			set{ SetChildPriceFromDIN(value);}


		}

		[Browsable(false)]
		public bool DefaultPaymentAmountToBalance
		{
			get{ return FDefaultPaymentAmountToBalance;}
			[param: In]
			set{ SetDefaultPaymentAmountToBalance(value);}


		}

		[Browsable(false)]
		public bool PromptForBondAtPickup
		{
			get{ return FPromptForBondAtPickup;}
			[param: In]
			set{ SetPromptForBondAtPickup(value);}


		}

		[Browsable(false)]
		public bool PrintAgreementHeader
		{
			get{ return FPrintAgreementHeader;}
			[param: In]
			set{ SetPrintAgreementHeader(value);}


		}

		[Browsable(false)]
		public bool DINUnder10Correction
		{
			get{ return FDINUnder10Correction;}
			[param: In]
			set{ SetDINUnder10Correction(value);}


		}

		[Browsable(false)]
		public bool AskToDeleteCreditCardBonds
		{
			get{ return FAskToDeleteCreditCardBonds;}
			[param: In]
			set{ SetAskToDeleteCreditCardBonds(value);}


		}

		[Browsable(false)]
		public bool ScanDINInfo
		{
			get{ return FScanDINInfo;}
			[param: In]
			set{ SetScanDINInfo(value);}


		}

		[Browsable(false)]
		public bool ShowHolidayAddress
		{
			get{ return FShowHolidayAddress;}
			[param: In]
			set{ SetShowHolidayAddress(value);}


		}

		[Browsable(false)]
		public bool ShowReferrer
		{
			get{ return FShowReferrer;}
			[param: In]
			set{ SetShowReferrer(value);}


		}

		[Browsable(false)]
		public bool ShowQtyAvailable
		{
			get{ return FShowQtyAvailable;}
			[param: In]
			set{ SetShowQtyAvailable(value);}


		}

		[Browsable(false)]
		public bool AllowAdditionOfStockHeaders
		{
			get{ return FAllowAdditionOfStockHeaders;}
			[param: In]
			set{ SetAllowAdditionOfStockHeaders(value);}


		}

		[Browsable(false)]
		public bool UseCashBond
		{
			get{ return FUseCashBond;}
			[param: In]
			set{ SetUseCashBond(value);}


		}

		[Browsable(false)]
		public bool FormalWearHire
		{
			get{ return FFormalWearHire;}
			[param: In]
			set{ SetFormalWearHire(value);}


		}

		[Browsable(false)]
		public bool UseExtraDays
		{
			get{ return FUseExtraDays;}
			[param: In]
			set{ SetUseExtraDays(value);}


		}

		[Browsable(false)]
		public bool UseInAdditionToPackagePrice
		{
			get{ return FUseInAdditionToPackagePrice;}
			[param: In]
			set{ SetUseInAdditionToPackagePrice(value);}


		}

		[Browsable(false)]
		public bool AskToAddBarcodes
		{
			get{ return FAskToAddBarcodes;}
			[param: In]
			set{ SetAskToAddBarcodes(value);}


		}

		[Browsable(false)]
		public bool PreBookings
		{
			get{ return FPreBookings;}
			[param: In]
			set{ SetPreBookings(value);}


		}

		[Browsable(false)]
		public bool AskToImport
		{
			get{ return FAskToImport;}
			[param: In]
			set{ SetAskToImport(value);}


		}

		[Browsable(false)]
		public bool UseDefaultTender
		{
			get{ return FUseDefaultTender;}
			[param: In]
			set{ SetUseDefaultTender(value);}


		}

		[Browsable(false)]
		public bool AutoPickup
		{
			get{ return FAutoPickup;}
			[param: In]
			set{ SetAutoPickup(value);}


		}

		[Browsable(false)]
		public string DocketLogo
		{
			get{ return FDocketLogo;}
			[param: In]
			set{ SetDocketLogo(value);}


		}

		[Browsable(false)]
		public string CashDrawerPort
		{
			get{ return FCashDrawerPort;}
			[param: In]
			set{ SetCashDrawerPort(value);}


		}

		[Browsable(false)]
		public string CashDrawerOpenCode
		{
			get{ return FCashDrawerOpenCode;}
			[param: In]
			set{ SetCashDrawerOpenCode(value);}


		}

		[Browsable(false)]
		public string DocketPrinterName
		{
			get{ return FDocketPrinterName;}
			[param: In]
			set{ SetDocketPrinterName(value);}


		}

		[Browsable(false)]
		public string AgreementPrinter
		{
			get{ return FAgreementPrinter;}
			[param: In]
			set{ SetAgreementPrinter(value);}


		}

		[Browsable(false)]
		public string LabelPrinter
		{
			get{ return FLabelPrinter;}
			[param: In]
			set{ SetLabelPrinter(value);}


		}

		[Browsable(false)]
		public string PickupDayPriorTime
		{
			get{ return FPickupDayPriorTime;}
			[param: In]
			set{ SetPickupDayPriorTime(value);}


		}

		[Browsable(false)]
		public string DefaultAddressState
		{
			get{ return FDefaultAddressState;}
			[param: In]
			set{ SetDefaultAddressState(value);}


		}

		[Browsable(false)]
		public string DocketPrinterEjectCode
		{
			get{ return FDocketPrinterEjectCode;}
			[param: In]
			set{ SetDocketPrinterEjectCode(value);}


		}

		[Browsable(false)]
		public string DocketPrinterFullCutCode
		{
			get{ return FDocketPrinterFullCutCode;}
			[param: In]
			set{ SetDocketPrinterFullCutCode(value);}


		}

		[Browsable(false)]
		public string DocketPrinterPartialCutCode
		{
			get{ return FDocketPrinterPartialCutCode;}
			[param: In]
			set{ SetDocketPrinterPartialCutCode(value);}


		}

		/// <summary>
		/// Reads through Country, so it reflects a rename made by SetSystemCountry.
		/// </summary>
		[Browsable(false)]
		public string SystemCountry
		{
			get{ return GetCountryName();}
			[param: In]
			set{ SetSystemCountry(value);}


		}

		/// <summary>
		/// Backed by the RegisterNumber key in the config file, not by the database.
		/// </summary>
		[Browsable(false)]
		public int RegisterNumber
		{
			get{ return FRegisterNumber;}
			[param: In]
			set{ SetRegisterNumber(value);}


		}

		[Browsable(false)]
		public int FindScreenDelay
		{
			get{ return FFindScreenDelay;}
			[param: In]
			set{ SetFindScreenDelay(value);}


		}

		[Browsable(false)]
		public int AgreementPrintQty
		{
			get{ return FAgreementPrintQty;}
			[param: In]
			set{ SetAgreementPrintQty(value);}


		}

		[Browsable(false)]
		public int AgreementHeaderHeight
		{
			get{ return FAgreementHeaderHeight;}
			[param: In]
			set{ SetAgreementHeaderHeight(value);}


		}

		[Browsable(false)]
		public int MaximumAgeForChild
		{
			get{ return FMaximumAgeForChild;}
			[param: In]
			set{ SetMaximumAgeForChild(value);}


		}

		[Browsable(false)]
		public int AskForCustomerConfirmationDays
		{
			get{ return FAskForCustomerConfirmationDays;}
			[param: In]
			set{ SetAskForCustomerConfirmationDays(value);}


		}

		[Browsable(false)]
		public int FindScreenPickupDaysStart
		{
			get{ return FFindScreenPickupDaysStart;}
			[param: In]
			set{ SetFindScreenPickupDaysStart(value);}


		}

		[Browsable(false)]
		public int FindScreenPickupDaysEnd
		{
			get{ return FFindScreenPickupDaysEnd;}
			[param: In]
			set{ SetFindScreenPickupDaysEnd(value);}


		}

		[Browsable(false)]
		public double TaxRate
		{
			get{ return FTaxRate;}
			[param: In]
			set{ SetTaxRate(value);}


		}

		/// <summary>
		/// Read-only; it returns whatever Country.StateList gives.
		/// </summary>
		[Browsable(false)]
		public object[] StateList
		{
			get{ return GetStateList();}


		}


		/// <summary>
		/// The list setters replace the list without saving it; StoreLists writes whichever list is
		/// current. A replacement list must be in ascending order for UpdateList and
		/// UpdateLocationList to insert correctly.
		/// </summary>
		[Browsable(false)]
		public ArrayList FirstNameList
		{
			get{ return FFirstNameList;}
			set{ FFirstNameList = value;}


		}

		[Browsable(false)]
		public ArrayList LastNameList
		{
			get{ return FLastNameList;}
			set{ FLastNameList = value;}


		}

		[Browsable(false)]
		public ArrayList SuburbList
		{
			get{ return FSuburbList;}
			set{ FSuburbList = value;}


		}

		[Browsable(false)]
		public ArrayList ReferrerList
		{
			get{ return FReferrerList;}
			set{ FReferrerList = value;}
		}

		/// <summary>
		/// Passes this instance to TObjectHelper.Free.
		/// </summary>
		public void Free() => TObjectHelper.Free(this);
	}
}
