/*
 * Takes one or more payments against a hire, or against a single group member of a hire, in a
 * modal dialog, then spreads the new payments over members, saves them and offers bond recording,
 * pickup marking and docket printing. The constructor picks the root object, and on load the
 * balance starts at the total including tax minus each stored payment, which is copied into
 * PaymentList as a TPayment. Each accepted payment is added to PaymentList and lowers Balance.
 * When Balance reaches zero, or Finish is clicked, AllocatePaymentsToMembers attaches
 * TMemberPayment shares to the new payments and, depending on the branch taken, SavePayments
 * writes persistent Payment and MemberPayment objects before UpdateDatabase. PrintDocket sets the
 * OK result and closes the dialog, either directly or after the bond dialog has closed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo.Units;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Windows.Forms;
using Elrevia.Eco.Services;

namespace EvsaTo.JaldeNo
{
    /// <summary>
    /// Payment dialog built on the staff-checking Eco dialog base. Its root handle holds either a
    /// Hire or a GroupMember, and StaticValueTypeName tells the two cases apart for
    /// MemberOnlyPayment, CurrentMember and CurrentHire.
    /// </summary>
    [TUnitNameAttribute("EvsaTo.JaldeNo.Payment")]
    public class TfrmPayment : TEcoDialogWithStaff
	{
        private System.ComponentModel.IContainer components = null;
        private ComboBox cbTenders;
        private Label Label2;
        private ExpressionHandle ehTenders;
        private Label Label3;
        private TextBox txtTotal;
        private Label Label4;
        private TextBox txtBalance;
        private Label Label5;
        private TextBox txtAmount;
        private Panel Panel1;
        private DataGrid dgPayments;
        private Button btnFinish;
        private DataGridTableStyle tsPayments;
        private DataGridTextBoxColumn colDate;
        private DataGridTextBoxColumn colAmount;
        private DataGridTextBoxColumn colTender;
        private DataGridTextBoxColumn colStaff;
        private Label Label7;
        private TextBox txtBondTaken;
        private Button btnRecordBond;
        private Button btnViewBonds;

        /// <summary>
        /// Holds TPayment rows: stored payments loaded with NewPayment false, plus the ones taken
        /// in this dialog with NewPayment true. Only the new ones are given member shares and
        /// saved.
        /// </summary>
        protected ArrayList PaymentList;
        /// <summary>
        /// Group members that new payments are spread over. It is filled by LoadAllMembers or by
        /// the member selection dialog and stays empty on the single-member and member-only paths.
        /// </summary>
        protected ArrayList MemberList;
        /// <summary>
        /// Tender names shown in the drop-down when several tenders are offered, with the
        /// placeholder entry at index 0.
        /// </summary>
        protected ArrayList TenderList;
        /// <summary>
        /// Amount still owed, rounded to 2 decimals after each change. It goes negative when more
        /// has been paid than the total, which is the refund case.
        /// </summary>
        internal double Balance;
        /// <summary>
        /// Sum of the amounts of the payments added in this dialog only. EachPaymentIsForAMember
        /// compares its matched total against this value.
        /// </summary>
        internal double CurrentPaymentTotal;
        /// <summary>
        /// Count of payments added in this dialog. When it is zero, AllocatePaymentsToMembers
        /// closes without allocating anything.
        /// </summary>
        internal int NewPaymentCount;
        /// <summary>
        /// Currency manager of the grid binding to PaymentList. An ArrayList raises no change
        /// events, so UpdateDisplay calls Refresh on it to show added rows.
        /// </summary>
        internal CurrencyManager cmPayments;
        /// <summary>
        /// Set once SetPaymentGrid has bound the grid, so that the binding is built only once.
        /// </summary>
        internal bool GridLoaded;
        /// <summary>
        /// Number of members with a bond: 0 or 1 for a member-only payment, otherwise a count over
        /// the hire's members.
        /// </summary>
        internal int BondCount;
        /// <summary>
        /// Excess of the last payment over the balance. The payment is capped at the balance, and
        /// PrintDocket reports this value as change to give.
        /// </summary>
        internal double PaymentChange;
        /// <summary>
        /// Set when the balance was negative as the last payment was accepted. It stops the
        /// zero-balance pickup and bond steps.
        /// </summary>
        internal bool Refund;
        /// <summary>
        /// Reported through ZeroBalanceAndBondAssigned. It is set when the balance is zero and
        /// bonds are settled, or when the pickup date is not today.
        /// </summary>
        internal bool FZeroBalanceAndBondAssigned;

        /// <summary>
        /// Designer layout. btnOK has DialogResult None so that accepting a payment keeps the
        /// dialog open. btnFinish starts disabled until a part payment exists. cbTenders is bound
        /// to ehTenders, which lists every Tender ordered by DisplayOrder, until LoadTenderList may
        /// replace that source.
        /// </summary>
        private void InitializeComponent()
        {
            cbTenders = new ComboBox();
            ehTenders = new ExpressionHandle();
            Label2 = new Label();
            Label5 = new Label();
            txtAmount = new TextBox();
            Panel1 = new Panel();
            btnViewBonds = new Button();
            btnRecordBond = new Button();
            txtBondTaken = new TextBox();
            Label7 = new Label();
            dgPayments = new DataGrid();
            txtBalance = new TextBox();
            Label4 = new Label();
            txtTotal = new TextBox();
            Label3 = new Label();
            tsPayments = new DataGridTableStyle();
            colDate = new DataGridTextBoxColumn();
            colAmount = new DataGridTextBoxColumn();
            colTender = new DataGridTextBoxColumn();
            colStaff = new DataGridTextBoxColumn();
            btnFinish = new Button();
            ((System.ComponentModel.ISupportInitialize)(sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sbPanel3)).BeginInit();
            Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgPayments)).BeginInit();
            SuspendLayout();
            // 
            // lblStaffCode
            // 
            lblStaffCode.Location = new System.Drawing.Point(80, 296);
            lblStaffCode.Name = "lblStaffCode";
            // 
            // txtStaffCode
            // 
            txtStaffCode.Location = new System.Drawing.Point(200, 296);
            txtStaffCode.Name = "txtStaffCode";
            txtStaffCode.TabIndex = 0;
            // 
            // lblStaffName
            // 
            lblStaffName.Location = new System.Drawing.Point(272, 296);
            lblStaffName.Name = "lblStaffName";
            lblStaffName.Size = new System.Drawing.Size(184, 23);
            // 
            // btnOK
            // 
            btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            btnOK.Location = new System.Drawing.Point(32, 400);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(112, 40);
            btnOK.TabIndex = 3;
            btnOK.Text = "&Accept Payment and Continue";
            ToolTip1.SetToolTip(btnOK, "Accept Amount and Continue");
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            btnCancel.Location = new System.Drawing.Point(328, 400);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(112, 40);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "&Cancel Payments and Close";
            ToolTip1.SetToolTip(btnCancel, "Reject Payment and Close");
            // 
            // rhRoot
            // 
            rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            rhRoot.StaticValueTypeName = "Hire";
            // 
            // sbStatus
            // 
            sbStatus.Location = new System.Drawing.Point(0, 464);
            sbStatus.Name = "sbStatus";
            sbStatus.Size = new System.Drawing.Size(464, 22);
            sbPanel3.Text = "TEcoDialogWithStaff";
            sbPanel3.Width = 248;
            // 
            // cbTenders
            // 
            cbTenders.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cbTenders.DataSource = ehTenders;
            cbTenders.DisplayMember = "TenderName";
            cbTenders.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTenders.Location = new System.Drawing.Point(200, 328);
            cbTenders.Name = "cbTenders";
            cbTenders.Size = new System.Drawing.Size(168, 21);
            cbTenders.TabIndex = 1;
            // 
            // ehTenders
            // 
            ehTenders.Expression = "Tender.allInstances->orderby(DisplayOrder)";
            ehTenders.RootHandle = rhRoot;
            // 
            // Label2
            // 
            Label2.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            Label2.Location = new System.Drawing.Point(80, 328);
            Label2.Name = "Label2";
            Label2.TabIndex = 9;
            Label2.Text = "Tender Type";
            // 
            // Label5
            // 
            Label5.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            Label5.Location = new System.Drawing.Point(80, 360);
            Label5.Name = "Label5";
            Label5.TabIndex = 14;
            Label5.Text = "Amount";
            // 
            // txtAmount
            // 
            txtAmount.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txtAmount.Location = new System.Drawing.Point(200, 360);
            txtAmount.Name = "txtAmount";
            txtAmount.TabIndex = 2;
            txtAmount.Text = "";
            txtAmount.TextChanged += txtAmount_TextChanged;
            // 
            // Panel1
            // 
            Panel1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom);
            Panel1.BorderStyle = BorderStyle.Fixed3D;
            Panel1.CausesValidation = false;
            Panel1.Controls.Add(btnViewBonds);
            Panel1.Controls.Add(btnRecordBond);
            Panel1.Controls.Add(txtBondTaken);
            Panel1.Controls.Add(Label7);
            Panel1.Controls.Add(dgPayments);
            Panel1.Controls.Add(txtBalance);
            Panel1.Controls.Add(Label4);
            Panel1.Controls.Add(txtTotal);
            Panel1.Controls.Add(Label3);
            Panel1.Location = new System.Drawing.Point(8, 8);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(448, 272);
            Panel1.TabIndex = 20;
            // 
            // btnViewBonds
            // 
            btnViewBonds.CausesValidation = false;
            btnViewBonds.Location = new System.Drawing.Point(328, 40);
            btnViewBonds.Name = "btnViewBonds";
            btnViewBonds.Size = new System.Drawing.Size(96, 23);
            btnViewBonds.TabIndex = 32;
            btnViewBonds.Text = "&View Bond";
            ToolTip1.SetToolTip(btnViewBonds, "Show Bond Methods Already Recorded");
            btnViewBonds.Click += btnViewBonds_Click;
            // 
            // btnRecordBond
            // 
            btnRecordBond.Location = new System.Drawing.Point(208, 40);
            btnRecordBond.Name = "btnRecordBond";
            btnRecordBond.Size = new System.Drawing.Size(96, 23);
            btnRecordBond.TabIndex = 31;
            btnRecordBond.Text = "&Record Bond";
            ToolTip1.SetToolTip(btnRecordBond, "The Bond Screen is Shown Automatically at the Completion of Zero Balance Payments");
            btnRecordBond.Click += btnRecordBond_Click;
            // 
            // txtBondTaken
            // 
            txtBondTaken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtBondTaken.Location = new System.Drawing.Point(328, 8);
            txtBondTaken.Name = "txtBondTaken";
            txtBondTaken.ReadOnly = true;
            txtBondTaken.Size = new System.Drawing.Size(96, 20);
            txtBondTaken.TabIndex = 30;
            txtBondTaken.Text = "NO";
            // 
            // Label7
            // 
            Label7.Location = new System.Drawing.Point(216, 8);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(88, 23);
            Label7.TabIndex = 29;
            Label7.Text = "Bond Recorded";
            Label7.TextAlign = ContentAlignment.TopRight;
            // 
            // dgPayments
            // 
            dgPayments.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom);
            dgPayments.DataMember = "";
            dgPayments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            dgPayments.Location = new System.Drawing.Point(8, 80);
            dgPayments.Name = "dgPayments";
            dgPayments.Size = new System.Drawing.Size(432, 184);
            dgPayments.TabIndex = 28;
            // 
            // txtBalance
            // 
            txtBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            txtBalance.Location = new System.Drawing.Point(96, 40);
            txtBalance.Name = "txtBalance";
            txtBalance.ReadOnly = true;
            txtBalance.Size = new System.Drawing.Size(80, 20);
            txtBalance.TabIndex = 23;
            txtBalance.Text = "";
            // 
            // Label4
            // 
            Label4.Location = new System.Drawing.Point(16, 40);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(56, 23);
            Label4.TabIndex = 22;
            Label4.Text = "Balance";
            // 
            // txtTotal
            // 
            txtTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            txtTotal.Location = new System.Drawing.Point(96, 8);
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Size = new System.Drawing.Size(80, 20);
            txtTotal.TabIndex = 1;
            txtTotal.Text = "";
            // 
            // Label3
            // 
            Label3.Location = new System.Drawing.Point(32, 8);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(40, 23);
            Label3.TabIndex = 20;
            Label3.Text = "Total";
            // 
            // tsPayments
            // 
            tsPayments.DataGrid = null;
            tsPayments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            tsPayments.MappingName = "";
            // 
            // colDate
            // 
            colDate.Format = "";
            colDate.FormatInfo = null;
            colDate.MappingName = "";
            colDate.Width = ((int)(-1));
            // 
            // colAmount
            // 
            colAmount.Format = "";
            colAmount.FormatInfo = null;
            colAmount.MappingName = "";
            colAmount.Width = ((int)(-1));
            // 
            // colTender
            // 
            colTender.Format = "";
            colTender.FormatInfo = null;
            colTender.MappingName = "";
            colTender.Width = ((int)(-1));
            // 
            // colStaff
            // 
            colStaff.Format = "";
            colStaff.FormatInfo = null;
            colStaff.MappingName = "";
            colStaff.Width = ((int)(-1));
            // 
            // btnFinish
            // 
            btnFinish.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            btnFinish.Enabled = false;
            btnFinish.Location = new System.Drawing.Point(176, 400);
            btnFinish.Name = "btnFinish";
            btnFinish.Size = new System.Drawing.Size(112, 40);
            btnFinish.TabIndex = 4;
            btnFinish.Text = "Save &Payments and Close";
            ToolTip1.SetToolTip(btnFinish, "Accept Payments and Close");
            btnFinish.Click += btnFinish_Click;
            // 
            // TfrmPayment
            // 
            AcceptButton = null;
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(464, 486);
            Controls.Add(btnFinish);
            Controls.Add(Panel1);
            Controls.Add(txtAmount);
            Controls.Add(cbTenders);
            Controls.Add(Label5);
            Controls.Add(Label2);
            Name = "TfrmPayment";
            StatusText = "TEcoDialogWithStaff";
            Text = "Payment";
            Load += TfrmPayment_Load;
            Controls.SetChildIndex(lblStaffCode, 0);
            Controls.SetChildIndex(txtStaffCode, 0);
            Controls.SetChildIndex(lblStaffName, 0);
            Controls.SetChildIndex(Label2, 0);
            Controls.SetChildIndex(Label5, 0);
            Controls.SetChildIndex(cbTenders, 0);
            Controls.SetChildIndex(txtAmount, 0);
            Controls.SetChildIndex(Panel1, 0);
            Controls.SetChildIndex(btnFinish, 0);
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(sbStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sbPanel3)).EndInit();
            Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgPayments)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Accepts one payment from the tender and amount fields. The placeholder text means no
        /// tender has been chosen.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // if nothing selected from tender dropdown
            if (cbTenders.Text == "<select a tender>")
            {
                uUtilities.GraniteErrorBox("Please Select a Tender Type");
            }
            else
            {
                // Refund is decided from the balance before this payment is applied.
                Refund = false;
                if (Balance < 0f)
                {
                    Refund = true;
                }

                // if nothing entered in amount field
                if (uUtilities.CurrencyToDouble(txtAmount.Text) == 0f)
                {
                    // A zero amount is rejected only when something is owed. On a negative balance
                    // it is let through and becomes a refund of the whole credit: with balance -20
                    // and amount 0, 0 > -20, so PaymentChange is 20 and the payment amount is -20.
                    if (Balance >= 0f)
                    {
                        uUtilities.GraniteInfoBox("Must Enter an Amount for the Payment");
                        return;
                    }
                }

                // Stops before any payment is made if the staff code on the base dialog does not
                // check out. FStaff is used right after this.
                if (!CheckStaffCode())
                {
                    return ;
                }

                TPayment newPayment= new TPayment();
                newPayment.PaymentDate = System.DateTime.Now;
                newPayment.PaymentStaff = FStaff;
                newPayment.PaymentTender = GetSelectedTender();
                newPayment.Amount = uUtilities.CurrencyToDouble(txtAmount.Text);
                // Overpayment is capped at the balance, and the excess is kept as change. For
                // example, balance 50 and cash 60 give PaymentChange 10, amount 50, and the
                // balance becomes 0.
                if (newPayment.Amount > Balance)
                {
                    PaymentChange = newPayment.Amount - Balance;
                    newPayment.Amount = Balance;
                }

                // Marks this row as taken in this dialog, so allocation and SavePayments act on it
                // and leave loaded rows alone.
                newPayment.NewPayment = true;
                newPayment.PaymentHire = CurrentHire;
                PaymentList.Add(newPayment);
                NewPaymentCount = NewPaymentCount + 1;
                Balance = Math.Round(Balance - newPayment.Amount, 2);
                CurrentPaymentTotal = CurrentPaymentTotal + newPayment.Amount;
                // Once a payment is taken, the staff code is locked so that all new payments carry
                // the same staff.
                txtStaffCode.ReadOnly = true;
                UpdateDisplay();

                // set form up for another payment
                if (Balance == 0f)
                {
                    AllocatePaymentsToMembers();
                }
                else
                {
                    btnFinish.Enabled = true;
                    this.ActiveControl = cbTenders;
                    cbTenders.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Sets the title, total and starting balance from the member's price or the hire's total,
        /// both including tax. The load methods then subtract the stored payments from the balance.
        /// </summary>
        private void TfrmPayment_Load(object sender, EventArgs e)
        {
            CurrentPaymentTotal = 0;
            if (MemberOnlyPayment)
            {
                txtTotal.Text = CurrentMember.MemberPriceIncTax.ToString("C");
                Text = "Payment - Group " + CurrentMember.MemberHire.GroupNumber + ", " + CurrentMember.MemberHire.GroupName;
                Balance = Math.Round(CurrentMember.MemberPriceIncTax, 2);
                LoadMemberPayments();
            }
            else
            {
                txtTotal.Text = CurrentHire.TotalIncTax.ToString("C");
                Text = "Payment - Group " + CurrentHire.GroupNumber + ", " + CurrentHire.GroupName;
                Balance = Math.Round(CurrentHire.TotalIncTax, 2);
                LoadPayments();
            }
            cbTenders.SelectedIndex = 0;
            txtBalance.Text = Balance.ToString("C");
            // With this default on, the amount field is pre-filled with the whole balance.
            if (frmMain.SystemDefaults.DefaultPaymentAmountToBalance)
                txtAmount.Text = Balance.ToString("C");
        }

        /// <summary>
        /// Saves a part payment: allocates and stores the new payments even though the balance is
        /// not zero.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            AllocatePaymentsToMembers();
        }

        /// <summary>
        /// Checks the amount while it is typed. Clearing the text re-enters this handler with empty
        /// text, and the length check below then does nothing.
        /// </summary>
        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            // A lone minus sign is the start of a refund amount, so it is judged against the sign
            // of the balance.
            if (txtAmount.Text == "-")
            {
                // Did user put in - on a +ve balance
                if (Balance > 0f)
                {
                    uUtilities.GraniteErrorBox("Cannot Refund with a Positive Balance.");
                    txtAmount.Text = "";
                    this.ActiveControl = txtAmount;
                }
                else
                {
                    // refund only against a -ve balance, and not more than the balance
                    double dTest= uUtilities.CurrencyToDouble(txtAmount.Text);
                    // On a zero or positive balance this always fails. On a negative balance it
                    // also fails if the parsed value is below the balance, that is a larger refund
                    // than the credit.
                    if (!(Balance < 0f) || dTest < Balance)
                    {
                        uUtilities.GraniteErrorBox("Cannot Refund More Than the Balance.\r\nReduce the Payment Amount.");
                        txtAmount.Text = "";
                        this.ActiveControl = txtAmount;
                    }
                }
            }
            else
            {
                // premote amount for comparisons
                double dTest= uUtilities.CurrencyToDouble(txtAmount.Text);

                // if something has been typed.....
                if (txtAmount.Text.Length > 0)
                {
                    // if amount entered is more than the balance and a payment type has been selected
                    if (dTest > Balance)
                    {
                        // are there any tenders selected
                        if (cbTenders.Text != "<select a tender>")
                        {
                            // get current selected tender
                            FinanceClassesUnit.Tender payType= GetSelectedTender();

                            // any amounts above a non-negative balance that are not cash are an error.
                            if (!(Balance < 0f) && payType.TenderName.ToUpper() != "CASH")
                            {
                                uUtilities.GraniteErrorBox("Payment Amount is Greater than the Hire Balance.\r\nReduce the Payment Amount.");
                                txtAmount.Text = "";
                                this.ActiveControl = txtAmount;
                            }
                            // if tender is cash and amount > +100 of balance then prompt
                            else if (payType.TenderName.ToUpper() == "CASH" && dTest > Balance + 100d)
                            {
                                if (!uUtilities.GraniteYesNoBox("Payment Amount is Over $100 Above the Balance.\r\nAre You Sure About the Payment Amount."))
                                {
                                    txtAmount.Text = "";
                                    this.ActiveControl = txtAmount;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the bond method dialog modally for the whole hire with the checked staff.
        /// Afterwards the bond count is rebuilt from the members and shown.
        /// </summary>
        private void btnRecordBond_Click(object sender, EventArgs e)
        {
            if (!CheckStaffCode())
            {
                return ;
            }

            TPaymentBondMethod PBM= new TPaymentBondMethod(EcoSpace, CurrentHire, FStaff);

            PBM.ShowDialog(this);

            LoadBonds();
            UpdateDisplay();
        }

        /// <summary>
        /// Closed handler of the bond dialog opened by AllocatePaymentsToMembers. It disposes that
        /// dialog and records a zero balance in the flag before the docket step.
        /// </summary>
        private void BondForm_Closed(object sender, EventArgs e)
        {
            (sender as TPaymentBondMethod).Dispose();
            if (Balance == 0f)
            {
                FZeroBalanceAndBondAssigned = true;
            }

            // The docket prompts wait until the closed modal dialog has finished, as this form
            // cannot close while that dialog still holds it disabled.
            BeginInvoke(new MethodInvoker(PrintDocket));
        }

        /// <summary>
        /// Access rule VIEWBONDS must pass. The bond allocation list then opens modeless, owned by
        /// this form.
        /// </summary>
        private void btnViewBonds_Click(object sender, EventArgs e)
        {
            if (!frmMain.SystemAccess.AccessOK("VIEWBONDS", this.ParentForm))
            {
                return;
            }

            TBondAllocations BA= new TBondAllocations(EcoSpace, CurrentHire);
            BA.Show(this);
        }

        /// <summary>
        /// Disposes the designer container, then lets the base dialog release its own parts.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }
        /// <summary>
        /// Builds the grid's column styles and binds it to PaymentList. Column mapping names are
        /// property names read from each list item. The table style mapping name "ArrayList" is the
        /// type name the DataGrid matches for an ArrayList source.
        /// </summary>
        internal void SetPaymentGrid()
        {
            colDate.Format = "";
            colDate.FormatInfo = null;
            ((DataGridColumnStyle)(colDate)).HeaderText = "Date";
            ((DataGridColumnStyle)(colDate)).MappingName = "Date";
            ((DataGridColumnStyle)(colDate)).Width = 120;
            colAmount.Format = "C";
            colAmount.FormatInfo = null;
            ((DataGridColumnStyle)(colAmount)).HeaderText = "Amount";
            ((DataGridColumnStyle)(colAmount)).MappingName = "Paid";
            ((DataGridColumnStyle)(colAmount)).Width = 65;
            colTender.Format = "";
            colTender.FormatInfo = null;
            ((DataGridColumnStyle)(colTender)).HeaderText = "Tender";
            ((DataGridColumnStyle)(colTender)).MappingName = "TenderName";
            ((DataGridColumnStyle)(colTender)).Width = 85;
            colStaff.Format = "";
            colStaff.FormatInfo = null;
            ((DataGridColumnStyle)(colStaff)).HeaderText = "Staff";
            ((DataGridColumnStyle)(colStaff)).MappingName = "StaffName";
            ((DataGridColumnStyle)(colStaff)).Width = 130;
            // The style is detached before its columns and grid are set, then attached to
            // dgPayments.
            tsPayments.DataGrid = null;
            tsPayments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            tsPayments.DataGrid = dgPayments;
            tsPayments.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colDate, colAmount, colTender, colStaff });
            tsPayments.MappingName = "ArrayList";
            dgPayments.CaptionText = "Payments";
            dgPayments.TableStyles.Clear();
            dgPayments.TableStyles.AddRange(new DataGridTableStyle[] { tsPayments });
            dgPayments.DataSource = PaymentList;
            // The currency manager for this exact list is kept so that later refreshes show newly
            // added rows.
            cmPayments = ((CurrencyManager)(dgPayments.BindingContext[PaymentList]));
            cmPayments.Refresh();
            GridLoaded = true;
        }

        /// <summary>
        /// Splits each new payment over the members in MemberList in proportion to each member's
        /// rounded balance owing. For example, with owings 60 and 40 (total 100), a new payment of
        /// 50 gives shares of 30 and 20, each rounded to 2 decimals.
        /// </summary>
        internal void ApplyPaymentsToSelectedMembers()
        {
            double PayAsPercentage;

            // calculate the balance owing that is to be allocated to members that have been selected
            double SelectedGroupBalance= default;
            // Inclusive upper bound, so an empty list runs neither loop.
            int NoMembers = MemberList.Count - 1;
            int mi;
            for (mi = 0; mi <= NoMembers; mi++)
            {
                CoreClassesUnit.GroupMember mbr = MemberList[mi] as CoreClassesUnit.GroupMember;
                SelectedGroupBalance = SelectedGroupBalance + Math.Round(mbr.BalanceOwing, 2);
            }

            // calculate % of balance that the member owes, and
            // calculated payment amount as that ratio of total payment.
            for (mi = 0; mi <= NoMembers; mi++)
            {
                CoreClassesUnit.GroupMember mbr = MemberList[mi] as CoreClassesUnit.GroupMember;
                // Members owing nothing get no share and are left out of the division.
                if (Math.Round(mbr.BalanceOwing, 2) != 0f)
                {
                    PayAsPercentage = (Math.Round(mbr.BalanceOwing, 2) / SelectedGroupBalance) * 100d;
                    int p;
                    int pu_st = 0;
                    int pu_en = PaymentList.Count - 1;
                    for (p = pu_st; p <= pu_en; p++)
                    {
                        TPayment pmt = PaymentList[p] as TPayment;
                        if (pmt.NewPayment)
                        {
                            TMemberPayment mp = new TMemberPayment();
                            mp.PaymentGroupMember = mbr;
                            mp.Amount = Math.Round(pmt.Amount * (PayAsPercentage / 100d), 2);
                            pmt.MemberPayments.Add(mp);
                        }
                    }
                }
            }

            // Save down all the newpayment additions.
            if (MemberList.Count > 0)
            {
                SavePayments();
            }
        }

        /// <summary>
        /// Gives the whole amount of each new payment to one member. It does not save; callers
        /// follow it with SavePayments.
        /// </summary>
        internal void ApplyPaymentsToMember(CoreClassesUnit.GroupMember aGroupMember)
        {
            int p;
            int pu_st = 0;
            int pu_en = PaymentList.Count - 1;
            for (p = pu_st; p <= pu_en; p++)
            {
                if ((PaymentList[p] as TPayment).NewPayment)
                {
                    TMemberPayment mp = new TMemberPayment();
                    mp.PaymentGroupMember = aGroupMember;
                    mp.Amount = (PaymentList[p] as TPayment).Amount;
                    (PaymentList[p] as TPayment).MemberPayments.Add(mp);
                }
            }
        }

        /// <summary>
        /// Chooses how the new payments are split: close when none, one member of a single-member
        /// hire, the given member, a zero-balance split, or a part payment to all members or to
        /// chosen ones. The pickup, bond and docket section after the branches runs whichever
        /// branch was taken.
        /// </summary>
        internal void AllocatePaymentsToMembers()
        {
            // No new Payments giving close command
            if (NewPaymentCount == 0)
            {
                Close();
            }
            // If not a member only payment, and there is only one member then apply 
            // directly to that member.
            else if (!MemberOnlyPayment && (CurrentHire.Members.Count == 1))
            {
                ApplyPaymentsToMember(CurrentHire.Members[0]);
                SavePayments();
            }
            else
            {
                // if member only payment, just add the payment to the member that was supplied.
                if (MemberOnlyPayment)
                {
                    ApplyPaymentsToMember(CurrentMember);
                    SavePayments();
                }
                else
                {
                    // Zero balance process.... no actions other than allocating balance against members.
                    // there may be more than one member...
                    if (Balance == 0f)
                    {
                        // Fully paid hire: first try to pay each member exactly by one payment. If
                        // that does not cover the new payments, fall back to proportional shares
                        // over all members.
                        CurrentHire.LoadAllMembers(MemberList);
                        if (!EachPaymentIsForAMember())
                        {
                            ApplyPaymentsToSelectedMembers();
                        }
                    }
                    else
                    {
                        // A PART payment and more than one member exists
                        if (Balance != 0f && CurrentHire.Members.Count > 1)
                        {
                            // Yes spreads over all members by owing. No lets the user pick
                            // members, and the split then covers only those members.
                            if (uUtilities.GraniteYesNoBox("Apply Part Payment to All Group Members?"))
                            {
                                CurrentHire.LoadAllMembers(MemberList);
                                ApplyPaymentsToSelectedMembers();
                            }
                            else
                            {
                                SelectMembersToPay();
                            }
                        }
                    }
                }
            }

            // A fully paid hire that is not a refund is marked as picked up when its pickup date
            // is today or earlier. It then either goes straight to the docket or asks for bonds
            // first.
            if (Balance == 0f && !Refund)
            {
                if (CurrentHire.PickupDate.Date <= DateTime.Today)
                    MarkAllItemsAsPickedUp();
                // When every member already has a bond, no bond dialog is shown.
                if (BondAllocatedToAllMembers())
                {
                    FZeroBalanceAndBondAssigned = true;
                    // Lets pending window messages run before the docket prompts, as the inline
                    // note says.
                    Application.DoEvents(); // must do this, because of modal dialog.
                    PrintDocket();
                }
                else
                {
                    // The bond dialog is shown unless bonds are prompted at pickup and the pickup
                    // is on another day. Its Closed handler then runs the docket step.
                    if (!frmMain.SystemDefaults.PromptForBondAtPickup || CurrentHire.PickupDate.Date == DateTime.Today)
                    {
                        TPaymentBondMethod PBM= new TPaymentBondMethod(EcoSpace, CurrentHire, MemberList, FStaff);
                        PBM.Closed += new System.EventHandler(BondForm_Closed);
                        PBM.ShowDialog(this);
                    }
                    else
                        PrintDocket();
                }
            }
            else
            {
                // Part payments and refunds skip bonds and go to the docket prompts.
                if (CurrentHire.PickupDate != DateTime.Today)
                    FZeroBalanceAndBondAssigned = true; // if there was a pickup, hire must be in pickup state
                PrintDocket();
            }
        }

        // This is a summary database access procedure that saves the transient existing in the local to the real persistent store
        internal void SavePayments()
        {
            int ni;
            int nu_en = PaymentList.Count - 1;
            for (ni = 0; ni <= nu_en; ni++)
            {
                TPayment tmp = PaymentList[ni] as TPayment;
                if (tmp.NewPayment)
                {
                    FinanceClassesUnit.Payment np = new FinanceClassesUnit.Payment(EcoSpace);
                    np.PaymentDate = tmp.PaymentDate;
                    np.PaymentStaff = tmp.PaymentStaff;
                    np.PaymentTender = tmp.PaymentTender;
                    np.Amount = tmp.Amount;
                    np.PaymentHire = tmp.PaymentHire;
                    np.Register = frmMain.SystemDefaults.RegisterNumber;

                    // need to allocate payments to individual members...  reference back to the payment.
                    int j;
                    int pu_st = 0;
                    int pu_en = tmp.MemberPayments.Count - 1;
                    for (j = pu_st; j <= pu_en; j++)
                    {
                        FinanceClassesUnit.MemberPayment mp = new FinanceClassesUnit.MemberPayment(EcoSpace);
                        TMemberPayment tmp2 = tmp.MemberPayments[j] as TMemberPayment;
                        mp.Amount = tmp2.Amount;
                        mp.ParentPayment = np;
                        mp.GroupMember = tmp2.PaymentGroupMember;
                    }
                }
            }

            EcoSpace.UpdateDatabase();
        }

        // need to change the UI
        internal void UpdateDisplay()
        {
            txtBalance.Text = Balance.ToString("C");
            if (frmMain.SystemDefaults.DefaultPaymentAmountToBalance)
                txtAmount.Text = Balance.ToString("C");
            else
                txtAmount.Text = "";

            // if datagrid not bound yet, then prepare it
            if (!GridLoaded && PaymentList.Count > 0)
            {
                SetPaymentGrid();
            }
            else
            {
                // if there are no payments, ie they have cancelled...
                if (PaymentList.Count == 0)
                {
                    dgPayments.CaptionText = "No Payments Yet...";
                }
                else
                {
                    // otherwise, reset the grid to include the new transaction.
                    cmPayments.Refresh();
                }
            }

            // Update the bond display
            if (BondCount == 0)
                txtBondTaken.Text = "NO";
            else if (MemberOnlyPayment && BondCount == 1 || !MemberOnlyPayment && BondCount == CurrentHire.Members.Count)
                txtBondTaken.Text = "YES";
            else
                txtBondTaken.Text = "PARTIAL";
        }

        /// <summary>
        /// Copies each stored payment of the hire into a TPayment marked as not new and takes its
        /// amount off the balance, then sorts the rows with the items' own comparison and refreshes
        /// bonds and display.
        /// </summary>
        internal void LoadPayments()
        {
            int np;
            int pu_st = 0;
            int pu_en = CurrentHire.Payments.Count - 1;
            for (np = pu_st; np <= pu_en; np++)
            {
                TPayment tmpPayment= new TPayment();
                FinanceClassesUnit.Payment payment = CurrentHire.Payments[np] as FinanceClassesUnit.Payment;
                Balance = Math.Round(Balance - payment.Amount, 2);
                tmpPayment.EcoClone(payment);
                tmpPayment.NewPayment = false;
                PaymentList.Add(tmpPayment);
            }

            PaymentList.Sort();

            LoadBonds();
            UpdateDisplay();
        }

        /// <summary>
        /// Counts the hire's members that have a bond. For a hire with no members the count is 0.
        /// </summary>
        internal void LoadBonds()
        {
            BondCount = 0;

            // need to check bond allocations
            int m;
            int mu_st = 0;
            int mu_en = CurrentHire.Members.Count - 1;
            for (m = mu_st; m <= mu_en; m++)
            {
                CoreClassesUnit.GroupMember mbr = CurrentHire.Members[m];
                if (mbr.GroupMemberBond != null)
                    BondCount++;
            }
        }

        /// <summary>
        /// Asks the user which members the part payment covers. MemberList is cleared and passed by
        /// ref for the dialog to fill. Cancel or an empty choice allocates and saves nothing here.
        /// </summary>
        internal void SelectMembersToPay()
        {
            MemberList.Clear();
            ArrayList TheGroupMembers= new ArrayList();
            CurrentHire.LoadAllMembers(TheGroupMembers);
            TfrmSelectMembers frmSelect = new TfrmSelectMembers(EcoSpace, TheGroupMembers, ref MemberList);
            frmSelect.ShowBalance = true;
            if (frmSelect.ShowDialog(this) == DialogResult.OK)
            {
                if (MemberList.Count > 0)
                {
                    ApplyPaymentsToSelectedMembers();
                }
            }
        }

        /// <summary>
        /// Opens the cash drawer before asking about the docket. It ends the dialog with an OK
        /// result after any change message.
        /// </summary>
        internal void PrintDocket()
        {
            Units.DocketPrinter.OpenCashDrawer(frmMain.SystemDefaults);
            if (uUtilities.GraniteYesNoBox(this, "Do You Want to Print the Docket?"))
            {
                TAgreementPrinter HirePrinter= new TAgreementPrinter(EcoSpace, CurrentHire);
                // Multiple copies are offered only when the hire's whole balance rounds to zero.
                // The loop prints AgreementPrintQty copies, so a quantity of 0 prints none.
                if (Math.Round(CurrentHire.TotalBalance, 2) == 0f)
                {
                    if (uUtilities.GraniteYesNoBox(this, "Print Multiple Copies of Docket?"))
                    {
                        int printCnt;
                        int pu_st = 1;
                        int pu_en = frmMain.SystemDefaults.AgreementPrintQty;
                        for (printCnt = pu_st; printCnt <= pu_en; printCnt++)
                        {
                            HirePrinter.PrintAgreement();
                        }
                    }
                    else
                        HirePrinter.PrintAgreement();
                }
                else
                    HirePrinter.PrintAgreement();
            }
            // Tells the operator the change from the last overpayment, or the credit returned on a
            // refund.
            if (Math.Round(PaymentChange, 2) != 0f)
                uUtilities.GraniteInfoBox("Give Customer Change of " + PaymentChange.ToString("C"));

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// True when every member of the hire has a bond, and also when the hire has no members.
        /// </summary>
        internal bool BondAllocatedToAllMembers()
        {
            bool results= true;
            int m;
            int mu_st = 0;
            int mu_en = CurrentHire.Members.Count - 1;
            for (m = mu_st; m <= mu_en; m++)
            {
                if (CurrentHire.Members[m].GroupMemberBond == null)
                {
                    results = false;
                    break;
                }
            }

            return results;
        }

        /// <summary>
        /// Loads a member's stored shares: each row clones the parent payment but shows only this
        /// member's share. For example, a 100 payment of which this member got 40 appears as 40 and
        /// lowers the balance by 40.
        /// </summary>
        internal void LoadMemberPayments()
        {
            int np;
            int pu_st = 0;
            int pu_en = CurrentMember.MemberPayments.Count - 1;
            for (np = pu_st; np <= pu_en; np++)
            {
                TPayment tmpPayment= new TPayment();
                FinanceClassesUnit.MemberPayment payment = CurrentMember.MemberPayments[np] as FinanceClassesUnit.MemberPayment;
                Balance = Math.Round(Balance - payment.Amount, 2);
                tmpPayment.EcoClone(payment.ParentPayment);
                tmpPayment.Amount = payment.Amount;
                tmpPayment.NewPayment = false;
                PaymentList.Add(tmpPayment);
            }

            PaymentList.Sort();

            BondCount = 0;
            if (CurrentMember.GroupMemberBond != null)
            {
                BondCount = 1;
            }

            UpdateDisplay();
        }

        // Check to see if customers are paying by a tender per member entirely, ie, whether balance==0, and each member is square...
        internal bool EachPaymentIsForAMember()
        {
            double AmountPaid= 0;
            bool retval= false;
            TMemberPayment o;
            TPayment tmp;
            ArrayList matchedMembers= new ArrayList();

            // iterate throug the payments carrying a payment made by a tender
            int m;
            int mu_st = 0;
            int mu_en = PaymentList.Count - 1;
            for (m = mu_st; m <= mu_en; m++)
            {
                tmp = PaymentList[m] as TPayment;
                int p;
                int pu_st = 0;
                int pu_en = MemberList.Count - 1;
                for (p = pu_st; p <= pu_en; p++)
                {
                    CoreClassesUnit.GroupMember mbr = MemberList[p] as CoreClassesUnit.GroupMember;
                    // A payment is matched to the first member not yet matched whose unrounded
                    // balance owing equals its amount exactly. That member then takes the whole payment.
                    if (mbr.BalanceOwing == tmp.Amount && !matchedMembers.Contains(mbr))
                    {
                        TMemberPayment mp = new TMemberPayment();
                        mp.PaymentGroupMember = mbr;
                        mp.Amount = tmp.Amount;
                        tmp.MemberPayments.Add(mp);
                        matchedMembers.Add(mbr);
                        AmountPaid = AmountPaid + tmp.Amount;
                        break;
                    }
                }
            }

            // Success needs the matched amounts to equal the sum of new payments exactly. For
            // example, with owings 30 and 45 and new payments 30 and 45 the result is 75 = 75 and
            // it saves. A single payment of 75 matches no one, and nothing is saved.
            if (AmountPaid == CurrentPaymentTotal)
            {
                // ALL payments were allocated... savem
                SavePayments();
                retval = true;
            }
            else
            {
                // User did not create payments for all members, so clean up any allocations
                // and revert to old method... which will handle zero balances
                {
                    int ni;
                    int nu_en = PaymentList.Count - 1;
                    for (ni = 0; ni <= nu_en; ni++)
                    {
                        tmp = PaymentList[ni] as TPayment;
                        if (tmp.NewPayment)
                        {
                            // should clear any MemberPayment objects in memory
                            if (tmp.MemberPayments.Count > 0)
                            {
                                o = tmp.MemberPayments[0] as TMemberPayment;
                                o.Free();
                            }
                            tmp.MemberPayments.Clear();
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Calls AutoCreatePickup on every item of every member, but only when the AutoPickup
        /// default is on.
        /// </summary>
        internal void MarkAllItemsAsPickedUp()
        {
            bool auto= true; // auto check for picked up, and add pickup
            int m;
            int mu_st = 0;
            int mu_en = CurrentHire.Members.Count - 1;
            for (m = mu_st; m <= mu_en; m++)
            {
                CoreClassesUnit.GroupMember mbr = CurrentHire.Members[m];
                int i;
                int iu_st = 0;
                int iu_en = mbr.MemberItems.Count - 1;
                for (i = iu_st; i <= iu_en; i++)
                {
                    if (frmMain.SystemDefaults.AutoPickup == auto)
                        CurrentHire.Members[m].MemberItems[i].AutoCreatePickup();
                }
            }
        }

        /// <summary>
        /// In multi-tender mode the drop-down is rebound to plain names with the placeholder at
        /// index 0, which btnOK_Click and txtAmount_TextChanged test for. In default-tender mode it
        /// keeps its binding to ehTenders.
        /// </summary>
        internal void LoadTenderList()
        {
            // Used when multiple tender types presented,  Load up the drop down box so
            // that the user can see all enabled payment types
            if (!frmMain.SystemDefaults.UseDefaultTender)
            {
                TenderList = new ArrayList();
                TenderList.Add("<select a tender>"); // a flaged item, as the 1st item in the list
                int t;
                int tu_st = 0;
                int tu_en = ehTenders.Element.GetAsCollection().Count - 1;
                for (t = tu_st; t <= tu_en; t++)
                {
                    FinanceClassesUnit.Tender payType = (FinanceClassesUnit.Tender)ehTenders.Element.GetAsCollection()[t].AsObject;
                    TenderList.Add(payType.TenderName);
                }
                cbTenders.DataSource = TenderList;
                cbTenders.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns the tender behind the current drop-down choice, or null when the placeholder or
        /// an unknown name is shown.
        /// </summary>
        internal FinanceClassesUnit.Tender GetSelectedTender()
        {
            FinanceClassesUnit.Tender payType= default;
            // Single payment type... no need to worry which is being selected!

            // Get the tender from the selected list.
            if (frmMain.SystemDefaults.UseDefaultTender)
            {
                // Here the drop-down is still bound to ehTenders, so its index lines up with the
                // same ordered collection.
                payType = (FinanceClassesUnit.Tender)ehTenders.Element.GetAsCollection()[cbTenders.SelectedIndex].AsObject;
            }
            else
            {
                int t;
                int tu_st = 0;
                int tu_en = ehTenders.Element.GetAsCollection().Count - 1;
                for (t = tu_st; t <= tu_en; t++)
                {
                    FinanceClassesUnit.Tender tmp = (FinanceClassesUnit.Tender)ehTenders.Element.GetAsCollection()[t].AsObject;
                    // The first tender whose name equals the shown text wins.
                    if (tmp.TenderName == cbTenders.Text)
                    {
                        payType = tmp;
                        break;
                    }
                }
            }
            return payType;
        }

        /// <summary>
        /// Designer constructor: builds the layout only, without the lists or the tender list.
        /// </summary>
        public TfrmPayment()
        {
            InitializeComponent();
        }

        // A new inherited constructor on an existing base
        public TfrmPayment(IHireEcoSpace aEcoSpace, CoreClassesUnit.Hire aHire)
            : base(aEcoSpace)
        {
            // The root handle is pointed at the hire, making this a whole-hire payment. The lists
            // are created before any load or button uses them.
            InitializeComponent();
            rhRoot.StaticValueTypeName = "Hire";
            rhRoot.SetElement(aHire.AsIObject());
            GridLoaded = false;
            PaymentList = new ArrayList();
            MemberList = new ArrayList();
            LoadTenderList();
        }

        /// <summary>
        /// The root handle holds a member, which makes MemberOnlyPayment true and CurrentHire the
        /// member's hire.
        /// </summary>
        public TfrmPayment(IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aGroupMember)
            : base(aEcoSpace)
        {
            InitializeComponent();
            rhRoot.StaticValueTypeName = "GroupMember";
            rhRoot.SetElement(aGroupMember.AsIObject());
            GridLoaded = false;
            PaymentList = new ArrayList();
            MemberList = new ArrayList();
            LoadTenderList();
        }

        /// <summary>
        /// Builds the layout on the given Eco space only. PaymentList and MemberList are not
        /// created, and no root element is set.
        /// </summary>
        public TfrmPayment(IHireEcoSpace aEcoSpace)
            : base(aEcoSpace)
        {
            InitializeComponent();
        }

        public bool GetMemberOnlyPayment()
        {
            if (rhRoot.StaticValueTypeName == "GroupMember")
                return true;
            else
                return false;
        }

        /// <summary>
        /// For a hire root this gives the hire's first member.
        /// </summary>
        public CoreClassesUnit.GroupMember GetCurrentMember()
        {
            if (rhRoot.StaticValueTypeName == "GroupMember")
                return rhRoot.Element.AsObject as CoreClassesUnit.GroupMember;
            else
                return (rhRoot.Element.AsObject as CoreClassesUnit.Hire).Members[0];
        }

        public CoreClassesUnit.Hire GetCurrentHire()
        {
            if (rhRoot.StaticValueTypeName == "Hire")
                return rhRoot.Element.AsObject as CoreClassesUnit.Hire;
            else
                return (rhRoot.Element.AsObject as CoreClassesUnit.GroupMember).MemberHire;
        }

        /// <summary>
        /// Read by the caller after the dialog has closed.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ZeroBalanceAndBondAssigned
        {
            get
            {
                return FZeroBalanceAndBondAssigned;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool MemberOnlyPayment
        {
            get
            {
                return GetMemberOnlyPayment();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public CoreClassesUnit.GroupMember CurrentMember
        {
            get
            {
                return GetCurrentMember();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public CoreClassesUnit.Hire CurrentHire
        {
            get
            {
                return GetCurrentHire();
            }
        }
    }
}
