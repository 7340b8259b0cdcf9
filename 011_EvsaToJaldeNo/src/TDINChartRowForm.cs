/*
 * Edits one DIN chart row: its skier code and its weight and height ranges. The constructor taking
 * a row binds it to the root handle and copies its fields into the controls. On OK, the handler
 * reads the bound row back from that handle, writes the control values into it, saves the object
 * space to the database and closes. The OK and Cancel buttons and the status bar come from the
 * base dialog.
 */
namespace EvsaTo.JaldeNo {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Elrevia.Data.Common;
    using Elrevia.Data.Provider;
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Services;
    using SnowClassesUnit;
    using System.Runtime.CompilerServices;

    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.DINChartRowForm")]
    public partial class TDINChartRowForm : TEcoDialog {
        private Container Components;
        private TextBox txtSkierCode;
        private Label Label1;
        private Label Label2;
        private NumericUpDown udMinimumWeight;
        private Label Label3;
        private NumericUpDown udMaximumWeight;
        private Label Label4;
        private NumericUpDown udMinimumHeight;
        private NumericUpDown udMaximumHeight;
        private Label Label5;
        private void InitializeComponent() {
            this.txtSkierCode = new TextBox();
            this.Label1 = new Label();
            this.Label2 = new Label();
            this.udMinimumWeight = new NumericUpDown();
            this.Label3 = new Label();
            this.udMaximumWeight = new NumericUpDown();
            this.Label4 = new Label();
            this.udMinimumHeight = new NumericUpDown();
            this.udMaximumHeight = new NumericUpDown();
            this.Label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMinimumWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaximumWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMinimumHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaximumHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(103, 224);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 4;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(247, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 5;
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 272);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(424, 22);
            this.sbPanel3.Text = "TEcoDialog";
            this.sbPanel3.Width = 208;
            // 
            // txtSkierCode
            // 
            this.txtSkierCode.Location = new System.Drawing.Point(216, 8);
            this.txtSkierCode.Name = "txtSkierCode";
            this.txtSkierCode.Size = new System.Drawing.Size(32, 20);
            this.txtSkierCode.TabIndex = 0;
            this.txtSkierCode.Text = "";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(48, 8);
            this.Label1.Name = "Label1";
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Skier Code";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(40, 40);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(152, 23);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Minimum Weight";
            // 
            // udMinimumWeight
            // 
            this.udMinimumWeight.Location = new System.Drawing.Point(216, 40);
            this.udMinimumWeight.Maximum = new decimal(new int[] {
                                                        999,
                                                        0,
                                                        0,
                                                        0});
            this.udMinimumWeight.Name = "udMinimumWeight";
            this.udMinimumWeight.Size = new System.Drawing.Size(56, 20);
            this.udMinimumWeight.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(40, 64);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(160, 23);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Maximum Weight";
            // 
            // udMaximumWeight
            // 
            this.udMaximumWeight.Location = new System.Drawing.Point(216, 64);
            this.udMaximumWeight.Maximum = new decimal(new int[] {
                                                        999,
                                                        0,
                                                        0,
                                                        0});
            this.udMaximumWeight.Name = "udMaximumWeight";
            this.udMaximumWeight.Size = new System.Drawing.Size(56, 20);
            this.udMaximumWeight.TabIndex = 2;
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(40, 88);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(144, 23);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Minimum Height";
            // 
            // udMinimumHeight
            // 
            this.udMinimumHeight.Location = new System.Drawing.Point(216, 88);
            this.udMinimumHeight.Maximum = new decimal(new int[] {
                                                        999,
                                                        0,
                                                        0,
                                                        0});
            this.udMinimumHeight.Name = "udMinimumHeight";
            this.udMinimumHeight.Size = new System.Drawing.Size(56, 20);
            this.udMinimumHeight.TabIndex = 3;
            // 
            // udMaximumHeight
            // 
            this.udMaximumHeight.Location = new System.Drawing.Point(216, 112);
            this.udMaximumHeight.Maximum = new decimal(new int[] {
                                                         999,
                                                         0,
                                                         0,
                                                         0});
            this.udMaximumHeight.Name = "udMaximumHeight";
            this.udMaximumHeight.Size = new System.Drawing.Size(56, 20);
            this.udMaximumHeight.TabIndex = 8;
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(40, 112);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(144, 23);
            this.Label5.TabIndex = 9;
            this.Label5.Text = "Maximum Height";
            // 
            // TDINChartRowForm
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(424, 294);
            this.Controls.Add(this.udMaximumHeight);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.udMinimumHeight);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.udMaximumWeight);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.udMinimumWeight);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtSkierCode);
            this.Name = "TDINChartRowForm";
            this.StatusText = "TEcoDialog";
            this.Text = "Edit DIN Chart Row - BE CAREFUL!";
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.txtSkierCode, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.Label2, 0);
            this.Controls.SetChildIndex(this.udMinimumWeight, 0);
            this.Controls.SetChildIndex(this.Label3, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.udMaximumWeight, 0);
            this.Controls.SetChildIndex(this.Label4, 0);
            this.Controls.SetChildIndex(this.udMinimumHeight, 0);
            this.Controls.SetChildIndex(this.Label5, 0);
            this.Controls.SetChildIndex(this.udMaximumHeight, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMinimumWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaximumWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMinimumHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaximumHeight)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Needs a row bound to rhRoot, and only the constructor taking a row does that here.
        /// Convert.ToChar throws a FormatException unless the text box holds exactly one character,
        /// so an empty or two-letter code stops the handler before any field changes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            SnowClassesUnit.DINChartRow lDINChartRow;
            lDINChartRow = (((ElementHandle)(this.rhRoot)).Element.AsObject as SnowClassesUnit.DINChartRow);
            lDINChartRow.SkierCode = System.Convert.ToChar(this.txtSkierCode.Text);
            lDINChartRow.HeightMin = System.Convert.ToInt32(this.udMinimumHeight.Value);
            lDINChartRow.HeightMax = System.Convert.ToInt32(this.udMaximumHeight.Value);
            lDINChartRow.WeightMin = System.Convert.ToInt32(this.udMinimumWeight.Value);
            lDINChartRow.WeightMax = System.Convert.ToInt32(this.udMaximumWeight.Value);
            // Saves the changed row through the object space before the dialog closes.
            EcoSpace.UpdateDatabase();
            this.Close();
        }

        protected override void Dispose(bool Disposing) {
            if ((Disposing && (Components != null))) 
                Components.Dispose();
            
            base.Dispose(Disposing);
        }

        public TDINChartRowForm() {
            this.InitializeComponent();
        }

        public TDINChartRowForm(IHireEcoSpace aEcoSpace) : 
                base(aEcoSpace) {
            this.InitializeComponent();
        }

        public TDINChartRowForm(IHireEcoSpace aEcoSpace, DINChartRow aDINChartRow) : 
                base(aEcoSpace) {
            this.InitializeComponent();
            this.rhRoot.SetElement(aDINChartRow.AsIObject());
            this.txtSkierCode.Text = System.Convert.ToString(aDINChartRow.SkierCode);
            this.udMinimumWeight.Text = Convert.ToString(aDINChartRow.WeightMin);
            this.udMaximumWeight.Text = Convert.ToString(aDINChartRow.WeightMax);
            this.udMinimumHeight.Text = Convert.ToString(aDINChartRow.HeightMin);
            this.udMaximumHeight.Text = Convert.ToString(aDINChartRow.HeightMax);
            this.Text = "Edit DIN Chart Row - " + System.Convert.ToString(aDINChartRow.SkierCode);
        }
        /// <summary>
        /// Forces the type initializer of Units.DINChartRowForm to run before this form is first
        /// used.
        /// </summary>
        static TDINChartRowForm() {
            RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.DINChartRowForm).TypeHandle);
        }
    }

}
