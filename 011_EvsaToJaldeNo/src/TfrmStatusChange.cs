/*
 * Records a pickup or a return for the items of one hire. The main constructor builds a checkable
 * tree with the whole hire at the root, group members below it and hired stock items below them.
 * Items that already have a status of the chosen type are pre-checked and shown in red, and a
 * per-category count of unreturned items is filled in. The user checks items by hand or by
 * scanning a barcode. The BeforeCheck handler refuses some checks and AfterCheck passes a check
 * down to children; OK then writes one status per newly checked item and saves.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Subscription;
	using Elrevia.Delphi;
	using System.Runtime.CompilerServices;

	#region Class TfrmStatusChange

	/// <summary>
	/// Dialog that extends the staff-code dialog, so OK only proceeds once the staff code passes
	/// CheckStaffCode and FStaff is available for stamping statuses.
	/// </summary>
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.frmStatusChange")]
	public class TfrmStatusChange : TEcoDialogWithStaff
	{
	    private IContainer components;
	    private DateTimePicker dtpStatus;
	    private Label lblStatusDateTime;
	    private TextBox txtBarcode;
	    private Label Label1;
	    private Label Label2;
	    private Label Label3;
	    private Panel Panel1;
	    /// <summary>
	    /// Three-level tree whose node Tags carry the model objects: the root holds the Hire, its
	    /// children a GroupMember each, and their children a HiredItem each. The event handlers
	    /// tell levels apart by the runtime type of Tag.
	    /// </summary>
	    private TreeView tvHireMembersItems;
	    private Splitter Splitter1;
	    /// <summary>
	    /// Fills the space right of the splitter and lists one "Category X count" line per stock
	    /// category, built by LoadCategorySummary.
	    /// </summary>
	    private ListBox lbSummary;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.dtpStatus = new DateTimePicker();
		    this.lblStatusDateTime = new Label();
		    this.txtBarcode = new TextBox();
		    this.Label1 = new Label();
		    this.Label2 = new Label();
		    this.Label3 = new Label();
		    this.Panel1 = new Panel();
		    this.lbSummary = new ListBox();
		    this.Splitter1 = new Splitter();
		    this.tvHireMembersItems = new TreeView();
		    ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
		    this.Panel1.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // lblStaffCode
		    // 
		    this.lblStaffCode.Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
		    this.lblStaffCode.Location = new Point(16, 16);
		    this.lblStaffCode.Name = "lblStaffCode";
		    // 
		    // txtStaffCode
		    // 
		    this.txtStaffCode.Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
		    this.txtStaffCode.Location = new Point(176, 16);
		    this.txtStaffCode.Name = "txtStaffCode";
		    this.txtStaffCode.TabIndex = 0;
		    // 
		    // lblStaffName
		    // 
		    this.lblStaffName.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
		    this.lblStaffName.Location = new Point(264, 16);
		    this.lblStaffName.Name = "lblStaffName";
		    this.lblStaffName.Size = new Size(208, 23);
		    // 
		    // btnOK
		    // 
		    this.btnOK.Location = new Point(139, 480);
		    this.btnOK.Name = "btnOK";
		    this.btnOK.TabIndex = 4;
		    this.btnOK.Click += new EventHandler(this.btnOK_Click);
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
		    this.btnCancel.Location = new Point(400, 480);
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.TabIndex = 5;
		    // 
		    // sbStatus
		    // 
		    this.sbStatus.Location = new Point(0, 512);
		    this.sbStatus.Name = "sbStatus";
		    this.sbStatus.Size = new Size(616, 22);
		    // 
		    // sbPanel3
		    // 
		    this.sbPanel3.Text = "TEcoDialogWithStaff";
		    this.sbPanel3.Width = 400;
		    // 
		    // dtpStatus
		    // 
		    this.dtpStatus.Format = DateTimePickerFormat.Time;
		    this.dtpStatus.Location = new Point(176, 48);
		    this.dtpStatus.Name = "dtpStatus";
		    this.dtpStatus.Size = new Size(120, 20);
		    this.dtpStatus.TabIndex = 1;
		    // 
		    // lblStatusDateTime
		    // 
		    this.lblStatusDateTime.Location = new Point(16, 56);
		    this.lblStatusDateTime.Name = "lblStatusDateTime";
		    this.lblStatusDateTime.TabIndex = 5;
		    this.lblStatusDateTime.Text = "StatusTime";
		    // 
		    // txtBarcode
		    // 
		    this.txtBarcode.Location = new Point(176, 80);
		    this.txtBarcode.Name = "txtBarcode";
		    this.txtBarcode.Size = new Size(192, 20);
		    this.txtBarcode.TabIndex = 2;
		    this.txtBarcode.Text = "";
		    this.txtBarcode.KeyDown += new KeyEventHandler(this.txtBarcode_KeyDown);
		    // 
		    // Label1
		    // 
		    this.Label1.Location = new Point(16, 88);
		    this.Label1.Name = "Label1";
		    this.Label1.Size = new Size(152, 23);
		    this.Label1.TabIndex = 10;
		    this.Label1.Text = "Scan Barcode or Click Below";
		    // 
		    // Label2
		    // 
		    this.Label2.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
		    this.Label2.Location = new Point(448, 112);
		    this.Label2.Name = "Label2";
		    this.Label2.Size = new Size(160, 23);
		    this.Label2.TabIndex = 12;
		    this.Label2.Text = "Category Summary";
		    // 
		    // Label3
		    // 
		    this.Label3.Location = new Point(16, 112);
		    this.Label3.Name = "Label3";
		    this.Label3.Size = new Size(160, 23);
		    this.Label3.TabIndex = 13;
		    this.Label3.Text = "Hired Items Details";
		    // 
		    // Panel1
		    // 
		    this.Panel1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
		    this.Panel1.Controls.Add(this.lbSummary);
		    this.Panel1.Controls.Add(this.Splitter1);
		    this.Panel1.Controls.Add(this.tvHireMembersItems);
		    this.Panel1.Location = new Point(0, 136);
		    this.Panel1.Name = "Panel1";
		    this.Panel1.Size = new Size(608, 320);
		    this.Panel1.TabIndex = 14;
		    // 
		    // lbSummary
		    // 
		    this.lbSummary.Dock = DockStyle.Fill;
		    this.lbSummary.Location = new Point(362, 0);
		    this.lbSummary.Name = "lbSummary";
		    this.lbSummary.Size = new Size(246, 316);
		    this.lbSummary.TabIndex = 11;
		    // 
		    // Splitter1
		    // 
		    this.Splitter1.BorderStyle = BorderStyle.Fixed3D;
		    this.Splitter1.Location = new Point(356, 0);
		    this.Splitter1.Name = "Splitter1";
		    this.Splitter1.Size = new Size(6, 320);
		    this.Splitter1.TabIndex = 4;
		    this.Splitter1.TabStop = false;
		    this.ToolTip1.SetToolTip(this.Splitter1, "372, 0");
		    // 
		    // tvHireMembersItems
		    // 
		    this.tvHireMembersItems.CheckBoxes = true;
		    this.tvHireMembersItems.Dock = DockStyle.Left;
		    this.tvHireMembersItems.FullRowSelect = true;
		    this.tvHireMembersItems.ImageIndex = -1;
		    this.tvHireMembersItems.Location = new Point(0, 0);
		    this.tvHireMembersItems.Name = "tvHireMembersItems";
		    this.tvHireMembersItems.SelectedImageIndex = -1;
		    this.tvHireMembersItems.Size = new Size(356, 320);
		    this.tvHireMembersItems.TabIndex = 3;
		    this.tvHireMembersItems.AfterCheck += new TreeViewEventHandler(this.tvHireMembersItems_AfterCheck);
		    this.tvHireMembersItems.BeforeCheck += new TreeViewCancelEventHandler(this.tvHireMembersItems_BeforeCheck);
		    this.tvHireMembersItems.MouseMove += new MouseEventHandler(this.tvHireMembersItems_MouseMove);
		    // 
		    // TfrmStatusChange
		    // 
		    this.AcceptButton = null;
		    this.AutoScaleBaseSize = new Size(5, 13);
		    this.ClientSize = new Size(616, 534);
		    this.Controls.Add(this.Panel1);
		    this.Controls.Add(this.Label3);
		    this.Controls.Add(this.Label2);
		    this.Controls.Add(this.Label1);
		    this.Controls.Add(this.txtBarcode);
		    this.Controls.Add(this.lblStatusDateTime);
		    this.Controls.Add(this.dtpStatus);
		    this.Name = "TfrmStatusChange";
		    this.StatusText = "TEcoDialogWithStaff";
		    this.Text = "StatusChange";
		    this.Load += new EventHandler(this.TfrmStatusChange_Load);
		    this.Controls.SetChildIndex(this.txtStaffCode, 0);
		    this.Controls.SetChildIndex(this.lblStaffName, 0);
		    this.Controls.SetChildIndex(this.lblStaffCode, 0);
		    this.Controls.SetChildIndex(this.btnOK, 0);
		    this.Controls.SetChildIndex(this.btnCancel, 0);
		    this.Controls.SetChildIndex(this.sbStatus, 0);
		    this.Controls.SetChildIndex(this.dtpStatus, 0);
		    this.Controls.SetChildIndex(this.lblStatusDateTime, 0);
		    this.Controls.SetChildIndex(this.txtBarcode, 0);
		    this.Controls.SetChildIndex(this.Label1, 0);
		    this.Controls.SetChildIndex(this.Label2, 0);
		    this.Controls.SetChildIndex(this.Label3, 0);
		    this.Controls.SetChildIndex(this.Panel1, 0);
		    ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
		    this.Panel1.ResumeLayout(false);
		    this.ResumeLayout(false);
		}
        #endregion
        #region Constructors
        /// <summary>
        /// Parameterless form used by the designer; it sets no hire, so the tree stays empty and
        /// the Load handler's cast of rhRoot's element has nothing to work on.
        /// </summary>
        public TfrmStatusChange()
        {
            InitializeComponent();
        }
        public TfrmStatusChange(IHireEcoSpace aEcoSpace, CoreClassesUnit.Hire aHire, string aStatusType) : base(aEcoSpace)
        {
            this.InitializeComponent();
            // The hire is put into the root handle first because the Load handler, btnOK_Click and
            // the RETURN branch of BeforeCheck all read it back from rhRoot.
            this.rhRoot.SetElement(aHire.AsIObject());
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.LiteVersion)
            {
                this.ToolTip1.SetToolTip(this.txtBarcode, "Barcodes Are Not Available in the Lite Version");
            }
            // Any status type other than PICKUP or RETURN is stored but keeps the designer
            // captions, and every later comparison then treats it like a pickup.
            this.FStatusType = aStatusType;
            switch (aStatusType) {
            case "PICKUP":
            this.Text = (("Pickup Group " + aHire.GroupNumber) + " - ") + aHire.GroupName;
            this.lblStatusDateTime.Text = "Pickup Time";
            break;
            case "RETURN":
            this.Text = (("Return Group " + aHire.GroupNumber) + " - ") + aHire.GroupName;
            this.lblStatusDateTime.Text = "Return Time";
            break;
            }
            // While this flag is set, BeforeCheck skips its balance and bond prompts, so
            // pre-checking processed items during the build raises no message boxes.
            this.FLoading = true;
            this.tvHireMembersItems.BeginUpdate();
            CoreClassesUnit.HiredItem xHiredItem;
            TreeNode xHireNode;
            CoreClassesUnit.GroupMember xMember;
            int iItems;
            int iCtr;
            // The root node is always Nodes[0]; btnOK_Click and the barcode handler reach member
            // and item nodes only through it.
            TreeNode xHireTree = this.tvHireMembersItems.Nodes.Add("Entire Hire");
            xHireTree.Tag = aHire;
            TreeNode xMemberNode;
            bool bFullyProcessed;
            bool bHireFullyProcessed = true;
            // Members are added in collection order, each with its customer's full name as text.
            // Every member node is expanded so its items are visible at once.
            for (iCtr = 0; iCtr <= aHire.Members.Count - 1; iCtr++) {
                xMember = aHire.Members[iCtr];
                xMemberNode = xHireTree.Nodes.Add(((CoreClassesUnit.Person)(xMember.MemberCustomer)).FullName);
                xMemberNode.Tag = xMember;
                bFullyProcessed = true;
                for (iItems = 0; iItems <= xMember.MemberItems.Count - 1; iItems++) {
                    xHiredItem = xMember.MemberItems[iItems];
                    // Non-stock items get no node. They are never processed here and never count
                    // against a member being fully processed.
                    if (! xHiredItem.HiredStockItem.ParentStock.NonStockItem) {
                        // When a barcode was scanned for this hired item, its number follows the
                        // description after " **** ", so the operator can tell identical units
                        // apart.
                        if (xHiredItem.BarcodeScanned != null) {
                            xHireNode = xMemberNode.Nodes.Add((((xHiredItem.HiredStockItem.ParentStock.StockDescription + " ") + xHiredItem.HiredStockItem.ItemSize + " **** ") + xHiredItem.BarcodeScanned.BarcodeNumber));
                        }
                        else {
                            xHireNode = xMemberNode.Nodes.Add((xHiredItem.HiredStockItem.ParentStock.StockDescription + " ") + xHiredItem.HiredStockItem.ItemSize);
                        }
                        xHireNode.Tag = xHiredItem;
                        // Checked is set before the colour turns red because BeforeCheck cancels
                        // any change to a red node; the other order would leave processed items
                        // unchecked.
                        if (this.PreviouslyChecked(xHiredItem)) {
                            xHireNode.Checked = true;
                            xHireNode.ForeColor = Color.Red;
                        }
                        else {
                            bFullyProcessed = false;
                        }
                    }
                }
                // A member is marked done only when every stock item already has the status and it
                // has at least one item. For example, a member whose single item is non-stock
                // still counts, because the flag stays true and Count is 1.
                if ((bFullyProcessed == true) && (xMember.MemberItems.Count > 0)) {
                    xMemberNode.Checked = true;
                    xMemberNode.ForeColor = Color.Red;
                }
                else {
                    bHireFullyProcessed = false;
                }
                xMemberNode.Expand();
            }
            // The root is marked done only if every member was. With no members at all the flag
            // keeps its initial true, so the root starts checked and red.
            if (bHireFullyProcessed == true) {
                xHireTree.Checked = true;
                xHireTree.ForeColor = Color.Red;
            }
            xHireTree.Expand();
            this.tvHireMembersItems.EndUpdate();
            this.ToolTip1.SetToolTip(this.btnOK, "Process Pickup");
            this.FLoading = false;
            // Called after FLoading is cleared and the tree is complete; it reads the hire from
            // the model, not from the tree.
            this.LoadCategorySummary();
        }
        /// <summary>
        /// Forces the static initializer of Units.frmStatusChange to run before this class is first
        /// used.
        /// </summary>
        static TfrmStatusChange()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.frmStatusChange).TypeHandle);
        }
        #endregion
        /// <summary>
        /// Sets only the object space; no hire is attached and no tree is built.
        /// </summary>
        public TfrmStatusChange(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
        {
            InitializeComponent();
        }
        #region Fields
        /// <summary>
        /// Either "PICKUP" or "RETURN". It is written into each new status, compared against
        /// existing statuses in PreviouslyChecked, and picks the messages and checks in the
        /// handlers.
        /// </summary>
        internal string FStatusType;
        /// <summary>
        /// True only during tree construction in the main constructor.
        /// </summary>
        internal bool FLoading;
        #endregion
        #region Functions Declarations
        /// <summary>
        /// Only item-level nodes, two levels under the root, create statuses; checked member and
        /// hire nodes add nothing themselves. Red nodes are skipped because they already carry this
        /// status, so pressing OK twice does not duplicate them.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (this.CheckStaffCode()) {
                CoreClassesUnit.HiredItemStatus xStatus0;
                CoreClassesUnit.Hire xHire = rhRoot.Element.AsObject as CoreClassesUnit.Hire;
                TreeNode xEntireHireNode = this.tvHireMembersItems.Nodes[0];
                foreach (TreeNode xNode0 in xEntireHireNode.Nodes) {
                    foreach (TreeNode xNode1 in xNode0.Nodes) {
                        if (xNode1.Checked && !(xNode1.ForeColor == Color.Red)) {
                            xStatus0 = new CoreClassesUnit.HiredItemStatus(this.EcoSpace);
                            xStatus0.StatusName = this.FStatusType;
                            xStatus0.ParentItem = ((CoreClassesUnit.HiredItem)(xNode1.Tag));
                            xStatus0.StatusChangeStaff = this.FStaff;
                            // The picker shows only a time, but its full Value, including its date
                            // part, is stored.
                            xStatus0.StatusDateTime = this.dtpStatus.Value;
                        }
                    }
                }
                // All new statuses are saved in one update before the return follow-ups, so the
                // bond dialog works against persisted data.
                this.EcoSpace.UpdateDatabase();
                if (this.FStatusType == "RETURN") {
                    // Compares dates with the whole-day Today; a hire due today is not reported
                    // late.
                    if (xHire.ReturnDate < DateTime.Today) {
                        EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox(("This Return is Late. It Was Due Back on " + xHire.ReturnDate.ToString("D")));
                    }
                    TBondAllocations xBonds = new TBondAllocations(this.EcoSpace, xHire);
                    xBonds.Caption = (("Bond Recorded for " + xHire.GroupNumber) + ": ") + xHire.GroupName;
                    xBonds.ShowDialog(this);
                }
                // The form closes only after a valid staff code; otherwise nothing is created and
                // the dialog stays open.
                this.Close();
            }
        }
        /// <summary>
        /// Checking or unchecking a hire or member node copies its state to every non-red child.
        /// Each child assignment raises BeforeCheck and AfterCheck again, so a hire check reaches
        /// members and then items, and any single child can still be refused.
        /// </summary>
        private void tvHireMembersItems_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if ((object.Equals(e.Node.Tag.GetType(), typeof(CoreClassesUnit.GroupMember))) || (object.Equals(e.Node.Tag.GetType(), typeof(CoreClassesUnit.Hire)))) {
                this.tvHireMembersItems.BeginUpdate();
                // Expands the whole branch so the operator sees which items the cascade changed.
                e.Node.ExpandAll();
                foreach (TreeNode xNode in e.Node.Nodes) {
                    if (!(xNode.ForeColor == Color.Red)) {
                        xNode.Checked = e.Node.Checked;
                    }
                }
                this.tvHireMembersItems.EndUpdate();
            }
        }
        /// <summary>
        /// Runs for unchecking as well as checking, since e.Node.Checked is never tested. Red nodes
        /// are always locked. A return is only checked against the hire's pickup date, while any
        /// other type goes through the balance and bond rules for the node's level.
        /// </summary>
        private void tvHireMembersItems_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (e.Node.ForeColor == Color.Red) {
                e.Cancel = true;
                if (this.FStatusType == "RETURN") {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("Item Has Already Been Returned");
                }
                else {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("Item Has Already Been Picked Up");
                }
            }
            else if (this.FStatusType == "RETURN") {
                // Applies to nodes at every level, and unlike the pickup rules it is not
                // suppressed while the tree is being built.
                if (((CoreClassesUnit.Hire)(this.rhRoot.Element.AsObject)).PickupDate.Date > DateTime.Today) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("Cannot Return This Hire Before the Pickup Date");
                    e.Cancel = true;
                }
            }
            else if (object.Equals(e.Node.Tag.GetType(), typeof(CoreClassesUnit.Hire))) {
                // Balances are rounded to two places before comparing, so 0.004 rounds to 0.00 and
                // does not block, while 0.005 rounds to 0.01 and does.
                if ((Math.Round(((CoreClassesUnit.Hire)(e.Node.Tag)).TotalBalance, 2) > 0) && !(this.FLoading)) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox((((("This Hire Still Has an Outstanding Balance of " + ((CoreClassesUnit.Hire)(e.Node.Tag)).TotalBalance.ToString("C")) + "\r\n") + "Cannot Pickup Hire Until it is Fully Paid.")));
                    e.Cancel = true;
                }
                // Both rules are tested independently, so an unpaid hire without a bond shows two
                // messages. After the bond dialog the change is still cancelled, and the user must
                // check the node again.
                if ((((CoreClassesUnit.Hire)(e.Node.Tag)).Bonds.Count == 0) && !(this.FLoading)) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("There Has Been No Bond Recorded for this Hire\r\nCannot Pickup Hire Until Bond Has Been Recorded.");
                    this.RecordBond(((CoreClassesUnit.Hire)(e.Node.Tag)));
                    e.Cancel = true;
                }
            }
            else if (object.Equals(e.Node.Tag.GetType(), typeof(CoreClassesUnit.GroupMember))) {
                // Same two rules as for the hire, applied to a single member's balance and bond.
                if ((Math.Round(((CoreClassesUnit.GroupMember)(e.Node.Tag)).BalanceOwing, 2) > 0) && !(this.FLoading)) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox((((("This Member Still Has an Outstanding Balance of " + ((CoreClassesUnit.GroupMember)(e.Node.Tag)).BalanceOwing.ToString("C")) + "\r\n") + "Cannot Pickup This Persons Items Until They Have Paid in Full.")));
                    e.Cancel = true;
                }
                if (((CoreClassesUnit.GroupMember)(e.Node.Tag)).GroupMemberBond == null && !(this.FLoading)) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("There Has Been No Bond Recorded for This Member\r\nCannot Pickup This Members Items Until Bond Has Been Recorded.");
                    // The bond dialog is opened for the member's whole hire, not for the member
                    // alone.
                    this.RecordBond(((CoreClassesUnit.GroupMember)(e.Node.Tag)).MemberHire);
                    e.Cancel = true;
                }
            }
            else if (object.Equals(e.Node.Tag.GetType(), typeof(CoreClassesUnit.HiredItem))) {
                // An item is judged by the member who hired it, so every item of an unpaid member
                // is blocked the same way.
                if ((Math.Round(((CoreClassesUnit.HiredItem)(e.Node.Tag)).ItemMember.BalanceOwing, 2) > 0) && !(this.FLoading)) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox((((("This Member Still Has an Outstanding Balance of " + ((CoreClassesUnit.HiredItem)(e.Node.Tag)).ItemMember.BalanceOwing.ToString("C")) + "\r\n") + "Cannot Pickup This Persons Items Until They Have Paid in Full.")));
                    e.Cancel = true;
                }
                if (((CoreClassesUnit.HiredItem)(e.Node.Tag)).ItemMember.GroupMemberBond == null && !(this.FLoading)) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("There Has Been No Bond Recorded for This Member\r\nCannot Pickup This Members Items Until Bond Has Been Recorded.");
                    this.RecordBond(((CoreClassesUnit.HiredItem)(e.Node.Tag)).ItemMember.MemberHire);
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// The tooltip text depends only on whether the node under the mouse is checked. It is set
        /// only when the current tooltip is empty, and any other case resets it to empty. Red nodes
        /// and nodes checked in this session get the same text.
        /// </summary>
        private void tvHireMembersItems_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeNode xEntireHireTreeNode = this.tvHireMembersItems.GetNodeAt(e.X, e.Y);
            if (xEntireHireTreeNode != null) {
                if (xEntireHireTreeNode.Checked && this.ToolTip1.GetToolTip(this.tvHireMembersItems) == "") {
                    if (this.FStatusType == "RETURN") {
                        this.ToolTip1.SetToolTip(this.tvHireMembersItems, "Item Has Already Been Returned");
                    }
                    else {
                        this.ToolTip1.SetToolTip(this.tvHireMembersItems, "Item Has Already Been Picked Up");
                    }
                }
                else {
                    this.ToolTip1.SetToolTip(this.tvHireMembersItems, "");
                }
            }
            else {
                this.ToolTip1.SetToolTip(this.tvHireMembersItems, "");
            }
            // Pumps pending window messages on every mouse move so the tooltip change is processed
            // immediately.
            Application.DoEvents();
        }
        /// <summary>
        /// Enter triggers a two-stage lookup over unchecked item nodes. It first matches the exact
        /// barcode object scanned for each hired item; if that finds none, it tries the stock item
        /// the text resolves to. Checking a found node still goes through BeforeCheck, which may
        /// refuse it.
        /// </summary>
        private void txtBarcode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            sbyte iBarcodeFound;
            TreeNode xBarcodeHired = null;
            if (e.KeyCode == Keys.Enter) {
                if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.LiteVersion) {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("Barcodes Are Not Available in the Lite Version");
                }
                else {
                    var xBarcode = EvsaTo.JaldeNo.Units.frmMain.Utility.GetBarcodeFromBarcodeNumber(this.txtBarcode.Text);
                    if (xBarcode != null) {
                        iBarcodeFound = 0;
                        var xEntireHire = this.tvHireMembersItems.Nodes[0];
                        foreach (TreeNode xMemberNode in xEntireHire.Nodes) {
                            foreach (TreeNode xItemNode in xMemberNode.Nodes) {
                                // Every node under a member is cast to HiredItem; this holds
                                // because the constructor only adds hired items at that level.
                                if ((xItemNode.Checked == false) && object.Equals(((CoreClassesUnit.HiredItem)(xItemNode.Tag)).BarcodeScanned, xBarcode)) {
                                    xBarcodeHired = xItemNode;
                                    iBarcodeFound += 1;
                                }
                            }
                        }
                        // A single match is checked and ends the handler. A count of zero, or an
                        // unknown barcode, falls through to the stock-item search.
                        if (iBarcodeFound == 1) {
                            xBarcodeHired.Checked = true;
                            this.txtBarcode.Text = "";
                            return;
                        }
                        else if (iBarcodeFound > 1) {
                            EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("More Than One Person Hired This Item\r\nOR There are Mutliple Units\r\nPlease Select Person / Item Combination Manually");
                            this.txtBarcode.Text = "";
                            return;
                        }
                    }
                    // This lookup may open a size prompt and shows its own error when nothing is
                    // found, so a null result here gets no further message.
                    var xStockItem = GetStockItemFromBarcode(this.txtBarcode.Text);
                    if (xStockItem != null) {
                        iBarcodeFound = 0;
                        var xEntireHire = this.tvHireMembersItems.Nodes[0];
                        foreach (TreeNode xMemberNode in xEntireHire.Nodes) {
                            foreach (TreeNode xItemNode in xMemberNode.Nodes) {
                                // Matching by stock item finds identical units. For example, two
                                // members each hiring the same size of the same stock give a count
                                // of 2 and the manual-selection error.
                                if ((xItemNode.Checked == false) && object.Equals(((CoreClassesUnit.HiredItem)(xItemNode.Tag)).HiredStockItem, xStockItem)) {
                                    xBarcodeHired = xItemNode;
                                    iBarcodeFound += 1;
                                }
                            }
                        }
                        if (iBarcodeFound == 1) {
                            xBarcodeHired.Checked = true;
                        }
                        else if (iBarcodeFound == 0) {
                            EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("There Are No Unprocessed Items Matching This Barcode");
                        }
                        else if (iBarcodeFound > 1) {
                            EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("More Than One Person Hired This Item\r\nOR There are Mutliple Units\r\nPlease Select Person / Item Combination Manually");
                        }
                    }
                    // The text box is cleared on every Enter path outside the lite version,
                    // whatever the outcome.
                    this.txtBarcode.Text = "";
                }
            }
        }
        /// <summary>
        /// Offers the hire's comments once when the form loads; the comments window is opened
        /// modelessly, so the status dialog stays usable.
        /// </summary>
        private void TfrmStatusChange_Load(object sender, System.EventArgs e)
        {
            var xHire = ((CoreClassesUnit.Hire)rhRoot.Element.AsObject);
            if (xHire.Comments.Count > 0) {
                if (EvsaTo.JaldeNo.Units.uUtilities.GraniteYesNoBox("This Hire Has Comments. Show Them Now?")) {
                    TfrmComments xComments = new TfrmComments(this.EcoSpace, ((CoreClassesUnit.Hire)xHire));
                    xComments.Show(this);
                }
            }
        }

	    #endregion
	    protected override void Dispose(bool Disposing)
	    {
		    if (Disposing && components != null) {
				    components.Dispose();
		    }
		    base.Dispose(Disposing);
	    }

	    /// <summary>
	    /// Tries the text as an item barcode, then as a stock code. A non-stock or unsized stock
	    /// gives its first item, Items[0]. A sized stock asks for a size and takes the first item
	    /// whose size text matches exactly. Cancelling, entering an empty size or matching no size
	    /// leaves the result null, which shows an error before returning.
	    /// </summary>
	    internal CoreClassesUnit.StockItem GetStockItemFromBarcode(string aBarcodeNumber)
	    {
	        CoreClassesUnit.StockItem xStockItem;
	        CoreClassesUnit.Stock xStock;
	        CoreClassesUnit.StockItem functionResult = null;

	        xStockItem = EvsaTo.JaldeNo.Units.frmMain.Utility.GetStockItemFromBarcode(aBarcodeNumber);
	        if (xStockItem == null) {
	            xStock = EvsaTo.JaldeNo.Units.frmMain.Utility.GetStockFromStockcode(aBarcodeNumber);
	            if (xStock != null) {
	                if (xStock.NonStockItem || ! xStock.Sized) {
	                    xStockItem = xStock.Items[0];
	                }
	                else {
	                    TAskSize xAskSize = new TAskSize();
	                    if (xAskSize.ShowDialog() == DialogResult.OK) {
	                        string sSize;
	                        sSize = xAskSize.NewSize;
	                        if (sSize.Length > 0) {
	                            for (int iCtr = 0; iCtr <= xStock.Items.Count - 1; iCtr++) {
	                                if (xStock.Items[iCtr].ItemSize == sSize) {
	                                    xStockItem = xStock.Items[iCtr];
	                                    break;
	                                }
	                            }
	                        }
	                    }
	                    // The size dialog is disposed on every path once its answer is read.
	                    xAskSize.Dispose();
	                }
	            }
	        }
	        functionResult = xStockItem;
	        if (xStockItem == null) {
	            EvsaTo.JaldeNo.Units.uUtilities.GraniteErrorBox("No StockItem Found for this Barcode Number");
	        }

	        return functionResult;
	    }
	    /// <summary>
	    /// True when any existing status of the item has the same name as FStatusType; the loop
	    /// does not stop at the first hit, but the result is the same.
	    /// </summary>
	    internal bool PreviouslyChecked(CoreClassesUnit.HiredItem aHiredItem)
	    {
		    bool functionResult = false;
		    int iCtr;
		    for (iCtr = 0; iCtr <= aHiredItem.HiredItemStatuses.Count - 1; iCtr++) {
			    if (aHiredItem.HiredItemStatuses[iCtr].StatusName == this.FStatusType) {
				    functionResult = true;
			    }
		    }
		    return functionResult;
	    }

	    /// <summary>
	    /// Opens the bond/payment dialog modally with the current staff member. Callers cancel the
	    /// pending check afterwards, so the new bond only takes effect on the next attempt.
	    /// </summary>
	    internal void RecordBond(CoreClassesUnit.Hire aHire)
	    {
		    TPaymentBondMethod xForm;
		    xForm = new TPaymentBondMethod(this.EcoSpace, aHire, this.FStaff);
		    xForm.ShowDialog(this);
	    }
	    /// <summary>
	    /// The OCL expression yields one category entry per unreturned stock item, sorted by name,
	    /// so repeats sit next to each other. The loop counts runs of equal names. For example,
	    /// Jackets, Jackets, Shirts gives "Jackets X 2" then "Shirts X 1".
	    /// </summary>
	    internal void LoadCategorySummary()
	    {
		    this.ehRoot.Expression = "self.Members.MemberItems->select((not returned) and (not HiredStockItem.ParentStock.NonStockItem)).HiredStockitem.ParentStock.StockCategory->orderby(CategoryName)";
		    if (this.ehRoot.Element.GetAsCollection().Count > 0) {
			    int iCategoryCount;
			    CoreClassesUnit.Category xCat0;
			    CoreClassesUnit.Category xCat1;
			    bool bFinish;
			    int iCtr;
			    iCategoryCount = 1;
			    for (iCtr = 0; iCtr <= this.ehRoot.Element.GetAsCollection().Count - 1; iCtr++) {
				    bFinish = false;
				    xCat0 = ((CoreClassesUnit.Category)(this.ehRoot.Element.GetAsCollection()[iCtr].AsObject));
				    // Compares each entry with the next; a different name ends the current run and
				    // is written out before the count resets to 1.
				    if (iCtr < this.ehRoot.Element.GetAsCollection().Count - 1) {
					    xCat1 = ((CoreClassesUnit.Category)(this.ehRoot.Element.GetAsCollection()[iCtr + 1].AsObject));
					    if (xCat0.CategoryName == xCat1.CategoryName) {
						    iCategoryCount++;
					    }
					    else {
						    bFinish = true;
					    }
				    }
				    // The last entry always ends its run, so the final category is written even
				    // when it repeats the previous one.
				    if (iCtr == this.ehRoot.Element.GetAsCollection().Count - 1) {
					    bFinish = true;
				    }
				    if (bFinish) {
					    this.lbSummary.Items.Add(((xCat0.CategoryName + " X ") + iCategoryCount.ToString()));
					    iCategoryCount = 1;
				    }
			    }
		    }
		    else {
			    // With nothing unreturned the list is emptied instead of being filled.
			    this.lbSummary.Items.Clear();
		    }
	    }
    }
	#endregion
}
