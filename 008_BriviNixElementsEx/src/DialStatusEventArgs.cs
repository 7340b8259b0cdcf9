using System;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Class returned from dial event when a dial event has occurred
	/// </summary>
	public class DialStatusEventArgs : EventArgs
	{
		/// <summary>
		/// RasConnectionState connection state
		/// </summary>
		private RasConnectionState rcs;

        /// <summary>
        /// Connection state property
        /// </summary>
		public RasConnectionState ConnectionState {
			// Read-only and fixed at construction, so each handler of one event reads the same
			// connection state.
			get{ return rcs; }
		}

        /// <summary>
        /// Constructor
        /// </summary>
		public DialStatusEventArgs(RasConnectionState state){ rcs = state; }
	}
}
