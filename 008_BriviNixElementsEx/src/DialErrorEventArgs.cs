using System;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Dial error event.
	/// </summary>
	public class DialErrorEventArgs : EventArgs
	{
		/// <summary>
		/// RasError of the dial attempt
		/// </summary>
		private RasError raserror;

        /// <summary>
        /// RasError property
        /// </summary>
        /// <returns>RasError property</returns>
		public RasError RasError {
			// Read-only and set only by the constructor, so no handler can change the error other
			// listeners receive.
			get{ return raserror; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public DialErrorEventArgs(RasError rasError){ raserror = rasError; }
	}
}
