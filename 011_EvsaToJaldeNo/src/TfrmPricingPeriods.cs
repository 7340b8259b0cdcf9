/*
 * Shows the pricing periods, ordered by DisplayOrder, in a window that hosts a TPricingPeriods
 * frame filling the form. The EcoSpace constructor builds that frame, moves its Add, Edit and
 * Delete buttons into one row and adds a Close button at the end of that row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	public partial class TfrmPricingPeriods : TEcoWinForm
	{
#region Constructors and Destructors

			void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// ehRoot
			// 
			this.ehRoot.Expression = "PricingPeriod.allInstances->orderby(DisplayOrder)";
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 320);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(408, 22);
			// 
			// TfrmPricingPeriods
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 342);
			this.Name = "TfrmPricingPeriods";
			this.ShowInTaskbar = false;
			this.StatusText = "TDataForm";
			this.Text = "Pricing Periods";
			this.Controls.SetChildIndex(this.sbStatus, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			this.ResumeLayout(false);

		}

		System.Windows.Forms.Button btnClose;

		void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		public TfrmPricingPeriods(): base()
		{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		}

		public TfrmPricingPeriods( IHireEcoSpace aEcoSpace): base(aEcoSpace)
		{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		// The Close button and the frame are created only in this constructor. The parameterless
		// one builds neither.
		btnClose = new Button();
		btnClose.Name = "btnClose";
		btnClose.TabIndex = 1;
		btnClose.Text = "Cl&ose";
		btnClose.Click += new System.EventHandler(btnClose_Click);
		PricingPeriodFrame = new TPricingPeriods(EcoSpace);
		PricingPeriodFrame.Location = new System.Drawing.Point(0,0);
		PricingPeriodFrame.Size = new System.Drawing.Size(400,320);
		PricingPeriodFrame.Dock = DockStyle.Fill;
		PricingPeriodFrame.btnAdd.Location = new System.Drawing.Point(36,260);
		PricingPeriodFrame.btnEdit.Location = new System.Drawing.Point(124,260);
		PricingPeriodFrame.btnDelete.Location = new System.Drawing.Point(212,260);
		btnClose.Location = new System.Drawing.Point(300,260);
		btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

		// The button goes onto the frame rather than the form, so it sits in the frame's button
		// row at y=260.
		PricingPeriodFrame.Controls.Add(btnClose);
		Controls.Add(PricingPeriodFrame);
		// The status bar shows the frame's name.
		StatusText = PricingPeriodFrame.Name;
		PricingPeriodFrame.Show();
		
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#endregion Constructors and Destructors

#region Member Fields

		internal  TPricingPeriods PricingPeriodFrame;
#endregion Member Fields
	}
}
