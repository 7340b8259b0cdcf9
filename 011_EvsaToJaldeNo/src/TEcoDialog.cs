/*
 * A modal dialog built on TEcoWinForm that adds OK and Cancel buttons above the inherited status
 * bar. OK closes with DialogResult.OK and is the form's accept button. Cancel closes with
 * DialogResult.Cancel through a virtual handler that subclasses can override.
 */
namespace EvsaTo.JaldeNo
{
using System;
using Elrevia.Eco.Handles;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[global::Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.EcoDialog")]
public partial class TEcoDialog : TEcoWinForm
{
	private Container Components;
	protected System.Windows.Forms.Button btnOK;
	protected System.Windows.Forms.Button btnCancel;
	
	private void InitializeComponent()
	{
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel1)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel2)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel3)).BeginInit();
		this.SuspendLayout();
		// 
		// sbStatus
		// 
		this.sbStatus.Location = new System.Drawing.Point(0, 96);
		this.sbStatus.Name = "sbStatus";
		this.sbStatus.Size = new System.Drawing.Size(344, 22);
		// 
		// sbPanel3
		// 
		this.sbPanel3.Text = "TEcoWinForm";
		this.sbPanel3.Width = 128;
		// 
		// btnOK
		// 
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(87, 56);
		this.btnOK.Name = "btnOK";
		this.btnOK.TabIndex = 0;
		this.btnOK.Text = "&OK";
		// 
		// btnCancel
		// 
		this.btnCancel.CausesValidation = false;
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(199, 56);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.TabIndex = 1;
		this.btnCancel.Text = "&Cancel";
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// EcoDialog
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(344, 118);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Name = "TEcoDialog";
		this.ShowInTaskbar = false;
		this.StatusText = "TEcoWinForm";
		this.Text = "EcoDialog";
		this.TopMost = true;
		this.Controls.SetChildIndex(this.btnOK, 0);
		this.Controls.SetChildIndex(this.btnCancel, 0);
		this.Controls.SetChildIndex(this.sbStatus, 0);
		((System.ComponentModel.ISupportInitialize) (this.sbPanel1)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel2)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel3)).EndInit();
		this.ResumeLayout(false);
	}
	
	protected override void Dispose(bool Disposing)
	{
		if (Disposing)
		{
			if (Components  !=  null)
				Components.Dispose();
		}
		base.Dispose(Disposing);
	}
	
	/// <summary>
	/// Virtual so that a subclass can do its own work before closing; the handler is wired by
	/// event, so an override runs in its place.
	/// </summary>
	protected virtual void btnCancel_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}
	
	public TEcoDialog(): base()
	{
		//
		// This call is required by the Windows Form Designer.
		//
		InitializeComponent();
	}

	public TEcoDialog(IHireEcoSpace aEcoSpace): base(aEcoSpace)
	{
		InitializeComponent();
		this.btnOK.Text = "&OK";
	}
	
	/// <summary>
	/// Forces the static initializer of Units.EcoDialog to run before this type is first used.
	/// </summary>
	static TEcoDialog()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EcoDialog).TypeHandle);
    }
}


}
