/*
 * Wires double-click browsing into an existing form. The constructor walks the host's whole
 * control tree once and attaches a handler to every control that has a DataSource property. On
 * double-click, the handler asks the control's currency manager for its current element and opens
 * a new auto container for it through the shared AutoContainerService, with no reuse. Controls
 * added to the host after construction are not hooked.
 */
using System;
using System.Windows.Forms;

using Elrevia.Eco.Handles;

namespace Elrevia.Eco.AutoContainers
{
	/// <summary>
	/// Provider for AutoContainers.
	/// </summary>
	public class AutoContainerProvider
	{
		Control host;

		public Control Host
		{
			get
			{
				return host;
			}
		}
		public AutoContainerProvider(Control host, EcoSpace ecoSpace)
		{
			if (host == null)
				throw new ArgumentNullException ("host");
			EcoSpace = ecoSpace;
			this.host = host;
			TraverseControls (host.Controls);
		}
        #region Event handling
        private void  DoubleClickHandler(object sender, System.EventArgs e)
		{
			if ( EcoSpace == null)
				return;
			Elrevia.Eco.ObjectRepresentation.IElement element;
			try
			{
				element = Elrevia.Eco.Handles.CurrencyManagerHandle.CurrentElement( sender as Control);
			}
			catch (ArgumentNullException)
			{
				// A sender that is not a Control becomes null through the as-cast. An
				// ArgumentNullException from the lookup ends the handler without showing anything.
				return;
			}
			if (element != null)
			{
				AutoContainerArgs args = new AutoContainerArgs (EcoSpace, false, AutoContainerMemberVisibility.AllMembers, ContainerReusage.NeverReuse, false);
				IAutoContainer container = AutoContainerService.Instance.CreateContainer(element, args);            
				container.Show (args);
			}
		}
        #endregion
        #region Hooking up
        private void  HookupControl ( Control control)
		{
			if (control == null)
				throw new ArgumentNullException ("control");
			control.DoubleClick += new EventHandler (DoubleClickHandler);
		}


		protected virtual bool IsHookable ( Control control )
		{
			if (control == null)
				throw new ArgumentNullException ("control");
			// The check goes by name through reflection: any control class with a public
			// DataSource property qualifies, whatever its type.
			return (control.GetType().GetProperty("DataSource") != null);
		}
		private void TraverseControls ( Control.ControlCollection controls )
		{
			foreach (Control c in controls)
			{
				if (IsHookable (c))
					HookupControl (c);
				// Children are searched whether or not their parent was hooked, so controls nested
				// inside containers are covered.
				TraverseControls ( c.Controls );
			}
		}
		#endregion


		private EcoSpace m_EcoSpace;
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
