/*
 * Offers a dialog that lets a hire member reuse items from the same customer's other hires. The
 * three-argument constructor fills a checkbox tree with three levels. The root is the customer.
 * Under it is one node per other group member that has items, with that GroupMember in Tag. Under
 * each of those is one node per hired item whose stock is neither a Package nor RetailStock, with
 * the HiredItem in Tag. Checking a member node checks all its items. On OK, each checked item
 * becomes a new HiredItem on FGroupMember, measurements are copied across where needed, and the
 * price is recalculated and saved.
 */
namespace EvsaTo.JaldeNo {
	using Units;

	using Elrevia.Delphi;
	
	[TUnitName("EvsaTo.JaldeNo.ImportSingleMemberAndItems")]
	public class TImportSingleMemberAndItems : TEcoDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView tvHireMembersItems;
		private System.Windows.Forms.Label Label1;
		/// <summary>
		/// The member that receives the imported items. Only the three-argument constructor sets
		/// it, and btnOK_Click depends on it.
		/// </summary>
		internal CoreClassesUnit.GroupMember FGroupMember;

		private void InitializeComponent()
		{
			this.tvHireMembersItems = new System.Windows.Forms.TreeView();
			this.Label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnOK.Location = new System.Drawing.Point(139, 304);
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ky
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.Location = new System.Drawing.Point(251, 304);
			this.btnCancel.Name = "btnCancel";
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 344);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(464, 22);
			this.sbPanel3.Text = "TEcoDialog";
			this.sbPanel3.Width = 248;
			// 
			// tvHireMembersItems
			// 
			this.tvHireMembersItems.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tvHireMembersItems.CheckBoxes = true;
			this.tvHireMembersItems.FullRowSelect = true;
			this.tvHireMembersItems.ImageIndex = -1;
			this.tvHireMembersItems.Location = new System.Drawing.Point(8, 32);
			this.tvHireMembersItems.Name = "tvHireMembersItems";
			this.tvHireMembersItems.SelectedImageIndex = -1;
			this.tvHireMembersItems.Size = new System.Drawing.Size(448, 256);
			this.tvHireMembersItems.TabIndex = 8;
			this.tvHireMembersItems.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvHireMembersItems_AfterCheck);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(16, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(440, 23);
			this.Label1.TabIndex = 9;
			this.Label1.Text = "Check any items to import";
			// 
			// TImportSingleMemberAndItems
			// 
			this.AcceptButton = null;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 366);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.tvHireMembersItems);
			this.Name = "TImportSingleMemberAndItems";
			this.StatusText = "TEcoDialog";
			this.Text = "Import Items from Previous Hires";
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.tvHireMembersItems, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);
		}

		public TImportSingleMemberAndItems()
		{
			InitializeComponent();
		}

		public TImportSingleMemberAndItems(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}

		public TImportSingleMemberAndItems(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aGroupMember) : base(aEcoSpace)
		{
			InitializeComponent();
			FGroupMember = aGroupMember;
			CoreClassesUnit.GroupMember tmpHire;
			System.Windows.Forms.TreeNode tmpHireTreeNode;
			// Lists every group member linked to this member's customer, including aGroupMember
			// itself, which the reference check below skips.
			CoreClassesUnit.IGroupMemberList tmpMember = aGroupMember.MemberCustomer.GroupMember;
			tvHireMembersItems.BeginUpdate();
			tmpHireTreeNode = tvHireMembersItems.Nodes.Add("Hires for " + aGroupMember.MemberCustomer.FullName);
			{
				int upto21 = tmpMember.Count - 1;
				int tmpIndex = 0;
				// The guard stops the do-while from running once when the list is empty, where
				// upto21 is -1.
				if (tmpIndex <= upto21) do
				{
					tmpHire = tmpMember[tmpIndex];
					// Members with no items are left out, so the tree offers no branch for them.
					if (tmpHire != aGroupMember && tmpHire.MemberItems.Count > 0)
					{
						System.Windows.Forms.TreeNode tmpMemberNode = tmpHireTreeNode.Nodes.Add(tmpHire.MemberHire.GroupNumber + " " + tmpHire.MemberHire.GroupName + " " + tmpHire.MemberHire.PickupDate.ToString("D"));
						tmpMemberNode.Tag = tmpHire;
						{
							int upto22 = tmpHire.MemberItems.Count - 1;
							int tmpIndex2 = 0;
							if (tmpIndex2 <= upto22) do
							{
								CoreClassesUnit.HiredItem childrenHire = tmpHire.MemberItems[tmpIndex2];
								// Package and retail stock lines are not offered for import. Other
								// items keep their HiredItem in Tag for btnOK_Click.
								if (!(childrenHire.HiredStockItem.ParentStock is CoreClassesUnit.Package) && !(childrenHire.HiredStockItem.ParentStock is CoreClassesUnit.RetailStock))
								{
									System.Windows.Forms.TreeNode tmpItemNode = tmpMemberNode.Nodes.Add(childrenHire.HiredStockItem.ParentStock.StockDescription + " " + childrenHire.HiredStockItem.ItemSize);
									tmpItemNode.Tag = childrenHire;
								}
								tmpIndex2++;
							} while (tmpIndex2 != upto22 + 1);
						}
						tmpMemberNode.Expand();
					}
					tmpIndex++;
				} while (tmpIndex != upto21 + 1);
			}
			tmpHireTreeNode.Expand();
			tvHireMembersItems.EndUpdate();
		}

		/// <summary>
		/// Runs the type initializer of the matching Units class, so its static setup is done
		/// before this dialog is used.
		/// </summary>
		static TImportSingleMemberAndItems()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.ImportSingleMemberAndItems).TypeHandle);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Compared with the AutoPickup default, so auto pickup happens only when that setting
			// is true.
			bool AutoPickupInt = true;
			CoreClassesUnit.StockItem tmpStockItem;
			CoreClassesUnit.HiredItem tmpMemberItem, tmpHiredItem;
			CoreClassesUnit.GroupMember tmpParentMember;
			System.Collections.IEnumerator tmpIti, tmpJti;
			System.Windows.Forms.TreeNode tmpRootNode;
			CoreClassesUnit.Category tmpCategory;
			SnowClassesUnit.Skier tmpSkier, tmpParentSkier;
			SnowClassesUnit.Boarder tmpBoarder, tmpParentBoarder;
			SnowClassesUnit.SuitDetails tmpSuitDetails, tmpBaseSuitDetails;
			EvsaTo.JaldeNo.TfrmNewSkier tmpForm;
			bool tmpChanged;
			System.Text.StringBuilder tmpNotAvailable = new System.Text.StringBuilder();
			tmpChanged = false;
			// Only the item nodes two levels below the root are read. A member node's own check
			// state is ignored; it matters only by cascading to its items through
			// tvHireMembersItems_AfterCheck.
			tmpRootNode = tvHireMembersItems.Nodes[0];
			tmpIti = tmpRootNode.Nodes.GetEnumerator();
			tmpIti.Reset();
			while (tmpIti.MoveNext())
			{
				tmpParentMember = (tmpIti.Current as System.Windows.Forms.TreeNode).Tag as CoreClassesUnit.GroupMember;
				tmpJti = (tmpIti.Current as System.Windows.Forms.TreeNode).Nodes.GetEnumerator();
				tmpJti.Reset();
				while (tmpJti.MoveNext())
				if ((tmpJti.Current as System.Windows.Forms.TreeNode).Checked)
				{
					tmpMemberItem = (tmpJti.Current as System.Windows.Forms.TreeNode).Tag as CoreClassesUnit.HiredItem;
					tmpStockItem = tmpMemberItem.HiredStockItem;
					// With pre-bookings on, an item with no unit free from this hire's pickup date
					// to its return date is skipped and listed in the message shown after the
					// loop.
					if ((EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PreBookings) && tmpStockItem.QuantityAvailableForPeriod(FGroupMember.MemberHire.PickupDate, FGroupMember.MemberHire.ReturnDate) < 1)
					{
						tmpNotAvailable.Append(tmpStockItem.ParentStock.StockDescription + " " + tmpStockItem.ItemSize + "\r\n");
						continue;
					}
					else
					{
						tmpHiredItem = new CoreClassesUnit.HiredItem(EcoSpace);
						tmpHiredItem.ItemMember = FGroupMember;
						tmpHiredItem.HiredStockItem = tmpStockItem;
						// Items are marked picked up at once only when auto pickup is on and the
						// hire's pickup date is today or earlier. The time part of PickupDate is
						// dropped for the comparison.
						if (FGroupMember.MemberHire.PickupDate.Date <= System.DateTime.Today && EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AutoPickup == AutoPickupInt)
						{
							tmpHiredItem.AutoCreatePickup();
						}
						tmpChanged = true;
						tmpCategory = tmpHiredItem.HiredStockItem.ParentStock.StockCategory;
						// In formal wear mode, trouser or jacket items copy suit details.
						// Otherwise, boot items copy skier details and snowboard items copy
						// boarder details. A copy is made only when the receiving member has none
						// and the earlier member has some, so existing details are never replaced,
						// and later items of the same kind add nothing.
						if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FormalWearHire)
						{
							if ((tmpCategory.IsTrouser || tmpCategory.IsJacket) && FGroupMember.SuitDetail == null && tmpParentMember.SuitDetail != null)
							{
								tmpSuitDetails = new SnowClassesUnit.SuitDetails(EcoSpace);

                                tmpBaseSuitDetails = tmpParentMember.SuitDetail as SnowClassesUnit.SuitDetails;
								tmpSuitDetails.Clone(tmpBaseSuitDetails);
								FGroupMember.SuitDetail = tmpSuitDetails;
							}
						}
						else                                
						{
							if (tmpCategory.IsBoot && FGroupMember.MemberSkier == null && tmpParentMember.MemberSkier != null)
							{
								tmpSkier = new SnowClassesUnit.Skier(EcoSpace);
								tmpParentSkier = tmpParentMember.MemberSkier as SnowClassesUnit.Skier;
								tmpSkier.Clone(tmpParentSkier);
								FGroupMember.MemberSkier = tmpSkier;
								// A TfrmNewSkier is created only to run CalculateDIN on the cloned
								// skier, and is disposed right after.
								tmpForm = new EvsaTo.JaldeNo.TfrmNewSkier(EcoSpace, FGroupMember);
								tmpForm.CalculateDIN(tmpSkier);
								tmpForm.Dispose();
							}
							if (tmpCategory.IsSnowBoard && FGroupMember.MemberBoarder == null && tmpParentMember.MemberBoarder != null)
							{
								tmpBoarder = new SnowClassesUnit.Boarder(EcoSpace);
								tmpParentBoarder = tmpParentMember.MemberBoarder as SnowClassesUnit.Boarder;
								tmpBoarder.Clone(tmpParentBoarder);
								FGroupMember.MemberBoarder = tmpBoarder;
							}
						}				
					}
				}
			}
			if (tmpNotAvailable.Length > 0)
				EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("The Following Items Were Not Available:\r\n" + tmpNotAvailable.ToString());

			// Price recalculation and the database update run only if at least one item was added;
			// the dialog closes either way.
			if (tmpChanged)
			{
				FGroupMember.CalculatePrice(EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseExtraDays, EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseInAdditionToPackagePrice);
				EcoSpace.UpdateDatabase();
			}
			Close();
		}

		private void tvHireMembersItems_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Setting a child's Checked below raises this handler again for that child. Item nodes
			// hold a HiredItem and the root has no Tag, so only member nodes cascade and the
			// recursion stops after one level.
			if (e.Node.Tag != null && Equals(e.Node.Tag.GetType(), typeof(CoreClassesUnit.GroupMember)))
			{
				tvHireMembersItems.BeginUpdate();
				e.Node.ExpandAll();
				System.Collections.IEnumerator tmpIti = e.Node.Nodes.GetEnumerator();
				tmpIti.Reset();
				while (tmpIti.MoveNext())
					(tmpIti.Current as System.Windows.Forms.TreeNode).Checked = e.Node.Checked;
				tvHireMembersItems.EndUpdate();
			}
		}
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(Disposing);
		}
	}
}
