/*
 * Presents an exception in a topmost window that starts collapsed to the short message and can
 * expand to show a read-only detail box. The constructor builds the layout, records the full
 * height, shrinks the form, then fills in the message and a detail text made from the product
 * name, version, message and the exception's ToString output. More switches between the two
 * recorded heights. Continue closes only this window, Close exits the whole application, and Copy
 * puts the detail text on the clipboard.
 */
namespace Invisibles {
    using Elrevia.Delphi;
    using Invisibles.Units;
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [TUnitName("Invisibles.ExceptionHandler")] 
    public class TDefaultErrorDialog : Form {
        private System.ComponentModel.Container Components;
        private Panel BottomPanel;
        private Panel TopPanel;
        private Panel CenterPanel;
        private Button CopyBtn;
        private Button CloseBtn;
        private Panel ContentPanel;
        private Label lblDescription;
        private Label lblErrorText;
        private Button MoreBtn;
        private RichTextBox eFullErrorText;
        /// <summary>
        /// Full form height, read right after layout; MoreBtn_Click returns to it when expanding.
        /// </summary>
        internal int OriginalHeight;
        internal int ShortHeight;
        internal Button ContinueBtn;
        
        private void InitializeComponent() {
            ResourceManager resources = new ResourceManager(typeof(TDefaultErrorDialog));
            this.BottomPanel = new Panel();
            this.ContentPanel = new Panel();
            this.CloseBtn = new Button();
            this.ContinueBtn = new Button();
            this.CopyBtn = new Button();
            this.TopPanel = new Panel();
            this.MoreBtn = new Button();
            this.lblErrorText = new Label();
            this.lblDescription = new Label();
            this.CenterPanel = new Panel();
            this.eFullErrorText = new RichTextBox();
            this.BottomPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.CenterPanel.SuspendLayout();
            this.SuspendLayout();
            this.BottomPanel.Controls.Add(this.ContentPanel);
            this.BottomPanel.Controls.Add(this.CloseBtn);
            this.BottomPanel.Controls.Add(this.ContinueBtn);
            this.BottomPanel.Controls.Add(this.CopyBtn);
            this.BottomPanel.Dock = DockStyle.Bottom;
            this.BottomPanel.Location = new Point(0, 242);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new Size(468, 46);
            this.BottomPanel.TabIndex = 1;
            this.ContentPanel.Anchor = (AnchorStyles.Left | (AnchorStyles.Bottom | AnchorStyles.Right));
            this.ContentPanel.BorderStyle = BorderStyle.Fixed3D;
            this.ContentPanel.Location = new Point(0, 0);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.Size = new Size(0x1d4, 4);
            this.ContentPanel.TabIndex = 3;
            this.CloseBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.CloseBtn.DialogResult = DialogResult.Cancel;
            this.CloseBtn.FlatStyle = FlatStyle.Popup;
            this.CloseBtn.Location = new Point(0x181, 14);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.Click += new EventHandler(this.CloseBtn_Click);
            this.ContinueBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.ContinueBtn.FlatStyle = FlatStyle.Popup;
            this.ContinueBtn.Location = new Point(0x130, 14);
            this.ContinueBtn.Name = "ContinueBtn";
            this.ContinueBtn.TabIndex = 0;
            this.ContinueBtn.Text = "Continue";
            this.ContinueBtn.Click += new EventHandler(this.ContinueBtn_Click);
            this.CopyBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.CopyBtn.FlatStyle = FlatStyle.Popup;
            this.CopyBtn.Location = new Point(8, 14);
            this.CopyBtn.Name = "CopyBtn";
            this.CopyBtn.Size = new Size(0x6c, 0x17);
            this.CopyBtn.TabIndex = 2;
            this.CopyBtn.Text = "&Copy to Clipboard";
            this.CopyBtn.Click += new EventHandler(this.CopyBtn_Click);
            this.TopPanel.Controls.Add(this.MoreBtn);
            this.TopPanel.Controls.Add(this.lblErrorText);
            this.TopPanel.Controls.Add(this.lblDescription);
            this.TopPanel.Dock = DockStyle.Top;
            this.TopPanel.Location = new Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new Size(0x1d4, 108);
            this.TopPanel.TabIndex = 2;
            this.MoreBtn.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.MoreBtn.FlatStyle = FlatStyle.Popup;
            this.MoreBtn.Location = new Point(0x181, 0x53);
            this.MoreBtn.Name = "MoreBtn";
            this.MoreBtn.TabIndex = 0;
            this.MoreBtn.Text = "&More >>";
            this.MoreBtn.Click += new EventHandler(this.MoreBtn_Click);
            this.lblErrorText.Anchor = (AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right));
            this.lblErrorText.Location = new Point(8, 0x4d);
            this.lblErrorText.Name = "lblErrorText";
            this.lblErrorText.Size = new Size(0x16c, 0x1c);
            this.lblErrorText.TabIndex = 1;
            this.lblDescription.Anchor = (AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right));
            this.lblDescription.Location = new Point(8, 3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(0x1cc, 0x41);
            this.lblDescription.TabIndex = 0;
            this.CenterPanel.Controls.Add(this.eFullErrorText);
            this.CenterPanel.Dock = DockStyle.Fill;
            this.CenterPanel.Location = new Point(0, 108);
            this.CenterPanel.Name = "CenterPanel";
            this.CenterPanel.Size = new Size(0x1d4, 0x86);
            this.CenterPanel.TabIndex = 3;
            this.eFullErrorText.Anchor = (AnchorStyles.Top | (AnchorStyles.Bottom | (AnchorStyles.Left | AnchorStyles.Right)));
            this.eFullErrorText.BackColor = SystemColors.Control;
            this.eFullErrorText.Location = new Point(8, 8);
            this.eFullErrorText.Name = "eFullErrorText";
            this.eFullErrorText.ReadOnly = true;
            this.eFullErrorText.Size = new Size(0x1cc, 116);
            this.eFullErrorText.TabIndex = 0;
            this.eFullErrorText.Text = "";
            this.eFullErrorText.WordWrap = false;
            base.AcceptButton = this.ContinueBtn;
            this.AutoScaleBaseSize = new Size(5, 13);
            base.CancelButton = this.CloseBtn;
            base.ClientSize = new Size(0x1d4, 0x120);
            base.Controls.Add(this.CenterPanel);
            base.Controls.Add(this.TopPanel);
            base.Controls.Add(this.BottomPanel);
            base.Icon = resources.GetObject("$this.Icon") as Icon;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TDefaultErrorDialog";
            base.ShowInTaskbar = false;
            base.TopMost = true;
            this.BottomPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.CenterPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        static TDefaultErrorDialog() {
            // Forces ExceptionHandler's static initializer to run before this dialog type is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(ExceptionHandler).TypeHandle);
        }
        
        private void CopyBtn_Click(object sender, EventArgs e) {
            // Passing true keeps the copied text on the clipboard after the application exits.
            Clipboard.SetDataObject(this.eFullErrorText.Text, true);
        }
        
        private void ContinueBtn_Click(object sender, EventArgs e) {
            this.Close();
        }
        
        private void CloseBtn_Click(object sender, EventArgs e) {
            Application.Exit();
        }
        
        private void MoreBtn_Click(object sender, EventArgs e) {
            // Index 1 skips the ampersand: it is 'L' for "&Less <<" and 'M' for "&More >>", so the
            // caption itself records whether the form is expanded.
            if ((this.MoreBtn.Text[1] == 'L')) {
                this.MoreBtn.Text = "&More >>";
                this.Size = new Size(this.Size.Width, this.ShortHeight);
            }
            else {
                this.MoreBtn.Text = "&Less <<";
                this.Size = new Size(this.Size.Width, this.OriginalHeight);
            }
        }
        
        protected override void Dispose(bool Disposing) {
            if ((Disposing && (this.Components != null))) {
                this.Components.Dispose();
            }
            base.Dispose(Disposing);
        }
        
        public TDefaultErrorDialog(Exception E) {
            this.InitializeComponent();
            this.OriginalHeight = this.Size.Height;
            // Takes away the centre panel's height but keeps 8 pixels: with the designer's
            // 288-pixel client area and a 134-pixel centre panel, the form shrinks by 126.
            this.ShortHeight = ((this.OriginalHeight - this.CenterPanel.Size.Height) + 8);
            this.Size = new Size(this.Size.Width, this.ShortHeight);
            base.Text = (Application.ProductName + " Error");
            this.lblDescription.Text = "An error has occurred in the application that has not been handled automatically. Choose the Continue button if you wish to continue using the application. Choose the Close button if you wish to halt the application. Use the Copy to Clipboard button to place the error information in the clipboard for use in providing to the application support group.";
            this.lblErrorText.Text = E.Message;
            this.eFullErrorText.Text = String.Format("Application: [{0}/{1}]\r\n{2}\r\n{3}", new object[] {
                        Application.ProductName,
                        Application.ProductVersion,
                        E.Message,
                        E.ToString()});
            // Lightens the detail box by 10 on each colour channel, capped at 255, so a channel of
            // 240 becomes 250 and one of 250 becomes 255.
            this.eFullErrorText.BackColor = Color.FromArgb(this.eFullErrorText.BackColor.A, Math.Min(255, (int)((this.eFullErrorText.BackColor.R + 10))), Math.Min(255, (int)((this.eFullErrorText.BackColor.G + 10))), Math.Min(255, (int)((this.eFullErrorText.BackColor.B + 10))));
            this.ResumeLayout();
        }
    }
}
