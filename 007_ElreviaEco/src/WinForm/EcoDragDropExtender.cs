using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Globalization;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.WinForm
{
    /// <summary>
    /// Implements support for dragging elements between listboxes and datagrids
    /// </summary>
    [ToolboxBitmap(typeof(EcoDragDropExtender), "Elrevia.Eco.WinForm.EcoDragDropExtender.bmp"),
        ProvidePropertyAttribute("EcoDragSource", typeof(Control)),
        ProvidePropertyAttribute("EcoDropTarget", typeof(Control)),
		ToolboxItem(true),
		ToolboxItemFilter("System.Windows.Forms")]
    public partial class EcoDragDropExtender : Component, IExtenderProvider
    {
        /// <summary>
        /// Maps a control to a boxed true; controls switched off are removed, so a missing key
        /// means false.
        /// </summary>
        Hashtable dragSourceComponents = new Hashtable();
        Hashtable dropTargetComponents = new Hashtable();

        int dragZoneSize = 5;
		bool enabled = true;
        bool dragInitiated;
        /// <summary>
        /// The pointer must leave this rectangle before a drag starts, so small jitters during a
        /// click do not begin one.
        /// </summary>
        Rectangle startDragArea;

        /// <summary>
        /// Helper method for deciding which drag & drop effect to use based on the DragEventArgs argument
        /// Alt (with or without Control) gives DragDropEffects.Link, Shift gives DragDropEffects.Move
        /// and Control gives DragDropEffects.Copy; Link is used by default.
        /// </summary>
        public static DragDropEffects AppropriateEffect(DragEventArgs e)
		{
			if (e == null) {
				throw new ArgumentNullException("e");
			}

			DragDropEffects returnValue = DragDropEffects.None;

			// The sum binds tighter than the mask, so this tests KeyState & 40 (Alt and Control
			// together). For example, KeyState 44 (Alt+Control+Shift) gives Link.
			if (((e.KeyState & 32 + 8) == 32 + 8) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
			{
				returnValue = DragDropEffects.Link;
			}
			else if (((e.KeyState & 32 /*alt*/) == 32) && ((e.AllowedEffect & DragDropEffects.Link)==DragDropEffects.Link)) {
				// link
				returnValue = DragDropEffects.Link;
			}
			else if (((e.KeyState & 4 /*shift*/) == 4) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
			{
				// move
				returnValue = DragDropEffects.Move;
			}
			else if (((e.KeyState & 8 /*Control*/) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)) {
				// A requested effect the source does not allow falls through to the next branch:
				// Shift with Move disallowed still gets Copy if Control is held, or else the Link
				// default.
				returnValue = DragDropEffects.Copy;
			}
            // Use default
			else if ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link)
			{
				returnValue = DragDropEffects.Link;
			}

			// None only when Link is not allowed and no modifier matched an allowed effect.
			return returnValue;
		}

        #region IExtenderProvider Members

        public virtual bool CanExtend(object extendee) {
            // Only ListBox and DataGrid controls get the drag source and drop target properties.
            return (extendee is ListBox || extendee is DataGrid);
        }

        #endregion

        #region Accessors and mutators

        [LocalizableCategory(typeof(EcoDragDropExtender), "sCategoryEcoGui"),
            LocalizableDescription(typeof(EcoDragDropExtender), "sPropertyEcoDragSource"),
            DefaultValue(false)]
        public bool GetEcoDragSource(Control control) {
            // The Hashtable indexer yields null for an unknown control, so test before unboxing.
            return (dragSourceComponents[control] != null) && ((bool)dragSourceComponents[control]);
        }

        /// <summary>
        /// Subclass and override this method to hook up your own control mouse event behaviour.
        /// Called by the design time framework.
        /// </summary>
        protected virtual void HookupSource(Control control) {
            if (control == null) {
                throw new ArgumentNullException("control");
            }
            control.MouseDown += new MouseEventHandler(this.OnMouseDown);
            control.MouseMove += new MouseEventHandler(this.OnMouseMove);
            control.MouseUp += new MouseEventHandler(this.OnMouseUp);
        }

        /// <summary>
        /// Subclass and override this method to unhook when transitioning from
        /// design time to run time.
        /// Called by the design time framework.	
        /// </summary>
        protected virtual void UnhookSource(Control control) {
            if (control == null) {
                throw new ArgumentNullException("control");
            }
            // A new delegate on the same target and method compares equal, so these removals
            // detach the handlers added in HookupSource.
            control.MouseDown -= new MouseEventHandler(this.OnMouseDown);
            control.MouseMove -= new MouseEventHandler(this.OnMouseMove);
            control.MouseUp -= new MouseEventHandler(this.OnMouseUp);
        }

        /// <summary>
        /// Adds or removes event handlers to the given Control depending on whether the
        /// value parameter is true or false.
        /// </summary>
        public void SetEcoDragSource(Control control, bool value) {
            if (control == null) {
                throw new ArgumentNullException("control");
            }
            if (value == false) {
                // Removing rather than storing false keeps the table holding only true entries.
                dragSourceComponents.Remove(control);
                UnhookSource(control);
                return;
            }
            else {
                dragSourceComponents[control] = value;
                HookupSource(control);
            }
        }

        [LocalizableCategory(typeof(EcoDragDropExtender), "sCategoryEcoGui"),
            LocalizableDescription(typeof(EcoDragDropExtender), "sPropertyEcoDropTarget"),
            DefaultValue(false)]
        public bool GetEcoDropTarget(Control control) {
            return (dropTargetComponents[control] != null) && ((bool)dropTargetComponents[control]);
        }

        /// <summary>
        /// Subclass and override this method to hook up your own control mouse event behaviour.
        /// Called by the design time framework.
        /// </summary>
        protected virtual void HookupTarget(Control control)
        {
			if (control == null) {
				throw new ArgumentNullException("control");
			}

            control.DragDrop += new DragEventHandler(this.OnDragDrop);
            control.DragOver += new DragEventHandler(this.OnDragOver);
        }

        /// <summary>
        /// Subclass and override this method to unhook when transitioning from
        /// design time to run time.
        /// Called by the design time framework.	
        /// </summary>
        protected virtual void UnhookTarget(Control control)
        {
			if (control == null) {
				throw new ArgumentNullException("control");
			}

            control.DragDrop -= new DragEventHandler(this.OnDragDrop);
            control.DragOver -= new DragEventHandler(this.OnDragOver);
        }

        /// <summary>
        /// Adds or removes event handlers to the given Control depending on whether the
        /// value parameter is true or false.
        /// </summary>
        public void SetEcoDropTarget(Control control, bool value) {
            if (control == null) {
                throw new ArgumentNullException("control");
            }
            if (value == false) {
                dropTargetComponents.Remove(control);
                UnhookTarget(control);
                return;
            }
            else {
                dropTargetComponents[control] = value;
                // Windows Forms raises DragOver and DragDrop only on controls with AllowDrop set,
                // so the target hooks would stay silent without it.
                control.AllowDrop = true;
                HookupTarget(control);
            }
        }

		/// <summary>
		/// Returns true if the element's type conforms to the list's type
		/// (we cannot use the container's ElementType becase we want to 
		/// be able to drop children of the list as well, e.g. to support
		/// both animals and mammals in a list for persons.)
		/// </summary>
		/// <param name="draggedElement"></param>
		/// <param name="elementCollection"></param>
		private static bool ElementConformsToList(IElement draggedElement, IElementCollection elementCollection) {
			if (draggedElement == null || elementCollection == null) {
				return false;
			}
			IEcoClassifier ecd = draggedElement.UmlType.EcoClassifier;

			// Conformance goes through the dragged element's classifier, so subtypes of the list's
			// element type are accepted too.
			return ecd.ConformsTo( (((IElement)elementCollection).UmlType as ICollectionType).ElementType );
		}

        private bool checkValidArea(object sender, MouseEventArgs e) {
            DataGrid datagrid = sender as DataGrid;
            if (datagrid == null) {
                // not a data grid, OK
                return true;
            }
            if (e == null) {
                return false;
            }
            // Only valid in a rowheader element or cell
            DataGrid.HitTestInfo hit = datagrid.HitTest(e.X, e.Y);
            return ((hit.Type == DataGrid.HitTestType.Cell) || hit.Type == DataGrid.HitTestType.RowHeader);
        }

        /// <summary>
        /// Handles OnMouseUp event for drag&drop operations
        /// </summary>
        protected void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (!this.EffectiveEnabled) {
				return;
			}

			dragInitiated = false;
		}

		/// <summary>
		/// Handles OnMouseMove event for drag&drop operations
		/// </summary>
		protected void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (!this.EffectiveEnabled) {
				return;
			}

			if (e == null) {
				throw new ArgumentNullException("e");
			}
			if (sender == null) {
				throw new ArgumentNullException("sender");
			}

			if (dragInitiated && !startDragArea.Contains(e.X, e.Y))
			{
				// Cleared before DoDragDrop, which blocks until the drop ends, so one press starts
				// at most one drag.
				dragInitiated = false;

				Control control = sender as Control;
				IElement draggedElement = CurrencyManagerHandle.CurrentElement(control);
				if (draggedElement != null && control != null)
				{
					// Only Link is offered, so AppropriateEffect on any target yields Link or
					// None.
					control.DoDragDrop(new DraggedElement(draggedElement), DragDropEffects.Link);
				}
			}
		}

		/// <summary>
		/// Hanldes Drag Over event for drag&drop operations
		/// </summary>
		protected void OnDragOver(object sender, DragEventArgs e)
		{
			if (e == null) {
				throw new ArgumentNullException("e");
			}

			// No early return when disabled: the effect must still be set to None so the control
			// shows a no-drop cursor.
			bool valid = EffectiveEnabled && EcoWinFormHelper.ContainsDroppable(e);

			if (valid) {
				valid = !(EcoWinFormHelper.GetIsReadOnly(sender));
			}

			// Each check runs only if the earlier ones passed, so the data source is looked up
			// only for writable controls carrying a droppable element.
			IElementCollection list = null;
			if (valid)  {
				list = EcoWinFormHelper.GetElementCollectionFromDataSource(sender);
				valid = list != null && !((IElement)list).ReadOnly;
			}

			if (valid) {
				IElement element = EcoWinFormHelper.GetDroppedElement(e);
				// A null dropped element or list makes this false.
				valid = ElementConformsToList(element, list);
			}
			// The modifier keys pick the effect only after the drop is known to be valid.
			e.Effect = valid ? AppropriateEffect(e) : DragDropEffects.None;

		}

		/// <summary>
		/// Handles DragDrop events for drag&drop operations
		/// </summary>
		protected void OnDragDrop(object sender, DragEventArgs e) {
			if (!this.EffectiveEnabled) {
				return;
			}

			if (e == null) {
				throw new ArgumentNullException("e");
			}

			// The drop re-checks conformance from the data itself and does not rely on the last
			// DragOver result.
			IElement element = EcoWinFormHelper.GetDroppedElement(e);
			IElementCollection list = EcoWinFormHelper.GetElementCollectionFromDataSource(sender);

			if (ElementConformsToList(element, list))
			{
				// The element is appended to the collection; with the Link effect the source
				// collection is not changed.
				list.Add(element);
			}
		}

		/// <summary>
		/// Access to extender enbaled
		/// </summary>
		[ LocalizableCategory(typeof(EcoDragDropExtender), "sCategoryBehaviour"),
		  LocalizableDescription(typeof(EcoDragDropExtender), "sPropertyExtenderEnabled"),
		  DefaultValue(true),
		  Browsable(true)]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		/// <summary>
		/// Single point the handlers consult to tell whether they should act.
		/// </summary>
		private bool EffectiveEnabled
		{
			get {
				return this.Enabled;
			}
		}

		/// <summary>
		/// Hack for enabling EcoSpace extender property to be a valid design-time 
		/// property
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
        public EcoSpace EcoSpace
        {
            set
            {
            }
        }
        #endregion

    }
}
