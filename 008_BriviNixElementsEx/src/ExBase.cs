using System.ComponentModel;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Base class of the Elements controls.
	/// </summary>
	[ToolboxItem(false)]
	public class ExBaseControl : Control
	{
		/// <summary>
		/// The form this control sits on, directly or through containers; null when it is on none.
		/// </summary>
		protected Form FindImmediateForm()
		{
			return FindForm();
		}
	}

	/// <summary>
	/// Base class of the Elements components.
	/// </summary>
	[ToolboxItem(false)]
	public class ExBaseComponent : Component
	{
	}
}
