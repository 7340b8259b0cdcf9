/*
 * Extends the OK/Cancel dialog with a staff code box that is checked against the staff records,
 * either when Enter is pressed in it or when focus tries to leave it. CheckStaffCode does the
 * lookup. On success it keeps the Staff and shows that person's full name; on failure it shows a
 * message, and validation is cancelled so the focus stays in the code box. Cancelling or closing
 * the form turns validation off first, so the form can close without a valid code. The outcome is
 * read back through StaffMember and StaffCode.
 */
namespace EvsaTo.JaldeNo
{
using System;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[global::Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.EcoDialogWithStaff")]
public class TEcoDialogWithStaff : TEcoDialog
{
	private Container Components;
	
	protected internal Label lblStaffCode;
	protected internal TextBox txtStaffCode;
	protected internal Label lblStaffName;
	protected internal Staff FStaff;
	protected internal string FStaffCode;
	
	private void InitializeComponent()
	{
		this.lblStaffCode = new System.Windows.Forms.Label();
		this.txtStaffCode = new System.Windows.Forms.TextBox();
		this.lblStaffName = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel1)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel2)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel3)).BeginInit();
		this.SuspendLayout();
		// 
		// btnOK
		// 
		this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnOK.Location = new System.Drawing.Point(127, 128);
		this.btnOK.Name = "btnOK";
		this.btnOK.TabIndex = 2;
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnCancel.CausesValidation = false;
		this.btnCancel.Location = new System.Drawing.Point(239, 128);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// sbStatus
		// 
		this.sbStatus.Location = new System.Drawing.Point(0, 168);
		this.sbStatus.Name = "sbStatus";
		this.sbStatus.Size = new System.Drawing.Size(440, 22);
		// 
		// sbPanel3
		// 
		this.sbPanel3.Text = "TEcoDialog";
		this.sbPanel3.Width = 224;
		// 
		// lblStaffCode
		// 
		this.lblStaffCode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.lblStaffCode.Location = new System.Drawing.Point(16, 72);
		this.lblStaffCode.Name = "lblStaffCode";
		this.lblStaffCode.TabIndex = 3;
		this.lblStaffCode.Text = "Staff Code";
		// 
		// txtStaffCode
		// 
		this.txtStaffCode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.txtStaffCode.Location = new System.Drawing.Point(136, 72);
		this.txtStaffCode.Name = "txtStaffCode";
		this.txtStaffCode.Size = new System.Drawing.Size(56, 20);
		this.txtStaffCode.TabIndex = 4;
		this.txtStaffCode.Text = "";
		this.txtStaffCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStaffCode_KeyDown);
		this.txtStaffCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtStaffCode_Validating);
		// 
		// lblStaffName
		// 
		this.lblStaffName.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.lblStaffName.Location = new System.Drawing.Point(208, 72);
		this.lblStaffName.Name = "lblStaffName";
		this.lblStaffName.Size = new System.Drawing.Size(216, 23);
		this.lblStaffName.TabIndex = 5;
		// 
		// EcoDialogWithStaff
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(440, 190);
		this.Controls.Add(this.lblStaffName);
		this.Controls.Add(this.txtStaffCode);
		this.Controls.Add(this.lblStaffCode);
		this.Name = "TEcoDialogWithStaff";
		this.StatusText = "TEcoDialog";
		this.Text = "";
		this.Closing += new System.ComponentModel.CancelEventHandler(this.TEcoDialogWithStaff_Closing);
		this.Controls.SetChildIndex(this.btnOK, 0);
		this.Controls.SetChildIndex(this.btnCancel, 0);
		this.Controls.SetChildIndex(this.sbStatus, 0);
		this.Controls.SetChildIndex(this.lblStaffCode, 0);
		this.Controls.SetChildIndex(this.txtStaffCode, 0);
		this.Controls.SetChildIndex(this.lblStaffName, 0);
		((System.ComponentModel.ISupportInitialize) (this.sbPanel1)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel2)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.sbPanel3)).EndInit();
		this.ResumeLayout(false);
	}
	
	private void txtStaffCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			CheckStaffCode();
	}
	
	private void txtStaffCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// A refused code cancels the move, so the focus stays in the code: under Mono, a click that
		// moves on after the message box keeps the mouse and validates again on every click.
		e.Cancel = !CheckStaffCode();
	}
	
	/// <summary>
	/// Stops Validating from being raised for the code box while the form shuts down, so a refused
	/// code does not pop up another message or hold the focus.
	/// </summary>
	private void TEcoDialogWithStaff_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		this.txtStaffCode.CausesValidation = false;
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
	/// Returns true only when a person is found. Empty text shows an info box and leaves the
	/// earlier FStaff and FStaffCode untouched. A code with no match sets FStaff to null and clears
	/// the name label.
	/// </summary>
	protected internal bool CheckStaffCode()
	{
		bool Result = false;
		if (this.txtStaffCode.Text.Length == 0)
			Units.uUtilities.GraniteInfoBox("Must Enter a Valid Staff Code");
		else
		{
			// Set before the lookup, so StaffCode keeps the typed text even when the code is
			// refused and StaffMember is null.
			FStaffCode = this.txtStaffCode.Text;
			FStaff = Units.frmMain.Utility.GetStaffFromCode(this.txtStaffCode.Text);
			if (FStaff  !=  null)
			{
				Result = true;
				this.lblStaffName.Text = this.FStaff.FullName;
			}
			else
			{
				Units.uUtilities.GraniteErrorBox("Invalid Staff Code");
				this.lblStaffName.Text = "";
			}
		}
		return Result;
	}

    /// <summary>
    /// Validation must be switched off before Close; otherwise leaving the code box would run
    /// CheckStaffCode and could show an error box on the way out.
    /// </summary>
    protected override void btnCancel_Click(object sender, System.EventArgs e)
    {
        this.txtStaffCode.CausesValidation = false;
        this.Close();
    }

	public TEcoDialogWithStaff(): base()
	{
		//
		// This call is required by the Windows Form Designer.
		//
		InitializeComponent();
	}

	public TEcoDialogWithStaff(IHireEcoSpace aEcoSpace): base(aEcoSpace)
	{
		InitializeComponent();
	}
	
	[Browsable(false)]
	public Staff StaffMember
	{
		get
		{
			return FStaff;
		}
	}
	
	[Browsable(false)]
	public string StaffCode
	{
		get
		{
			return FStaffCode;
		}
	}
	
	static TEcoDialogWithStaff()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EcoDialogWithStaff).TypeHandle);
    }
}


}
