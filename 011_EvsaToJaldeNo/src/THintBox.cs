/*
 * Shows a small borderless, topmost form with one centered text label that closes itself after a
 * short delay. The caller sets HintText, which goes through SetHint into the label. Then the
 * caller calls Show(Form) or ShowDialog(Form). Both place the box near the given form's right edge
 * at half its height and start Timer1. The first tick stops the timer and closes the form.
 */
namespace EvsaTo.JaldeNo
{
	using Elrevia.Delphi;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    /// <summary>
    /// Summary description for HintBox.
    /// </summary>
    public class THintBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns Timer1, which is created with this container, so Dispose releases the timer through
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Timer Timer1;
        
        public THintBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblHint = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblHint
            // 
            this.lblHint.BackColor = System.Drawing.SystemColors.Info;
            this.lblHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHint.Location = new System.Drawing.Point(0, 0);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(192, 48);
            this.lblHint.TabIndex = 0;
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Timer1
            // 
            this.Timer1.Interval = 1100;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // THintBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(192, 48);
            this.ControlBox = false;
            this.Controls.Add(this.lblHint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "THintBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "JaldeNo";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion

        #region Private Subs
        /// <summary>
        /// Runs once 1100 ms after Timer1 is enabled; stopping it before Close keeps it from
        /// ticking again.
        /// </summary>
        private void Timer1_Tick( object sender, System.EventArgs e ) {
            Timer1.Stop();
            this.Close();
        }

        internal void SetHint(string value) {
            lblHint.Text = value;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Calls the parameterless Show, so aForm only sets the position and is not made the owner;
        /// the call returns at once.
        /// </summary>
        public void Show(Form aForm) {
            // Example: a form at (200,100) sized 400x300 gives X = 200+400-100 = 500 and Y =
            // 100+150.0 = 250; an odd height of 301 gives 250.5, which Convert.ToInt32 rounds to
            // the even 250.
            this.Location = new Point(Convert.ToInt32(aForm.Location.X + aForm.Size.Width - 100), Convert.ToInt32(aForm.Location.Y + aForm.Size.Height / 2.0));

            Timer1.Enabled = true;
            this.Show();
        }

        public DialogResult ShowDialog(Form aForm) {
            DialogResult ret;

            // Same placement as Show(Form), with aForm also passed as owner below.
            this.Location = new Point(Convert.ToInt32(aForm.Location.X + aForm.Size.Width - 100), Convert.ToInt32(aForm.Location.Y + aForm.Size.Height / 2.0));

            // Enabled before the blocking ShowDialog call, because code after it runs only once
            // the box has closed.
            Timer1.Enabled = true;
            ret = base.ShowDialog(aForm);
            return ret;
        }
        #endregion

        #region Public Properties
    /// <summary>
    /// Write-only and hidden from the designer's property grid.
    /// </summary>
    [Browsable(false)]
    public string HintText {
            set {
                SetHint(value);
            }
        }
        #endregion
    }
}
