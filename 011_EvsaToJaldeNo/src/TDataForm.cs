/*
 * A Windows Forms dialog based on TEcoWinForm, with Add, Delete and Close buttons laid out in
 * InitializeComponent; Delete is bound to ehRoot through the list action extender, and Close saves
 * the EcoSpace before closing.
 */
using System;
namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.DataForm")]
	public partial class TDataForm : TEcoWinForm
	{
        protected System.Windows.Forms.Button btnAdd;
        protected System.Windows.Forms.Button btnDelete;
        protected System.Windows.Forms.Button btnClose;
        protected Elrevia.Eco.WinForm.EcoListActionExtender EcoListActions;

        protected override void Dispose(System.Boolean disposing)
        {
            base.Dispose(disposing);
        }
        public TDataForm(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
        {
            InitializeComponent();
        }
        public TDataForm()
        {
            InitializeComponent();
        }

        static TDataForm()
        {
            // Makes the runtime run the static constructor of Units.DataForm before this form type
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.DataForm).TypeHandle);
        }

		private void InitializeComponent()
		{
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.EcoListActions = new Elrevia.Eco.WinForm.EcoListActionExtender();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // rhRoot
            // 
            this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 408);
            this.sbStatus.Name = "sbStatus";
            this.sbPanel3.Text = "TEcoWinForm";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageIndex = 0;
            this.btnAdd.Location = new System.Drawing.Point(208, 368);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "&Add";
            // 
            // btnDelete
            // 
            this.btnDelete.ImageIndex = 0;
            this.btnDelete.Location = new System.Drawing.Point(304, 368);
            this.btnDelete.Name = "btnDelete";
            this.EcoListActions.SetRootHandle(this.btnDelete, this.ehRoot);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Delete";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(400, 368);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // TDataForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(612, 430);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Name = "TDataForm";
            this.ShowInTaskbar = false;
            this.StatusText = "TEcoWinForm";
            this.Text = "DataForm";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            this.ResumeLayout(false);
        }

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Saves first; if UpdateDatabase throws, Close is never reached and the form stays
			// open.
			EcoSpace.UpdateDatabase();
			this.Close();
		}
	}
}
