/*
 * Runs a dialog for picking the database tables to delete. AddTableInfo fills a checklist with
 * every table and pre-checks each one that is neither known nor a system table. TablesToDelete
 * returns the names that are checked when it is called. The OK and Cancel buttons only set
 * DialogResult.
 */
namespace Elrevia.Eco.Windows.Forms
{
	using System;
	using System.Collections.Specialized;
	using System.Windows.Forms;

	/// <summary>
	/// Lists the tables of the database; those the model does not know and that are no system
	/// tables are checked. The checked ones are the tables to delete.
	/// </summary>
	public class ConfigureCleanPSForm : Form
	{
		private readonly CheckedListBox m_Tables = new CheckedListBox();
		private readonly IServiceProvider m_ServiceProvider;

		public ConfigureCleanPSForm(IServiceProvider serviceProvider)
		{
			m_ServiceProvider = serviceProvider;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Dock = DockStyle.Bottom;
			m_Tables.Dock = DockStyle.Fill;
			// One click toggles an item's check, without selecting it first.
			m_Tables.CheckOnClick = true;
			Controls.Add(m_Tables);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			StartPosition = FormStartPosition.CenterParent;
		}

		public void AddTableInfo(StringCollection allTables, StringCollection knownTables, StringCollection systemTables)
		{
			// Clearing first makes each call replace the list, so a null allTables leaves it
			// empty.
			m_Tables.Items.Clear();
			if (allTables == null)
				return;
			foreach (string table in allTables)
			{
				// Known tables are matched as given and system tables after trimming: "Orders "
				// stays unchecked if the system list holds "Orders", but not if only the known
				// list does. A null knownTables counts as knowing no tables.
				bool keep = (knownTables != null && knownTables.Contains(table)) || systemTables.Contains(table.Trim());
				m_Tables.Items.Add(table, !keep);
			}
		}

		public StringCollection TablesToDelete()
		{
			StringCollection result = new StringCollection();
			foreach (string table in m_Tables.CheckedItems)
				result.Add(table);
			return result;
		}
	}
}
