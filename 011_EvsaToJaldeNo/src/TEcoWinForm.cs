/*
 * Base form for the program's windows. It holds the IHireEcoSpace passed at construction and
 * points its root reference handle at it; the expression handle takes that reference handle as its
 * root. A three-panel status bar shows the product name, the product version, and a status text in
 * the third panel, which stretches. The Show and ShowDialog overloads make the given form, or the
 * frame's parent form, the owner and place this window relative to it. When the window closes, its
 * owner is brought to the front.
 */
namespace EvsaTo.JaldeNo
{
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Elrevia.Eco.Handles;
using System.ComponentModel;
using System.Drawing;

[global::Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.EcoWinForm")]
public class TEcoWinForm : System.Windows.Forms.Form
{
	
	protected internal ReferenceHandle rhRoot;
	protected internal ToolTip ToolTip1;
	private IHireEcoSpace fEcoSpace;
	private System.ComponentModel.IContainer components;
	public ExpressionHandle ehRoot;
	public StatusBar sbStatus;
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	public System.Windows.Forms.StatusBarPanel sbPanel1;
	public System.Windows.Forms.StatusBarPanel sbPanel2;
	public System.Windows.Forms.StatusBarPanel sbPanel3;
	
	/// <summary>
	/// Panels[2] is sbPanel3. It exists only after InitializeComponent has added the panels, which
	/// is why subclasses set StatusText only after the base constructor has run.
	/// </summary>
	protected internal string GetStatusText()
	{
		return sbStatus.Panels[2].Text;
	}
	
	protected internal void SetStatusText([In] string Value)
	{
		sbStatus.Panels[2].Text = Value;
	}
	
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TEcoWinForm));
		this.rhRoot = new Elrevia.Eco.Handles.ReferenceHandle();
		this.ehRoot = new Elrevia.Eco.Handles.ExpressionHandle();
		this.sbStatus = new System.Windows.Forms.StatusBar();
		this.sbPanel1 = new System.Windows.Forms.StatusBarPanel();
		this.sbPanel2 = new System.Windows.Forms.StatusBarPanel();
		this.sbPanel3 = new System.Windows.Forms.StatusBarPanel();
		this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
		((System.ComponentModel.ISupportInitialize) (this.sbPanel1)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel2)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel3)).BeginInit();
		this.SuspendLayout();
		// 
		// ehRoot
		// 
		this.ehRoot.RootHandle = this.rhRoot;
		// 
		// sbStatus
		// 
		this.sbStatus.Location = new System.Drawing.Point(0, 404);
		this.sbStatus.Name = "sbStatus";
		this.sbStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {this.sbPanel1, this.sbPanel2, this.sbPanel3});
		this.sbStatus.ShowPanels = true;
		this.sbStatus.Size = new System.Drawing.Size(612, 22);
		this.sbStatus.TabIndex = 0;
		// 
		// sbPanel2
		// 
		this.sbPanel2.Text = "1.0.0.0";
		// 
		// sbPanel3
		// 
		this.sbPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
		this.sbPanel3.Width = 396;
		// 
		// TEcoWinForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(612, 426);
		this.Controls.Add(this.sbStatus);
		this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
		this.Name = "TEcoWinForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "EcoWinForm";
		this.Closing += new System.ComponentModel.CancelEventHandler(this.TEcoWinForm_Closing);
		this.Load += new System.EventHandler(this.TEcoWinForm_Load);
		((System.ComponentModel.ISupportInitialize) (this.sbPanel1)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel2)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel3)).EndInit();
		this.ResumeLayout(false);
	}
	
	/// <summary>
	/// Overwrites any StatusText set in a subclass's designer code with the form's Name; for
	/// example, a TPasswordDialog shows "TPasswordDialog".
	/// </summary>
	private void TEcoWinForm_Load(object sender, System.EventArgs e)
	{
		this.StatusText = this.Name;
	}
	
	private void TEcoWinForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if (this.Owner  !=  null)
			this.Owner.BringToFront();
	}
	
	protected override void Dispose(bool Disposing)
	{
		if (Disposing)
		{
			if (components  !=  null)
				components.Dispose();
		}
		base.Dispose(Disposing);
	}
	
	public TEcoWinForm(): base()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}
	
	public TEcoWinForm(IHireEcoSpace aEcoSpace)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		fEcoSpace = aEcoSpace;
		this.rhRoot.EcoSpaceType = this.EcoSpace.GetType();
		// This is null when the space is not a Elrevia EcoSpace, though EcoSpaceType is still set.
		this.rhRoot.EcoSpace = this.EcoSpace as Elrevia.Eco.Handles.EcoSpace;
		this.sbPanel1.Text = System.Windows.Forms.Application.ProductName;
		this.sbPanel2.Text = System.Windows.Forms.Application.ProductVersion;
	}
	
	[Browsable(false)]
	public IHireEcoSpace EcoSpace
	{
		get
		{
			return fEcoSpace;
		}
	}
	
	[Browsable(false)]
	public string StatusText
	{
		get
		{
			return GetStatusText();
		}
		[param: In]
		set
		{
			SetStatusText(value);
		}
	}
	
	/// <summary>
	/// Places the window 110 to the right of and 60 below the owner's top-left corner; an owner at
	/// (100, 50) gives (210, 110). StartPosition is Manual, so this Location is kept.
	/// </summary>
	public void  Show(System.Windows.Forms.Form aForm)
	{
		this.Owner = aForm;
		this.Location = new Point(aForm.Location.X + 110, aForm.Location.Y + 60);
		base.Show();
	}
	
	public void  Show(TEcoFrame aFrame)
	{
		this.Owner = aFrame.ParentForm;
		this.Location = new Point(aFrame.ParentForm.Location.X + 110, aFrame.ParentForm.Location.Y + 60);
		base.Show();
	}
	
	public DialogResult ShowDialog(System.Windows.Forms.Form aForm)
	{
		this.Owner = aForm;
		this.Location = new Point(aForm.Location.X + 110, aForm.Location.Y + 60);
		return base.ShowDialog();
	}
	
	public DialogResult ShowDialog(TEcoFrame aFrame)
	{
		this.Owner = aFrame.ParentForm;
		this.Location = new Point(aFrame.ParentForm.Location.X + 110, aFrame.ParentForm.Location.Y + 60);
		return base.ShowDialog(aFrame.ParentForm);
	}
	
	/// <summary>
	/// True once the root reference handle holds an element.
	/// </summary>
	public bool Editing()
	{
		return (Object) (this.rhRoot.Element)  !=  null;
	}
	
	static TEcoWinForm()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EcoWinForm).TypeHandle);
    }
}


}
