/*
 * Adds an EcoAction property to controls on a form and runs that action when a control is clicked.
 * Actions are kept per component in a table. The click handler finds the ecospace connected to the
 * shared RootHandle and calls its persistence, undo or activation service according to the clicked
 * control's action.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.Windows.Forms;

namespace Elrevia.Eco.WinForm
{
	/// <summary>
	/// Gives buttons an ecospace action (update the database, undo, redo, checkpoint, toggle
	/// active) on the ecospace of its root handle.
	/// </summary>
	[ProvideProperty("EcoAction", typeof(Component)),
	 ToolboxItem(true), ToolboxItemFilter("System.Windows.Forms")]
	public class EcoActionExtender : Component, IExtenderProvider
	{
		private readonly Hashtable m_Actions = new Hashtable();
		private ElementHandle m_RootHandle;

		public bool CanExtend(object extendee)
		{
			return extendee is Control;
		}

		[DefaultValue(null)]
		public ElementHandle RootHandle
		{
			get { return m_RootHandle; }
			set { m_RootHandle = value; }
		}

		[DefaultValue(EcoAction.None)]
		public EcoAction GetEcoAction(Component component)
		{
			object action = m_Actions[component];
			// A component whose action was never set reads as None.
			return action == null ? EcoAction.None : (EcoAction)action;
		}

		public void SetEcoAction(Component component, EcoAction value)
		{
			m_Actions[component] = value;
			Control control = component as Control;
			// At design time only the value is stored, so a click in the designer runs nothing.
			if (control == null || DesignMode)
				return;
			// Removing the handler before adding it keeps one handler per control, however often
			// the action is set.
			control.Click -= new EventHandler(OnClick);
			control.Click += new EventHandler(OnClick);
		}

		private void OnClick(object sender, EventArgs e)
		{
			// Both a root handle and a connected ecospace are required at click time, not when the
			// action is set.
			if (m_RootHandle == null)
				throw new InvalidOperationException(FormsStringRes.sErrorNotRooted);
			EcoSpace ecoSpace = EcoWinFormHelper.ConnectedEcoSpace(m_RootHandle);
			if (ecoSpace == null)
				throw new InvalidOperationException(FormsStringRes.sErrorEcoSpaceNotSet);
			IUndoService undoService = (IUndoService)ecoSpace.GetEcoService(typeof(IUndoService));
			switch (GetEcoAction((Component)sender))
			{
				case EcoAction.UpdateDatabase:
					IDirtyListService dirtyList = (IDirtyListService)ecoSpace.GetEcoService(typeof(IDirtyListService));
					IPersistenceService persistence = (IPersistenceService)ecoSpace.GetEcoService(typeof(IPersistenceService));
					// Every unsaved object in the ecospace is written in one call.
					persistence.UpdateDatabaseWithList(dirtyList.AllDirtyObjects());
					break;
				case EcoAction.Undo:
					undoService.UndoLatest();
					break;
				case EcoAction.Redo:
					undoService.RedoLatest();
					break;
				case EcoAction.SetCheckPoint:
					undoService.StartUndoBlock();
					break;
				case EcoAction.ToggleActive:
					ecoSpace.Active = !ecoSpace.Active;
					break;
			}
		}
	}
}
