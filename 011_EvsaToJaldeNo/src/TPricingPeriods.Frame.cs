/*
 * Lists every PricingPeriod in DisplayOrder in a read-only grid fed by the ehRoot expression, with
 * cmhRoot following the selected row. Add opens TfrmNewPeriod with the next display order and,
 * once that window closes, refreshes the list and moves the selection. Edit opens TfrmNewPeriod on
 * the selected period. Delete refuses a period that hires or prices still point to; otherwise it
 * asks, deletes and saves.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Windows.Forms;
	using Elrevia.Eco.ObjectRepresentation;
	using CoreClassesUnit;
	using EvsaTo.JaldeNo.Units;

	/// <summary>
	/// The pricing periods list (TfrmPricingPeriods holds it): a period is added and edited in
	/// TfrmNewPeriod; one that hires or prices use is not deleted.
	/// </summary>
	public partial class TPricingPeriods
	{
		private System.Windows.Forms.DataGrid dgPeriods;
		private System.Windows.Forms.DataGridTableStyle tsPeriods;

		/// <summary>
		/// cmhRoot takes its binding context from the grid, so cmhRoot.Element is the row picked in
		/// the grid, which Edit and Delete read.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgPeriods = new System.Windows.Forms.DataGrid();
			this.tsPeriods = new System.Windows.Forms.DataGridTableStyle();
			((System.ComponentModel.ISupportInitialize)(this.dgPeriods)).BeginInit();
			this.SuspendLayout();
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.cmhRoot.BindingContext = this.dgPeriods;
			this.ehRoot.Expression = "PricingPeriod.allInstances->orderby(DisplayOrder)";
			this.dgPeriods.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dgPeriods.CaptionText = "Pricing Periods";
			this.dgPeriods.DataMember = "";
			this.dgPeriods.DataSource = this.ehRoot;
			this.dgPeriods.Location = new System.Drawing.Point(8, 8);
			this.dgPeriods.Name = "dgPeriods";
			this.dgPeriods.ReadOnly = true;
			this.dgPeriods.Size = new System.Drawing.Size(384, 240);
			this.dgPeriods.TabIndex = 3;
			this.dgPeriods.TableStyles.Add(this.tsPeriods);
			this.tsPeriods.DataGrid = this.dgPeriods;
			this.tsPeriods.MappingName = "";
			this.tsPeriods.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
				Column("Period Name", "PeriodName", 130), Column("Minimum Days", "MinimumDays", 80),
				Column("Maximum Days", "MaximumDays", 80), Column("Display Order", "DisplayOrder", 80) });
			this.Controls.Add(this.dgPeriods);
			this.Name = "TPricingPeriods";
			((System.ComponentModel.ISupportInitialize)(this.dgPeriods)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Each column's MappingName is the PricingPeriod member it shows.
		/// </summary>
		private static DataGridColumnStyle Column(string Header, string Member, int Width)
		{
			DataGridTextBoxColumn Result = new DataGridTextBoxColumn();
			Result.HeaderText = Header;
			Result.MappingName = Member;
			Result.Width = Width;
			return Result;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			TfrmNewPeriod NewPeriod = new TfrmNewPeriod(this.EcoSpace);
			// With 4 periods the new one is offered order 5, after all the others when they run 1
			// to 4.
			NewPeriod.DisplayOrder = this.ehRoot.Element.GetAsCollection().Count + 1;
			// Closed fires on Cancel as well as OK, so the refresh runs either way.
			NewPeriod.Closed += new EventHandler(this.AddPeriod_Closed);
			NewPeriod.Show(this);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (this.cmhRoot.Element != null)
				new TfrmNewPeriod(this.EcoSpace, (PricingPeriod)this.cmhRoot.Element.AsObject).Show(this);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.cmhRoot.Element == null)
				return;
			PricingPeriod Period = (PricingPeriod)this.cmhRoot.Element.AsObject;
			// Hires and prices are added together: 2 hires and 3 prices give 5, and the period
			// stays.
			int Used = Period.PricingPeriodHire.Count + Period.PeriodPrice.Count;
			if (Used > 0)
				uUtilities.GraniteErrorBox("Unable to Delete This Pricing Period.\rIt Is Used by " + Used.ToString() + " Hires and Prices.");
			else if (uUtilities.GraniteYesNoBox("Delete Pricing Period " + Period.PeriodName))
			{
				Period.AsIObject().Delete();
				// The deletion is only stored once the EcoSpace is saved.
				this.EcoSpace.UpdateDatabase();
			}
		}

		private void AddPeriod_Closed(object sender, EventArgs e)
		{
			// The list is rebuilt before the count is read, so the count includes a period just
			// added.
			this.ehRoot.EnsureBindingList();
			this.cmhRoot.Position = this.ehRoot.Element.GetAsCollection().Count;
		}

		public TPricingPeriods() : base()
		{
			InitializeComponent();
		}

		public TPricingPeriods(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
	}
}
