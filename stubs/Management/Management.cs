// Stand-in for System.Management (WMI): the objects the client's registration reads, answered from
// this Linux machine (/etc/machine-id, /proc/cpuinfo, /sys/class/net). Only the members the code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
	/// <summary>
	/// A path with no win32_logicaldisk prefix fails with ManagementException; unlike WMI, which
	/// answers for the drive the path names, this stub ignores the deviceid part, so every
	/// win32_logicaldisk path gets the same serial, which Get fills once and keeps in m_Values.
	/// </summary>
	public class PropertyData
	{
		internal PropertyData(object value) { Value = value; }
		public object Value { get; private set; }
	}

	public class PropertyDataCollection
	{
		private readonly Dictionary<string, object> m_Values;
		internal PropertyDataCollection(Dictionary<string, object> values) { m_Values = values; }
		public PropertyData this[string propertyName]
		{
			get
			{
				object value;
				if (!m_Values.TryGetValue(propertyName, out value))
					throw new ManagementException("Not found");
				return new PropertyData(value);
			}
		}
	}

	public class ManagementException : SystemException
	{
		public ManagementException(string message) : base(message) { }
	}

	public class ManagementObject : IDisposable
	{
		private readonly string m_Path;
		internal Dictionary<string, object> m_Values;

		public ManagementObject(string path) { m_Path = path; }

		internal ManagementObject(Dictionary<string, object> values) { m_Values = values; }

		/// <summary>
		/// Reads the object the path names: win32_logicaldisk.deviceid='C:' is the machine's system
		/// volume, whose serial is the first eight hex digits of the machine id.
		/// </summary>
		public void Get()
		{
			if (m_Values != null)
				return;
			if (!m_Path.StartsWith("win32_logicaldisk", StringComparison.OrdinalIgnoreCase))
				throw new ManagementException("Invalid class");
			string id = File.ReadAllText("/etc/machine-id").Trim();
			m_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			m_Values["VolumeSerialNumber"] = id.Substring(0, 8).ToUpperInvariant();
		}

		public object this[string propertyName]
		{
			get { Get(); return Properties[propertyName].Value; }
		}

		public PropertyDataCollection Properties
		{
			get { Get(); return new PropertyDataCollection(m_Values); }
		}

		/// <summary>
		/// Empty in this stub; the real ManagementObject's Dispose releases the WMI object it
		/// holds.
		/// </summary>
		public void Dispose() { }
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> m_Items;
		internal ManagementObjectCollection(List<ManagementObject> items) { m_Items = items; }
		public int Count { get { return m_Items.Count; } }
		public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
	}

	public class ManagementClass
	{
		private readonly string m_Path;

		public ManagementClass(string path) { m_Path = path; }

		/// <summary>
		/// Win32_Processor: one per processor, ProcessorId from its family, model and stepping;
		/// Win32_NetworkAdapterConfiguration: one per network interface but loopback, IPEnabled when up.
		/// </summary>
		public ManagementObjectCollection GetInstances()
		{
			List<ManagementObject> items = new List<ManagementObject>();
			if (string.Equals(m_Path, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
			{
				Dictionary<string, string> cpu = new Dictionary<string, string>();
				foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
				{
					int colon = line.IndexOf(':');
					if (line.Length == 0 && cpu.Count > 0)
						break;
					if (colon > 0 && !cpu.ContainsKey(line.Substring(0, colon).Trim()))
						cpu[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
				}
				string value;
				int family = cpu.TryGetValue("cpu family", out value) ? int.Parse(value) : 0;
				int model = cpu.TryGetValue("model", out value) ? int.Parse(value) : 0;
				int stepping = cpu.TryGetValue("stepping", out value) ? int.Parse(value) : 0;
				items.Add(Instance("ProcessorId", string.Format("{0:X8}{1:X8}", 0, (family << 8) | (model << 4) | stepping)));
			}
			else if (string.Equals(m_Path, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
			{
				foreach (string dir in Directory.GetDirectories("/sys/class/net").OrderBy(d => d))
				{
					if (Path.GetFileName(dir) == "lo")
						continue;
					string state = File.Exists(Path.Combine(dir, "operstate")) ? File.ReadAllText(Path.Combine(dir, "operstate")).Trim() : "";
					ManagementObject mo = Instance("MacAddress", File.ReadAllText(Path.Combine(dir, "address")).Trim().ToUpperInvariant());
					mo.m_Values["IPEnabled"] = state == "up" || state == "unknown";
					items.Add(mo);
				}
			}
			else
				throw new ManagementException("Invalid class");
			return new ManagementObjectCollection(items);
		}

		private static ManagementObject Instance(string name, object value)
		{
			Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			values[name] = value;
			return new ManagementObject(values);
		}
	}
}
