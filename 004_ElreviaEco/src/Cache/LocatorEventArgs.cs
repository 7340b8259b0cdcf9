using System;

namespace Elrevia.Eco.Cache
{
	#region LocatorEventArgs
	/// <summary>
	/// Contains a reference to a Locator.
	/// <seealso cref="Locator"/>
	/// </summary>
	public sealed class LocatorEventArgs: EventArgs
	{
		#region Private fields

        /// <summary>
        /// Locator reference
        /// </summary>
		private readonly Locator m_Locator;

		#endregion

		#region Public members
		
        /// <summary>
        /// Returns the locator passed to the constructor, which may be null.
        /// </summary>
        public Locator Locator
        {
            get
            {
                return m_Locator;
            }
        }

		#endregion

		#region LocatorEventArgs (constructor)
		/// <param name="locator">Locator</param>
		public LocatorEventArgs(Locator locator)
		{
			m_Locator = locator;
		}
		#endregion
	}
	#endregion
}
