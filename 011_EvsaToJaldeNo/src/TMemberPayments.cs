/*
 * Read-only payment list built on TEcoDialog. The DataGrid is bound to ehRoot, which evaluates its
 * expression from the element in rhRoot. The named Columns on ehRoot supply the StaffFullName,
 * TenderName and PaymentDate values that grid columns pick up by MappingName; Amount is read
 * straight from each row. The designer setup lists a GroupMember's member payments through
 * ParentPayment. The Hire constructor instead rewrites the root type, list expression and column
 * expressions to list the hire's own payments.
 */
namespace EvsaTo.JaldeNo {
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using CoreClassesUnit;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    /// <summary>
    /// Summary description for MemberPayments.
    /// </summary>
    public class TMemberPayments : TEcoDialog {
        private System.Windows.Forms.DataGrid dgStatusChanges;
        private System.Windows.Forms.DataGridTableStyle tsStatusChanges;
        private System.Windows.Forms.DataGridTextBoxColumn colDateTime;
        private System.Windows.Forms.DataGridTextBoxColumn colStaff;
        private System.Windows.Forms.DataGridTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridTextBoxColumn colTenderName;
        /// <summary>
        /// Kept as fields so the Hire constructor can replace their expressions after
        /// InitializeComponent.
        /// </summary>
        private Elrevia.Eco.Handles.Column Column13;
        private Elrevia.Eco.Handles.Column Column12;
        private Elrevia.Eco.Handles.Column Column11;
        /// <summary>
        /// Never assigned here, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container Components = null;

        public TMemberPayments() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the designer's GroupMember expressions and only binds the member as root.
        /// </summary>
        public TMemberPayments(IHireEcoSpace aEcoSpace, GroupMember aMember)
            : base(aEcoSpace) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Assign the Passed Member Element
            rhRoot.SetElement(aMember.AsIObject());
            this.Text = "Payments for " + aMember.MemberCustomer.FullName;
        }

        public TMemberPayments(IHireEcoSpace aEcoSpace, Hire aHire)
            : base(aEcoSpace) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Assign the Passed Hire Element
            ehRoot.Enabled = false;
            // ehRoot is switched off above while root type, element and expressions change one by
            // one; it is switched back on only after all match.
            rhRoot.StaticValueTypeName = "Hire";
            rhRoot.SetElement(aHire.AsIObject());
            // Rows are now payments themselves, so each column expression drops the ParentPayment
            // step the member version needs.
            ehRoot.Expression = "self.Payments->orderby(PaymentDate)";
            Column11.Expression = "self.PaymentStaff.FullName";
            Column12.Expression = "self.PaymentTender.TenderName";
            Column13.Expression = "self.PaymentDate";
            ehRoot.Enabled = true;
            this.Text = "Payments for Group: " + aHire.GroupName;
        }

        /// <summary>
        /// Binds no root element, leaving the designer's GroupMember setup unbound.
        /// </summary>
        public TMemberPayments(IHireEcoSpace aEcoSpace)
            : base(aEcoSpace) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool Disposing) {
            if(Disposing) {
                if(Components != null) {
                    Components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.Column11 = new Elrevia.Eco.Handles.Column();
            this.Column12 = new Elrevia.Eco.Handles.Column();
            this.Column13 = new Elrevia.Eco.Handles.Column();
            this.dgStatusChanges = new System.Windows.Forms.DataGrid();
            this.tsStatusChanges = new System.Windows.Forms.DataGridTableStyle();
            this.colDateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colTenderName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colStaff = new System.Windows.Forms.DataGridTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStatusChanges)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(167, 256);
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(271, 256);
            this.btnCancel.Name = "btnCancel";
            // 
            // rhRoot
            // 
            this.rhRoot.StaticValueTypeName = "GroupMember";
            // 
            // Column11
            // 
            this.Column11.Expression = "self.ParentPayment.PaymentStaff.FullName";
            this.Column11.Name = "StaffFullName";
            // 
            // Column12
            // 
            this.Column12.Expression = "self.ParentPayment.PaymentTender.TenderName";
            this.Column12.Name = "TenderName";
            // 
            // Column13
            // 
            this.Column13.Expression = "self.ParentPayment.PaymentDate";
            this.Column13.Name = "PaymentDate";
            // 
            // ehRoot
            // 
            this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
            this.Column11,
            this.Column12,
            this.Column13});
            this.ehRoot.Expression = "self.MemberPayments->orderby(ParentPayment.PaymentDate)";
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 288);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(512, 22);
            // 
            // dgStatusChanges
            // 
            this.dgStatusChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgStatusChanges.CaptionText = "Payments";
            this.dgStatusChanges.DataMember = "";
            this.dgStatusChanges.DataSource = this.ehRoot;
            this.dgStatusChanges.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStatusChanges.Location = new System.Drawing.Point(8, 8);
            this.dgStatusChanges.Name = "dgStatusChanges";
            this.dgStatusChanges.ReadOnly = true;
            this.dgStatusChanges.Size = new System.Drawing.Size(496, 240);
            this.dgStatusChanges.TabIndex = 4;
            this.dgStatusChanges.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsStatusChanges});
            // 
            // tsStatusChanges
            // 
            this.tsStatusChanges.DataGrid = this.dgStatusChanges;
            this.tsStatusChanges.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colDateTime,
            this.colTenderName,
            this.colAmount,
            this.colStaff});
            this.tsStatusChanges.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.tsStatusChanges.MappingName = "";
            // 
            // colDateTime
            // 
            this.colDateTime.Format = "";
            this.colDateTime.FormatInfo = null;
            this.colDateTime.HeaderText = "Date";
            this.colDateTime.MappingName = "PaymentDate";
            this.colDateTime.Width = 110;
            // 
            // colTenderName
            // 
            this.colTenderName.Format = "";
            this.colTenderName.FormatInfo = null;
            this.colTenderName.HeaderText = "Tender";
            this.colTenderName.MappingName = "TenderName";
            this.colTenderName.Width = 120;
            // 
            // colAmount
            // 
            this.colAmount.Format = "C";
            this.colAmount.FormatInfo = null;
            this.colAmount.HeaderText = "Amount";
            this.colAmount.MappingName = "Amount";
            this.colAmount.Width = 70;
            // 
            // colStaff
            // 
            this.colStaff.Format = "";
            this.colStaff.FormatInfo = null;
            this.colStaff.HeaderText = "Staff";
            this.colStaff.MappingName = "StaffFullName";
            this.colStaff.Width = 150;
            // 
            // TMemberPayments
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(512, 310);
            this.Controls.Add(this.dgStatusChanges);
            this.Name = "TMemberPayments";
            this.StatusText = "TMemberPayments";
            this.Text = "Payments for Member ";
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.dgStatusChanges, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStatusChanges)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Only OK closes here; Cancel gets no handler in this class.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e) {
            this.Close();
        }
    }
}
