/*
 * Lets the user choose, in a modal dialog, which database tables to delete during a clean-up.
 * External system tables registered beforehand are merged into the SQL table list, trimmed and
 * deduplicated, then passed to the form together with the full and known table lists. OK returns
 * the dialog's selection; any other result aborts with an InvalidOperationException. While the
 * dialog is open, the form is reachable through CurrentForm.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel.Design;
using System.Windows.Forms;

using Elrevia.Eco.Persistence;
using Elrevia.Eco.Windows.Forms;

namespace Elrevia.Eco.Handles
{
	public class FormBasedConfigureCleanPS:IConfigureCleanPS
	{
		/// <summary>
		/// The parameterless constructor leaves the service provider null; this one supplies it to
		/// every form created later.
		/// </summary>
		public FormBasedConfigureCleanPS(System.IServiceProvider serviceProvider):
			this()
		{
			this.serviceProvider = serviceProvider;
		}

		System.IServiceProvider serviceProvider;
		StringCollection m_SystemTables = new StringCollection();

		public FormBasedConfigureCleanPS()
		{
		}

		#region IConfigureCleanPS Members

		public void InstallExternalSystemTables(StringCollection tableNames)
		{
			if (tableNames == null)
				return;
			// Names build up across calls without deduplication; duplicates are dropped later,
			// when the lists are merged.
			foreach (string tableName in tableNames)
				m_SystemTables.Add(tableName);
		}

		private ConfigureCleanPSForm m_CurrentForm;
		public ConfigureCleanPSForm CurrentForm
		{
			get
			{
				return m_CurrentForm;
			}
		}
		public StringCollection DetermineTablesToDelete(StringCollection allTables,
			StringCollection knownTables,
			StringCollection SQLTables)
		{
			if (SQLTables == null)
				throw new ArgumentNullException("SQLTables");

			ConfigureCleanPSForm form = new ConfigureCleanPSForm(serviceProvider);
			StringCollection allSQLTables = new StringCollection();
			foreach (string table in SQLTables)
			{
				// Names are compared after trimming, so " Orders" and "Orders" count as one table.
				if (!allSQLTables.Contains(table.Trim()))
					 allSQLTables.Add(table.Trim());
			}

			foreach (string table in m_SystemTables)
			{
				if (!allSQLTables.Contains(table.Trim()))
					allSQLTables.Add(table.Trim());
			}
			 
			form.AddTableInfo(allTables, knownTables, allSQLTables);
			try
			{
				m_CurrentForm = form;
				if (form.ShowDialog() == DialogResult.OK)
					return form.TablesToDelete();
				else 
					throw new InvalidOperationException(FormsStringRes.sCleaningPSAborted);
			}
			finally
			{
				// Runs after OK, after cancel and after an exception, so CurrentForm is always
				// null again and the form is disposed.
				m_CurrentForm = null;
				form.Dispose();
			}
		}

		#endregion
	}
}
