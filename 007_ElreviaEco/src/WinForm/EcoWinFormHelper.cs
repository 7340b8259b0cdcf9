using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;

[assembly: MaxLengthSupportLibrary]

namespace Elrevia.Eco.WinForm
{
	/// <summary>
	/// What the extenders ask of a bound control: the handle it shows, that handle's ecospace,
	/// and the element being dragged.
	/// </summary>
	public sealed class EcoWinFormHelper
	{
		private EcoWinFormHelper() { }

		/// <summary>
		/// The handle that is the control's DataSource, or else the source of its first binding.
		/// </summary>
		public static ElementHandle ConnectedHandle(object control)
		{
			if (control == null)
				return null;
			PropertyInfo dataSource = control.GetType().GetProperty("DataSource");
			if (dataSource != null && dataSource.GetValue(control, null) is ElementHandle)
				return (ElementHandle)dataSource.GetValue(control, null);
			Control c = control as Control;
			if (c != null && c.DataBindings.Count > 0)
				return c.DataBindings[0].DataSource as ElementHandle;
			return null;
		}

		/// <summary>
		/// The ecospace of the root handle the handle's chain ends in.
		/// </summary>
		public static EcoSpace ConnectedEcoSpace(ElementHandle handle)
		{
			while (handle is RootedHandle)
				handle = ((RootedHandle)handle).RootHandle;
			RootHandle root = handle as RootHandle;
			return root == null ? null : root.EcoSpace;
		}

		public static bool ContainsDroppable(DragEventArgs e)
		{
			return e.Data != null && e.Data.GetDataPresent(typeof(DraggedElement));
		}

		public static IElement GetDroppedElement(DragEventArgs e)
		{
			DraggedElement dragged = e.Data == null ? null : e.Data.GetData(typeof(DraggedElement)) as DraggedElement;
			return dragged == null ? null : dragged.Element;
		}

		/// <summary>
		/// A control is read-only if it has a ReadOnly property that is set.
		/// </summary>
		public static bool GetIsReadOnly(object control)
		{
			PropertyInfo readOnly = control == null ? null : control.GetType().GetProperty("ReadOnly", typeof(bool));
			return readOnly != null && (bool)readOnly.GetValue(control, null);
		}

		public static IElementCollection GetElementCollectionFromDataSource(object control)
		{
			ElementHandle handle = ConnectedHandle(control);
			return handle == null ? null : handle.Element as IElementCollection;
		}
	}

	/// <summary>
	/// The data of a drag started by the drag-drop extender: the element dragged.
	/// </summary>
	public sealed class DraggedElement
	{
		private readonly IElement m_Element;

		public DraggedElement(IElement element)
		{
			m_Element = element;
		}

		public IElement Element
		{
			get { return m_Element; }
		}
	}

	public partial class EcoDragDropExtender
	{
		/// <summary>
		/// A press with the left button on a row arms a drag, which starts once the mouse leaves a
		/// small area around the press.
		/// </summary>
		protected void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (!this.EffectiveEnabled || e == null)
				return;
			dragInitiated = e.Button == MouseButtons.Left && checkValidArea(sender, e);
			if (dragInitiated)
				startDragArea = new Rectangle(e.X - dragZoneSize, e.Y - dragZoneSize, 2 * dragZoneSize + 1, 2 * dragZoneSize + 1);
		}
	}
}
