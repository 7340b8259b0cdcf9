namespace Elrevia.Eco.Framework
{
	using System;
	using System.Collections;

	/// <summary>
	/// The locators an event is about.
	/// </summary>
	public class LocatorCollectionEventArgs : EventArgs
	{
		private readonly ICollection m_Locators;

		public LocatorCollectionEventArgs(ICollection locators)
		{
			m_Locators = locators;
		}

		public ICollection Locators
		{
			get { return m_Locators; }
		}
	}
}
