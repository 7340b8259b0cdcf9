/*
 * Shows a hire's bonds as a tree, with one top node per bond labelled by its bond type and child
 * nodes naming the group members that bond covers. The constructor that takes a Hire builds the
 * tree, decrypts any stored card number, card ID and name on card for display, and records in
 * HasCreditCardDetails whether any were found. On OK, if that flag is set, the user is asked
 * whether to delete the card details. Confirming deletes the details attached to card-type bonds
 * of the hire held in rhRoot, and then the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using EvsaTo.JaldeNo.Units;
using CoreClassesUnit;
using FinanceClassesUnit;
using Elrevia.Eco.Services;
using Microsoft.Win32;
using Elrevia.Data.Common;
using CryptoRC4;
using Elrevia.Data.Provider;
using System.Management;

namespace EvsaTo.JaldeNo
{
	[TUnitName("EvsaTo.JaldeNo.BondAllocations")]
	public class TBondAllocations : TEcoDialog
	{
		private IContainer components;
		private TreeView tvBondMembers;
		/// <summary>
		/// Only the hire constructor sets this; while it is false, OK closes without prompting.
		/// </summary>
		internal bool HasCreditCardDetails;

		private void InitializeComponent()
        {
			this.tvBondMembers = new System.Windows.Forms.TreeView();
			((ISupportInitialize)(this.sbPanel1)).BeginInit();
			((ISupportInitialize)(this.sbPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnOK.Location = new System.Drawing.Point(235, 376);
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ky
			// 
			this.btnCancel.Location = new System.Drawing.Point(235, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.Visible = false;
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 416);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(544, 22);
			// 
			// tvBondMembers
			// 
			this.tvBondMembers.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom);
			this.tvBondMembers.FullRowSelect = true;
			this.tvBondMembers.ImageIndex = -1;
			this.tvBondMembers.Location = new System.Drawing.Point(8, 8);
			this.tvBondMembers.Name = "tvBondMembers";
			this.tvBondMembers.SelectedImageIndex = -1;
			this.tvBondMembers.Size = new System.Drawing.Size(528, 352);
			this.tvBondMembers.TabIndex = 8;
			// 
			// TBondAllocations
			// 
			this.AcceptButton = (IButtonControl)null;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 438);
			this.Controls.Add(this.tvBondMembers);
			this.Name = "TBondAllocations";
			this.StatusText = "TEcoDialog";
			this.Text = "Bond Allocations";
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.tvBondMembers, 0);
			((ISupportInitialize)(this.sbPanel1)).EndInit();
			((ISupportInitialize)(this.sbPanel2)).EndInit();
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			MemberBond Bond1;
			int Counter1;
			CreditCardDetails CardDetails1;
			bool Check1;


			if (HasCreditCardDetails)
			{
				Check1 = uUtilities.GraniteYesNoBox("Delete Credit Card Details Now?");
				if (Check1)
				{
					Counter1 = 0;
					// The hire is read back from rhRoot, which only the hire constructor fills in.
					Hire Header1 = rhRoot.Element.AsObject as Hire;
					while (Counter1 <= Header1.Bonds.Count - 1)
					{
						Bond1 = Header1.Bonds[Counter1] as MemberBond;
						// Bonds whose card details are already gone are skipped, so only remaining
						// details are deleted.
						if (Bond1.MemberBondType.IsCreditCardNumber && Bond1.CardDetails != null)
						{
							CardDetails1 = Bond1.CardDetails;
							CardDetails1.AsIObject().Delete();
						}
						Counter1 = Counter1 + 1;
					}
				}
			}
			// Reached in every case, whether the answer was yes or no or no card details existed.
			base.Close();
		}


        protected override void Dispose(bool Disposing)
		{
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
		}

        internal void SetText(string value)
		{
            Text = value;
		}

		#region " Standard code to initialize the form "


        /// <summary>
        /// Forces the static constructor of the BondAllocations unit type to run before this form
        /// type is first used.
        /// </summary>
        static TBondAllocations()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.BondAllocations).TypeHandle);
        }

        public TBondAllocations() : base()
        {
            this.InitializeComponent();
        }

        public TBondAllocations(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
        {
            this.InitializeComponent();
        }

        public TBondAllocations(IHireEcoSpace aEcoSpace, Hire aHire) : base(aEcoSpace)
        {
            int Counter1;
            CoreClassesUnit.Person Customer1;
            TreeNode NewNode1;
            string Name1;
            string Number1;
            string ID1;
            RC4Engine rc4Engine1;
            GroupMember Member1;
            MemberBond Bond1;

			InitializeComponent();
			// Stores the hire so btnOK_Click can reach its bonds later.
			rhRoot.SetElement(aHire.AsIObject());			
			HasCreditCardDetails = false;
			
			// BeginUpdate and EndUpdate suppress redrawing while the nodes are added.
			tvBondMembers.BeginUpdate();
			for (int var_Counter1 = 0; var_Counter1 <= (aHire.Bonds.Count - 1); var_Counter1++)
			{
				Counter1 = var_Counter1;
				Bond1 = aHire.Bonds[Counter1] as MemberBond;
				// The label follows the first matching flag in the order cash, credit card,
				// licence, and otherwise shows the bond name alone; a cash bond named "Cash" with
				// amount 50 shows as "Cash $50".
				if (Bond1.MemberBondType.IsCash)
				{
					NewNode1 = tvBondMembers.Nodes.Add(Bond1.MemberBondType.BondName + " $" + Bond1.BondAmount.ToString());
				}else if (Bond1.MemberBondType.IsCreditCardNumber)
				{
					if (Bond1.CardDetails != null)
					{
						// Each encrypted field is decoded the same way, by assigning CryptedText,
						// calling Decrypt and reading InClearText, and the one engine is reused
						// for all three fields.
						rc4Engine1 = new RC4Engine();
						rc4Engine1.CryptedText=Bond1.CardDetails.CardNumber;
						rc4Engine1.Decrypt();
						Number1 = rc4Engine1.InClearText;
						rc4Engine1.CryptedText = Bond1.CardDetails.ID;
						rc4Engine1.Decrypt();
						ID1 = rc4Engine1.InClearText;
						rc4Engine1.CryptedText = Bond1.CardDetails.NameOnCard;
						rc4Engine1.Decrypt();
						Name1 = rc4Engine1.InClearText;
						NewNode1 = tvBondMembers.Nodes.Add(Bond1.MemberBondType.BondName + "; Card: " + Bond1.CardDetails.CardType + "; Number: " + Number1 + "; Name: " + Name1 + "; Expiry: " + Bond1.CardDetails.Expiry + "; Card ID: " + ID1);                        
						// Set only when details are actually shown, so a hire whose card details
						// were deleted earlier gets no delete prompt.
						HasCreditCardDetails = true;
					}
					else
					{
						NewNode1 = tvBondMembers.Nodes.Add("Credit Card (Number Deleted Upon Return)");
					}
				}else if (Bond1.MemberBondType.IsLicenceNumber)
				{
					NewNode1 = tvBondMembers.Nodes.Add(Bond1.MemberBondType.BondName + " : " + Bond1.BondDetails);
				}else{
					NewNode1 = tvBondMembers.Nodes.Add(Bond1.MemberBondType.BondName);
				}
                // Counter1 is reused here; the outer loop runs on var_Counter1, so this reuse does
                // not disturb it.
                for (Counter1 = 0; Counter1 <= (Bond1.GroupMembers.Count - 1); Counter1++)
                {
                    Member1 = Bond1.GroupMembers[Counter1] as GroupMember;
                    Customer1 = Member1.MemberCustomer as Person;
                    NewNode1.Nodes.Add(Customer1.FullName);
                }
            }
            tvBondMembers.ExpandAll();
            tvBondMembers.EndUpdate();		
        }

        /// <summary>
        /// Caption can only be written; it forwards to SetText, which sets the form's Text, and
        /// Browsable(false) keeps it out of the designer's property grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Caption
        {
            set
            {
                SetText(value);
            }
        }
    }
}
#endregion
