/*
 * Shows a dialog that creates or edits a CoreClassesUnit.CustomerClass, holding a description and
 * a default discount percentage. The edit constructor binds rhRoot to the given object and fills
 * both text boxes. On OK, Editing() chooses between the bound object and a new one, the fields are
 * written, and the EcoSpace is saved to the database.
 */
namespace EvsaTo.JaldeNo;


public partial class TfrmNewCustomerClass : TEcoDialog {
    private System.Windows.Forms.TextBox txtCustomerClassName;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.TextBox txtDiscount;
    protected internal System.Windows.Forms.Label Label1;
    private System.ComponentModel.Container components;
    
    private void InitializeComponent() {
        this.txtCustomerClassName = new System.Windows.Forms.TextBox();
        this.Label1 = new System.Windows.Forms.Label();
        this.txtDiscount = new System.Windows.Forms.TextBox();
        this.Label2 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.btnOK.Location = new System.Drawing.Point(96, 176);
        this.btnOK.Name = "btnOK";
        this.btnOK.TabIndex = 3;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.btnCancel.Location = new System.Drawing.Point(240, 176);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.TabIndex = 4;
        // 
        // sbStatus
        // 
        this.sbStatus.Location = new System.Drawing.Point(0, 224);
        this.sbStatus.Name = "sbStatus";
        this.sbStatus.Size = new System.Drawing.Size(408, 22);
        // 
        // sbPanel3
        // 
        this.sbPanel3.Text = "TEcoDialog";
        this.sbPanel3.Width = 192;
        // 
        // txtCustomerClassName
        // 
        this.txtCustomerClassName.Location = new System.Drawing.Point(192, 48);
        this.txtCustomerClassName.Name = "txtCustomerClassName";
        this.txtCustomerClassName.Size = new System.Drawing.Size(192, 20);
        this.txtCustomerClassName.TabIndex = 0;
        this.txtCustomerClassName.Text = "";
        // 
        // Label1
        // 
        this.Label1.Location = new System.Drawing.Point(40, 48);
        this.Label1.Name = "Label1";
        this.Label1.Size = new System.Drawing.Size(128, 23);
        this.Label1.TabIndex = 0;
        this.Label1.Text = "CustomerClass Name";
        // 
        // txtDiscount
        // 
        this.txtDiscount.Location = new System.Drawing.Point(192, 88);
        this.txtDiscount.Name = "txtDiscount";
        this.txtDiscount.Size = new System.Drawing.Size(48, 20);
        this.txtDiscount.TabIndex = 6;
        this.txtDiscount.Text = "";
        // 
        // Label2
        // 
        this.Label2.Location = new System.Drawing.Point(40, 88);
        this.Label2.Name = "Label2";
        this.Label2.TabIndex = 5;
        this.Label2.Text = "Default Discount %";
        // 
        // TfrmNewCustomerClass
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(408, 246);
        this.Controls.Add(this.txtDiscount);
        this.Controls.Add(this.Label2);
        this.Controls.Add(this.Label1);
        this.Controls.Add(this.txtCustomerClassName);
        this.Name = "TfrmNewCustomerClass";
        this.StatusText = "TEcoDialog";
        this.Text = "New CustomerClass";
        this.Controls.SetChildIndex(this.sbStatus, 0);
        this.Controls.SetChildIndex(this.txtCustomerClassName, 0);
        this.Controls.SetChildIndex(this.Label1, 0);
        this.Controls.SetChildIndex(this.btnOK, 0);
        this.Controls.SetChildIndex(this.btnCancel, 0);
        this.Controls.SetChildIndex(this.Label2, 0);
        this.Controls.SetChildIndex(this.txtDiscount, 0);
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
        this.ResumeLayout(false);
    }
    
    private void btnOK_Click(object sender, System.EventArgs e) {
        CoreClassesUnit.CustomerClass o = default;
        if (this.Editing()) {
            o = this.rhRoot.Element.AsObject as CoreClassesUnit.CustomerClass;
        }
        else {
            o = new CoreClassesUnit.CustomerClass(this.EcoSpace);
        }
        o.ClassDescription = this.txtCustomerClassName.Text;
        if ((System.String.Compare(this.txtDiscount.Text, "") != 0)) {
            try {
                o.DefaultDiscount = System.Convert.ToDouble(this.txtDiscount.Text);
            }
            catch (System.Exception) {
                o.DefaultDiscount = 0;
            }
        }
        this.EcoSpace.UpdateDatabase();
        this.Close();
    }
    
    protected override void Dispose(bool Disposing) {
        if ((Disposing && (this.components != null))) {
            this.components.Dispose();
        }
        base.Dispose(Disposing);
    }
    
    public TfrmNewCustomerClass()  : 
            base() {
        this.InitializeComponent();
    }
    
    public TfrmNewCustomerClass(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace)  : 
            base(aEcoSpace) {
        this.InitializeComponent();
    }
    
    public TfrmNewCustomerClass(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace, CoreClassesUnit.CustomerClass aCustomerClass)  : 
            base(aEcoSpace) {
        this.InitializeComponent();
        this.rhRoot.SetElement(aCustomerClass.AsIObject());
        this.txtCustomerClassName.Text = aCustomerClass.ClassDescription;
        // The discount is shown through ToString with the current culture, so the same format
        // parses back in btnOK_Click.
        this.txtDiscount.Text = aCustomerClass.DefaultDiscount.ToString();
    }
}
