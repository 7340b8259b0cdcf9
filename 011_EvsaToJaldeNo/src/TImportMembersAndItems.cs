/*
 * Copies chosen group members and their hired items from an earlier hire into a new one. The
 * three-argument constructor builds a checkbox tree with the hire as root, one node per member and
 * one per item, each node's Tag holding its domain object. Checking a hire or member node passes
 * the check down to its children. OK walks the checked nodes, creates new members, items, snow or
 * suit details and bonds in the EcoSpace, saves, checks item availability and saves again. For
 * older bookings it then runs CheckMemberDetails, which steps through the per-member edit forms
 * and closes the dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
  public class TImportMembersAndItems : TEcoDialog
  {
    private IContainer components;
    private TreeView tvHireMembersItems;
    private Label Label1;
    /// <summary>
    /// Source hire and target hire. Only the three-argument constructor sets them, and btnOK_Click
    /// and CheckMemberDetails dereference both, so the other constructors leave the dialog unable
    /// to import.
    /// </summary>
    internal CoreClassesUnit.Hire OldHire;
    internal CoreClassesUnit.Hire NewHire;

    private void InitializeComponent()
    {
      this.tvHireMembersItems = new TreeView();
      this.Label1 = new Label();
      ((ISupportInitialize)(this.sbPanel1)).BeginInit();
      ((ISupportInitialize)(this.sbPanel2)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.btnOK.Location = new Point(139, 304);
      this.btnOK.Name = "btnOK";
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnCancel.Location = new Point(251, 304);
      this.btnCancel.Name = "btnCancel";
      // 
      // sbStatus
      // 
      this.sbStatus.Location = new Point(0, 344);
      this.sbStatus.Name = "sbStatus";
      this.sbStatus.Size = new Size(464, 22);
      // 
      // tvHireMembersItems
      // 
      this.tvHireMembersItems.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.tvHireMembersItems.CheckBoxes = true;
      this.tvHireMembersItems.FullRowSelect = true;
      this.tvHireMembersItems.ImageIndex = -1;
      this.tvHireMembersItems.Location = new Point(8, 32);
      this.tvHireMembersItems.Name = "tvHireMembersItems";
      this.tvHireMembersItems.SelectedImageIndex = -1;
      this.tvHireMembersItems.Size = new Size(448, 256);
      this.tvHireMembersItems.TabIndex = 8;
      this.tvHireMembersItems.AfterCheck += new TreeViewEventHandler(this.tvHireMembersItems_AfterCheck);
      // 
      // Label1
      // 
      this.Label1.Location = new Point(16, 8);
      this.Label1.Name = "Label1";
      this.Label1.Size = new Size(440, 23);
      this.Label1.TabIndex = 9;
      this.Label1.Text = "Uncheck Any Members or Items Not to Import";
      // 
      // TImportMembersAndItems
      // 
      this.AcceptButton = null;
      this.AutoScaleBaseSize = new Size(5, 13);
      this.ClientSize = new Size(464, 366);
      this.Controls.Add(this.Label1);
      this.Controls.Add(this.tvHireMembersItems);
      this.Name = "TImportMembersAndItems";
      this.StatusText = "TEcoDialog";
      this.Text = "Import Members and Items from Hire";
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.sbStatus, 0);
      this.Controls.SetChildIndex(this.tvHireMembersItems, 0);
      this.Controls.SetChildIndex(this.Label1, 0);
      ((ISupportInitialize)(this.sbPanel1)).EndInit();
      ((ISupportInitialize)(this.sbPanel2)).EndInit();
      this.ResumeLayout(false);
    }

    public TImportMembersAndItems()
    {
      InitializeComponent();
    }

    public TImportMembersAndItems(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
    {
      InitializeComponent();
    }

    public TImportMembersAndItems(IHireEcoSpace aEcoSpace, CoreClassesUnit.Hire aOldHire, CoreClassesUnit.Hire aNewHire) : base(aEcoSpace)
    {
      InitializeComponent();
      OldHire = aOldHire;
      NewHire = aNewHire;
      // Redraw is suspended while nodes are added and resumed by the EndUpdate at the end of the
      // constructor.
      tvHireMembersItems.BeginUpdate();

      TreeNode hireNode = tvHireMembersItems.Nodes.Add("Entire Hire");
      // Tags carry the domain objects that btnOK_Click casts back and that the AfterCheck handler
      // tests by type.
      hireNode.Tag = aOldHire;

      int memberCount = ((ICollection)aOldHire.Members).Count;
      for (int memberIndex = 0; memberIndex < memberCount; memberIndex++)
      {
        CoreClassesUnit.GroupMember member = aOldHire.Members[memberIndex];
        TreeNode memberNode = hireNode.Nodes.Add(member.MemberCustomer.FullName);
        memberNode.Tag = member;

        int itemCount = ((ICollection)member.MemberItems).Count;
        for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
        {
          CoreClassesUnit.HiredItem item = member.MemberItems[itemIndex];
          // Items whose stock belongs to a Package or RetailStock get no node, so they can never
          // be selected for import.
          if (!(item.HiredStockItem.ParentStock is CoreClassesUnit.Package) && !(item.HiredStockItem.ParentStock is CoreClassesUnit.RetailStock))
          {
            TreeNode itemNode = memberNode.Nodes.Add(string.Concat(item.HiredStockItem.ParentStock.StockDescription, " ", item.HiredStockItem.ItemSize));
            itemNode.Tag = item;
          }
        }
        memberNode.Expand();
      }

      // Setting Checked here raises AfterCheck, which checks every member node, and each of those
      // checks its items, so everything starts selected.
      hireNode.Checked = true;
      hireNode.Expand();
      tvHireMembersItems.EndUpdate();
    }

    protected override void Dispose(bool Disposing)
    {
      if (Disposing && components != null)
        components.Dispose();
      base.Dispose(Disposing);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Asked once, before the loop, and applied to every imported member that has a bond.
      bool importBonds = false;
      if (Units.uUtilities.GraniteYesNoBox("Import Bond Details From Previous Hire?"))
        importBonds = true;

      // Only member and item nodes decide what is copied; the root's own checked state is never
      // read.
      TreeNode hireNode = tvHireMembersItems.Nodes[0];
      foreach (TreeNode memberNode in hireNode.Nodes)
      {
        // An unchecked member skips all its items too, even if the user rechecked some of them
        // afterwards.
        if (!memberNode.Checked)
          continue;

        CoreClassesUnit.GroupMember oldMember = memberNode.Tag as CoreClassesUnit.GroupMember;
        CoreClassesUnit.GroupMember newMember = new CoreClassesUnit.GroupMember(EcoSpace);
        newMember.MemberHire = NewHire;
        newMember.MemberCustomer = oldMember.MemberCustomer;
        newMember.UseAdultPrice = oldMember.UseAdultPrice;
        // The old member's responsibility link is pointed at the new hire rather than at the old
        // one.
        if (oldMember.ResponsibleFor != null)
          newMember.ResponsibleFor = NewHire;

        // FormalWearHire picks which detail is copied: suit details, or else skier and boarder
        // details.
        if (Units.frmMain.SystemDefaults.FormalWearHire)
        {
          if (oldMember.SuitDetail != null)
          {
            SnowClassesUnit.SuitDetails newSuit = new SnowClassesUnit.SuitDetails(EcoSpace);
            SnowClassesUnit.SuitDetails oldSuit = oldMember.SuitDetail as SnowClassesUnit.SuitDetails;
            newSuit.Clone(oldSuit);
            newMember.SuitDetail = newSuit;
          }
        }
        else
        {
          if (oldMember.MemberSkier != null)
          {
            SnowClassesUnit.Skier newSkier = new SnowClassesUnit.Skier(EcoSpace);
            SnowClassesUnit.Skier oldSkier = oldMember.MemberSkier as SnowClassesUnit.Skier;
            newSkier.Clone(oldSkier);
            newMember.MemberSkier = newSkier;
            // The skier form is created only to compute DIN for the cloned skier and is disposed
            // without being shown.
            TfrmNewSkier skierForm = new TfrmNewSkier(EcoSpace, newMember);
            skierForm.CalculateDIN(newSkier);
            skierForm.Dispose();
          }
          if (oldMember.MemberBoarder != null)
          {
            SnowClassesUnit.Boarder newBoarder = new SnowClassesUnit.Boarder(EcoSpace);
            SnowClassesUnit.Boarder oldBoarder = oldMember.MemberBoarder as SnowClassesUnit.Boarder;
            newBoarder.Clone(oldBoarder);
            newMember.MemberBoarder = newBoarder;
          }
        }

        foreach (TreeNode itemNode in memberNode.Nodes)
        {
          if (!itemNode.Checked)
            continue;

          CoreClassesUnit.HiredItem oldItem = itemNode.Tag as CoreClassesUnit.HiredItem;
          CoreClassesUnit.HiredItem newItem = new CoreClassesUnit.HiredItem(EcoSpace);
          newItem.ItemMember = newMember;
          newItem.HiredStockItem = oldItem.HiredStockItem;
          // A pickup is created only when the new hire's pickup date is today or earlier and
          // AutoPickup is on.
          if (NewHire.PickupDate.Date <= DateTime.Today && Units.frmMain.SystemDefaults.AutoPickup)
            newItem.AutoCreatePickup();
        }

        // Pricing runs after the checked items are attached, so it covers exactly the imported
        // items.
        newMember.CalculatePrice(Units.frmMain.SystemDefaults.UseExtraDays, Units.frmMain.SystemDefaults.UseInAdditionToPackagePrice);

        if (importBonds && oldMember.GroupMemberBond != null)
        {
          FinanceClassesUnit.MemberBond oldBond = oldMember.GroupMemberBond as FinanceClassesUnit.MemberBond;
          FinanceClassesUnit.MemberBond newBond = new FinanceClassesUnit.MemberBond(EcoSpace);
          newBond.MemberBondType = oldBond.MemberBondType;
          newBond.ParentHire = NewHire;
          // Date and staff come from now and the new hire. From the old bond only its type and, by
          // type, card details, amount source or details text are carried.
          newBond.BondDate = DateTime.Now;
          newBond.BondStaff = NewHire.Staff;
          newMember.GroupMemberBond = newBond;

          if (newBond.MemberBondType.IsCreditCardNumber)
          {
            if (oldBond.CardDetails != null)
            {
              FinanceClassesUnit.CreditCardDetails cardDetails = new FinanceClassesUnit.CreditCardDetails(EcoSpace);
              cardDetails.NameOnCard = oldBond.CardDetails.NameOnCard;
              cardDetails.CardNumber = oldBond.CardDetails.CardNumber;
              cardDetails.Expiry = oldBond.CardDetails.Expiry;
              cardDetails.ID = oldBond.CardDetails.ID;
              cardDetails.CardType = oldBond.CardDetails.CardType;
              newBond.CardDetails = cardDetails;
            }
            else
            {
              Units.uUtilities.GraniteInfoBox("Previous Credit Card details were deleted, can't be imported");
            }
          }
          else if (newBond.MemberBondType.IsCash)
          {
            // The amount is read from the new member after CalculatePrice, not copied from the old
            // bond.
            newBond.BondAmount = newMember.MemberBond;
          }
          else
          {
            newBond.BondDetails = oldBond.BondDetails;
          }
        }
      }

      // Saved before the availability check. A failed check is only reported, not rolled back, and
      // the second save follows it.
      EcoSpace.UpdateDatabase();
      try
      {
        NewHire.CheckItemAvailability();
      }
      catch (Exception ex)
      {
        Units.uUtilities.GraniteInfoBox(ex.Message);
      }
      EcoSpace.UpdateDatabase();

      // Whole days since the old booking. With a booking 40 days ago and a threshold of 30, 40 >
      // 30 triggers the checks; exactly 30 does not.
      TimeSpan sinceBooking = DateTime.Today - OldHire.BookingDate;
      if (sinceBooking.Days > Units.frmMain.SystemDefaults.AskForCustomerConfirmationDays)
        CheckMemberDetails();
    }

    private void tvHireMembersItems_AfterCheck(object sender, TreeViewEventArgs e)
    {
      // The exact Tag type is compared, so only hire and member nodes cascade; toggling an item
      // node affects nothing else. Each child's Checked assignment raises this handler again, so a
      // hire check reaches items through its members.
      if (e.Node.Tag.GetType() == typeof(CoreClassesUnit.GroupMember) || e.Node.Tag.GetType() == typeof(CoreClassesUnit.Hire))
      {
        tvHireMembersItems.BeginUpdate();
        e.Node.ExpandAll();
        foreach (TreeNode childNode in e.Node.Nodes)
          childNode.Checked = e.Node.Checked;
        tvHireMembersItems.EndUpdate();
      }
    }

    internal void CheckMemberDetails()
    {
      int snowCount = 0;
      int suitCount = 0;
      // One customer form is reused for every member being confirmed.
      TfrmNewCustomer customerForm = new TfrmNewCustomer(EcoSpace);

      // Snow and suit counts are gathered for every member, whether or not member details are
      // confirmed.
      bool confirmMembers = Units.uUtilities.GraniteYesNoBox("Confirm Details of Each Member?");
      {
        int memberCount = ((ICollection)NewHire.Members).Count;
        for (int index = 0; index < memberCount; index++)
        {
          CoreClassesUnit.GroupMember member = NewHire.Members[index];
          if (member.MemberSkier != null || member.MemberBoarder != null)
            snowCount++;
          if (member.SuitDetail != null)
            suitCount++;
          // The snow and suit counts above are taken before this skip, so they stay complete when
          // confirmation is declined.
          if (!confirmMembers)
            continue;
          customerForm.SetCustomer(member.MemberCustomer);
          customerForm.ShowDialog(this);
        }
      }

      // The skier and boarder question is asked only when at least one new member has a skier or
      // boarder.
      if (snowCount > 0 && Units.uUtilities.GraniteYesNoBox("Check Settings for Each Skier / Boarder?"))
      {
        int memberCount = ((ICollection)NewHire.Members).Count;
        for (int index = 0; index < memberCount; index++)
        {
          CoreClassesUnit.GroupMember member = NewHire.Members[index];
          if (member.MemberBoarder != null)
          {
            TfrmNewBoarder boarderForm = new TfrmNewBoarder(EcoSpace, member.MemberBoarder as SnowClassesUnit.Boarder);
            boarderForm.ShowDialog(this);
          }
          if (member.MemberSkier != null)
          {
            TfrmNewSkier skierForm = new TfrmNewSkier(EcoSpace, member.MemberSkier as SnowClassesUnit.Skier);
            skierForm.ShowDialog(this);
            // For example, with MaximumAgeForChild 12 and SkierAge 10, the member switches to
            // child price and is saved at once. Nothing here switches a member back to adult
            // price.
            if (Units.frmMain.SystemDefaults.ChildPriceFromDIN && skierForm.SkierAge < Units.frmMain.SystemDefaults.MaximumAgeForChild)
            {
              member.UseAdultPrice = false;
              EcoSpace.UpdateDatabase();
            }
          }
        }
      }

      // Measurements are offered only when some member has suit details.
      if (suitCount > 0 && Units.uUtilities.GraniteYesNoBox("Check Measurements for Each Customer?"))
      {
        int memberCount = ((ICollection)NewHire.Members).Count;
        for (int index = 0; index < memberCount; index++)
        {
          CoreClassesUnit.GroupMember member = NewHire.Members[index];
          if (member.SuitDetail != null)
          {
            TSuitDetailsForm suitForm = new TSuitDetailsForm(EcoSpace, member.SuitDetail as SnowClassesUnit.SuitDetails);
            suitForm.ShowDialog(this);
          }
        }
      }

      // Closing happens here, after every prompt, so it is reached only on the path where
      // btnOK_Click calls CheckMemberDetails.
      this.Close();
    }
  }
}
