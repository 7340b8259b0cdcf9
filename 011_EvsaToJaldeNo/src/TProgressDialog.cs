using System.ComponentModel;

namespace EvsaTo.JaldeNo
{
	// Moved here from BondTypes.cs: the reports show it, and it builds without the bond types frame.
	public class TProgressDialog : System.Windows.Forms.Form
	{
		internal string FProgressMessage;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.ProgressBar ProgressBar1;
		private System.Windows.Forms.Label Label1;

		public TProgressDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TProgressDialog));
			this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
			this.Label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// ProgressBar1
			//
			this.ProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ProgressBar1.Location = new System.Drawing.Point(8, 48);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new System.Drawing.Size(344, 23);
			this.ProgressBar1.TabIndex = 0;
			//
			// Label1
			//
			this.Label1.Location = new System.Drawing.Point(16, 16);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(328, 23);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Building Report";
			//
			// TProgressDialog
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 78);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.ProgressBar1);
			this.Icon = resources.GetObject("$this.Icon") as System.Drawing.Icon;
			this.Name = "TProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Progress";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Keeps the stored message and the visible label in step.
		/// </summary>
		internal void SetProgressMessage(string sMessage)
		{
			FProgressMessage = sMessage;
			Label1.Text = sMessage;
		}

		internal void SetProgressValue(int iValue)
		{
			// ProgressBar throws if the value falls outside Minimum..Maximum, which default to
			// 0..100.
			ProgressBar1.Value = iValue;
		}

		public void Show(System.Windows.Forms.Form aForm)
		{
			Owner = aForm;
			// The dialog sits 110 by 60 pixels from the owner's corner, e.g. an owner at (100, 50)
			// puts it at (210, 110).
			Location = new System.Drawing.Point(aForm.Location.X + 110, aForm.Location.Y + 60);
			base.Show();
		}

		public void Show(TEcoFrame aFrame)
		{
			// Throws if the frame is not hosted on a form, since ParentForm is then null.
			Owner = aFrame.ParentForm;
			Location = new System.Drawing.Point(aFrame.ParentForm.Location.X + 110, aFrame.ParentForm.Location.Y + 60);
			base.Show();
		}

		/// <summary>
		/// Positions and owns the dialog without showing it.
		/// </summary>
		public void SetLocation(TEcoFrame aFrame)
		{
			Location = new System.Drawing.Point(aFrame.ParentForm.Location.X + 110, aFrame.ParentForm.Location.Y + 60);
			Owner = aFrame.ParentForm;
		}

		public void SetLocation(System.Windows.Forms.Form aForm)
		{
			Location = new System.Drawing.Point(aForm.Location.X + 110, aForm.Location.Y + 60);
			Owner = aForm;
		}

		[Browsable(false)]
		public string ProgressMessage
		{
			get { return FProgressMessage; }
			set { SetProgressMessage(value); }
		}

		[Browsable(false)]
		public int ProgressValue
		{
			set { SetProgressValue(value); }
		}
	}
}
