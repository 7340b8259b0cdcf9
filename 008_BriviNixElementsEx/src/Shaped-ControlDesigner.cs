using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.ComponentModel;
using System.Drawing.Design;
using BriviNix.ElementsEx;
using BriviNix.ElementsEx.Design;

namespace BriviNix.ElementsEx
{
  public class ShapedControlDesigner : System.Drawing.Design.UITypeEditor
  {
    /// <summary>
    /// Modal style is offered only when the grid supplies an instance, matching the checks
    /// EditValue makes before opening the dialog.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      // if context gives us an instance, modal style; otherwise the base style
      if( context != null && context.Instance != null )
        return UITypeEditorEditStyle.Modal;

      return base.GetEditStyle( context );
    }
    /// <summary>
    /// When context, instance, provider or the editor service is missing, the incoming value is
    /// returned as is and no dialog opens.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      // if the previous requirements are still valid, let's continue
      if( context != null && context.Instance != null && provider != null )
      {
        // get a IWindowsFormsEditorService to work with - this is what shows the dialog
        IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService( typeof(IWindowsFormsEditorService) );

        // if we got our service, let's go with it
        if( edSvc != null )
        {
          // create a new propertyEditor (this is basically our dialog UI)
          // load skinInfo from value (control's propertygrid skininfo)

          SkinPropertyEditor propertyEditor = new SkinPropertyEditor();

          // A null value is replaced by a fresh SkinInfo(true), so the dialog always gets a skin
          // to load and the cast below never sees null.
          if(value==null) value = new SkinInfo(true);
          SkinInfo skinInfoL = (SkinInfo) value;

          // The dialog must be loaded before ShowDialog, since it edits this copy and hands back
          // its own SkinInfo.
          propertyEditor.LoadSkinInfo(skinInfoL);

          // use modal dialog
          if( edSvc.ShowDialog( propertyEditor ) == DialogResult.OK )
          {
            // assuming the dialog result is OK, return the Value of our control...this will
            // automatically be assigned as the value of the cell this editor is used to edit
            skinInfoL = propertyEditor.SkinInfo;
            // Only an OK result replaces the cell's value; any other result falls through and
            // returns the value unchanged.
            return skinInfoL;
          }
        }

      }

      // if value wasn't set before, it didn't get set here!
      return value;
    }
  }

  /// <summary>
  /// Plain holder of image drawing details; it does no checks, so any field may be null or default.
  /// </summary>
  internal class ImageInfo {

    private System.Drawing.Image _baseImage;
    private System.Drawing.Color _transColor;
    private  TransparentColorSource _transColorSource;
    private DrawStyle _drawingStyle;
    private System.Drawing.Region _region;
    private SkinInfo.SkinState _state;

    public System.Drawing.Image BaseImage{
      get {return _baseImage;}
      set {_baseImage=value;}
    }

    public System.Drawing.Color TransColor{
      get {return _transColor;}
      set {_transColor=value;}
    }

    public TransparentColorSource TransColorSource{
      get {return _transColorSource;}
      set {_transColorSource=value;}
    }

    public DrawStyle DrawingStyle{
      get {return _drawingStyle;}
      set {_drawingStyle=value;}
    }


    public System.Drawing.Region Region{
      get {return _region;}
      set {_region=value;}
    }

    public SkinInfo.SkinState  State{
      get {return _state;}
      set {_state=value;}
    } 

  }
}
