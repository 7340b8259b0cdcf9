/*
 * Dialog that creates a Tender or edits an existing one, covering its name, its add-to-banking
 * flag and its display order. The edit constructor stores the tender in rhRoot and fills the
 * controls. On OK, the handler either reuses that tender or creates a new one in the eco space,
 * copies the control values into it, saves and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	[TUnitName("EvsaTo.JaldeNo.frmNewTender")]
	public class TfrmNewTender : TEcoDialog
	{

    #region Designer Generated Code

    private System.ComponentModel.Container Components = null;
    private System.Windows.Forms.TextBox txtTenderName;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.CheckBox cbAddToBanking;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.NumericUpDown upDownDisplayOrder;

    /// <summary>
    /// Required method for Designer support; do not modify
    /// the contents of this method with the code editor.
    /// </summary>
		private void InitializeComponent()
		{
      this.txtTenderName = new System.Windows.Forms.TextBox();
      this.Label1 = new System.Windows.Forms.Label();
      this.cbAddToBanking = new System.Windows.Forms.CheckBox();
      this.Label2 = new System.Windows.Forms.Label();
      this.upDownDisplayOrder = new System.Windows.Forms.NumericUpDown();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.upDownDisplayOrder)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      this.btnOK.Location = new System.Drawing.Point(96, 176);
      this.btnOK.Name = "btnOK";
      this.btnOK.TabIndex = 3;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
      this.btnCancel.Location = new System.Drawing.Point(240, 176);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 4;
      // 
      // sbStatus
      // 
      this.sbStatus.Location = new System.Drawing.Point(0, 224);
      this.sbStatus.Name = "sbStatus";
      this.sbStatus.Size = new System.Drawing.Size(408, 22);
      // 
      // sbPanel3
      // 
      this.sbPanel3.Text = "TEcoDialog";
      this.sbPanel3.Width = 192;
      // 
      // txtTenderName
      // 
      this.txtTenderName.Location = new System.Drawing.Point(192, 48);
      this.txtTenderName.Name = "txtTenderName";
      this.txtTenderName.Size = new System.Drawing.Size(176, 20);
      this.txtTenderName.TabIndex = 0;
      this.txtTenderName.Text = "";
      // 
      // Label1
      // 
      this.Label1.Location = new System.Drawing.Point(40, 48);
      this.Label1.Name = "Label1";
      this.Label1.TabIndex = 0;
      this.Label1.Text = "Tender Name";
      // 
      // cbAddToBanking
      // 
      this.cbAddToBanking.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbAddToBanking.Location = new System.Drawing.Point(40, 88);
      this.cbAddToBanking.Name = "cbAddToBanking";
      this.cbAddToBanking.Size = new System.Drawing.Size(168, 24);
      this.cbAddToBanking.TabIndex = 1;
      this.cbAddToBanking.Text = "Add To Banking?";
      // 
      // Label2
      // 
      this.Label2.Location = new System.Drawing.Point(40, 128);
      this.Label2.Name = "Label2";
      this.Label2.TabIndex = 0;
      this.Label2.Text = "Display Order";
      // 
      // upDownDisplayOrder
      // 
      this.upDownDisplayOrder.Location = new System.Drawing.Point(192, 128);
      this.upDownDisplayOrder.Name = "upDownDisplayOrder";
      this.upDownDisplayOrder.Size = new System.Drawing.Size(48, 20);
      this.upDownDisplayOrder.TabIndex = 2;
      // 
      // TfrmNewTender
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(408, 246);
      this.Controls.Add(this.upDownDisplayOrder);
      this.Controls.Add(this.Label2);
      this.Controls.Add(this.cbAddToBanking);
      this.Controls.Add(this.Label1);
      this.Controls.Add(this.txtTenderName);
      this.Name = "TfrmNewTender";
      this.StatusText = "TEcoDialog";
      this.Text = "New Tender";
      this.Controls.SetChildIndex(this.sbStatus, 0);
      this.Controls.SetChildIndex(this.txtTenderName, 0);
      this.Controls.SetChildIndex(this.Label1, 0);
      this.Controls.SetChildIndex(this.cbAddToBanking, 0);
      this.Controls.SetChildIndex(this.Label2, 0);
      this.Controls.SetChildIndex(this.upDownDisplayOrder, 0);
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.upDownDisplayOrder)).EndInit();
      this.ResumeLayout(false);
    }
		#endregion
    #region Methods
		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
      FinanceClassesUnit.Tender aTender;
      // The editing branch casts the tender back out of rhRoot, where the three-argument
      // constructor placed it. Otherwise a new Tender is created in this dialog's EcoSpace.
      if (Editing())
        aTender = (rhRoot.Element.AsObject as FinanceClassesUnit.Tender);
      else
        aTender = new FinanceClassesUnit.Tender(EcoSpace);
      aTender.TenderName = txtTenderName.Text;
      aTender.AddToBanking = cbAddToBanking.Checked;
      // The up-down has no decimal places configured, so its decimal value holds a whole number
      // before conversion.
      aTender.DisplayOrder = Convert.ToInt32(upDownDisplayOrder.Value);
      EcoSpace.UpdateDatabase();
      Close();
		}
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && (Components != null))
				Components.Dispose();
			base.Dispose(Disposing);
		}
    /// <summary>
    /// The designer leaves Minimum and Maximum at their defaults of 0 and 100. A value such as 150
    /// therefore makes this assignment throw ArgumentOutOfRangeException.
    /// </summary>
    internal void SetDisplayOrder( int value )
    {
      upDownDisplayOrder.Value = value;
    }
    #endregion
    #region Properties
    /// <summary>
    /// Write-only, so callers can preset the order shown for a new tender.
    /// </summary>
    [Browsable(true)]
		public int DisplayOrder
		{
			set
			{
				SetDisplayOrder(value);
			}
		}
     #endregion
    #region Construction
    public TfrmNewTender() : base()
		{
			InitializeComponent();
		}
		public TfrmNewTender(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
    public TfrmNewTender(IHireEcoSpace aEcoSpace, FinanceClassesUnit.Tender aTender) : base(aEcoSpace)
    {
      InitializeComponent();
      rhRoot.SetElement(aTender.AsIObject());
      txtTenderName.Text = aTender.TenderName;
      cbAddToBanking.Checked = aTender.AddToBanking;
      upDownDisplayOrder.Value = aTender.DisplayOrder;
    }
    /// <summary>
    /// Forces the frmNewTender unit's class constructor to run before this form type is first used.
    /// </summary>
    static TfrmNewTender()
    {
      RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmNewTender).TypeHandle);
		}
    #endregion

	}

}
