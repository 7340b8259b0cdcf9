/*
 * Checks the version stored in a SystemSettings table against the running executable, and keeps
 * numbered settings in that same table. TVersionInfo reads the stored version in one of two ways:
 * CheckVersion uses direct SQL on the mapper's connection, and CheckClientVersion goes through
 * TUtility. IsEvolveRequired compares only the first two dot-separated parts of the versions.
 * TUtility wraps an object space. GetTextSetting caches the loaded setting in SystemSetting for
 * SetCurrentAppVersion, and GetSetting hands out incrementing counters under a lock. Most lookup
 * helpers run through EvaluateOclInDB, which reuses one query handle rooted at rhRoot.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Elrevia.Data.Provider;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Delphi;
using Configuration;
using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;


namespace EvsaTo.JaldeNo
{
	[TUnitName("EvsaTo.JaldeNo.VersionInfo")]
	public partial class TVersionInfo
	{
		/// <summary>
		/// Third dot-separated part of the stored version, parsed by IsEvolveRequired. It is set on
		/// every call, whether or not an evolve is needed.
		/// </summary>
		public int PreviousBuildNumber;
		/// <summary>
		/// Set to true by IsEvolveRequired when the major or minor part differs; nothing here sets
		/// it back to false.
		/// </summary>
		public bool EvolveRequired;

		internal bool IsEvolveRequired(string aVersion, out string[] PreviousVersionString, out string[] NewVersionString)
		{
			bool ret_val = false;

			PreviousVersionString = aVersion.Split(new []{'.'});
			PreviousBuildNumber = Convert.ToInt32((PreviousVersionString[2]));
			NewVersionString = Application.ProductVersion.Split(new []{'.'});
			if (string.CompareOrdinal(PreviousVersionString[0], NewVersionString[0]) != 0 || string.CompareOrdinal(PreviousVersionString[1], NewVersionString[1]) != 0)
			{
				EvolveRequired = true;
				ret_val = true;
			}
			return ret_val;
		}

		internal string GetCurrentAppVersionViaSQL(string ConStr)
		{
			string ret_val;
			BdpCommand BdpQ;
			BdpConnection BdpC;

			ret_val = "1.0.0.0";
			BdpC = new BdpConnection(ConStr);
			// Stays null until CreateCommand succeeds, so when Open fails the finally block skips
			// closing a command that does not exist.
			BdpQ = null;
			try
			{
				BdpC.Open();
				BdpQ = BdpC.CreateCommand();
				BdpQ.CommandText = "SELECT SettingValue FROM dbo.SystemSettings WHERE SettingName = 'CurrentAppVersion'";
				ret_val = BdpQ.ExecuteScalar() as string;
				if (string.IsNullOrEmpty(ret_val))
				{
					ret_val = "1.0.0.0";
				}
			}
			finally
			{
				if (BdpQ != null)
				{
					BdpQ.Close();
					TObjectHelper.Free(BdpQ);
				}
				BdpC.Close();
				TObjectHelper.Free(BdpC);
			}
			return ret_val;
		}

		/// <summary>
		/// Compares the version stored in the mapper's database with this executable. On a major or
		/// minor difference it evolves the existing schema, or creates the schema from EcoSpace's
		/// type system. The user confirms with a message box first, and the server variant asks for
		/// clients to be logged out. Returns true whenever an update was attempted and false when
		/// the versions match.
		/// </summary>
		public bool CheckVersion(Form CallingForm, bool IsServer, PersistenceMapperBdp aHirePersistenceMapper, IHireEcoSpace EcoSpace)
		{
			bool ret_val = false;
			string[] CurrentVersionString;
			string[] NewVersionString;
			// The version is read from the database the mapper works on (the practice one in PRACTICE);
			// a database without the schema has no version stored, and its schema is created.
			bool HasSchema = aHirePersistenceMapper.DatabaseHasTable("SystemSettings");
			string AppVersion = HasSchema ? GetCurrentAppVersionViaSQL(aHirePersistenceMapper.Connection.ConnectionString) : "1.0.0.0";

			if (IsEvolveRequired(AppVersion, out CurrentVersionString, out NewVersionString))
			{
				if (IsServer)
				{
					uUtilities.GraniteInfoBox(CallingForm, "Ready to Evolve Database.\r\nLog Out ALL Clients Then Press OK.");
				}
				else
				{
					uUtilities.GraniteInfoBox(CallingForm, "Press OK to Evolve Database");
				}
				try
				{
					if (HasSchema)
						DBEvolutionForm.EvolveDB((IPersistenceMapperDb)aHirePersistenceMapper, EcoSpace.TypeSystemService, true);
					else
						aHirePersistenceMapper.CreateDataBaseSchema(EcoSpace.TypeSystemService);
				}
				catch (Exception)
				{
					// Any exception from the evolve or schema creation lands here; the error box
					// replaces the exception detail and the application is asked to exit.
					uUtilities.GraniteErrorBox(CallingForm, "Database Update Failed. Press OK to Close");
					Application.Exit();
				}
				ret_val = true;
			}
			return ret_val;
		}

		/// <summary>
		/// Compares one version part numerically when both sides parse as integers, otherwise by
		/// ordinal text. "10" against "9" gives a positive result numerically, where an ordinal
		/// comparison would put "10" first.
		/// </summary>
		private static int CompareVersionPart(string ServerPart, string ClientPart)
		{
			int ServerNumber;
			int ClientNumber;

			if (int.TryParse(ServerPart, out ServerNumber) && int.TryParse(ClientPart, out ClientNumber))
			{
				return ServerNumber.CompareTo(ClientNumber);
			}
			return string.CompareOrdinal(ServerPart, ClientPart);
		}

		/// <summary>
		/// Stops a client whose major or minor version differs from the one stored on the server.
		/// The major parts decide first, and the minor parts only on a tie; a positive order means
		/// the stored server version is higher. If no version is stored yet, GetCurrentAppVersion
		/// stores this client's own version, so that first run sees no mismatch.
		/// </summary>
		public bool CheckClientVersion(Form CallingForm, TUtility Utility)
		{
			bool ret_val;
			string[] ServerVersionString;
			string[] ClientVersionString;
			string ServerAppVersion;

			ret_val = false;
			ServerAppVersion = Utility.GetCurrentAppVersion(Application.ProductVersion);
			if (this.IsEvolveRequired(ServerAppVersion, out ServerVersionString, out ClientVersionString))
			{
				int VersionOrder = CompareVersionPart(ServerVersionString[0], ClientVersionString[0]);
				if (VersionOrder == 0)
				{
					VersionOrder = CompareVersionPart(ServerVersionString[1], ClientVersionString[1]);
				}
				if (VersionOrder > 0)
				{
					uUtilities.GraniteErrorBox(CallingForm, "This Client is an Older Version Than the Server.\r\nThe Client Application Cannot Run\r\nUntil it is Upgraded to the Same Version as the Server");
					Application.Exit();
				}
				else if (VersionOrder < 0)
				{
					uUtilities.GraniteErrorBox(CallingForm, "This Client is an Newer Version Than the Server.\r\nThe Client Application Cannot Run\r\nUntil The Server is Upgraded.");
					Application.Exit();
				}
			}
			return ret_val;
		}
	}

	[TUnitName("EvsaTo.JaldeNo.uUtilities")]
	public partial class TUtility : Component
	{
		/// <summary>
		/// Object space behind every lookup. The EcoSpace property exposes it, and the constructor
		/// needs it before rhRoot can be wired.
		/// </summary>
		protected internal IHireEcoSpace fEcoSpace;
		/// <summary>
		/// Holds the setting object last loaded or created by GetTextSetting, so
		/// SetCurrentAppVersion can change it without another lookup.
		/// </summary>
		internal SystemSettings SystemSetting;
		/// <summary>
		/// One shared query handle; EvaluateOclInDB overwrites its expression and answer limit on
		/// each call.
		/// </summary>
		private OclPSHandle PSHandle;
		public ReferenceHandle rhRoot;
		public System.IO.FileInfo AppInfo;

		/// <summary>
		/// Finds the first SystemSettings object with the given name through the object space's OCL
		/// service. If none exists, it creates one holding DefaultValue and saves it at once.
		/// Either way the object is cached in SystemSetting and its value is returned.
		/// </summary>
		internal string GetTextSetting(string SettingName, string DefaultValue)
		{
			string result = "????";
			IElement Element = EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->First");

			if (Element.AsObject != null && Element.AsObject is SystemSettings)
			{
				SystemSetting = Element.AsObject as SystemSettings;
			}
			else
			{
				SystemSetting = new SystemSettings((IEcoServiceProvider)EcoSpace);
				SystemSetting.SettingName = SettingName;
				SystemSetting.SettingValue = DefaultValue;
				EcoSpace.UpdateDatabase();
			}
			result = SystemSetting.SettingValue;
			return result;
		}

		/// <summary>
		/// Wires the query handle to rhRoot; the answer limit of 1 is only a starting value, since
		/// EvaluateOclInDB sets it per call.
		/// </summary>
		private void InitializeComponent()
		{
			this.rhRoot = new ReferenceHandle();
			this.PSHandle = new OclPSHandle();

			((OclPSHandle)(this.PSHandle)).MaxAnswers = 1;
			((OclPSHandle)(this.PSHandle)).RootHandle = (ElementHandle)this.rhRoot;
		}

		public TUtility() : base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The object space must be stored before rhRoot is set up, because EcoSpaceType is read
		/// through the EcoSpace property; a null aEcoSpace makes that line throw.
		/// </summary>
		public TUtility(IHireEcoSpace aEcoSpace) : base()
		{

			this.InitializeComponent();
			this.fEcoSpace = aEcoSpace;
			((RootHandle)(this.rhRoot)).EcoSpaceType = this.EcoSpace.GetType();
			((RootHandle)(this.rhRoot)).EcoSpace = aEcoSpace as EcoSpace;
			string appname = System.Windows.Forms.Application.ProductName.ToUpper();
			// AppInfo stays null when the product name is empty or contains SERVER in any letter
			// case.
			if ((appname.IndexOf("SERVER") == -1) && (appname.Length > 0))
			{
				AppInfo = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
			}
		}

		[Browsable(false)]
		public IHireEcoSpace EcoSpace
		{
			get
			{
				IHireEcoSpace ret_val;

				ret_val = this.fEcoSpace;
				return ret_val;
			}
		}

		public string GetCurrentAppVersion(string ExistingVersion)
		{
			string ret_val;

			ret_val = GetTextSetting("CurrentAppVersion", ExistingVersion);
			return ret_val;
		}

		/// <summary>
		/// Returns the next value of a numeric counter setting. An existing setting is unloaded
		/// first so its value is reread from the database, then incremented and saved: a stored
		/// "10005" yields "10006". A missing setting is created with DefaultValue, which is
		/// returned unchanged. The lock on this serialises callers that share this TUtility. The
		/// local SystemSetting shadows the cached field, so SetCurrentAppVersion's object is left
		/// alone.
		/// </summary>
		public string GetSetting(string SettingName, string DefaultValue)
		{
			SystemSettings SystemSetting;
			string ret_val = "????";

			System.Threading.Monitor.Enter(this);
			try
			{
				IElement Element = this.EcoSpace.OclService.Evaluate("SystemSettings.AllInstances->select(SettingName = '" + SettingName + "')->First");

				if (Element.AsObject != null && Element.AsObject is SystemSettings)
				{
					SystemSetting = Element.AsObject as SystemSettings;
					this.EcoSpace.PersistenceService.Unload(SystemSetting.AsIObject());
					// A non-numeric stored value makes Convert.ToInt32 throw, and the finally
					// block still releases the lock.
					SystemSetting.SettingValue = Convert.ToString(Convert.ToInt32(SystemSetting.SettingValue) + 1);
					this.EcoSpace.UpdateDatabase();
				}
				else
				{
					SystemSetting = new SystemSettings((IEcoServiceProvider)EcoSpace);
					SystemSetting.SettingName = SettingName;
					SystemSetting.SettingValue = DefaultValue;
					this.EcoSpace.UpdateDatabase();
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			ret_val = SystemSetting.SettingValue;
			return ret_val;
		}

		public string GetNewGroupNumber()
		{
			string ret_val;

			// The first group number handed out is 10000, then 10001 and so on.
			ret_val = GetSetting("GroupNumber", "10000");
			return ret_val;
		}

		public string GetNewCustomerNumber()
		{
			string ret_val;

			ret_val = GetSetting("CustomerNumber", "10000");
			return ret_val;
		}

		public string GetNewStaffCode()
		{
			string ret_val;

			ret_val = GetSetting("StaffCode", "10");
			return ret_val;
		}

		public string GetNewStockCode()
		{
			string ret_val;

			ret_val = GetSetting("StockCode", "10");
			return ret_val;
		}

		/// <summary>
		/// When any customer already has aCustomerNumber, shows an error with that customer's
		/// number and name and returns true.
		/// </summary>
		public bool CustomerNumberAlreadyExists(string aCustomerNumber, bool DisplayMessage)
		{
			bool ret_val = false;
			object Element;
			Customer Customer;

			Element = this.EvaluateOclInDB("Customer.AllInstances->select(CustomerNumber = '" + aCustomerNumber + "')", 1);
			if (Element != null && Element is Customer)
			{
				Customer = Element as Customer;
				uUtilities.GraniteErrorBox("This Customer Number Has Already Been Used\rCustomer Number: " + Customer.CustomerNumber + "\r" + "Customer Name: " + Customer.FullName);
				ret_val = true;
			}
			return ret_val;
		}

		public bool StockAlreadyExists(string aStockCode, string aStockDescription)
		{
			bool ret_val;
			object Element;
			Stock Stock;

			ret_val = false;
			// Backslashes and single quotes in the description are escaped before it goes inside
			// the OCL string literal; a null description is searched as empty.
			Element = EvaluateOclInDB("Stock.AllInstances->select(StockDescription = '" + (aStockDescription ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'") + "')", 1);
			if (Element != null && Element is Stock)
			{
				Stock = Element as Stock;
				uUtilities.GraniteErrorBox("This Stock Description Has Already Been Used\rStock Code: " + Stock.StockCode + "\r" + "Stock Description: " + Stock.StockDescription);
				ret_val = true;
			}
			else if (aStockCode.Length > 0)
			{
				// Reached only when no stock has the description and aStockCode is non-empty; a
				// null aStockCode throws at the length check.
				Stock = this.GetStockFromStockcode(aStockCode);
				if (Stock != null)
				{
					uUtilities.GraniteErrorBox("This Stock Code Has Already Been Used\rStock Code: " + Stock.StockCode + "\r" + "Stock Description: " + Stock.StockDescription);
					ret_val = true;
				}
			}
			return ret_val;
		}

		/// <summary>
		/// True when an active stock that is not a Package has aStockCode, using the same lookup as
		/// GetStockFromStockcode.
		/// </summary>
		public bool StockCodeAlreadyExists(string aStockCode)
		{
			Stock stockFromStockcode;
			bool ret_val = false;

			stockFromStockcode = GetStockFromStockcode(aStockCode);
			if (stockFromStockcode != null)
			{
				ret_val = true;
			}
			return ret_val;
		}

		/// <summary>
		/// Returns the stock item that owns the active barcode, or null when
		/// GetBarcodeFromBarcodeNumber finds none.
		/// </summary>
		public StockItem GetStockItemFromBarcode(string aBarcodeNumber)
		{
			StockItem ret_val;
			Barcode Barcode = GetBarcodeFromBarcodeNumber(aBarcodeNumber);

			ret_val = null;
			if (Barcode != null)
			{
				ret_val = Barcode.ParentStockItem;
			}
			return ret_val;
		}

		public Barcode GetBarcodeFromBarcodeNumber(string aBarcodeNumber)
		{
			object Element;
			Barcode Barcode;

			Barcode = null;
			// A barcode is skipped when it, its stock item or that item's stock is marked
			// NotActive.
			Element = EvaluateOclInDB("Barcode.AllInstances->select(BarcodeNumber = '" + aBarcodeNumber + "')->reject(NotActive)->reject(ParentStockItem.NotActive)->reject(ParentStockItem.ParentStock.NotActive)", 1);
			if (Element != null && Element is Barcode)
			{
				Barcode = Element as Barcode;
			}
			return Barcode;
		}

		public Stock GetStockFromStockcode(string aStockcode)
		{
			object Element;
			Stock Stock;

			Stock = null;
			// With no answer limit, a non-empty result comes back as a list, so the loop below
			// handles the usual case; the first branch covers a single non-list element.
			Element = EvaluateOclInDB("Stock.AllInstances->select(Stockcode = '" + aStockcode + "')->reject(NotActive)", -1);
			if (Element != null && Element is Stock && !(Element is Package))
			{
				Stock = Element as Stock;
			}
			else if (Element != null && Element is IObjectList)
			{
				IObjectList ObjList = (IObjectList)Element;
				// Takes the first entry that is not a Package and stops; if every entry is a
				// Package, the result stays null.
				for (int i = 0, loopMax = ObjList.Count - 1; i <= loopMax; i++)
				{
					if (!(ObjList[i].AsObject is Package))
					{
						Stock = ObjList[i].AsObject as Stock;
						break;
					}
				}
			}
			return Stock;
		}

		public bool GroupNumberAlreadyExists(string aGroupNumber)
		{
			object Element;
			bool ret_val;

			ret_val = false;
			// True when any hire already uses aGroupNumber.
			Element = EvaluateOclInDB("Hire.AllInstances->select(GroupNumber = '" + aGroupNumber + "')", 1);
			if (Element != null && Element is Hire)
			{
				ret_val = true;
			}
			return ret_val;
		}

		/// <summary>
		/// Returns the first HireLocation found. If there is none, it creates a new one in the
		/// object space with a default name and agreement text, and that new object is not saved
		/// here.
		/// </summary>
		public CoreClassesUnit.HireLocation GetHireLocationObject()
		{
			CoreClassesUnit.HireLocation ret_val;
			object Element;

			ret_val = null;
			Element = EvaluateOclInDB("HireLocation.AllInstances", 1);
			if (Element != null && Element is CoreClassesUnit.HireLocation)
			{
				ret_val = Element as CoreClassesUnit.HireLocation;
			}
			if (ret_val == null)
			{
				ret_val = new CoreClassesUnit.HireLocation((IEcoServiceProvider)EcoSpace);
				ret_val.FirstName = "JaldeNo by EvsaTo";
				ret_val.AgreementTerms1 = "All Prices Include GST. Please Read terms & conditions, return all gear on time, in good clean condtion. ** Chains must be tried on your car before leaving for the snow.";
			}
			return ret_val;
		}

		public Staff GetStaffFromCode(string aStaffCode)
		{
			object Element;
			Staff Staff;

			Staff = null;
			Element = EvaluateOclInDB("Staff.AllInstances->select((StaffCode = '" + aStaffCode + "') and (not NotActive))", 1);
			if (Element != null && Element is Staff)
			{
				Staff = Element as Staff;
			}
			return Staff;
		}

		/// <summary>
		/// Runs the query with no limit on answers.
		/// </summary>
		public object EvaluateOclInDB(string oclExpression)
		{
			object ret_val;

			ret_val = this.EvaluateOclInDB(oclExpression, -1);
			return ret_val;
		}

		/// <summary>
		/// Runs oclExpression through the shared persistence query handle, so calls must not
		/// overlap. A non-empty list gives its first object when maxObjects is 1, and the whole
		/// IObjectList otherwise. An empty list or no element gives null, and a non-list element
		/// gives its object. Callers test the result type, since it may be a domain object or a
		/// list.
		/// </summary>
		public object EvaluateOclInDB(string oclExpression, int maxObjects)
		{
			object ret_val = null;

			this.PSHandle.Expression = oclExpression;
			this.PSHandle.MaxAnswers = maxObjects;
			this.PSHandle.Execute();
			if (this.PSHandle.Element != null)
			{
				if (this.PSHandle.Element is IObjectList)
				{
					if (((IObjectList)this.PSHandle.Element).Count > 0)
					{
						if (maxObjects == 1)
						{
							ret_val = ((IObjectList)this.PSHandle.Element)[0].AsObject;
						}
						else
						{
							ret_val = (IObjectList)this.PSHandle.Element;
						}
					}
				}
				else
				{
					ret_val = this.PSHandle.Element.AsObject;
				}
			}
			return ret_val;
		}

		/// <summary>
		/// Looks the number up as a main customer number first, then as an additional number
		/// pointing at its parent customer. When neither matches, an error box is shown and null is
		/// returned.
		/// </summary>
		public Customer GetCustomerFromNumber(string aCustomerNumber)
		{
			object Element;
			Customer Customer;
			Customer ret_val;

			ret_val = null;
			Customer = null;
			Element = EvaluateOclInDB("Customer.AllInstances->select(CustomerNumber = '" + aCustomerNumber + "')", 1);
			if (Element != null && Element is Customer)
			{
				Customer = Element as Customer;
				ret_val = Customer;
			}
			if (Customer == null)
			{
				Element = EvaluateOclInDB("AdditionalNumber.AllInstances->select(AdditionalCustomerNumber = '" + aCustomerNumber + "')", 1);
				if (Element != null && Element is AdditionalNumber)
				{
					AdditionalNumber AddNumber = Element as AdditionalNumber;

					Customer = AddNumber.ParentCustomer;
					ret_val = Customer;
				}
			}
			if (Customer == null)
			{
				uUtilities.GraniteErrorBox("No Customer Found for this Number");
			}
			return ret_val;
		}

		/// <summary>
		/// If GetTextSetting has not yet cached the CurrentAppVersion setting, loads or creates it
		/// first. Then it overwrites the setting's value and saves all pending changes.
		/// </summary>
		public void SetCurrentAppVersion(string NewVersion)
		{
			if (this.SystemSetting == null)
			{
				this.GetCurrentAppVersion("1.0.0.0");
			}
			this.SystemSetting.SettingValue = NewVersion;
			this.EcoSpace.UpdateDatabase();
		}

		/// <summary>
		/// Reformats a mobile number into space-separated groups: ten digits such as "0123456789"
		/// become "0123 456 789", and eight digits such as "12345678" become "1234 5678". A
		/// 12-character string with spaces at positions 4 and 8 is returned as is. Anything else
		/// comes back prefixed with "*". A null input throws in Regex.IsMatch.
		/// </summary>
		public string FormatMobileNumber(string unFormattedNumber)
		{
			string ret_val;

			Match m;
			if (Regex.IsMatch(unFormattedNumber, @"^\d{10}$"))
			{
				m = Regex.Match(unFormattedNumber, @"^?(\d{4})?(\d{3})?(\d{3})$");
				ret_val = m.Groups[1] + " " + m.Groups[2] + " " + m.Groups[3];
			}

			else if (Regex.IsMatch(unFormattedNumber, @"^\d{8}$"))
			{
				m = Regex.Match(unFormattedNumber, @"^?(\d{4})?(\d{4})$");
				ret_val = m.Groups[1] + " " + m.Groups[2];
			}

			else if (unFormattedNumber.Length == 12 && unFormattedNumber.Substring(4, 1) == " " && unFormattedNumber.Substring(8, 1) == " ")
			{
				ret_val = unFormattedNumber;
			}
			else
			{
				ret_val = "*" + unFormattedNumber;
			}
			return ret_val;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
