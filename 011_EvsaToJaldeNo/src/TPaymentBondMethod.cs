/*
 * A dialog that records how a hire's bond is paid (cash amount, licence number, credit card or
 * imprint) and attaches one new MemberBond to the chosen group members. The bond types come from
 * an OCL expression bound to the method combo, and choosing one reshapes the form through
 * cmbBondMethods_SelectedIndexChanged. OK validates the entry, resolves which members get the
 * bond, creates the bond, deletes bonds left without members and saves the EcoSpace. Text from a
 * card stripe reader typed into the details box is parsed into the card fields first, and OK must
 * then be pressed again to save.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Delphi.Units;
using Elrevia.Eco.Windows.Forms;
using CryptoRC4;
using Elrevia.Eco.Handles;
using FinanceClassesUnit;
using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;
using JaldeNoEcoSpace;
using Elrevia.Eco.ObjectRepresentation;
using System.Text.RegularExpressions;

namespace EvsaTo.JaldeNo
{
    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.PaymentBondMethod")]
    public class TPaymentBondMethod : TEcoDialog
    {
        private System.ComponentModel.Container Components;
        private ComboBox cmbBondMethods;
        private Label Label1;
        private Label lblNumber;
        private TextBox txtBondDetails;
        private CurrencyManagerHandle cmhBondMethod;
        private Label lblCreditCardType;
        private ComboBox cmbCreditCardType;
        private Label lblExpiryDate;
        private Label lblID;
        private TextBox txtExpiryDate;
        private TextBox txtID;
        private Panel pnlCreditCard;
        private Label Label2;
        private TextBox txtNameOnCard;

        /// <summary>
        /// Group members that receive the bond; while empty, OK asks which members to use and
        /// SetCashBondTotal falls back to the hire total.
        /// </summary>
        internal ArrayList SelectedMembers;
        internal double BondTotal;
        /// <summary>
        /// Staff member written onto each MemberBond created by this dialog.
        /// </summary>
        internal Staff BondStaff;

        /// <summary>
        /// Builds the layout; ehRoot lists every BondType ordered by BondName, and the bond combo
        /// shows that list, so a combo index is also an index into ehRoot's collection.
        /// </summary>
        private void InitializeComponent()
        {
            cmbBondMethods = new ComboBox();
            Label1 = new Label();
            cmhBondMethod = new CurrencyManagerHandle();
            pnlCreditCard = new Panel();
            txtNameOnCard = new TextBox();
            Label2 = new Label();
            lblID = new Label();
            lblExpiryDate = new Label();
            txtID = new TextBox();
            txtExpiryDate = new TextBox();
            lblCreditCardType = new Label();
            cmbCreditCardType = new ComboBox();
            txtBondDetails = new TextBox();
            lblNumber = new Label();
            ((System.ComponentModel.ISupportInitialize)sbPanel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sbPanel2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sbPanel3).BeginInit();
            pnlCreditCard.SuspendLayout();
            SuspendLayout();
            //
            // btnOK
            //
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOK.Location = new Point(40, 328);
            btnOK.Name = "btnOK";
            btnOK.TabIndex = 2;
            btnOK.Click += new EventHandler(btnOK_Click);
            //
            // btnCancel
            //
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new Point(160, 328);
            btnCancel.Name = "btnCancel";
            btnCancel.TabIndex = 3;
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // rhRoot
            //
            rhRoot.EcoSpaceType = typeof(TJaldeNoEcoSpace);
            //
            // ehRoot
            //
            ehRoot.Expression = "BondType.allInstances->orderby(BondName)";
            //
            // sbStatus
            //
            sbStatus.Location = new Point(0, 368);
            sbStatus.Name = "sbStatus";
            sbStatus.Size = new Size(280, 22);
            //
            // sbPanel3
            //
            sbPanel3.Text = "TEcoDialog";
            sbPanel3.Width = 64;
            //
            // cmbBondMethods
            //
            cmbBondMethods.DataSource = ehRoot;
            cmbBondMethods.DisplayMember = "BondName";
            cmbBondMethods.Location = new Point(24, 40);
            cmbBondMethods.Name = "cmbBondMethods";
            cmbBondMethods.Size = new Size(232, 21);
            cmbBondMethods.TabIndex = 0;
            cmbBondMethods.SelectedIndexChanged += new EventHandler(cmbBondMethods_SelectedIndexChanged);
            //
            // Label1
            //
            Label1.Location = new Point(24, 16);
            Label1.Name = "Label1";
            Label1.Size = new Size(128, 23);
            Label1.TabIndex = 3;
            Label1.Text = "Select Bond Method";
            //
            // cmhBondMethod
            //
            cmhBondMethod.BindingContext = cmbBondMethods;
            cmhBondMethod.RootHandle = ehRoot;
            //
            // pnlCreditCard
            //
            pnlCreditCard.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlCreditCard.Controls.Add(txtNameOnCard);
            pnlCreditCard.Controls.Add(Label2);
            pnlCreditCard.Controls.Add(lblID);
            pnlCreditCard.Controls.Add(lblExpiryDate);
            pnlCreditCard.Controls.Add(txtID);
            pnlCreditCard.Controls.Add(txtExpiryDate);
            pnlCreditCard.Controls.Add(lblCreditCardType);
            pnlCreditCard.Controls.Add(cmbCreditCardType);
            pnlCreditCard.Location = new Point(16, 72);
            pnlCreditCard.Name = "pnlCreditCard";
            pnlCreditCard.Size = new Size(248, 184);
            pnlCreditCard.TabIndex = 1;
            //
            // txtNameOnCard
            //
            txtNameOnCard.Location = new Point(8, 88);
            txtNameOnCard.Name = "txtNameOnCard";
            txtNameOnCard.Size = new Size(232, 20);
            txtNameOnCard.TabIndex = 0;
            txtNameOnCard.Text = "";
            //
            // Label2
            //
            Label2.Location = new Point(8, 64);
            Label2.Name = "Label2";
            Label2.TabIndex = 16;
            Label2.Text = "Name on Card";
            //
            // lblID
            //
            lblID.Location = new Point(168, 128);
            lblID.Name = "lblID";
            lblID.Size = new Size(64, 23);
            lblID.TabIndex = 15;
            lblID.Text = "Card ID";
            ToolTip1.SetToolTip(lblID, "Also Called Verification Code");
            //
            // lblExpiryDate
            //
            lblExpiryDate.Location = new Point(8, 128);
            lblExpiryDate.Name = "lblExpiryDate";
            lblExpiryDate.TabIndex = 14;
            lblExpiryDate.Text = "Expiry Date";
            //
            // txtID
            //
            txtID.Location = new Point(168, 152);
            txtID.Name = "txtID";
            txtID.Size = new Size(64, 20);
            txtID.TabIndex = 3;
            txtID.Text = "";
            //
            // txtExpiryDate
            //
            txtExpiryDate.Location = new Point(8, 152);
            txtExpiryDate.Name = "txtExpiryDate";
            txtExpiryDate.TabIndex = 2;
            txtExpiryDate.Text = "";
            //
            // lblCreditCardType
            //
            lblCreditCardType.Location = new Point(8, 8);
            lblCreditCardType.Name = "lblCreditCardType";
            lblCreditCardType.Size = new Size(152, 23);
            lblCreditCardType.TabIndex = 8;
            lblCreditCardType.Text = "Select Credit Card Type";
            //
            // cmbCreditCardType
            //
            cmbCreditCardType.Items.AddRange(new object[] {
                "Mastercard",
                "Visa",
                "Bankcard",
                "Amex",
                "Diners",
                "Other"});
            cmbCreditCardType.Location = new Point(8, 32);
            cmbCreditCardType.Name = "cmbCreditCardType";
            cmbCreditCardType.Size = new Size(232, 21);
            cmbCreditCardType.TabIndex = 1;
            cmbCreditCardType.SelectedIndexChanged += new EventHandler(cmbCreditCardType_SelectedIndexChanged);
            //
            // txtBondDetails
            //
            txtBondDetails.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtBondDetails.Location = new Point(24, 288);
            txtBondDetails.Name = "txtBondDetails";
            txtBondDetails.Size = new Size(116, 20);
            txtBondDetails.TabIndex = 0;
            txtBondDetails.Text = "";
            //
            // lblNumber
            //
            lblNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNumber.Location = new Point(24, 264);
            lblNumber.Name = "lblNumber";
            lblNumber.Size = new Size(176, 23);
            lblNumber.TabIndex = 13;
            lblNumber.Text = "Enter Amount";
            //
            // TPaymentBondMethod
            //
            AcceptButton = null;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(280, 390);
            Controls.Add(txtBondDetails);
            Controls.Add(lblNumber);
            Controls.Add(pnlCreditCard);
            Controls.Add(Label1);
            Controls.Add(cmbBondMethods);
            Name = "TPaymentBondMethod";
            StatusText = "TEcoDialog";
            this.Text = "Record Bond Method";
            Load += new EventHandler(TPaymentBondMethod_Load);
            Controls.SetChildIndex(cmbBondMethods, 0);
            Controls.SetChildIndex(Label1, 0);
            Controls.SetChildIndex(pnlCreditCard, 0);
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(sbStatus, 0);
            Controls.SetChildIndex(lblNumber, 0);
            Controls.SetChildIndex(txtBondDetails, 0);
            ((System.ComponentModel.ISupportInitialize)sbPanel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)sbPanel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)sbPanel3).EndInit();
            pnlCreditCard.ResumeLayout(false);
            ResumeLayout(false);
        }

        public TPaymentBondMethod() : base()
        {
            InitializeComponent();
        }

        public TPaymentBondMethod(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
        {
            InitializeComponent();
        }

        public TPaymentBondMethod(IHireEcoSpace aEcoSpace, Hire aHire, Staff aStaff)
            : base(aEcoSpace)
        {
            InitializeComponent();

            // The hire becomes the root that the handlers read through rhRoot.Element.
            rhRoot.SetElement(aHire.AsIObject());
            // An empty list makes OK ask about group members when the hire has several.
            SelectedMembers = new ArrayList();
            cmbBondMethods.SelectedText = "";

            HideCreditCardDetails();

            BondStaff = aStaff;

            this.AcceptButton = null;
            // With DialogResult None the dialog stays open after OK; btnOK_Click sets the result
            // itself only once the bond is saved.
            btnOK.DialogResult = DialogResult.None;
        }

        public TPaymentBondMethod(IHireEcoSpace aEcoSpace, Hire aHire, ArrayList aSelectedMembers, Staff aStaff)
            : base(aEcoSpace)
        {
            InitializeComponent();

            rhRoot.SetElement(aHire.AsIObject());
            // A caller-supplied non-empty list skips the question about group members in
            // btnOK_Click.
            SelectedMembers = aSelectedMembers;
            cmbBondMethods.SelectedText = "";

            HideCreditCardDetails();

            BondStaff = aStaff;

            this.AcceptButton = null;  // don't want OK to have default button acceptance
            btnOK.DialogResult = DialogResult.None;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Is this a Credit Card passed in via swiping Credit Card through the HIRE/INVOICE stripe reader.
            //
            if (txtBondDetails.Text.Length > 2 && String.Compare(txtBondDetails.Text.Substring(0, 2), "%B", false) == 0)
            {
                // Parsing only fills the card fields and returns, so the clerk can add the card ID
                // before pressing OK again to save.
                LoadFieldsFromCreditCard(txtBondDetails.Text);
                Application.DoEvents();
                return;
            }

            // The same index works on both lists because the combo is bound to ehRoot's ordered
            // collection.
            BondType aBondType = (BondType)ehRoot.Element.GetAsCollection()[cmbBondMethods.SelectedIndex].AsObject;
            if (aBondType.IsCash && txtBondDetails.Text.Length == 0)
                uUtilities.GraniteErrorBox("Must Fill in the Bond Amount");
            else
            {
                // Licence and card entries need at least four characters; imprint and other types
                // pass with any text.
                if (aBondType.IsLicenceNumber || aBondType.IsCreditCardNumber)
                    if (txtBondDetails.Text.Length < 4)
                    {
                        uUtilities.GraniteErrorBox("Must Fill in the " + lblNumber.Text);
                        return;
                    }

                var aHire = rhRoot.Element.AsObject as Hire;

                // aHire may be a GroupHire. A bond may be procesed for all members, or one at a time. Ask the question if multiple members to process

                if (aHire.Members.Count > 1 && SelectedMembers.Count.Equals(0))
                {
                    // Collects every member of the hire as the candidate list for both the Yes
                    // answer and the selection dialog.
                    var lMembers = new ArrayList();
                    aHire.LoadAllMembers(lMembers);

                    if (uUtilities.GraniteYesNoBox("Apply This Bond To All Group Members?") == true)
                        SelectedMembers = lMembers;
                    else
                    {
                        // The selection dialog fills SelectedMembers through the ref parameter;
                        // anything other than OK abandons the save with nothing created.
                        var frmSelectMembers = new TfrmSelectMembers(EcoSpace, lMembers, ref SelectedMembers);

                        if (frmSelectMembers.ShowDialog(this) != DialogResult.OK) // cancelled or no selections made
                            return;
                    }
                }

                if (aHire.Members.Count == 1)                           // aHire is a Hire Transaction
                    SelectedMembers.Add(aHire.Members[0]);

                // A single MemberBond is shared by every selected member, and card details, amount
                // or text are stored once on it.
                var aMemberBond = new MemberBond(EcoSpace);
                aMemberBond.MemberBondType = aBondType;
                aMemberBond.ParentHire = aHire;
                aMemberBond.BondDate = DateTime.Now;
                aMemberBond.BondStaff = BondStaff;

                if (aBondType.IsCreditCardNumber)                           // record credit card
                {
                    var aBondCardDetails = new CreditCardDetails(EcoSpace);
                    RecordCardDetails(aBondCardDetails);
                    aMemberBond.CardDetails = aBondCardDetails;
                }
                else if (aBondType.IsCash)
                    aMemberBond.BondAmount = uUtilities.CurrencyToDouble(txtBondDetails.Text);
                else
                    aMemberBond.BondDetails = txtBondDetails.Text;

                // The count expression equals SelectedMembers.Count, so each selected member is
                // visited once.
                for (int i = 0, count = (SelectedMembers.Count - 1) + 1; i != count; i++)
                {
                    var aGroupMember = SelectedMembers[i] as GroupMember;

                    // A member keeps an existing bond unless the clerk confirms replacing it, so
                    // the new bond can end up with no members and is then removed below.
                    if (aGroupMember.GroupMemberBond != null)
                    {
                        if (uUtilities.GraniteYesNoBox("Replace Existing Bond for " + aGroupMember.MemberCustomer.FullName + "?"))
                            aGroupMember.GroupMemberBond = aMemberBond;
                    }
                    else
                        aGroupMember.GroupMemberBond = aMemberBond;
                }

                // now remove the orphaned MemberBonds, those with no Members otherwise the EcoSpace throws an exception during the update.

                for (int i = aHire.Bonds.Count - 1; i >= 0; i--)
                {
                    // Walking from the end keeps the remaining indices valid while bonds are
                    // deleted.
                    if ((aHire.Bonds[i] as MemberBond).GroupMembers.Count == 0)
                        (aHire.Bonds[i] as MemberBond).AsIObject().Delete();
                }

                // Saving happens before the result is set, so the caller only sees OK once the
                // bond is stored.
                EcoSpace.UpdateDatabase();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void cmbBondMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes the form for the chosen bond type; each block below handles one flag of
            // that type.
            BondType aBond = (BondType)ehRoot.Element.GetAsCollection()[cmbBondMethods.SelectedIndex].AsObject;

            if (aBond.IsCash)
            {
                lblNumber.Text = "Bond Amount";
                SetCashBondTotal();             // BondTotal is initialized with Hire.TotalBond if no selected Members
                                                // else with the total cost of the selected members only

                txtBondDetails.Text = BondTotal.ToString();
                // A cash amount uses a narrow box, while the other types widen it to the full 232
                // pixels.
                txtBondDetails.Size = new Size(116, 20);
            }
            else
            {
                txtBondDetails.Text = "";
                txtBondDetails.Size = new Size(232, 20);
            }

            if (aBond.IsLicenceNumber)
            {
                lblNumber.Text = "Licence Number";
                // Prefills from the first member only, even on a group hire.
                txtBondDetails.Text = (rhRoot.Element.AsObject as Hire).Members[0].MemberCustomer.LicenceNumber;
            }

            if (aBond.IsCreditCardNumber)
            {
                EnableCreditCardBond();
                // The name is prefilled from the first member's customer and can be edited before
                // saving.
                txtNameOnCard.Text = (rhRoot.Element.AsObject as Hire).Members[0].MemberCustomer.FullName;
            }
            else
                HideCreditCardDetails();

            // no need to require a bond details when recording an imprinter bond. 
            // There is no number or account name that accompanies this bond record
            //
            if (aBond.IsImprint)
            {
                lblNumber.Visible = false;
                txtBondDetails.Visible = false;
            }
            else
            {
                lblNumber.Visible = true;
                txtBondDetails.Visible = true;
            }
        }

        /// <summary>
        /// Sets the cash amount offered in the details box. Example: two selected members with
        /// member bonds of 200 and 150 give a BondTotal of 350.
        /// </summary>
        internal void SetCashBondTotal()
        {
            if (SelectedMembers.Count.Equals(0))
            {
                BondTotal = (rhRoot.Element.AsObject as Hire).TotalBond;
            }
            else
            {
                BondTotal = 0;

                for (int i = 0, count = (SelectedMembers.Count - 1) + 1; i != count; i++)
                {
                    GroupMember aGroupMember = SelectedMembers[i] as GroupMember;
                    BondTotal += aGroupMember.MemberBond;
                }
            }
        }

        private void cmbCreditCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string aCreditCardMask = "";

            if (String.Compare(cmbCreditCardType.SelectedText, "Mastercard", false).Equals(0) ||
                String.Compare(cmbCreditCardType.SelectedText, "Visa", false).Equals(0) ||
                String.Compare(cmbCreditCardType.SelectedText, "Bankcard", false).Equals(0))
            {
                aCreditCardMask = "9999 9999 9999 9999";
            }
            else if (String.Compare(cmbCreditCardType.SelectedText, "Amex", false).Equals(0))
            {
                aCreditCardMask = "9999 999999 99999";
            }
            else if (String.Compare(cmbCreditCardType.SelectedText, "Diners", false).Equals(0))
            {
                aCreditCardMask = "9999 999999 9999";
            }
        }

        private void TPaymentBondMethod_Load(object sender, EventArgs e)
        {
            // Selecting the first card type gives RecordCardDetails a valid index; the method
            // handler is then run once so the layout matches the initially selected bond type, and
            // it ignores its null arguments.
            cmbCreditCardType.SelectedIndex = 0;
            cmbBondMethods_SelectedIndexChanged(this, null);
        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing && Components != null)
                Components.Dispose();

            base.Dispose(Disposing);
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        internal void HideCreditCardDetails()
        {
            pnlCreditCard.Visible = false;
            // Shrinks the form to a height of 240 so the hidden card panel leaves no gap;
            // EnableCreditCardBond restores a height of 424.
            Size = new Size(288, 240);
        }

        internal void RecordCardDetails(CreditCardDetails aBondCardDetails)
        {
            // Stores the item text at the selected index, which depends on a card type having been
            // selected on load.
            aBondCardDetails.CardType = cmbCreditCardType.Items[cmbCreditCardType.SelectedIndex].ToString();
            aBondCardDetails.Expiry = txtExpiryDate.Text;

            // encrypt credit card number
            var aTempEnCryption = new RC4Engine();
            aTempEnCryption.InClearText = txtBondDetails.Text;
            aTempEnCryption.Encrypt();
            aBondCardDetails.CardNumber = aTempEnCryption.CryptedText;

            aTempEnCryption.InClearText = txtID.Text;
            aTempEnCryption.Encrypt();
            aBondCardDetails.ID = aTempEnCryption.CryptedText;

            aTempEnCryption.InClearText = txtNameOnCard.Text;
            aTempEnCryption.Encrypt();
            aBondCardDetails.NameOnCard = aTempEnCryption.CryptedText;
        }

        internal void LoadFieldsFromCreditCard(string sStripeContents)
        {
            Match aMatch;
            // Expects "%B", 14 to 16 digits, "^", surname "/" given name, "^", then the expiry as
            // two-digit year followed by two-digit month; any text after that is ignored.
            var aRegEx = new Regex(@"^%B(?<cardNum>\d{14,16})\^(?<lname>.*)/(?<fname>.*)\^(?<expYear>\d{2})(?<expMonth>\d{2}).*$");
            aMatch = aRegEx.Match(sStripeContents);
            // If the stripe does not match, no field changes and the raw text stays in the details
            // box.
            if (aMatch.Success)
            {
                // Runs before the stripe values are written, so if switching the bond method
                // resets the detail fields, the parsed values written afterwards are kept.
                SelectCreditCardBond();
                string cardNum = aMatch.Groups["cardNum"].ToString();

                txtBondDetails.Text = cardNum;
                // Reorders the stripe's year-month expiry into month/year for display.
                txtExpiryDate.Text = aMatch.Groups["expMonth"] + "/" + aMatch.Groups["expYear"];
                txtNameOnCard.Text = aMatch.Groups["fname"] + " " + aMatch.Groups["lname"];

                cmbCreditCardType.BeginUpdate();
                // Picks the card type from the leading digits: 34 or 37 give Amex, 5 gives
                // Mastercard, 4 gives Visa, 36 gives Diners, and any other prefix gives Other.
                if (String.Compare(cardNum.Substring(0, 2), "34", false).Equals(0) || String.Compare(cardNum.Substring(0, 2), "37", false).Equals(0))
                    cmbCreditCardType.Text = "Amex";
                else if (String.Compare(cardNum.Substring(0, 1), "5", false).Equals(0))
                    cmbCreditCardType.Text = "Mastercard";
                else if (String.Compare(cardNum.Substring(0, 1), "4", false).Equals(0))
                    cmbCreditCardType.Text = "Visa";
                else if (String.Compare(cardNum.Substring(0, 2), "36", false).Equals(0))
                    cmbCreditCardType.Text = "Diners";
                else
                    cmbCreditCardType.Text = "Other";
                cmbCreditCardType.EndUpdate();
                // Focus moves to the card ID box because the stripe does not supply that value.
                ActiveControl = txtID;
            }
        }

        internal void EnableCreditCardBond()
        {
            lblNumber.Text = "Credit Card Number";
            pnlCreditCard.Visible = true;
            Size = new Size(288, 424);
        }

        internal void SelectCreditCardBond()
        {
            EnableCreditCardBond();

            // Switches the bond method only when the current one is not a card type, choosing the
            // first card type in BondName order.
            if (!((BondType)CurrencyManagerHandle.CurrentElement(ehRoot, cmbBondMethods).AsObject).IsCreditCardNumber)
            {
                for (int i = 0, count = (ehRoot.Element.GetAsCollection().Count - 1) + 1; i != count; i++)
                {
                    var aBondType = (BondType)ehRoot.Element.GetAsCollection()[i].AsObject;

                    if (aBondType.IsCreditCardNumber)
                    {
                        cmbBondMethods.BeginUpdate();
                        cmbBondMethods.SelectedItem = aBondType;
                        cmbBondMethods.Text = aBondType.BondName;
                        cmbBondMethods.EndUpdate();
                        break;
                    }
                }
            }
        }
    }
}
