namespace EvsaTo.JaldeNo
{
    partial class TBarcodeStartDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container Components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
         if (Disposing && (Components != null))
             {
            Components.Dispose();
            }
         base.Dispose(Disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        this.btnCancel = new System.Windows.Forms.Button();
        this.pnlButtonHost = new System.Windows.Forms.Panel();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
        this.btnOK.Location = new System.Drawing.Point(88, 360);
        this.btnOK.Name = "btnOK";
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(208, 360);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "&Cancel";
        // 
        // pnlButtonHost
        // 
        this.pnlButtonHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlButtonHost.Location = new System.Drawing.Point(8, 8);
        this.pnlButtonHost.Name = "pnlButtonHost";
        this.pnlButtonHost.Size = new System.Drawing.Size(350, 336);
        this.pnlButtonHost.TabIndex = 2;
        // 
        // TBarcodeStartDialog
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(368, 398);
        this.Controls.Add(this.pnlButtonHost);
        this.Controls.Add(this.btnCancel);
        this.Name = "TBarcodeStartDialog";
        this.Text = "Select Where to Start Printing";
        this.Controls.SetChildIndex(this.btnCancel, 0);
        this.Controls.SetChildIndex(this.pnlButtonHost, 0);
        this.Controls.SetChildIndex(this.btnOK, 0);
        this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlButtonHost;
    }
}
