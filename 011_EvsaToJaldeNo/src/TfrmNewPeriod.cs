/*
 * Adds a PricingPeriod or edits the one passed in. OK refuses a blank name or a maximum below the
 * minimum, then writes every field into the period being edited or a new one, saves the EcoSpace
 * and closes. Callers that add a period can preset DisplayOrder.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Windows.Forms;
	using Elrevia.Delphi;
	using CoreClassesUnit;
	using EvsaTo.JaldeNo.Units;

	/// <summary>
	/// Adds a pricing period, or edits the one given: its name, the fewest and most days of hire
	/// it prices, and its place in the lists.
	/// </summary>
	[TUnitName("EvsaTo.JaldeNo.frmNewPeriod")]
	public class TfrmNewPeriod : TEcoDialog
	{
		private System.Windows.Forms.TextBox txtPeriodName;
		private System.Windows.Forms.NumericUpDown upDownMinimumDays;
		private System.Windows.Forms.NumericUpDown upDownMaximumDays;
		private System.Windows.Forms.NumericUpDown upDownDisplayOrder;

		private void InitializeComponent()
		{
			this.txtPeriodName = new System.Windows.Forms.TextBox();
			this.upDownMinimumDays = new System.Windows.Forms.NumericUpDown();
			this.upDownMaximumDays = new System.Windows.Forms.NumericUpDown();
			this.upDownDisplayOrder = new System.Windows.Forms.NumericUpDown();
			this.SuspendLayout();
			this.btnOK.Location = new System.Drawing.Point(96, 200);
			this.btnOK.TabIndex = 4;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(240, 200);
			this.btnCancel.TabIndex = 5;
			this.sbStatus.Location = new System.Drawing.Point(0, 244);
			this.sbStatus.Size = new System.Drawing.Size(408, 22);
			AddField("Period Name", this.txtPeriodName, 24, 0);
			this.txtPeriodName.Size = new System.Drawing.Size(176, 20);
			AddField("Minimum Days", this.upDownMinimumDays, 64, 1);
			AddField("Maximum Days", this.upDownMaximumDays, 104, 2);
			AddField("Display Order", this.upDownDisplayOrder, 144, 3);
			this.upDownMinimumDays.Maximum = 366;
			this.upDownMaximumDays.Maximum = 366;
			this.upDownDisplayOrder.Maximum = 1000;
			this.ClientSize = new System.Drawing.Size(408, 266);
			this.Name = "TfrmNewPeriod";
			this.StatusText = "TEcoDialog";
			this.Text = "New Pricing Period";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Labels keep their default size, and each field is placed at x 192 on the same row as its
		/// label.
		/// </summary>
		private void AddField(string Caption, Control Field, int Top, int Tab)
		{
			Label FieldLabel = new Label();
			FieldLabel.Location = new System.Drawing.Point(40, Top);
			FieldLabel.Text = Caption;
			Field.Location = new System.Drawing.Point(192, Top);
			Field.Size = new System.Drawing.Size(64, 20);
			Field.TabIndex = Tab;
			Field.Name = Caption.Replace(" ", "");
			this.Controls.Add(FieldLabel);
			this.Controls.Add(Field);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (txtPeriodName.Text.Trim() == "")
			{
				uUtilities.GraniteErrorBox(this, "Please Enter a Period Name");
				// Clearing DialogResult stops a modal dialog from closing on a result the button
				// may have set.
				DialogResult = DialogResult.None;
				return;
			}
			// Minimum 5 with maximum 3 is refused; equal values, such as 7 and 7, are accepted.
			if (upDownMaximumDays.Value < upDownMinimumDays.Value)
			{
				uUtilities.GraniteErrorBox(this, "Maximum Days Must Not be Less Than Minimum Days");
				DialogResult = DialogResult.None;
				return;
			}
			PricingPeriod Period;
			if (Editing())
				Period = (PricingPeriod)rhRoot.Element.AsObject;
			else
				Period = new PricingPeriod(EcoSpace);
			Period.PeriodName = txtPeriodName.Text;
			Period.MinimumDays = Convert.ToInt32(upDownMinimumDays.Value);
			Period.MaximumDays = Convert.ToInt32(upDownMaximumDays.Value);
			Period.DisplayOrder = Convert.ToInt32(upDownDisplayOrder.Value);
			EcoSpace.UpdateDatabase();
			Close();
		}

		public int DisplayOrder
		{
			set { upDownDisplayOrder.Value = value; }
		}

		public TfrmNewPeriod() : base()
		{
			InitializeComponent();
		}

		public TfrmNewPeriod(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}

		public TfrmNewPeriod(IHireEcoSpace aEcoSpace, PricingPeriod aPeriod) : base(aEcoSpace)
		{
			InitializeComponent();
			rhRoot.SetElement(aPeriod.AsIObject());
			txtPeriodName.Text = aPeriod.PeriodName;
			upDownMinimumDays.Value = aPeriod.MinimumDays;
			upDownMaximumDays.Value = aPeriod.MaximumDays;
			// NumericUpDown throws if a stored value is above its Maximum.
			upDownDisplayOrder.Value = aPeriod.DisplayOrder;
			Text = "Edit Pricing Period";
		}

		static TfrmNewPeriod()
		{
			// Runs the class constructor of Units.frmNewPeriod before this form is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmNewPeriod).TypeHandle);
		}
	}
}
