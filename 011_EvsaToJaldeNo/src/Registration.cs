/*
 * Stores and checks a 64-bit registration code kept in the HKLM software key chosen by
 * registration type, tied to the C: volume serial. Registration_Encode packs the serial, expiry
 * day and feature flags into the 64-character '0'/'1' array RegistrationCodeBinary and turns it
 * into a shift-hex string. Registration_Decode reverses this, and it runs whenever a code is
 * loaded or assigned. RegisterJaldeNo and UpdateLastRunDate write the code and dates back to the
 * registry value set that IsServer and IsCustomerEntry select, in that order of priority.
 * TRegistrationData carries the same fields as a plain snapshot.
 */
using System;
using Microsoft.Win32;
using System.Management;
using EvsaTo.JaldeNo.Units;
using static Elrevia.Delphi.Units.System;

namespace EvsaTo.JaldeNo
{
	public class TRegistration
	{
		/// <summary>
		/// One '0' or '1' per bit, most significant first: even positions 0–62 hold the masked
		/// serial, odd positions 1–31 the masked expiry day, and odd positions 33–41 the five
		/// flags.
		/// </summary>
		internal char[] RegistrationCodeBinary = new char[64];
		internal string	FRegistrationCode;
		internal string	FUserCode;
		internal long	RegistrationHDSerial;
		internal long	RegistrationCodeValue;
		internal string	CPUId;
		internal string	MACId;
		public System.DateTime	RegistrationDate;
		public System.DateTime	RegistrationExpire;
		public bool	MultiUser;
		public bool	LiteVersion;
		public bool	CustomerImports;
		public bool	IsServer;
		public bool	IsCustomerEntry;
		internal Microsoft.Win32.RegistryKey	RegistrySettings;
		public System.DateTime	RegistrationLastRun;
		
		internal void SetRegistrationCode(string value)
		{
			FRegistrationCode = value;
			Registration_Decode();
		}
		
		/// <summary>
		/// Rebuilds the bit array from FRegistrationCode, then reads the flags, the expiry and
		/// RegistrationHDSerial out of it; each field is the inverse of its step in
		/// Registration_Encode.
		/// </summary>
		internal void Registration_Decode()
		{
			int x;
			char[] MBits = new char[16];
			char[] Bits = new char[32];
			string s;
			int expiryValue;
			string s1;
			long dt;
			
			RegistrationCodeValue = Registration.ShiftHexToInt64(FRegistrationCode);
			s = Convert.ToString(RegistrationCodeValue, 2);
			
			// Left-pads so that bit 63 of the value always lands in array index 0, whatever the
			// value's magnitude.
			while (s.Length < 64)
			{
				s = "0" + s;
			}
			
			char[] t = s.ToCharArray(0, 64);
			int count = t.Length;
			char[] z = RegistrationCodeBinary;
			if (count > 64) count = 64;
			Array.Copy(t, z, count);
			
			MultiUser = GetBooleanAtPosition(33);
			LiteVersion = GetBooleanAtPosition(35);
			CustomerImports = GetBooleanAtPosition(37);
			IsServer = GetBooleanAtPosition(39);
			IsCustomerEntry = GetBooleanAtPosition(41);
			
			// Expiry bits come from the odd positions: x=0 reads position 1 and x=15 reads
			// position 31.
			for (x = 0; x <= 15; x ++)
			{
				MBits[x] = GetBitAtPosition((x << 1) + 1);
			}
			s1 = Convert.ToString(new string(MBits, 0, 16));
			// Undoes the XOR mask applied in Registration_Encode; the result is an OLE Automation
			// day number.
			expiryValue = Convert.ToInt32(s1, 2) ^ 21845;
			RegistrationExpire = System.DateTime.FromOADate(expiryValue);
			
			// Serial bits come from the even positions: x=0 reads position 0 and x=31 reads
			// position 62.
			for (x = 0; x <= 31; x ++)
			{
				Bits[x] = GetBitAtPosition(x << 1);
			}
			s1 = Convert.ToString(new string(Bits, 0, 32));
			dt = Convert.ToInt64(s1, 2);
			RegistrationHDSerial = dt ^ 1431655765L;
		}
		
		/// <summary>
		/// Queries WMI for the C: logical disk and returns its volume serial as text; callers parse
		/// it as hexadecimal. Any failure is rethrown as a new exception whose message includes
		/// GetLastError().
		/// </summary>
		internal string GetVolumeSerial()
		{
			try
			{
				ManagementObject vDisk = new ManagementObject("win32_logicaldisk.deviceid='C:'");
				vDisk.Get();
				return vDisk["VolumeSerialNumber"].ToString();
			}
			catch(Exception)
			{
				throw new Exception("GetVolumeSerial() failed. Error code: " + GetLastError().ToString());
			}
		}
		
		/// <summary>
		/// Returns the MAC address of the first network adapter configuration whose IPEnabled is
		/// true, with colons removed, or "" if there is none. Each visited object is disposed.
		/// </summary>
		internal string GetMACAddress()
		{
			bool MacFound = true;
			ManagementObject mo;
			ManagementClass mc;
			ManagementObjectCollection moc;
			string result = "";
			mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
			moc = mc.GetInstances();
			foreach ( Object mo_loopVar in moc )
			{
				mo = mo_loopVar as ManagementObject;
				if (result.Length == 0 && (bool)mo["IPEnabled"] == MacFound)
				{
					result = mo["MacAddress"].ToString();
					mo.Dispose();
					break;
				}
				else mo.Dispose();
			}
			result = result.Replace(":", "");
			return result;
		}
		
		/// <summary>
		/// Returns the ProcessorId of the first processor instance; later instances are still
		/// enumerated but are ignored because result is no longer empty.
		/// </summary>
		internal string GetCPUId()
		{
			ManagementObject mo;
			ManagementClass mc;
			ManagementObjectCollection moc;
			string result = "";
			mc = new System.Management.ManagementClass("Win32_Processor");
			moc = mc.GetInstances();
			foreach ( Object mo_loopVar in moc )
			{
				mo = mo_loopVar as ManagementObject;
				if (result.Length == 0) result = mo.Properties["ProcessorId"].Value.ToString();
			}
			return result;
		}
		
		/// <summary>
		/// Only ever writes '1'; a 0 bit leaves the slot unchanged, so the array has to be cleared
		/// before encoding.
		/// </summary>
		internal void SetBitAtPosition(short Pos, short BitValue)
		{
			if (BitValue > 1)throw new Exception("invalid bit value");
			if (Pos > (0x3f))throw new Exception("invalid bit position");
			if (BitValue == 1) RegistrationCodeBinary[Pos] = '1';
		}
		
		internal char GetBitAtPosition(int Pos)
		{
			if (Pos > (0x3f))throw new Exception("invalid bit position");
			return RegistrationCodeBinary[Pos];
		}
		
		internal bool GetBooleanAtPosition(int pos)
		{
			if (GetBitAtPosition(pos) == '1') return true;
			else return false;
		}
		
		/// <summary>
		/// Reads the live volume serial rather than FUserCode.
		/// </summary>
		internal string GetUserCode()
		{
			return GetVolumeSerial();
		}
		
		/// <summary>
		/// Parses the value as hexadecimal into RegistrationHDSerial, the value Registration_Encode
		/// stores in the even bits.
		/// </summary>
		internal void SetUserCode(string value)
		{
			FUserCode = value;
			RegistrationHDSerial = Convert.ToInt64(FUserCode, 16);
		}
		
		public TRegistration() : this(RegistrationType.Evaluation)
		{
			RegistrationCodeBinary = new char[64];
		}
		
		/// <summary>
		/// Builds a registration for a given user code: a 30-day expiry from today, with all flags
		/// cleared. No registry key is opened here.
		/// </summary>
		public TRegistration(string aUserCode)
		{
			RegistrationDate = DateTime.Today;
			RegistrationExpire = DateTime.Today.AddDays((double) 0x1e);
			UserCode = aUserCode;
			MultiUser = false;
			LiteVersion = false;
			CustomerImports = false;
			IsServer = false;
			IsCustomerEntry = false;
		}
		
		/// <summary>
		/// Opens the writable HKLM key, creating it if it is missing, and loads the code stored for
		/// the given type. An empty code counts as a first run and fills defaults from the current
		/// machine; otherwise the stored dates are read and the code is decoded.
		/// </summary>
		public TRegistration(RegistrationType aRegistrationType)
		{
			RegistrationCodeBinary = new char[64];
			try
			{
				RegistrySettings = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("software\\evsato\\jaldeno", true);
				if (RegistrySettings == null)
				{
					RegistrySettings = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("software\\evsato\\jaldeno");
				}
				
				if (aRegistrationType == RegistrationType.Server)
				{
					FRegistrationCode = RegistrySettings.GetValue("hs_sv_rc"
					, "") as string;
				}
				else if (aRegistrationType == RegistrationType.Evaluation)
				{
					FRegistrationCode = RegistrySettings.GetValue("hs_rc"
					, "") as string;
				}
				else if (aRegistrationType == RegistrationType.CustomerEntry)
				{
					FRegistrationCode = RegistrySettings.GetValue("hs_ce_rc"
					, "") as string;
				}
			}
			catch(Exception)
			{
				throw new Exception("Unable to Write to Registry");
			}
			
			string s2 = default(string), s1 = default(string);
			
			
			if (FRegistrationCode.Length == 0)
			{
				RegistrationDate = DateTime.Today;
				RegistrationLastRun = DateTime.Today;
				// First-run expiry is 30 days for Evaluation and 1 day for Server and
				// CustomerEntry.
				if (aRegistrationType == RegistrationType.Evaluation)
				{
					RegistrationExpire = DateTime.Today.AddDays((double) 0x1e);
				}
				else
				{
					RegistrationExpire = DateTime.Today.AddDays((double) 1);
				}
				
				RegistrationHDSerial = Convert.ToInt64(GetVolumeSerial(), 16);
				CPUId = GetCPUId();
				MACId = GetMACAddress();
				MultiUser = false;
				LiteVersion = false;
				CustomerImports = false;
				IsServer = aRegistrationType == RegistrationType.Server;
				IsCustomerEntry = aRegistrationType == RegistrationType.CustomerEntry;
			}
			else
			{
				if (aRegistrationType == RegistrationType.Server)
				{
					s1 = RegistrySettings.GetValue("hs_sv_lrd") as string;
					s2 = RegistrySettings.GetValue("hs_sv_rd"
					, DateTime.Today.ToShortDateString()) as string;
				}
				else if (aRegistrationType == RegistrationType.Evaluation)
				{
					s1 = RegistrySettings.GetValue("hs_lrd") as string;
					s2 = RegistrySettings.GetValue("hs_rd"
					, DateTime.Today.ToShortDateString()) as string;
				}
				else if (aRegistrationType == RegistrationType.CustomerEntry)
				{
					s1 = RegistrySettings.GetValue("hs_ce_lrd") as string;
					s2 = RegistrySettings.GetValue("hs_ce_rd"
					, DateTime.Today.ToShortDateString()) as string;
				}
				
				// The dates are stored as shift-hex OLE Automation day numbers, which are the
				// values RegisterJaldeNo writes.
				RegistrationLastRun = DateTime.FromOADate((double) Registration.ShiftHexToInt64(s1));
				RegistrationDate = DateTime.FromOADate((double) Registration.ShiftHexToInt64(s2));
				Registration_Decode();
			}
			
		}
		
		public string GetRegistrationCode()
		{
			return FRegistrationCode;
		}
		
		/// <summary>
		/// Stamps today's date, re-encodes the code from the current fields and saves the code, the
		/// registration date and the last-run date. Registry errors are ignored.
		/// </summary>
		public void RegisterJaldeNo()
		{
			RegistrationDate = DateTime.Today;
			Registration_Encode();
			try
			{
				if (IsServer)
				{
					RegistrySettings.SetValue("hs_sv_rc", FRegistrationCode);
					// Dates are rounded to a whole day number before encoding, with 5 as the
					// length argument in place of the code's 16.
					RegistrySettings.SetValue("hs_sv_rd", Registration.Int64ToShiftHex(Convert.ToInt32(RegistrationDate.ToOADate()), 5));
					RegistrySettings.SetValue("hs_sv_lrd", Registration.Int64ToShiftHex(Convert.ToInt32(DateTime.Today.ToOADate()), 5));
				}
				else if (IsCustomerEntry)
				{
					RegistrySettings.SetValue("hs_ce_rc", FRegistrationCode);
					RegistrySettings.SetValue("hs_ce_rd", Registration.Int64ToShiftHex(Convert.ToInt32(RegistrationDate.ToOADate()), 5));
					RegistrySettings.SetValue("hs_ce_lrd", Registration.Int64ToShiftHex(Convert.ToInt32(DateTime.Today.ToOADate()), 5));
				}
				else
				{
					RegistrySettings.SetValue("hs_rc", FRegistrationCode);
					RegistrySettings.SetValue("hs_rd", Registration.Int64ToShiftHex(Convert.ToInt32(RegistrationDate.ToOADate()), 5));
					RegistrySettings.SetValue("hs_lrd", Registration.Int64ToShiftHex(Convert.ToInt32(DateTime.Today.ToOADate()), 5));
				}
			}
			catch(Exception)
			{
			}
		}
		
		public void UpdateLastRunDate()
		{
			try
			{
				if (IsServer) RegistrySettings.SetValue("hs_sv_lrd", Registration.Int64ToShiftHex(Convert.ToInt32(DateTime.Today.ToOADate()), 5));
				 else if (IsCustomerEntry) RegistrySettings.SetValue("hs_ce_lrd", Registration.Int64ToShiftHex(Convert.ToInt32(DateTime.Today.ToOADate()), 5));
				 else RegistrySettings.SetValue("hs_lrd", Registration.Int64ToShiftHex(Convert.ToInt32(DateTime.Today.ToOADate()), 5));
			}
			catch(Exception)
			{
			}
		}
		
		public bool FirstTimeRun()
		{
			return (FRegistrationCode.Length == 0);
		}
		
		/// <summary>
		/// Rounds the remaining time to whole days: an expiry 3 days ahead gives 3, and any past
		/// expiry gives 0.
		/// </summary>
		public int RegistrationDaysRemaining()
		{
			int Result = Convert.ToInt32(RegistrationExpire.Subtract(DateTime.Today).TotalDays);
			if (Result < 0) Result = 0;
			return Result;
		}
		
		/// <summary>
		/// Compares the decoded or stored serial with the one read from C: now; both sides are
		/// hexadecimal-derived longs.
		/// </summary>
		public bool DiskSerialNumberMismatch()
		{
			return !(RegistrationHDSerial == Convert.ToInt64(GetVolumeSerial(), 16));
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string UserCode
		{
			get
			{
				return GetUserCode();
			}
			set
			{
				SetUserCode(value);
			}
		}
		
		/// <summary>
		/// Assigning RegistrationCode also runs Registration_Decode, which rewrites the flags and
		/// RegistrationExpire from the new code.
		/// </summary>
		public void ResetRegistration()
		{
			RegistrationExpire = DateTime.Today.AddDays((double) 5);
			UpdateLastRunDate();
			RegistrationCode = "";
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string RegistrationCode
		{
			get
			{
				return GetRegistrationCode();
			}
			set
			{
				SetRegistrationCode(value);
			}
		}
		
		/// <summary>
		/// Clears all 64 positions first, because SetBitAtPosition cannot reset a '1'. It then
		/// fills the serial, expiry and flag bits, parses the array as a binary Int64 and stores it
		/// as a 16-long shift-hex code.
		/// </summary>
		public void Registration_Encode()
		{
			int x;
			
			for (x = 0; x <= 63; x ++)
			{
				RegistrationCodeBinary[x] = '0';
			}
			
			int expiryValue;
			// The serial is XOR-masked and padded to 32 binary digits, and digit x goes to
			// position 2x.
			long dt = RegistrationHDSerial ^ 1431655765L;
			string s;
			s = Convert.ToString(dt, 2);
			
			while (s.Length < 32)
			{
				s = "0" + s;
			}
			
			for (x = 0; x <= 31; x ++)
			{
				SetBitAtPosition((short) (x << 1), Convert.ToInt16(s.Substring(x, 1)));
			}
			
			// The expiry day is taken as a rounded OLE Automation day number and XOR-masked. It is
			// padded to 16 digits, and digit x goes to position 2x+1.
			expiryValue = Convert.ToInt32(RegistrationExpire.ToOADate()) ^ 21845;
			s = Convert.ToString(expiryValue, 2);
			
			while (s.Length < 16)
			{
				s = "0" + s;
			}
			
			for (x = 0; x <= 15; x ++)
			{
				SetBitAtPosition((short) ((x << 1) + 1), Convert.ToInt16(s.Substring(x, 1)));
			}
			
			SetBitAtPosition(33, (short) (MultiUser ? 1 : 0));
			SetBitAtPosition(35, (short) (LiteVersion ? 1 : 0));
			SetBitAtPosition(37, (short) (CustomerImports ? 1 : 0));
			SetBitAtPosition(39, (short) (IsServer ? 1 : 0));
			SetBitAtPosition(41, (short) (IsCustomerEntry ? 1 : 0));
			
			RegistrationCodeValue = Convert.ToInt64(
			new string(RegistrationCodeBinary, 0, 64), 2);
			FRegistrationCode = Registration.Int64ToShiftHex(RegistrationCodeValue, 16);
		}
		
		/// <summary>
		/// Copies into the argument, not from it; UserCode is the live volume serial.
		/// PracticeVersion and RunningInClientMode are left untouched.
		/// </summary>
		public void Assign(TRegistrationData RegistrationData)
		{
			RegistrationData.RegistrationCode = RegistrationCode;
			RegistrationData.UserCode = UserCode;
			RegistrationData.ExpiryDate = RegistrationExpire;
			RegistrationData.LiteVersion = LiteVersion;
			RegistrationData.MultiUser = MultiUser;
			RegistrationData.CustomerImports = CustomerImports;
			RegistrationData.IsServer = IsServer;
			RegistrationData.IsCustomerEntry = IsCustomerEntry;
		}
	}
	
	public class TRegistrationData
	{
		public string	RegistrationCode;
		public string	UserCode;
		public System.DateTime	ExpiryDate;
		public bool	LiteVersion;
		public bool	MultiUser;
		public bool	CustomerImports;
		public bool	IsCustomerEntry;
		public bool	IsServer;
		public bool	PracticeVersion;
		public bool	RunningInClientMode;
	}
}
