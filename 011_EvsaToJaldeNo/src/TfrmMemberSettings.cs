/*
 * A dialog that shows one group member's skier, boarder and suit-measurement settings in grids,
 * each with a button that opens a matching edit dialog. The member sits in rhRoot, and ehRoot,
 * ehBoarder and ehSuitDetails derive the skier, boarder and suit detail from it by expression. On
 * load, the form shows either the suit panel alone or the skier and boarder panels, and shrinks
 * its height by whatever it hides.
 */
namespace EvsaTo.JaldeNo {
	using Elrevia.Delphi;
	using Elrevia.Data.Provider;
	using Elrevia.Eco.Windows.Forms;
	using Elrevia.Eco.Persistence;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.Services;
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	[TUnitName("EvsaTo.JaldeNo.frmMemberSettings")]
	public class TfrmMemberSettings : TEcoDialog {
		private Container Components;
		private System.Windows.Forms.DataGrid dgSkier;
		private System.Windows.Forms.DataGrid dgBoarder;
		private ExpressionHandle ehBoarder;
		private System.Windows.Forms.DataGridTableStyle tsSkier;
		private System.Windows.Forms.DataGridTextBoxColumn colDIN;
		private System.Windows.Forms.DataGridTextBoxColumn colSkierType;
		private System.Windows.Forms.DataGridTextBoxColumn colBoot;
		private System.Windows.Forms.DataGridTextBoxColumn colHeight;
		private System.Windows.Forms.DataGridTextBoxColumn colWeight;
		private System.Windows.Forms.DataGridTextBoxColumn colAge;
		private System.Windows.Forms.DataGridTextBoxColumn colSex;
		private System.Windows.Forms.DataGridTableStyle tsBoarder;
		private System.Windows.Forms.DataGridTextBoxColumn colStance;
		private System.Windows.Forms.DataGridTextBoxColumn colBindingAngle;
		private System.Windows.Forms.DataGridTextBoxColumn colBoarderBootSize;
		private System.Windows.Forms.DataGridTextBoxColumn colBoarderHeight;
		private System.Windows.Forms.DataGridTextBoxColumn colBoarderWeight;
		private System.Windows.Forms.DataGridTextBoxColumn colBoarderAge;
		private System.Windows.Forms.DataGridTextBoxColumn colBoarderSex;
		private System.Windows.Forms.Button btnEditSkier;
		private System.Windows.Forms.Button btnEditBoarder;
		private System.Windows.Forms.Panel pnlBoarder;
		private System.Windows.Forms.Panel pnlSkier;
		private ExpressionHandle ehSuitDetails;
		private System.Windows.Forms.Panel pnlSuitDetails;
		private System.Windows.Forms.DataGrid dgSuitDetails;
		private System.Windows.Forms.Button btnEditMeasurements;
		private System.Windows.Forms.DataGridTableStyle DataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn colSleeveLength;
		private System.Windows.Forms.DataGridTextBoxColumn colOutSideLeg;
		
		/// <summary>
		/// ehRoot, inherited from the dialog base, is pointed at self.MemberSkier here, so it feeds
		/// the skier grid rather than the member itself.
		/// </summary>
		private void InitializeComponent() {
			this.dgSkier = new System.Windows.Forms.DataGrid();
			this.tsSkier = new System.Windows.Forms.DataGridTableStyle();
			this.colDIN = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colSkierType = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBoot = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colHeight = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colWeight = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colAge = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colSex = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgBoarder = new System.Windows.Forms.DataGrid();
			this.ehBoarder = new Elrevia.Eco.Handles.ExpressionHandle();
			this.tsBoarder = new System.Windows.Forms.DataGridTableStyle();
			this.colStance = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBindingAngle = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBoarderBootSize = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBoarderHeight = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBoarderWeight = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBoarderAge = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBoarderSex = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btnEditSkier = new System.Windows.Forms.Button();
			this.btnEditBoarder = new System.Windows.Forms.Button();
			this.pnlBoarder = new System.Windows.Forms.Panel();
			this.pnlSkier = new System.Windows.Forms.Panel();
			this.ehSuitDetails = new Elrevia.Eco.Handles.ExpressionHandle();
			this.pnlSuitDetails = new System.Windows.Forms.Panel();
			this.btnEditMeasurements = new System.Windows.Forms.Button();
			this.dgSuitDetails = new System.Windows.Forms.DataGrid();
			this.DataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.colSleeveLength = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colOutSideLeg = new System.Windows.Forms.DataGridTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSkier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgBoarder)).BeginInit();
			this.pnlBoarder.SuspendLayout();
			this.pnlSkier.SuspendLayout();
			this.pnlSuitDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSuitDetails)).BeginInit();
			this.SuspendLayout();
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnOK.Location = new System.Drawing.Point(202, 400);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(93, 23);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(216, 400);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Visible = false;
			this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
			this.rhRoot.StaticValueTypeName = "GroupMember";
			this.ehRoot.Expression = "self.MemberSkier";
			this.sbStatus.Location = new System.Drawing.Point(0, 432);
			this.sbStatus.Name = "sbStatus";
			this.sbPanel3.Text = "TEcoDialog";
			this.dgSkier.CaptionText = "Skier Settings";
			this.dgSkier.DataMember = "";
			this.dgSkier.DataSource = this.ehRoot;
			this.dgSkier.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSkier.Location = new System.Drawing.Point(0, 8);
			this.dgSkier.Name = "dgSkier";
			this.dgSkier.ReadOnly = true;
			this.dgSkier.Size = new System.Drawing.Size(480, 80);
			this.dgSkier.TabIndex = 2;
			this.dgSkier.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] { this.tsSkier });
			this.tsSkier.DataGrid = this.dgSkier;
			this.tsSkier.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] { this.colDIN, this.colSkierType, this.colBoot, this.colHeight, this.colWeight, this.colAge, this.colSex });
			this.tsSkier.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsSkier.MappingName = "";
			this.colDIN.Format = "";
			this.colDIN.FormatInfo = null;
			this.colDIN.HeaderText = "DIN";
			this.colDIN.MappingName = "DIN";
			this.colDIN.Width = 40;
			this.colSkierType.Format = "";
			this.colSkierType.FormatInfo = null;
			this.colSkierType.HeaderText = "Skier Type";
			this.colSkierType.MappingName = "SkierType";
			this.colSkierType.Width = 75;
			this.colBoot.Format = "";
			this.colBoot.FormatInfo = null;
			this.colBoot.HeaderText = "Boot Size";
			this.colBoot.MappingName = "BootSize";
			this.colBoot.Width = 75;
			this.colHeight.Format = "";
			this.colHeight.FormatInfo = null;
			this.colHeight.HeaderText = "Height";
			this.colHeight.MappingName = "Height";
			this.colHeight.Width = 50;
			this.colWeight.Format = "";
			this.colWeight.FormatInfo = null;
			this.colWeight.HeaderText = "Weight";
			this.colWeight.MappingName = "Weight";
			this.colWeight.Width = 50;
			this.colAge.Format = "";
			this.colAge.FormatInfo = null;
			this.colAge.HeaderText = "Age";
			this.colAge.MappingName = "Age";
			this.colAge.Width = 50;
			this.colSex.Format = "";
			this.colSex.FormatInfo = null;
			this.colSex.HeaderText = "Sex";
			this.colSex.MappingName = "Sex";
			this.colSex.Width = 50;
			this.dgBoarder.CaptionText = "Boarder Settings";
			this.dgBoarder.DataMember = "";
			this.dgBoarder.DataSource = this.ehBoarder;
			this.dgBoarder.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgBoarder.Location = new System.Drawing.Point(0, 8);
			this.dgBoarder.Name = "dgBoarder";
			this.dgBoarder.ReadOnly = true;
			this.dgBoarder.Size = new System.Drawing.Size(480, 80);
			this.dgBoarder.TabIndex = 3;
			this.dgBoarder.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] { this.tsBoarder });
			// 'ehBoarder' expression handle
			this.ehBoarder.Expression = "self.MemberBoarder";
			this.ehBoarder.RootHandle = this.rhRoot;
			this.tsBoarder.DataGrid = this.dgBoarder;
			this.tsBoarder.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] { this.colStance, this.colBindingAngle, this.colBoarderBootSize, this.colBoarderHeight, this.colBoarderWeight, this.colBoarderAge, this.colBoarderSex });
			this.tsBoarder.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsBoarder.MappingName = "";
			this.colStance.Format = "";
			this.colStance.FormatInfo = null;
			this.colStance.HeaderText = "Stance";
			this.colStance.MappingName = "Stance";
			this.colStance.Width = 75;
			this.colBindingAngle.Format = "";
			this.colBindingAngle.FormatInfo = null;
			this.colBindingAngle.HeaderText = "Binding Angle";
			this.colBindingAngle.MappingName = "BindingAngle";
			this.colBindingAngle.Width = 75;
			this.colBoarderBootSize.Format = "";
			this.colBoarderBootSize.FormatInfo = null;
			this.colBoarderBootSize.HeaderText = "Boot Size";
			this.colBoarderBootSize.MappingName = "BootSize";
			this.colBoarderBootSize.Width = 75;
			this.colBoarderHeight.Format = "";
			this.colBoarderHeight.FormatInfo = null;
			this.colBoarderHeight.HeaderText = "Height";
			this.colBoarderHeight.MappingName = "Height";
			this.colBoarderHeight.Width = 50;
			this.colBoarderWeight.Format = "";
			this.colBoarderWeight.FormatInfo = null;
			this.colBoarderWeight.HeaderText = "Weight";
			this.colBoarderWeight.MappingName = "Weight";
			this.colBoarderWeight.Width = 50;
			this.colBoarderAge.Format = "";
			this.colBoarderAge.FormatInfo = null;
			this.colBoarderAge.HeaderText = "Age";
			this.colBoarderAge.MappingName = "Age";
			this.colBoarderAge.Width = 50;
			this.colBoarderSex.Format = "";
			this.colBoarderSex.FormatInfo = null;
			this.colBoarderSex.HeaderText = "Sex";
			this.colBoarderSex.MappingName = "Sex";
			this.colBoarderSex.Width = 50;
			this.btnEditSkier.Location = new System.Drawing.Point(192, 96);
			this.btnEditSkier.Name = "btnEditSkier";
			this.btnEditSkier.Size = new System.Drawing.Size(93, 23);
			this.btnEditSkier.TabIndex = 4;
			this.btnEditSkier.Text = "Edit &Skier";
			this.btnEditSkier.Click += new System.EventHandler(this.btnEditSkier_Click);
			this.btnEditBoarder.Location = new System.Drawing.Point(194, 96);
			this.btnEditBoarder.Name = "btnEditBoarder";
			this.btnEditBoarder.Size = new System.Drawing.Size(93, 23);
			this.btnEditBoarder.TabIndex = 5;
			this.btnEditBoarder.Text = "Edit &Boarder";
			this.btnEditBoarder.Click += new System.EventHandler(this.btnEditBoarder_Click);
			this.pnlBoarder.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnEditBoarder, this.dgBoarder });
			this.pnlBoarder.Location = new System.Drawing.Point(8, 144);
			this.pnlBoarder.Name = "pnlBoarder";
			this.pnlBoarder.Size = new System.Drawing.Size(480, 128);
			this.pnlBoarder.TabIndex = 6;
			this.pnlSkier.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnEditSkier, this.dgSkier });
			this.pnlSkier.Location = new System.Drawing.Point(8, 8);
			this.pnlSkier.Name = "pnlSkier";
			this.pnlSkier.Size = new System.Drawing.Size(480, 128);
			this.pnlSkier.TabIndex = 7;
			// 'ehSuitDetails' expression handle
			this.ehSuitDetails.Expression = "self.SuitDetail";
			this.ehSuitDetails.RootHandle = this.rhRoot;
			this.pnlSuitDetails.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnEditMeasurements, this.dgSuitDetails });
			this.pnlSuitDetails.Location = new System.Drawing.Point(8, 280);
			this.pnlSuitDetails.Name = "pnlSuitDetails";
			this.pnlSuitDetails.Size = new System.Drawing.Size(480, 112);
			this.pnlSuitDetails.TabIndex = 8;
			this.btnEditMeasurements.Location = new System.Drawing.Point(180, 80);
			this.btnEditMeasurements.Name = "btnEditMeasurements";
			this.btnEditMeasurements.Size = new System.Drawing.Size(120, 23);
			this.btnEditMeasurements.TabIndex = 1;
			this.btnEditMeasurements.Text = "Edit Measurements";
			this.btnEditMeasurements.Click += new System.EventHandler(this.btnEditMeasurements_Click);
			this.dgSuitDetails.CaptionText = "Suit Measurements";
			this.dgSuitDetails.DataMember = "";
			this.dgSuitDetails.DataSource = this.ehSuitDetails;
			this.dgSuitDetails.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSuitDetails.Location = new System.Drawing.Point(0, 8);
			this.dgSuitDetails.Name = "dgSuitDetails";
			this.dgSuitDetails.Size = new System.Drawing.Size(480, 64);
			this.dgSuitDetails.TabIndex = 0;
			this.dgSuitDetails.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] { this.DataGridTableStyle1 });
			this.DataGridTableStyle1.DataGrid = this.dgSuitDetails;
			this.DataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] { this.colSleeveLength, this.colOutSideLeg });
			this.DataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.DataGridTableStyle1.MappingName = "";
			this.colSleeveLength.Format = "";
			this.colSleeveLength.FormatInfo = null;
			this.colSleeveLength.HeaderText = "Sleeve Length";
			this.colSleeveLength.MappingName = "SleeveLength";
			this.colSleeveLength.Width = 90;
			this.colOutSideLeg.Format = "";
			this.colOutSideLeg.FormatInfo = null;
			this.colOutSideLeg.HeaderText = "Outside Leg";
			this.colOutSideLeg.MappingName = "OutsideLeg";
			this.colOutSideLeg.Width = 90;
			this.AcceptButton = null;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 454);
			this.Controls.Add(this.pnlSuitDetails);
			this.Controls.Add(this.pnlSkier);
			this.Controls.Add(this.pnlBoarder);
			this.Name = "TfrmMemberSettings";
			this.StatusText = "TEcoDialog";
			this.Text = "Settings for";
			this.Load += new System.EventHandler(this.TfrmMemberSettings_Load);
			base.Controls.SetChildIndex(this.btnCancel, 0);
			base.Controls.SetChildIndex(this.pnlBoarder, 0);
			base.Controls.SetChildIndex(this.pnlSkier, 0);
			base.Controls.SetChildIndex(this.pnlSuitDetails, 0);
			base.Controls.SetChildIndex(this.btnOK, 0);
			base.Controls.SetChildIndex(this.sbStatus, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSkier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgBoarder)).EndInit();
			this.pnlBoarder.ResumeLayout(false);
			this.pnlSkier.ResumeLayout(false);
			this.pnlSuitDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSuitDetails)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Cancel is made invisible in the layout, so OK is the only visible button that closes the
		/// dialog.
		/// </summary>
		private void btnOK_Click(System.Object sender, System.EventArgs e) {
			this.Close();
		}
		
		/// <summary>
		/// Reads the member back out of rhRoot and passes its MemberSkier, cast to Skier, to the
		/// edit dialog as a modal child of this form.
		/// </summary>
		private void btnEditSkier_Click(System.Object sender, System.EventArgs e) {
			TfrmNewSkier o = new TfrmNewSkier(this.EcoSpace, (((Elrevia.Eco.Handles.ElementHandle)(this.rhRoot)).Element.AsObject as CoreClassesUnit.GroupMember).MemberSkier as SnowClassesUnit.Skier);
			o.ShowDialog(this);
		}
		
		/// <summary>
		/// Height arithmetic: in formal-wear mode the suit panel moves to the top and the form
		/// loses 128 + 128 = 256 pixels; otherwise it loses the suit panel's 112.
		/// </summary>
		private void TfrmMemberSettings_Load(System.Object sender, System.EventArgs e) {
			if (Units.frmMain.SystemDefaults.FormalWearHire) {
				this.pnlBoarder.Visible = false;
				this.pnlSkier.Visible = false;
				this.pnlSuitDetails.Location = new System.Drawing.Point(8, 8);
				this.Height -= this.pnlSkier.Height + this.pnlBoarder.Height;
			}
			else {
				// An empty skier expression result disables its edit button, so the edit dialog is
				// not opened without a skier; the boarder check below does the same.
				if (((System.Collections.ICollection)(((Elrevia.Eco.Handles.ElementHandle)(this.ehRoot)).Element.GetAsCollection())).Count == 0) {
					this.btnEditSkier.Enabled = false;
				}
				if (((System.Collections.ICollection)(((Elrevia.Eco.Handles.ElementHandle)(this.ehBoarder)).Element.GetAsCollection())).Count == 0) {
					this.btnEditBoarder.Enabled = false;
				}
				this.pnlSuitDetails.Visible = false;
				this.Height -= this.pnlSuitDetails.Height;
			}
		}
		
		private void btnEditBoarder_Click(System.Object sender, System.EventArgs e) {
			TfrmNewBoarder o = new TfrmNewBoarder(this.EcoSpace, (((Elrevia.Eco.Handles.ElementHandle)(this.rhRoot)).Element.AsObject as CoreClassesUnit.GroupMember).MemberBoarder as SnowClassesUnit.Boarder);
			o.ShowDialog(this);
		}
		
		private void btnEditMeasurements_Click(System.Object sender, System.EventArgs e) {
			TSuitDetailsForm o = new TSuitDetailsForm(this.EcoSpace, (((Elrevia.Eco.Handles.ElementHandle)(this.rhRoot)).Element.AsObject as CoreClassesUnit.GroupMember).SuitDetail as SnowClassesUnit.SuitDetails);
			o.ShowDialog(this);
		}
		
		protected override void Dispose(bool Disposing) {
			if (Disposing && this.Components != null) {
				this.Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		public TfrmMemberSettings() {
			InitializeComponent();
		}
		
		/// <summary>
		/// Setting rhRoot's element makes all three expression handles evaluate against this
		/// member; the caption appends the customer's FullName, read through a cast to Person.
		/// </summary>
		public TfrmMemberSettings(IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aMember):base(aEcoSpace) {
			InitializeComponent();
			this.rhRoot.SetElement(aMember.AsIObject());
			this.Text = "Settings for " + ((CoreClassesUnit.Person)aMember.MemberCustomer).FullName;
		}
		
		/// <summary>
		/// Forces the class constructor of the frmMemberSettings unit type to run before this form
		/// type is used.
		/// </summary>
		static TfrmMemberSettings() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmMemberSettings).TypeHandle);
		}
		
		/// <summary>
		/// Leaves rhRoot without an element, so the grids have no member to show until one is set.
		/// </summary>
		public TfrmMemberSettings(IHireEcoSpace aEcoSpace):base(aEcoSpace) {
			InitializeComponent();
		}
	}
}
