/*
 * Staff selection dialog built on TEcoDialogWithStaff. It lays out the inherited code label, code
 * box, hidden name label, OK and Cancel buttons and status bar. The chosen Staff is exposed
 * through SelectedStaff, which reads and writes the inherited FStaff field. Pressing OK closes the
 * form only when the inherited CheckStaffCode returns true; otherwise the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CoreClassesUnit;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Multi;
using Elrevia.Eco.Windows.Forms;
using EvsaTo;
using ComponentModel = System.ComponentModel;
using IO = System.IO;

namespace EvsaTo.JaldeNo
{
   /// <summary>A Staff Select Dialog </summary>
   [TUnitName("EvsaTo.JaldeNo.SelectStaff")]
   public class TSelectStaff : TEcoDialogWithStaff
   {
      public TSelectStaff()
         : base()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Hands the eco space to the base dialog before the controls are set up.
      /// </summary>
      public TSelectStaff(IHireEcoSpace aEcoSpace)
         : base(aEcoSpace)
      {
         InitializeComponent();
      }

      [ComponentModel.Browsable(false)]
      public Staff SelectedStaff { get => FStaff; set => FStaff = value; }

      static TSelectStaff()
      {
         // Forces the type initializer of the Units.SelectStaff type to run before this class is
         // first used.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.SelectStaff).TypeHandle);
      }
      private Container Components = null;

      #region rtl code


      private void InitializeComponent()
      {
         ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
         // 
         // lblStaffCode
         // 
         this.lblStaffCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
         this.lblStaffCode.Location = new System.Drawing.Point(16, 24);
         this.lblStaffCode.Name = "lblStaffCode";
         this.lblStaffCode.Size = new System.Drawing.Size(72, 23);
         // 
         // txtStaffCode
         // 
         this.txtStaffCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
         this.txtStaffCode.Location = new System.Drawing.Point(104, 24);
         this.txtStaffCode.Name = "txtStaffCode";
         this.txtStaffCode.TabIndex = 0;
         // 
         // lblStaffName
         // 
         this.lblStaffName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
         this.lblStaffName.Location = new System.Drawing.Point(176, 24);
         this.lblStaffName.Name = "lblStaffName";
         this.lblStaffName.Size = new System.Drawing.Size(128, 23);
         this.lblStaffName.Visible = false;
         // 
         // btnOK
         // 
         this.btnOK.Location = new System.Drawing.Point(64, 64);
         this.btnOK.Name = "btnOK";
         this.btnOK.TabIndex = 1;
         this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
         // 
         // btnCancel
         // 
         this.btnCancel.Location = new System.Drawing.Point(176, 64);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.TabIndex = 2;
         // 
         // sbStatus
         // 
         this.sbStatus.Location = new System.Drawing.Point(0, 104);
         this.sbStatus.Name = "sbStatus";
         this.sbStatus.Size = new System.Drawing.Size(320, 22);
         // 
         // sbPanel3
         // 
         this.sbPanel3.Text = "TEcoDialogWithStaff";
         this.sbPanel3.Width = 104;
         // 
         // TSelectStaff
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(320, 126);
         this.Name = "TSelectStaff";
         this.StatusText = "TEcoDialogWithStaff";
         this.Text = "Select Staff";
         this.Load += new System.EventHandler(this.TSelectStaff_Load);
         ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();

      }

      protected override void Dispose(bool Disposing)
      {
         if (Disposing)
         {
            if (Components != null)
               Components.Dispose();
         }
         base.Dispose(Disposing);
      }
      #endregion
      private void btnOK_Click(object sender, System.EventArgs e)
      {
         if (this.CheckStaffCode())
            this.Close();
      }

      private void TSelectStaff_Load(object sender, System.EventArgs e)
      {
         // Sets the OK and Cancel positions from InitializeComponent again at load time. The
         // ampersand in the OK caption makes Alt+O trigger it.
         this.btnOK.Location = new System.Drawing.Point(64, 64);
         this.btnOK.Text = "&OK";
         this.btnCancel.Location = new System.Drawing.Point(176, 64);
      }

   }
}
