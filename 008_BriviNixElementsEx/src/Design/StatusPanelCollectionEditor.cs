/*
 * Property-grid editor for the StatusBar Panels property: it opens StatusBarCollectionEditorDialog
 * through the Windows Forms editor service. The dialog edits the bar's collection in place, so the
 * same collection object is returned.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using BriviNix.ElementsEx;

namespace BriviNix.ElementsEx.Design
{
	public class StatusPanelCollectionEditor: UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Modal only when there is an instance to edit; otherwise it defers to the base style.
			if(context != null && context.Instance != null)
				return  UITypeEditorEditStyle.Modal;
			return base.GetEditStyle(context);
		} //end GetEditStyle
        
		public override object	EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
            IWindowsFormsEditorService edSvc = null;
            System.Console.WriteLine("EditValue");
			if(context != null && context.Instance != null && provider != null)
			{
                System.Console.WriteLine("Getting service");
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if(edSvc != null)
				{
					if(context.PropertyDescriptor != null)
					{
						Type type = context.PropertyDescriptor.PropertyType;
						// Compares exact types, so the dialog opens only for StatusBar itself, not
						// for a subclass.
						if(context.Instance.GetType() == typeof(StatusBar))
						{
							StatusBar bar = (StatusBar)context.Instance;
                            StatusBarCollectionEditorDialog dialog = new StatusBarCollectionEditorDialog(bar);
							// The dialog result is not used; Cancel inside the dialog already
							// restores the collection.
							DialogResult result = edSvc.ShowDialog(dialog);
						} 
					} //end if
					return value;
				} //end if
			} //end if
            return value;
		} //end EditValue
	} //end StatusPanelCollectionEditor class
} //end BriviNix.ElementsEx.Design namespace
