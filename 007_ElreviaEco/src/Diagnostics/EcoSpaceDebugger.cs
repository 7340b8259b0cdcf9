// The ecospace debugger window the client opens with Alt+F10 (missing from the first commit; written
// from its caller, TfrmMain): it lists the ecospace's objects that are not yet saved.
namespace Elrevia.Eco.Diagnostics
{
	using System;
	using System.Windows.Forms;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Services;

	public class EcoSpaceDebugger : Form
	{
		private readonly EcoSpace m_EcoSpace;
		private readonly ListBox lbDirty = new ListBox();

		public EcoSpaceDebugger(EcoSpace es)
		{
			m_EcoSpace = es;
			Text = "EcoSpace Debugger";
			Width = 480;
			Height = 360;
			lbDirty.Dock = DockStyle.Fill;
			Controls.Add(lbDirty);
			Load += delegate { RefreshList(); };
		}

		/// <summary>
		/// Fills the list with the ecospace's state and each object the dirty list service holds.
		/// </summary>
		public void RefreshList()
		{
			lbDirty.Items.Clear();
			if (m_EcoSpace == null)
				return;
			lbDirty.Items.Add(m_EcoSpace.GetType().Name + (m_EcoSpace.Active ? " (active)" : " (inactive)"));
			IDirtyListService dirty = m_EcoSpace.Active ? m_EcoSpace.GetEcoService(typeof(IDirtyListService)) as IDirtyListService : null;
			if (dirty == null)
				return;
			foreach (IObject o in dirty.AllDirtyObjects())
				lbDirty.Items.Add(o.AsObject);
		}
	}
}
