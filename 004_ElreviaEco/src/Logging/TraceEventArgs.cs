/*
 * Carries the text of one trace message, fixed when made, to the handlers of trace events.
 */
namespace Elrevia.Eco.Logging
{
	using System;

	/// <summary>
	/// One trace message.
	/// </summary>
	public class TraceEventArgs : EventArgs
	{
		private readonly string m_Message;

		public TraceEventArgs(string message)
		{
			m_Message = message;
		}

		public string Message
		{
			get { return m_Message; }
		}
	}
}
