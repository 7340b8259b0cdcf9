using System;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace BriviNix.ElementsEx.Design
{
	/// <summary>
	/// Designer of the StatusBar: its "Edit Panels..." verb opens the panel editor.
	/// </summary>
	public class StatusBarDesigner : ControlDesigner
	{
		public override DesignerVerbCollection Verbs
		{
			get { return new DesignerVerbCollection(new DesignerVerb[] { new DesignerVerb("Edit Panels...", new EventHandler(EditPanels)) }); }
		}

		private void EditPanels(object sender, EventArgs e)
		{
			IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
			using (StatusBarCollectionEditorDialog dialog = new StatusBarCollectionEditorDialog((StatusBar)Control, host))
				dialog.ShowDialog();
		}
	}
}
