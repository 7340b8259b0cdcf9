/*
 * Shows an exception in a dialog with a short message, a collapsible panel holding the full
 * report, and buttons to copy the report, close the dialog or end the application. The constructor
 * fills in the texts and starts the window collapsed. The More button then switches between the
 * two heights the constructor recorded.
 */
namespace Invisibles
{
	using Elrevia.Delphi;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	[Elrevia.Delphi.TUnitName("Invisibles.ExceptionHandler")]
	public partial class TDefaultErrorDialog : Form
	{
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
		internal int OriginalHeight;
		internal int ShortHeight;
		internal Button ContinueBtn;

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TDefaultErrorDialog));
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.ContentPanel = new System.Windows.Forms.Panel();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.ContinueBtn = new System.Windows.Forms.Button();
			this.CopyBtn = new System.Windows.Forms.Button();
			this.TopPanel = new System.Windows.Forms.Panel();
			this.MoreBtn = new System.Windows.Forms.Button();
			this.lblErrorText = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.CenterPanel = new System.Windows.Forms.Panel();
			this.eFullErrorText = new System.Windows.Forms.RichTextBox();
			this.BottomPanel.SuspendLayout();
			this.TopPanel.SuspendLayout();
			this.CenterPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// BottomPanel
			// 
			this.BottomPanel.Controls.Add(this.ContentPanel);
			this.BottomPanel.Controls.Add(this.CloseBtn);
			this.BottomPanel.Controls.Add(this.ContinueBtn);
			this.BottomPanel.Controls.Add(this.CopyBtn);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 242);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(468, 46);
			this.BottomPanel.TabIndex = 1;
			// 
			// ContentPanel
			// 
			this.ContentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ContentPanel.Location = new System.Drawing.Point(0, 0);
			this.ContentPanel.Name = "ContentPanel";
			this.ContentPanel.Size = new System.Drawing.Size(468, 4);
			this.ContentPanel.TabIndex = 3;
			// 
			// CloseBtn
			// 
			this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CloseBtn.Location = new System.Drawing.Point(385, 14);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.TabIndex = 1;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// ContinueBtn
			// 
			this.ContinueBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ContinueBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ContinueBtn.Location = new System.Drawing.Point(304, 14);
			this.ContinueBtn.Name = "ContinueBtn";
			this.ContinueBtn.TabIndex = 0;
			this.ContinueBtn.Text = "Continue";
			this.ContinueBtn.Click += new System.EventHandler(this.ContinueBtn_Click);
			// 
			// CopyBtn
			// 
			this.CopyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CopyBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CopyBtn.Location = new System.Drawing.Point(8, 14);
			this.CopyBtn.Name = "CopyBtn";
			this.CopyBtn.Size = new System.Drawing.Size(108, 23);
			this.CopyBtn.TabIndex = 2;
			this.CopyBtn.Text = "&Copy to Clipboard";
			this.CopyBtn.Click += new System.EventHandler(this.CopyBtn_Click);
			// 
			// TopPanel
			// 
			this.TopPanel.Controls.Add(this.MoreBtn);
			this.TopPanel.Controls.Add(this.lblErrorText);
			this.TopPanel.Controls.Add(this.lblDescription);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Location = new System.Drawing.Point(0, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(468, 108);
			this.TopPanel.TabIndex = 2;
			// 
			// MoreBtn
			// 
			this.MoreBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MoreBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.MoreBtn.Location = new System.Drawing.Point(385, 83);
			this.MoreBtn.Name = "MoreBtn";
			this.MoreBtn.TabIndex = 0;
			this.MoreBtn.Text = "&More >>";
			this.MoreBtn.Click += new System.EventHandler(this.MoreBtn_Click);
			// 
			// lblErrorText
			// 
			this.lblErrorText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblErrorText.Location = new System.Drawing.Point(8, 77);
			this.lblErrorText.Name = "lblErrorText";
			this.lblErrorText.Size = new System.Drawing.Size(364, 28);
			this.lblErrorText.TabIndex = 1;
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescription.Location = new System.Drawing.Point(8, 3);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(452, 65);
			this.lblDescription.TabIndex = 0;
			// 
			// CenterPanel
			// 
			this.CenterPanel.Controls.Add(this.eFullErrorText);
			this.CenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CenterPanel.Location = new System.Drawing.Point(0, 108);
			this.CenterPanel.Name = "CenterPanel";
			this.CenterPanel.Size = new System.Drawing.Size(468, 134);
			this.CenterPanel.TabIndex = 3;
			// 
			// eFullErrorText
			// 
			this.eFullErrorText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.eFullErrorText.BackColor = System.Drawing.SystemColors.Control;
			this.eFullErrorText.Location = new System.Drawing.Point(8, 8);
			this.eFullErrorText.Name = "eFullErrorText";
			this.eFullErrorText.ReadOnly = true;
			this.eFullErrorText.Size = new System.Drawing.Size(452, 116);
			this.eFullErrorText.TabIndex = 0;
			this.eFullErrorText.Text = "";
			this.eFullErrorText.WordWrap = false;
			// 
			// TDefaultErrorDialog
			// 
			this.AcceptButton = this.ContinueBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseBtn;
			this.ClientSize = new System.Drawing.Size(468, 288);
			this.Controls.Add(this.CenterPanel);
			this.Controls.Add(this.TopPanel);
			this.Controls.Add(this.BottomPanel);
			this.Icon = resources.GetObject("$this.Icon") as System.Drawing.Icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TDefaultErrorDialog";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.BottomPanel.ResumeLayout(false);
			this.TopPanel.ResumeLayout(false);
			this.CenterPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void CopyBtn_Click(object sender, EventArgs e)
		{
			// Passing true keeps the text on the clipboard after the application exits, which
			// matters because the Close button ends it.
			Clipboard.SetDataObject(eFullErrorText.Text, true);
		}

		private void ContinueBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void CloseBtn_Click(object sender, EventArgs e)
		{
			// CloseBtn is also the form's CancelButton, so pressing Escape ends the application as
			// well.
			Application.Exit();
		}

		private void MoreBtn_Click(object sender, EventArgs e)
		{
			// Index 1 skips the leading '&' mnemonic: "&Less <<" gives 'L', so the dialog shrinks,
			// while "&More >>" gives 'M', so it grows.
			if (MoreBtn.Text[1] == 'L')
			{
				MoreBtn.Text = "&More >>";
				Size = new System.Drawing.Size(Size.Width, ShortHeight);
			}
			else
			{
				MoreBtn.Text = "&Less <<";
				Size = new System.Drawing.Size(Size.Width, OriginalHeight);
			}
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing && ((object)Components != null))
			{
				Components.Dispose();
			}
			base.Dispose(Disposing);
		}

		public TDefaultErrorDialog(Exception E) : base()
		{
			this.InitializeComponent();
			OriginalHeight = Size.Height;
			// Removes the center panel's height but keeps 8 pixels of it. At the designer size the
			// panel is 134 high, so the short height is the full height minus 126.
			ShortHeight = OriginalHeight - CenterPanel.Size.Height + 8;
			Size = new System.Drawing.Size(Size.Width, ShortHeight);
			Text = Application.ProductName + " Error";
			lblDescription.Text = "An error has occurred in the application that has not been handled automatically. "
				+ "Choose the Continue button if you wish to continue using the "
				+ "application. Choose the Close button if you wish to halt the application. Use the Copy to Clipboard "
				+ "button to place the error information in the clipboard for use in providing "
				+ "to the application support group.";
			lblErrorText.Text = E.Message;
			eFullErrorText.Text = string.Format("Application: [{0}/{1}]\r\n{2}\r\n{3}",
				Application.ProductName, Application.ProductVersion, E.Message, E.ToString());
			// Lightens each color channel by 10, capped at 255, so a channel of 250 becomes 255.
			eFullErrorText.BackColor = System.Drawing.Color.FromArgb(eFullErrorText.BackColor.A, 
				Math.Min(eFullErrorText.BackColor.R + 10, 255), Math.Min(eFullErrorText.BackColor.G + 10, 255), Math.Min(eFullErrorText.BackColor.B + 10, 255));
			this.ResumeLayout();
		}
	} // class TDefaultErrorDialog
} // Invisibles
