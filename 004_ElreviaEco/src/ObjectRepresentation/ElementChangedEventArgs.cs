namespace Elrevia.Eco.ObjectRepresentation
{
	using System;

	/// <summary>
	/// The element whose value changed.
	/// </summary>
	public class ElementChangedEventArgs : EventArgs
	{
		private readonly IElement m_Element;

		public ElementChangedEventArgs(IElement element)
		{
			m_Element = element;
		}

		public IElement Element
		{
			get { return m_Element; }
		}
	}
}
