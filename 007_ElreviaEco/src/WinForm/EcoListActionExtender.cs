/*
 * Adds RootHandle, BindingContext and EcoListAction properties to controls and, on a click,
 * applies the list action to the list behind the root handle. Each property is kept per component
 * in its own table, and every setter hooks the control's Click. At click time the current element
 * comes from the currency manager that the binding-context control holds for the handle. With no
 * binding context set, the first element is current. Navigation moves that manager, and the edit
 * actions change the list or the object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Eco.AutoContainers;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.Windows.Forms;

namespace Elrevia.Eco.WinForm
{
	/// <summary>
	/// Gives buttons a list action on a handle's list: the button acts on the element that is
	/// current in its binding-context control (or the first, if none is set).
	/// </summary>
	[ProvideProperty("RootHandle", typeof(Component)),
	 ProvideProperty("BindingContext", typeof(Component)),
	 ProvideProperty("EcoListAction", typeof(Component)),
	 ToolboxItem(true), ToolboxItemFilter("System.Windows.Forms")]
	public class EcoListActionExtender : Component, IExtenderProvider
	{
		private readonly Hashtable m_RootHandles = new Hashtable();
		private readonly Hashtable m_BindingContexts = new Hashtable();
		private readonly Hashtable m_ListActions = new Hashtable();
		private string m_DeleteQuestion = "";

		public bool CanExtend(object extendee)
		{
			return extendee is Control;
		}

		/// <summary>
		/// Asked before Delete; empty for no question.
		/// </summary>
		[DefaultValue("")]
		public string DeleteQuestion
		{
			get { return m_DeleteQuestion; }
			// Null is stored as empty, so the length check in OnClick never meets null.
			set { m_DeleteQuestion = value == null ? "" : value; }
		}

		[DefaultValue(null)]
		public ElementHandle GetRootHandle(Component component)
		{
			return (ElementHandle)m_RootHandles[component];
		}

		public void SetRootHandle(Component component, ElementHandle value)
		{
			m_RootHandles[component] = value;
			Hook(component);
		}

		[DefaultValue(null)]
		public Control GetBindingContext(Component component)
		{
			return (Control)m_BindingContexts[component];
		}

		public void SetBindingContext(Component component, Control value)
		{
			if (value == component)
				throw new ArgumentException(FormsStringRes.sCannotLinkBindingContextToSelf);
			m_BindingContexts[component] = value;
			Hook(component);
		}

		[DefaultValue(ListAction.None)]
		public ListAction GetEcoListAction(Component component)
		{
			object action = m_ListActions[component];
			return action == null ? ListAction.None : (ListAction)action;
		}

		/// <summary>
		/// The button gets the action's caption.
		/// </summary>
		public void SetEcoListAction(Component component, ListAction value)
		{
			m_ListActions[component] = value;
			Control control = component as Control;
			if (control != null && value != ListAction.None)
				control.Text = Caption(value);
			Hook(component);
		}

		private static string Caption(ListAction action)
		{
			switch (action)
			{
				case ListAction.Add: return FormsStringRes.sCaptionAdd;
				case ListAction.Delete: return FormsStringRes.sCaptionDelete;
				case ListAction.MovePrev: return FormsStringRes.sCaptionMovePrev;
				case ListAction.MoveNext: return FormsStringRes.sCaptionMoveNext;
				case ListAction.MoveFirst: return FormsStringRes.sCaptionMoveFirst;
				case ListAction.MoveLast: return FormsStringRes.sCaptionMoveLast;
				case ListAction.Unlink: return FormsStringRes.sCaptionUnlink;
				case ListAction.Reload: return FormsStringRes.sCaptionReload;
				case ListAction.ShowAutoForm: return FormsStringRes.sCaptionShowAutoForm;
				case ListAction.MoveUp: return FormsStringRes.sCaptionMoveUp;
				case ListAction.MoveDown: return FormsStringRes.sCaptionMoveDown;
				// Any action without a caption of its own gets the generic one.
				default: return FormsStringRes.sCaptionAction;
			}
		}

		private void Hook(Component component)
		{
			Control control = component as Control;
			// At design time nothing is hooked. Removing before adding keeps one handler, however
			// many setters call this.
			if (control == null || DesignMode)
				return;
			control.Click -= new EventHandler(OnClick);
			control.Click += new EventHandler(OnClick);
		}

		private void OnClick(object sender, EventArgs e)
		{
			Component component = (Component)sender;
			ListAction action = GetEcoListAction(component);
			ElementHandle handle = GetRootHandle(component);
			// A control with no action or no root handle ignores the click.
			if (action == ListAction.None || handle == null)
				return;
			IElementCollection list = handle.Element as IElementCollection;
			if (list == null)
				throw new InvalidOperationException(FormsStringRes.sHandleHasNoList);
			Control bindingContext = GetBindingContext(component);
			CurrencyManager manager = bindingContext == null ? null : bindingContext.BindingContext[handle] as CurrencyManager;
			// Without a currency manager the first element is current, or none (-1) when the list
			// is empty. For example, a list of 3 with no binding context acts on element 0.
			int position = manager == null ? (list.Count > 0 ? 0 : -1) : manager.Position;
			// An out-of-range position leaves current null, so the actions on the current element
			// do nothing.
			IElement current = position >= 0 && position < list.Count ? list[position] : null;
			switch (action)
			{
				case ListAction.Add:
					list.AddNew();
					// The new element is appended, so the last position selects it; with no
					// manager, no position is set.
					SetPosition(manager, list.Count - 1);
					break;
				case ListAction.Delete:
					// Only an object is deleted, and when a question is set, only after the user
					// answers Yes.
					if (current is IObject && (m_DeleteQuestion.Length == 0 ||
						MessageBox.Show(m_DeleteQuestion, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
						((IObject)current).Delete();
					break;
				case ListAction.Unlink:
					if (current != null)
						list.Remove(current);
					break;
				case ListAction.Reload:
					if (current is IObject)
					{
						IDirtyListService dirtyList = (IDirtyListService)handle.GetEcoService(typeof(IDirtyListService));
						// An object with unsaved changes is refused. An unchanged one is unloaded
						// from the ecospace, and the handle's binding list is rebuilt.
						if (dirtyList != null && dirtyList.AllDirtyObjects().Contains((IObject)current))
							throw new InvalidOperationException(FormsStringRes.sCannotReloadDirtyObject);
						((IPersistenceService)handle.GetEcoService(typeof(IPersistenceService))).Unload((IObject)current);
						handle.EnsureBindingList();
					}
					break;
				case ListAction.ShowAutoForm:
					if (current != null)
					{
						// The form may edit, shows all members, is reused for the same element,
						// and is modeless.
						AutoContainerArgs args = new AutoContainerArgs(EcoWinFormHelper.ConnectedEcoSpace(handle), false,
							AutoContainerMemberVisibility.AllMembers, ContainerReusage.ReuseForElement, false);
						AutoContainerService.Instance.RetrieveContainer(current, args).Show(args);
					}
					break;
				case ListAction.MoveFirst:
					SetPosition(manager, 0);
					break;
				case ListAction.MovePrev:
					// SetPosition ignores a step past either end; for example, MovePrev at
					// position 0 asks for -1 and nothing moves.
					SetPosition(manager, position - 1);
					break;
				case ListAction.MoveNext:
					SetPosition(manager, position + 1);
					break;
				case ListAction.MoveLast:
					SetPosition(manager, list.Count - 1);
					break;
				case ListAction.MoveUp:
				case ListAction.MoveDown:
					int target = action == ListAction.MoveUp ? position - 1 : position + 1;
					// Swaps the element with its neighbour. For example, MoveDown at position 1 in
					// a list of 3 removes the element and inserts it at 2; at the last position
					// nothing happens.
					if (current != null && target >= 0 && target < list.Count)
					{
						list.RemoveAt(position);
						list.Insert(target, current);
						// The binding list is rebuilt so bound controls show the new order before
						// the selection follows the element.
						handle.EnsureBindingList();
						SetPosition(manager, target);
					}
					break;
			}
		}

		private static void SetPosition(CurrencyManager manager, int position)
		{
			// A missing manager, or a position outside the manager's range, is ignored.
			if (manager != null && position >= 0 && position < manager.Count)
				manager.Position = position;
		}
	}
}
