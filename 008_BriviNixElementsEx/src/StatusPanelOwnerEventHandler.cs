using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BriviNix.ElementsEx
{
	#region StatusPanelOwnerEventHandler
	/// <summary>
	/// Represents the method that handles a status panel owner event.
	/// </summary>
	public delegate void StatusPanelOwnerEventHandler(StatusPanelOwnerEventArgs e);
	#endregion
}
