using System.Diagnostics;

namespace Elrevia.Eco.Logging
{
	/// <summary>
	/// Whether the core traces its OCL, persistence mapper, SQL metadata and validation work; each
	/// is a trace switch of that name in the program's configuration (off unless set there).
	/// </summary>
	public static class EcoLogSwitches
	{
		public static bool LogOcl = new BooleanSwitch("LogOcl", "").Enabled;

		public static bool LogPMapper = new BooleanSwitch("LogPMapper", "").Enabled;

		public static bool LogSqlMeta = new BooleanSwitch("LogSqlMeta", "").Enabled;

		public static bool LogValidation = new BooleanSwitch("LogValidation", "").Enabled;
	}
}
