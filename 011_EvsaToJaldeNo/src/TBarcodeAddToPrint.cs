/*
 * A dialog for setting how many copies of one barcode to print. The caller sets either
 * CurrentBarcode, to start a new print entry, or CurrentBarcodePrint, to edit an existing one.
 * Both setters record the parent stock item and fill the read-only fields through SetControls. On
 * OK, an existing entry only has its quantity changed; otherwise a new BarcodePrint is created for
 * the current hire location. Either way the EcoSpace is saved and the dialog closes. One setter
 * must run before OK so the barcode number and parent stock item are filled in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using InventoryClassesUnit;

namespace EvsaTo.JaldeNo
{
    using Units;

    [global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.BarcodeAddToPrint")]
    public class TBarcodeAddToPrint : TEcoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label Label1;
        /// <summary>
        /// Allows 0 to 99999; the designer sets no minimum, so the default of 0 applies.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udQuantity;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label Label5;
        private System.Windows.Forms.TextBox txtStockcode;
        private System.Windows.Forms.TextBox txtStockDescription;
        private System.Windows.Forms.TextBox txtBarcodeNumber;
        private System.Windows.Forms.TextBox txtItemSize;
        /// <summary>
        /// Stock item behind the barcode; SetControls reads its size and its parent stock's code
        /// and description.
        /// </summary>
        internal CoreClassesUnit.StockItem FParentStockItem;
        /// <summary>
        /// Stays null for a new entry until OK creates one.
        /// </summary>
        internal InventoryClassesUnit.BarcodePrint FCurrentBarcodePrint;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.udQuantity = new System.Windows.Forms.NumericUpDown();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtStockDescription = new System.Windows.Forms.TextBox();
            this.txtBarcodeNumber = new System.Windows.Forms.TextBox();
            this.txtItemSize = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtStockcode = new System.Windows.Forms.TextBox();

            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udQuantity)).BeginInit();
            this.SuspendLayout();

            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(48, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 244);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(292, 22);
            this.sbPanel3.Text = "TEcoDialog";
            this.sbPanel3.Width = 76;

            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(168, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(16, 152);
            this.Label1.Name = "Label1";
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Quantity to Print";
            // 
            // udQuantity
            // 
            this.udQuantity.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.udQuantity.Location = new System.Drawing.Point(128, 152);
            this.udQuantity.Maximum = new decimal(new int[] {
																 99999,
																 0,
																 0,
																 0});
            this.udQuantity.Name = "udQuantity";
            this.udQuantity.Size = new System.Drawing.Size(80, 20);
            this.udQuantity.TabIndex = 8;

            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(16, 50);
            this.Label3.Name = "Label3";
            this.Label3.TabIndex = 10;
            this.Label3.Text = "Stock Description";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(16, 84);
            this.Label4.Name = "Label4";
            this.Label4.TabIndex = 11;
            this.Label4.Text = "Barcode Number";
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(16, 118);
            this.Label5.Name = "Label5";
            this.Label5.TabIndex = 12;
            this.Label5.Text = "Size";
            // 
            // txtStockDescription
            // 
            this.txtStockDescription.Location = new System.Drawing.Point(128, 50);
            this.txtStockDescription.Name = "txtStockDescription";
            this.txtStockDescription.ReadOnly = true;
            this.txtStockDescription.Size = new System.Drawing.Size(152, 20);
            this.txtStockDescription.TabIndex = 14;
            this.txtStockDescription.Text = "";
            // 
            // txtBarcodeNumber
            // 
            this.txtBarcodeNumber.Location = new System.Drawing.Point(128, 84);
            this.txtBarcodeNumber.Name = "txtBarcodeNumber";
            this.txtBarcodeNumber.ReadOnly = true;
            this.txtBarcodeNumber.TabIndex = 15;
            this.txtBarcodeNumber.Text = "";
            // 
            // txtItemSize
            // 
            this.txtItemSize.Location = new System.Drawing.Point(128, 118);
            this.txtItemSize.Name = "txtItemSize";
            this.txtItemSize.ReadOnly = true;
            this.txtItemSize.TabIndex = 16;
            this.txtItemSize.Text = "";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(16, 16);
            this.Label2.Name = "Label2";
            this.Label2.TabIndex = 9;
            this.Label2.Text = "Stockcode";
            // 
            // txtStockcode
            // 
            this.txtStockcode.Location = new System.Drawing.Point(128, 16);
            this.txtStockcode.Name = "txtStockcode";
            this.txtStockcode.ReadOnly = true;
            this.txtStockcode.TabIndex = 13;
            this.txtStockcode.Text = "";

            // 
            // TBarcodeAddToPrint
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.txtItemSize);
            this.Controls.Add(this.txtBarcodeNumber);
            this.Controls.Add(this.txtStockDescription);
            this.Controls.Add(this.txtStockcode);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.udQuantity);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.btnCancel);
            this.Name = "TBarcodeAddToPrint";
            this.StatusText = "TEcoDialog";
            this.Text = "Add Barcode to Print List";

            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.udQuantity, 0);
            this.Controls.SetChildIndex(this.Label2, 0);
            this.Controls.SetChildIndex(this.Label3, 0);
            this.Controls.SetChildIndex(this.Label4, 0);
            this.Controls.SetChildIndex(this.Label5, 0);
            this.Controls.SetChildIndex(this.txtStockcode, 0);
            this.Controls.SetChildIndex(this.txtStockDescription, 0);
            this.Controls.SetChildIndex(this.txtBarcodeNumber, 0);
            this.Controls.SetChildIndex(this.txtItemSize, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);

            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udQuantity)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Editing an existing entry changes only its quantity; barcode, location and parent
            // are left as they were.
            if (FCurrentBarcodePrint != null)
                FCurrentBarcodePrint.Quantity = System.Convert.ToInt32(udQuantity.@Value);
            else
            {
                // The new entry takes its location name from the hire location returned by this
                // utility call.
                CoreClassesUnit.HireLocation fHireLocation = frmMain.Utility.GetHireLocationObject();
                FCurrentBarcodePrint = new BarcodePrint((Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider)EcoSpace);
                FCurrentBarcodePrint.BarcodeNumber = txtBarcodeNumber.Text;
                FCurrentBarcodePrint.Quantity = System.Convert.ToInt32(udQuantity.@Value);
                FCurrentBarcodePrint.LocationName = fHireLocation.LocationName;
                FCurrentBarcodePrint.ParentStockItem = FParentStockItem;
            }

            // Persists both the edited quantity and a newly created entry.
            EcoSpace.UpdateDatabase();
            this.Close();
        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if (Components != null)
                    Components.Dispose();
            }
            base.Dispose(Disposing);
        }

        #region Delphi Class

        static TBarcodeAddToPrint()
        {
            // Forces the static constructor of the Units.BarcodeAddToPrint class to run before
            // this form type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BarcodeAddToPrint).TypeHandle);
        }

        public TBarcodeAddToPrint() : base()
        {
            InitializeComponent();
        }

        public TBarcodeAddToPrint(IHireEcoSpace EcoSpace) :
            base(EcoSpace)
        {
            InitializeComponent();
        }

        internal void SetCurrentBarcode(CoreClassesUnit.Barcode value)
        {
            txtBarcodeNumber.Text = value.BarcodeNumber;
            FParentStockItem = value.ParentStockItem;
            // NumericUpDown throws ArgumentOutOfRangeException if this value is outside 0 to
            // 99999.
            udQuantity.Value = FParentStockItem.QuantityOwned;
            SetControls();
        }

        internal void SetCurrentBarcodePrint(InventoryClassesUnit.BarcodePrint value)
        {
            FCurrentBarcodePrint = value;
            // The "as" cast yields null when the parent is not a StockItem.
            FParentStockItem = value.ParentStockItem as CoreClassesUnit.StockItem;
            txtBarcodeNumber.Text = value.BarcodeNumber;
            udQuantity.Value = value.Quantity;
            SetControls();
        }

        internal void SetControls()
        {
            txtItemSize.Text = FParentStockItem.ItemSize;
            txtStockcode.Text = FParentStockItem.ParentStock.StockCode;
            txtStockDescription.Text = FParentStockItem.ParentStock.StockDescription;

            // These boxes are disabled here as well as set read-only in the designer.
            txtBarcodeNumber.Enabled = false;
            txtItemSize.Enabled = false;
            txtStockcode.Enabled = false;
            txtStockDescription.Enabled = false;
        }

        [System.ComponentModel.Browsable(false)]
        public CoreClassesUnit.Barcode CurrentBarcode
        {
            set
            {
                SetCurrentBarcode(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public InventoryClassesUnit.BarcodePrint CurrentBarcodePrint
        {
            set
            {
                SetCurrentBarcodePrint(value);
            }
        }

        protected override void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
