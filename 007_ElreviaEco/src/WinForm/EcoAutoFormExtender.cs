/*
 * Designer extender that adds two per-control properties to ListBox and DataGrid. EcoAutoForm
 * turns double-click browsing on or off, and EcoAutoFormReadOnly forces the opened container to be
 * read-only. Turning EcoAutoForm on subscribes DoubleClick and MouseDown. The mouse-down handler
 * records whether a DataGrid click hit a cell or row header, and the double-click handler acts
 * only if that flag and Enabled allow it. When it acts, it resolves an EcoSpace, reads the
 * control's current element and asks the shared AutoContainerService for a container using the
 * extender's reusage, visibility and modality settings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

using Elrevia.Eco.AutoContainers;
using Elrevia.Eco.Globalization;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.WinForm
{
	/// <summary>
	/// Extender class intended to be dropped on a Windows form.
	/// It adds AutoContainer functionality to the ListBox and DataGrid controls on the form.
	/// </summary>
	[
	ProvideProperty("EcoAutoForm", typeof(Control)),
	ProvideProperty("EcoAutoFormReadOnly", typeof(Control)),
	ToolboxItemFilter ("System.Windows.Forms"),
	ToolboxItem(true),
	System.Drawing.ToolboxBitmap(typeof(EcoAutoFormExtender),"Elrevia.Eco.WinForm.EcoAutoFormExtender.bmp")
	]
	public class EcoAutoFormExtender : Component, IExtenderProvider
	{
		public virtual bool CanExtend( object extendee )
		{
			// Only these two control types receive the extended properties; other controls show
			// neither property in the designer.
			return (extendee is ListBox || extendee is DataGrid );
		}

		/// <summary>
		/// Both tables store only true values, so a missing key means false, which is what the
		/// getters return for it.
		/// </summary>
		Hashtable controlledComponents = new Hashtable();
		Hashtable readOnlyComponents = new Hashtable();

		[
		LocalizableDescription(typeof(EcoAutoFormExtender), "sPropertyEcoAutoForm"),
		LocalizableCategory(typeof(EcoAutoFormExtender), "sCategoryEcoGui"),
		DefaultValue(false)
		]
		public bool GetEcoAutoForm(Control control)
		{
			return (controlledComponents[control] != null ? (bool)controlledComponents[control] : false);
		}


        protected virtual void Hookup(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            control.DoubleClick += new EventHandler(this.OnDoubleClick);
            control.MouseDown += new MouseEventHandler(OnMouseDown);
        }

        protected virtual void Unhook(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            // Removing a delegate that was never added has no effect, so this can run for a
            // control that was never hooked.
            control.DoubleClick -= new EventHandler(this.OnDoubleClick);
            control.MouseDown -= new MouseEventHandler(OnMouseDown);
        }


		public void SetEcoAutoForm(Control control, bool value)
		{
            if (control == null)
                throw new ArgumentNullException("control");
			if (value == false) 
			{
				// Clearing the flag also unsubscribes both handlers, so the control stops reacting
				// to clicks.
				controlledComponents.Remove(control);               
				Unhook(control);
			} 
			else 
			{
				controlledComponents[control] = value;
                Hookup(control);
			}            
		}


		[
		LocalizableDescription(typeof(EcoAutoFormExtender), "sPropertyEcoAutoFormReadOnly"),
		LocalizableCategory(typeof(EcoAutoFormExtender), "sCategoryEcoGui"),
		DefaultValue(false)
		]
		public bool GetEcoAutoFormReadOnly(Control control)
		{
			return (readOnlyComponents[control] != null ? (bool)readOnlyComponents[control] : false);
		}


		public void SetEcoAutoFormReadOnly(Control control, bool value)
		{
			if ( value == false )
				readOnlyComponents.Remove(control);
			else 
				readOnlyComponents[control] = value;
		}


		private bool m_Enabled = true;

		[
		Browsable(true),
		LocalizableDescription(typeof(EcoAutoFormExtender), "sPropertyExtenderEnabled"),
		LocalizableCategory(typeof(EcoAutoFormExtender), "sCategoryBehaviour"),
		DefaultValue(true)
		]
		public bool Enabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
			}
		}


		bool EffectiveEnabled()
		{
			return this.Enabled;
		}

		private AutoContainerMemberVisibility m_MemberVisibility = AutoContainerMemberVisibility.AllMembers;
		[
		Browsable(true),
		LocalizableDescription(typeof(EcoAutoFormExtender), "sPropertyExtenderMemberVisibility"),
		LocalizableCategory(typeof(EcoAutoFormExtender), "sCategoryBehaviour"),
		DefaultValue(AutoContainerMemberVisibility.AllMembers)
		]
		public AutoContainerMemberVisibility MemberVisibility
		{
			get
			{
				return m_MemberVisibility;
			}
			set
			{
				m_MemberVisibility = value;
			}
		}

		/// <summary>
		/// With the default NeverReuse, every double-click builds a new container.
		/// </summary>
		private ContainerReusage m_ContainerReusage = ContainerReusage.NeverReuse;
		[
		Browsable(true),
		LocalizableDescription( typeof(EcoAutoFormExtender), "sPropertyExtenderContainerReusage" ),
		LocalizableCategory( typeof(EcoAutoFormExtender), "sCategoryBehaviour"),
		DefaultValue(ContainerReusage.NeverReuse)
		]
		public ContainerReusage ContainerReusage
		{
			get
			{
				return m_ContainerReusage;
			}
			set
			{
				m_ContainerReusage = value;
			}
		}

		private bool m_ShowModal = false;
		[
		Browsable(true),
		LocalizableDescription( typeof(EcoAutoFormExtender), "sPropertyExtenderShowModal" ),
		LocalizableCategory( typeof(EcoAutoFormExtender), "sCategoryBehaviour"),
		DefaultValue(false)
		]
		public bool ShowModal
		{
			get
			{
				return m_ShowModal;
			}
			set
			{
				m_ShowModal = value;
			}
		}

        #region Event handling
        /// <summary>
        /// One flag is shared by all hooked controls and reflects the last mouse-down on any of
        /// them.
        /// </summary>
        private bool m_LegalMousePosition = true;
		protected void OnMouseDown ( object sender, MouseEventArgs e)
		{
            if (e == null)
                throw new ArgumentNullException("e");
            // Controls other than DataGrid always count as legal. On a DataGrid only a cell or row
            // header does, so a double-click on a column header or caption opens nothing.
            m_LegalMousePosition = true;
            DataGrid dataGrid = sender as DataGrid;
			if (dataGrid != null)
			{
				DataGrid.HitTestInfo hit = dataGrid.HitTest(e.X, e.Y);
                m_LegalMousePosition = (hit.Type == DataGrid.HitTestType.Cell || hit.Type == DataGrid.HitTestType.RowHeader);
            }
		}


		/// <summary>
		/// The extender's own EcoSpace wins. Otherwise it is taken from the element handle
		/// connected to the control, and stays null if none is found.
		/// </summary>
		protected EcoSpace EffectiveEcoSpace ( object o )
		{
			EcoSpace ecoSpace = this.EcoSpace;
			if ( ecoSpace == null )
			{
				Elrevia.Eco.Handles.ElementHandle connectedElementHandle = EcoWinFormHelper.ConnectedHandle ( o );
				if ( connectedElementHandle != null )
				{
					ecoSpace = EcoWinFormHelper.ConnectedEcoSpace ( connectedElementHandle );                
				}
			}
			return ecoSpace;
		}


		protected void ShowAutoContainer ( EcoSpace ecoSpace,  IElement  element, bool forceReadonly )
		{
			// With no current element, nothing is shown.
			if ( element != null)
			{
				AutoContainerArgs args = new AutoContainerArgs ( ecoSpace, forceReadonly, MemberVisibility, ContainerReusage, ShowModal);
				// Goes through RetrieveContainer rather than CreateContainer, so the
				// ContainerReusage setting decides whether a cached container is shown again.
				IAutoContainer container = AutoContainerService.Instance.RetrieveContainer (element, args);
				container.Show ( args );
			}
		}


		protected void OnDoubleClick ( object sender, System.EventArgs e)
		{
			// In Windows Forms, the second click's MouseDown arrives before DoubleClick, so the
			// flag describes the click that raised this event.
			if ( !EffectiveEnabled() || !m_LegalMousePosition)
				return;
			if (sender == null)
				throw new ArgumentNullException ("sender");
			// Read-only is on when the control has an entry in readOnlyComponents, which
			// SetEcoAutoFormReadOnly creates only for true.
			ShowAutoContainer ( EffectiveEcoSpace(sender), CurrencyManagerHandle.CurrentElement (sender as Control), (readOnlyComponents[sender] != null) );
		}

		#endregion
		private EcoSpace m_EcoSpace;

		/// <summary>
		/// Hidden from the designer and not serialized, so it can only be set in code. When it is
		/// left null, the EcoSpace is found for each control at click time.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EcoSpace EcoSpace 
		{
			get
			{
				return m_EcoSpace;
			}
			set
			{
				m_EcoSpace = value;
			}
		}
	}
}
