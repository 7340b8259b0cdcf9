using System;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// User wants to notify connection status has changed
	/// </summary>
	public class ConnectionChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Connection state
		/// </summary>
		private bool connected;

		/// <summary>
		/// Status property
		/// </summary>
		public bool Connected {
			// Read-only and set only by the constructor, so every listener of one event sees the
			// same state.
			get{ return connected; }
		}

        /// <summary>
        /// Constructor
        /// </summary>
		public ConnectionChangedEventArgs(bool isConnected){ connected = isConnected; }
	}
}
