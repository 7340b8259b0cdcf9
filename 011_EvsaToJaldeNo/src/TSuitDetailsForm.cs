/*
 * Dialog that collects two numeric measurements, sleeve length and outside leg, and stores them on
 * a SuitDetails object. Each two-argument constructor binds rhRoot either to a GroupMember, for
 * new details, or to an existing SuitDetails, for editing with the fields prefilled, and records
 * which in StaticValueTypeName. On OK, btnOK_Click parses both fields, creates and attaches a
 * SuitDetails when bound to a member, writes the values, saves the eco space and closes.
 */
namespace EvsaTo.JaldeNo
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  
  using CoreClassesUnit;
  using SnowClassesUnit;
  using EvsaTo.JaldeNo;
  public class TSuitDetailsForm : EvsaTo.JaldeNo.TEcoDialog
  {
    private System.ComponentModel.Container Components;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.TextBox txtOutsideLeg;
    private System.Windows.Forms.TextBox txtSleeveLength;
    #region VCL Generated
    private void InitializeComponent()
    {
      this.Label2 = new System.Windows.Forms.Label();
      this.Label3 = new System.Windows.Forms.Label();
      this.txtOutsideLeg = new System.Windows.Forms.TextBox();
      this.txtSleeveLength = new System.Windows.Forms.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnOK.Location = new System.Drawing.Point(64, 88);
      this.btnOK.Name = "btnOK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.Location = new System.Drawing.Point(231, 88);
      this.btnCancel.Name = "btnCancel";
      // 
      // sbStatus
      // 
      this.sbStatus.Location = new System.Drawing.Point(0, 120);
      this.sbStatus.Name = "sbStatus";
      this.sbStatus.Size = new System.Drawing.Size(376, 22);
      this.sbPanel3.Text = "TEcoDialog";
      this.sbPanel3.Width = 160;
      // 
      // Label2
      // 
      this.Label2.Location = new System.Drawing.Point(64, 16);
      this.Label2.Name = "Label2";
      this.Label2.TabIndex = 4;
      this.Label2.Text = "Sleeve Length";
      // 
      // Label3
      // 
      this.Label3.Location = new System.Drawing.Point(64, 48);
      this.Label3.Name = "Label3";
      this.Label3.TabIndex = 5;
      this.Label3.Text = "Outside Leg";
      // 
      // txtOutsideLeg
      // 
      this.txtOutsideLeg.Location = new System.Drawing.Point(208, 48);
      this.txtOutsideLeg.Name = "txtOutsideLeg";
      this.txtOutsideLeg.TabIndex = 12;
      this.txtOutsideLeg.Text = "";
      // 
      // txtSleeveLength
      // 
      this.txtSleeveLength.Location = new System.Drawing.Point(208, 16);
      this.txtSleeveLength.Name = "txtSleeveLength";
      this.txtSleeveLength.TabIndex = 13;
      this.txtSleeveLength.Text = "";
      // 
      // TSuitDetailsForm
      // 
      this.AcceptButton = null;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(376, 142);
      this.Controls.Add(this.txtSleeveLength);
      this.Controls.Add(this.txtOutsideLeg);
      this.Controls.Add(this.Label3);
      this.Controls.Add(this.Label2);
      this.Name = "TSuitDetailsForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.StatusText = "TEcoDialog";
      this.Text = "Enter Measurements for";
      this.Controls.SetChildIndex(this.Label2, 0);
      this.Controls.SetChildIndex(this.Label3, 0);
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.sbStatus, 0);
      this.Controls.SetChildIndex(this.txtOutsideLeg, 0);
      this.Controls.SetChildIndex(this.txtSleeveLength, 0);
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      SuitDetails SD;
      double SL = 0;
      // Empty or unparseable text leaves the value at 0, so "abc" gives 0 rather than an error.
      if ( this.txtSleeveLength.Text.Length > 0 )
      {
        try { SL = Convert.ToDouble(this.txtSleeveLength.Text); }
        catch (System.Exception) { SL = 0; }
      }
      double OL = 0;
      if ( this.txtOutsideLeg.Text.Length > 0 )
      {
        try { OL = Convert.ToDouble(this.txtOutsideLeg.Text); }
        catch (System.Exception) { OL = 0; }
      }

      // The type name set by the constructor picks the branch: "GroupMember" means no details
      // exist yet, so a new SuitDetails is created and linked to the member before values are
      // written.
      if ( ((Elrevia.Eco.Handles.RootHandle)(this.rhRoot)).StaticValueTypeName == "GroupMember" )
      {
        GroupMember GrpMbr;
        GrpMbr = ((Elrevia.Eco.Handles.ElementHandle)(this.rhRoot)).Element.AsObject as CoreClassesUnit.GroupMember;
        SD = new SuitDetails(this.EcoSpace);
        GrpMbr.SuitDetail = SD;
      }

      else
        SD = ((Elrevia.Eco.Handles.ElementHandle)(this.rhRoot)).Element.AsObject as SuitDetails;
      SD.SleeveLength = SL;
      SD.OutsideLeg = OL;
      // Set here because btnOK's own DialogResult is None, so the form does not close before the
      // save below runs.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      EcoSpace.UpdateDatabase();
      this.Close();

    }
    protected override void Dispose( bool Disposing )
    {
      if( Disposing && (Components != null) )
			{
        Components.Dispose();
      }
      base.Dispose( Disposing );
    }
    public TSuitDetailsForm() : 
        base()
    {
      InitializeComponent();
    }

    public TSuitDetailsForm(IHireEcoSpace aEcoSpace, GroupMember aMember) : 
            base(aEcoSpace)
    {
      InitializeComponent();
      rhRoot.SetElement(aMember.AsIObject());
      rhRoot.StaticValueTypeName = "GroupMember";
      this.Text = "Enter Measurements for " + ((Person) aMember.MemberCustomer).FullName;
    }

    public TSuitDetailsForm(IHireEcoSpace aEcoSpace, SuitDetails aSuitDetails) : 
            base(aEcoSpace)
    {
      InitializeComponent();
      rhRoot.SetElement(aSuitDetails.AsIObject());
      rhRoot.StaticValueTypeName = "SuitDetails";
      // The owning member's MemberCustomer must be a Person, or the cast throws.
      this.Text = "Enter Measurements for " + ((Person) (aSuitDetails.MemberSuitDetails as GroupMember).MemberCustomer).FullName;
      this.txtSleeveLength.Text = aSuitDetails.SleeveLength.ToString();
      this.txtOutsideLeg.Text = aSuitDetails.OutsideLeg.ToString();
      this.ActiveControl = this.btnCancel;
    }

    public TSuitDetailsForm(IHireEcoSpace aEcoSpace) : 
            base(aEcoSpace)
    {
      InitializeComponent();
    }
  }
}
