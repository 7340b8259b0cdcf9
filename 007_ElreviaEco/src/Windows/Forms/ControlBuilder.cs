using System;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Eco.AutoContainers;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Windows.Forms
{
	/// <summary>
	/// Builds the editing control for one member of a handle's element, bound to the handle.
	/// </summary>
	public sealed class ControlBuilder
	{
		private ControlBuilder() { }

		/// <summary>
		/// A check box for a boolean, a date picker for a date, else a text box (read-only for an
		/// object, which shows as its text). A single link gets a button that opens the linked
		/// object's auto-form when autoContainerArgs is given. Returns the right and bottom edges
		/// of what was built, measured from the host's origin.
		/// </summary>
		public static Size BuildControl(Control hostControl, ElementHandle handle, string memberName, IClassifier type,
			Point location, bool readOnly, bool multiline, AutoContainerArgs autoContainerArgs)
		{
			if (hostControl == null)
				throw new ArgumentNullException("hostControl");
			Type objectType = type == null ? null : type.ObjectType;
			Control control;
			if (objectType == typeof(bool))
			{
				CheckBox checkBox = new CheckBox();
				checkBox.DataBindings.Add("Checked", handle, memberName);
				checkBox.Enabled = !readOnly;
				control = checkBox;
			}
			else if (objectType == typeof(DateTime))
			{
				DateTimePicker picker = new DateTimePicker();
				picker.DataBindings.Add("Value", handle, memberName);
				picker.Enabled = !readOnly;
				control = picker;
			}
			else
			{
				TextBox textBox = new TextBox();
				textBox.DataBindings.Add("Text", handle, memberName);
				textBox.ReadOnly = readOnly || type is IClass;
				textBox.Multiline = multiline;
				if (multiline)
					textBox.Height *= 3;
				control = textBox;
			}
			control.Location = location;
			control.Width = Math.Max(control.Width, 150);
			hostControl.Controls.Add(control);
			Size result = new Size(control.Right, control.Bottom);
			if (type is IClass && autoContainerArgs != null)
			{
				Button open = new Button();
				open.Text = "...";
				open.Width = open.Height;
				open.Location = new Point(control.Right + LayoutInfo.HorizontalSpace, location.Y);
				open.Tag = new NavigationalContext(handle, memberName, autoContainerArgs);
				open.Click += new EventHandler(NavigationalContext.ShowLinkedObject);
				hostControl.Controls.Add(open);
				result.Width = open.Right;
			}
			return result;
		}

		/// <summary>
		/// A member of a handle's element, kept on a button's Tag so the button's actions can
		/// reach it.
		/// </summary>
		public sealed class NavigationalContext
		{
			private readonly ElementHandle m_Handle;
			private readonly string m_MemberName;
			private readonly AutoContainerArgs m_AutoContainerArgs;

			public NavigationalContext(ElementHandle handle, string memberName, AutoContainerArgs autoContainerArgs)
			{
				m_Handle = handle;
				m_MemberName = memberName;
				m_AutoContainerArgs = autoContainerArgs;
			}

			/// <summary>
			/// The context of the control a menu item or button belongs to.
			/// </summary>
			public static NavigationalContext GetNavigationalContext(object sender)
			{
				Menu menu = sender as Menu;
				while (menu is MenuItem && ((MenuItem)menu).Parent != null)
					menu = ((MenuItem)menu).Parent;
				Control control = menu is ContextMenu ? ((ContextMenu)menu).SourceControl : sender as Control;
				return control == null ? null : control.Tag as NavigationalContext;
			}

			/// <summary>
			/// Creates an object of the named class, adds it to the handle's list and shows it.
			/// </summary>
			public void AddToMultiLink(string className)
			{
				IObjectFactoryService factory = (IObjectFactoryService)m_Handle.GetEcoService(typeof(IObjectFactoryService));
				IObjectInstance newObject = factory.CreateNewObject(className);
				IElementCollection list = m_Handle.Element as IElementCollection;
				if (list != null && !list.Contains(newObject))
					list.Add(newObject);
				AutoContainerService.Instance.RetrieveContainer(newObject, m_AutoContainerArgs).Show(m_AutoContainerArgs);
			}

			internal static void ShowLinkedObject(object sender, EventArgs e)
			{
				NavigationalContext context = GetNavigationalContext(sender);
				IObject owner = context.m_Handle.Element as IObject;
				IElement linked = owner == null ? null : owner.Properties[context.m_MemberName];
				if (linked != null && linked.AsObject != null)
					AutoContainerService.Instance.RetrieveContainer(linked, context.m_AutoContainerArgs).Show(context.m_AutoContainerArgs);
			}
		}
	}
}
