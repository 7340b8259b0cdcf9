/*
 * Carries event data for a data layer. BdpUpdateErrorEventArgs holds the table, row and message of
 * a failed update, plus two choices that a handler may change. BdpTracingEventArgs holds one trace
 * message.
 */
using System;
using System.Data;

namespace Elrevia.Data.Common
{


	public class BdpUpdateErrorEventArgs : EventArgs
	{
		private DataTable   m_ServerTable;
		private DataRow     m_Row;
		private string      m_ErrorMessage;
		private BdpOnErrorProcess m_OnErrorProcess;
		private BdpOnErrorData m_OnErrorData;

		public BdpUpdateErrorEventArgs(DataTable table, DataRow row, string message)
		{
			m_Row          = row;
			m_ServerTable  = table;
			m_ErrorMessage = message;
			// Until a handler sets them, the two choices default to using the current data and
			// retrying with the key.
			m_OnErrorData  = BdpOnErrorData.eUseCurrentData;
			m_OnErrorProcess = BdpOnErrorProcess.eRetryWithKey;
		}
		public DataRow ErrorRow
		{
			get { return m_Row; }
		}

		public DataTable ServerTable
		{
			get { return m_ServerTable; }
		}

		public string ErrorMessage
		{
			get { return m_ErrorMessage; }
		}

		public BdpOnErrorProcess OnErrorProcess
		{
			get { return m_OnErrorProcess; }
			set { m_OnErrorProcess = value; }
		}

		public BdpOnErrorData OnErrorData
		{
			get { return m_OnErrorData; }
			set { m_OnErrorData = value; }
		}
	}

	public class BdpTracingEventArgs : EventArgs
	{
		/// <summary>
		/// The constructor always replaces this empty default with the message passed in.
		/// </summary>
		private string m_Message = "";

		public BdpTracingEventArgs(string message)
		{
			m_Message = message;
		}

		public string Message
		{
			get { return m_Message; }
		}
	}
}
