/*
 * Dialog built on TGraniteDialog that shows one image in a PictureBox anchored on all sides, above
 * an inherited OK button and a Print button. The caller supplies the image through Picture or
 * SetPicture before showing the dialog. Print only shows an information box.
 */
namespace EvsaTo.JaldeNo {
    using Elrevia.Delphi;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;


    /// <summary>
    /// Summary description for ImageDialog.
    /// </summary>
    public class TImageDialog : TGraniteDialog {
        private System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.Button btnPrint;
        /// <summary>
        /// Never assigned here, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container Components = null;

        public TImageDialog() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool Disposing) {
            if(Disposing) {
                if(Components != null) {
                    Components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(120, 280);
            this.btnOK.Name = "btnOK";
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = (System.Windows.Forms.AnchorStyles)((((AnchorStyles.Left | AnchorStyles.Top) | AnchorStyles.Right) | AnchorStyles.Bottom));
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(436, 264);
            this.PictureBox1.TabIndex = 1;
            this.PictureBox1.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(240, 280);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // TImageDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(432, 318);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.PictureBox1);
            this.Name = "TImageDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Controls.SetChildIndex(this.PictureBox1, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Shows a message telling the user to copy the screen by hand instead of printing
        /// anything.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e) {
            EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("Not Available Yet...\r\nPress Print Screen and Paste Into Word Doc");
        }

        /// <summary>
        /// The PictureBox keeps its default SizeMode, so a larger image is drawn from the top-left
        /// and clipped rather than scaled.
        /// </summary>
        public void SetPicture([In] Image Value) {
            PictureBox1.Image = Value;
        }

        /// <summary>
        /// Write-only and hidden from the designer; it forwards to SetPicture.
        /// </summary>
        [Browsable(false)]
        public Image Picture {
            [param: In]
            set {
                SetPicture(value);
            }
        }
    }
}
