using System;
using System.Data;
using System.Data.Common;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// Fills DataSets from a BdpCommand; the adapter DataProvider recognises by its type name.
	/// </summary>
	public sealed class BdpDataAdapter : DbDataAdapter
	{
		public BdpDataAdapter()
		{
		}

		public BdpDataAdapter(BdpCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}

		public new BdpCommand SelectCommand
		{
			get { return (BdpCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}
	}
}
