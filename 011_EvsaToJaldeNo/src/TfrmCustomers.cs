/*
 * Lists customers in a read-only grid fed by an OCL query handle and lets the user add, edit,
 * delete, look up and merge them. The grid and the current-row handle cmhRoot both read PSHandle,
 * so the handlers that change or look up data re-point PSHandle at customers whose number shares a
 * prefix and re-execute it. Find and merge open a TFindCustomer window without waiting and do
 * their work in its Closed handler, reading the chosen customer back from that window. Deleting a
 * customer with group memberships is refused and offered as a merge instead: memberships and
 * additional numbers move to another customer, then the old one is deleted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvsaTo.JaldeNo.Units;
using CoreClassesUnit;

namespace EvsaTo.JaldeNo
{
	public class TfrmCustomers : TEcoDataFrame
	{
		#region Form Controls

		/// <summary>
		/// Read-only grid bound to PSHandle; cmhRoot and the delete button use its binding context,
		/// so its selected row is the customer every handler acts on.
		/// </summary>
		private System.Windows.Forms.DataGrid dgCustomers;
		private System.Windows.Forms.DataGridTableStyle tsCustomers;
		private System.Windows.Forms.DataGridTextBoxColumn colCustomerNumber;
		private System.Windows.Forms.DataGridTextBoxColumn colFirstName;
		private System.Windows.Forms.DataGridTextBoxColumn colLastName;
		private System.Windows.Forms.DataGridTextBoxColumn colAddress1;
		private System.Windows.Forms.DataGridTextBoxColumn colAddress2;
		private System.Windows.Forms.DataGridTextBoxColumn colSuburb;
		private System.Windows.Forms.DataGridTextBoxColumn colHomePhone;
		private System.Windows.Forms.DataGridTextBoxColumn colState;
		private System.Windows.Forms.DataGridTextBoxColumn colPostcode;
		private System.Windows.Forms.DataGridTextBoxColumn colWorkPhone;
		private System.Windows.Forms.DataGridTextBoxColumn colMobilePhone;
		private System.Windows.Forms.DataGridTextBoxColumn colLicence;
		private System.Windows.Forms.Button btnAdditionalNumbers;
		
		private System.Windows.Forms.DataGridTextBoxColumn colDefaultDiscount;
		private System.Windows.Forms.Button btnFind;
		/// <summary>
		/// Rooted on rhRoot; starts as all customers ordered by number, at most 100 answers, and is
		/// later replaced by prefix searches.
		/// </summary>
		private Elrevia.Eco.Handles.OclPSHandle PSHandle;
	

		#endregion
		#region ClickEvents

		/// <summary>
		/// Does nothing with no row selected; otherwise opens a modeless window for the selected
		/// customer on this form's EcoSpace.
		/// </summary>
		private void btnAdditionalNumbers_Click(object sender, System.EventArgs e)
		{
			if(cmhRoot.Element!=null)
			{
				Customer aCustomer = (CoreClassesUnit.Customer)cmhRoot.Element.AsObject;
				TfrmAdditionalNumbers frmNNA = new TfrmAdditionalNumbers(EcoSpace,aCustomer);
				frmNNA.Show(this);
			}
		
		}
		///<summary>
		///Edit the current Customer in form
		///</summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if(cmhRoot.Element!=null)
			{
				Customer aCustomer = (CoreClassesUnit.Customer)cmhRoot.Element.AsObject;
				TfrmNewCustomer frmEC = new TfrmNewCustomer(EcoSpace,aCustomer);
				frmEC.Show(this);
			}
		}

		///<summary>
		///Delete the Selected Customer from the Database
		///</summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(cmhRoot.Element!=null)
			{
				Customer aCustomer = (CoreClassesUnit.Customer)cmhRoot.Element.AsObject;
				// A customer with memberships is not deleted; answering yes hands over to
				// CustomerMerge, which reads the same selected row again.
				if(aCustomer.GroupMember.Count>0)
				{
					if (uUtilities.GraniteYesNoBox("Unable to Delete This Customer.\r"+
						"It is a Member of "+aCustomer.GroupMember.Count.ToString()+" Hires."+"\r"+
						"\r"+"Would You Like to Merge This Customer With Another?"))
						CustomerMerge();
				}
				else
				{
					if(uUtilities.GraniteYesNoBox("Are You Sure You Want to Delete "+aCustomer.FullName+" ?"))
					{
						// The number is copied before Delete and UpdateDatabase, so the list can
						// still be refreshed from it afterwards.
						string THECUSTOMERNUMBER=aCustomer.CustomerNumber;
						aCustomer.AsIObject().Delete();
						EcoSpace.UpdateDatabase(); 
						if (THECUSTOMERNUMBER.Length>0)
						{
							// Shows customers sharing all but the last two characters of the
							// number, e.g. deleting "C1234" lists numbers matching "C12%".
							PSHandle.Expression="Customer.AllInstances->Select(CustomerNumber.sqlLikeCaseInsensitive('"+
								THECUSTOMERNUMBER.Substring(0, THECUSTOMERNUMBER.Length-2)+"%'))";
							PSHandle.MaxAnswers=100;
							PSHandle.Execute();
						}
					}
		}
			}
		}

		private void btnFind_Click(object sender, System.EventArgs e)
		{
			TFindCustomer fFC = new TFindCustomer(EcoSpace);
			// Show returns at once, so the lookup result is handled only when the finder closes.
			fFC.Closed += new EventHandler(FindCustomer_Closed);
			fFC.Show(ParentForm);

		}
		internal void FindCustomer_Closed(object sender, EventArgs e) 
		{
			// Nothing changes unless the finder closed with OK and a customer was chosen.
			if (((TFindCustomer)sender).DialogResult==DialogResult.OK)
				if (((TFindCustomer)sender).FindCustomer!=null)
				{ 
					CoreClassesUnit.Customer aCustomer=((TFindCustomer)sender).FindCustomer;

								//Now find the customer in the list 
					PSHandle.Expression="Customer.AllInstances->Select(CustomerNumber.sqlLikeCaseInsensitive('"+
						aCustomer.CustomerNumber.Substring(0, aCustomer.CustomerNumber.Length-2)+"%'))";
					PSHandle.MaxAnswers=100;
					PSHandle.Execute();
					// The grid's currency manager for PSHandle is moved to the found customer's
					// index in the refreshed result, making it the selected row.
					CurrencyManager cmRe = (CurrencyManager)dgCustomers.BindingContext[PSHandle];
					cmRe.Position=((Elrevia.Eco.Handles.ElementHandle)PSHandle).Element.GetAsCollection().IndexOf(aCustomer.AsIObject());
				}
		}
		#endregion

		#region Administration Topics
		/// <summary>
		/// A Utility to Merge a Deleted Customer To Another
		/// By Relocating all Group Membership
		/// </summary>
		internal void CustomerMerge() 
		{
			TFindCustomer fFM = new TFindCustomer(EcoSpace);
			fFM.Text="Select Destination Merge Customer";
			// The merge source travels with the finder window, and FindMergeCustomer_Closed reads
			// it back from there.
			fFM.OldCustomer=(CoreClassesUnit.Customer)cmhRoot.Element.AsObject;
			fFM.Closed += new EventHandler(FindMergeCustomer_Closed);
			fFM.Show(ParentForm);
		}
		internal void FindMergeCustomer_Closed(object sender, EventArgs e) 
		{
			if (((TFindCustomer)sender).DialogResult==DialogResult.OK)
				if (((TFindCustomer)sender).FindCustomer!=null)
				{ 
					CoreClassesUnit.Customer aNewCustomer=((TFindCustomer)sender).FindCustomer;
					// The old customer is the one stored on the finder when the merge started, so
					// the grid's row may change while the finder is open.
					CoreClassesUnit.Customer aOldCustomer=((TFindCustomer)sender).OldCustomer;
					string ReportTasks = "All Hires for Customer: "+aOldCustomer.CustomerNumber+" "+aOldCustomer.FullName+"\r"+
						"Moved to: "+aNewCustomer.CustomerNumber+" "+aNewCustomer.FullName;

					// Walks from the last index down to 0, since reassigning MemberCustomer can
					// take the item out of this collection; with 3 memberships, indices 2, 1, 0
					// are moved.
					int counter = aOldCustomer.GroupMember.Count-1;
					if (counter>=0) 
						do
						{
							GroupMember aGroupMember =aOldCustomer.GroupMember[counter];
							aGroupMember.MemberCustomer=aNewCustomer;
							counter--;
						}while(counter!=-1);

					// Memberships are saved first; the later save stores the additional-number
					// moves together with the delete.
					EcoSpace.UpdateDatabase(); 
				
					counter = aOldCustomer.CustomerAdditionalNumber.Count-1;
					if (counter>=0) 
						do
						{
							AdditionalNumber aAdditionalNumber =aOldCustomer.CustomerAdditionalNumber[counter];
							aAdditionalNumber.ParentCustomer=aNewCustomer;
							counter--;
						}while(counter!=-1);

					// The prefix is taken before the delete, dropping the last two characters as
					// the other refreshes do.
					string wCustomerNumber = aOldCustomer.CustomerNumber.Substring(0, aOldCustomer.CustomerNumber.Length-2);
					aOldCustomer.AsIObject().Delete();
					EcoSpace.UpdateDatabase();

					PSHandle.Expression="Customer.AllInstances->Select(CustomerNumber.sqlLikeCaseInsensitive('"+
						wCustomerNumber+"%'))";
					PSHandle.MaxAnswers=100;
					PSHandle.Execute();
				
					// The summary text was built before the old customer was deleted, so its
					// number and name are still in it.
					uUtilities.GraniteInfoBox(ReportTasks);
				}
		}
		#endregion

		/// <summary>
		/// Runs the initial all-customers query right after the designer wiring, so the grid is
		/// filled on open.
		/// </summary>
		public TfrmCustomers()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			PSHandle.Execute();
		}
		/// <summary>
		/// Passes the given EcoSpace to the base form; column headers then follow the country set
		/// in the system defaults.
		/// </summary>
		public TfrmCustomers(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			PSHandle.Execute();
			//Use ZIP Code if the country uses zip codes
			if (frmMain.SystemDefaults.Country.UseZipCode())
				colPostcode.HeaderText="ZIP Code";

			//Use Cell instead of Mobile if the country calls it that
			if (frmMain.SystemDefaults.Country.CellNotMobile())
				colMobilePhone.HeaderText="Cell";


		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgCustomers = new System.Windows.Forms.DataGrid();
			this.PSHandle = new Elrevia.Eco.Handles.OclPSHandle();
			this.tsCustomers = new System.Windows.Forms.DataGridTableStyle();
			this.colCustomerNumber = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colFirstName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colLastName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colAddress1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colAddress2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colSuburb = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colState = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colPostcode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colHomePhone = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colWorkPhone = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colMobilePhone = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colLicence = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colDefaultDiscount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btnAdditionalNumbers = new System.Windows.Forms.Button();
			this.btnFind = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgCustomers)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.ImageIndex = 0;
			this.btnAdd.Location = new System.Drawing.Point(99, 480);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.EcoListActions.SetBindingContext(this.btnDelete, this.dgCustomers);
			this.btnDelete.Location = new System.Drawing.Point(275, 480);
			this.btnDelete.Name = "btnDelete";
			this.EcoListActions.SetRootHandle(this.btnDelete, this.PSHandle);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(187, 480);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// cmhRoot
			// 
			this.cmhRoot.BindingContext = this.dgCustomers;
			this.cmhRoot.RootHandle = this.PSHandle;
			// 
			// EcoListActions
			// 
			this.EcoListActions.DeleteQuestion = "Delete the Selected Customer?";
			// 
			// ehRoot
			// 
			this.ehRoot.Enabled = false;
			// 
			// dgCustomers
			// 
			this.dgCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dgCustomers.CaptionText = "Customers";
			this.dgCustomers.DataMember = "";
			this.dgCustomers.DataSource = this.PSHandle;
			this.dgCustomers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCustomers.Location = new System.Drawing.Point(8, 8);
			this.dgCustomers.Name = "dgCustomers";
			this.dgCustomers.ReadOnly = true;
			this.dgCustomers.Size = new System.Drawing.Size(680, 450);
			this.dgCustomers.TabIndex = 1;
			this.dgCustomers.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.tsCustomers});
			// 
			// PSHandle
			// 
			this.PSHandle.Expression = "Customer.allInstances->orderby(CustomerNumber)";
			this.PSHandle.MaxAnswers = 100;
			this.PSHandle.RootHandle = this.rhRoot;
			// 
			// tsCustomers
			// 
			this.tsCustomers.DataGrid = this.dgCustomers;
			this.tsCustomers.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																										   this.colCustomerNumber,
																										   this.colFirstName,
																										   this.colLastName,
																										   this.colAddress1,
																										   this.colAddress2,
																										   this.colSuburb,
																										   this.colState,
																										   this.colPostcode,
																										   this.colHomePhone,
																										   this.colWorkPhone,
																										   this.colMobilePhone,
																										   this.colLicence,
																										   this.colDefaultDiscount});
			this.tsCustomers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsCustomers.MappingName = "";
			// 
			// colCustomerNumber
			// 
			this.colCustomerNumber.Format = "";
			this.colCustomerNumber.FormatInfo = null;
			this.colCustomerNumber.HeaderText = "Customer Number";
			this.colCustomerNumber.MappingName = "CustomerNumber";
			this.colCustomerNumber.Width = 105;
			// 
			// colFirstName
			// 
			this.colFirstName.Format = "";
			this.colFirstName.FormatInfo = null;
			this.colFirstName.HeaderText = "First Name";
			this.colFirstName.MappingName = "FirstName";
			this.colFirstName.Width = 125;
			// 
			// colLastName
			// 
			this.colLastName.Format = "";
			this.colLastName.FormatInfo = null;
			this.colLastName.HeaderText = "Last Name";
			this.colLastName.MappingName = "LastName";
			this.colLastName.Width = 125;
			// 
			// colAddress1
			// 
			this.colAddress1.Format = "";
			this.colAddress1.FormatInfo = null;
			this.colAddress1.HeaderText = "Address 1";
			this.colAddress1.MappingName = "Address1";
			this.colAddress1.Width = 150;
			// 
			// colAddress2
			// 
			this.colAddress2.Format = "";
			this.colAddress2.FormatInfo = null;
			this.colAddress2.HeaderText = "Address 2";
			this.colAddress2.MappingName = "Address2";
			this.colAddress2.Width = 125;
			// 
			// colSuburb
			// 
			this.colSuburb.Format = "";
			this.colSuburb.FormatInfo = null;
			this.colSuburb.HeaderText = "Suburb";
			this.colSuburb.MappingName = "Suburb";
			this.colSuburb.Width = 75;
			// 
			// colState
			// 
			this.colState.Format = "";
			this.colState.FormatInfo = null;
			this.colState.HeaderText = "State";
			this.colState.MappingName = "State";
			this.colState.Width = 50;
			// 
			// colPostcode
			// 
			this.colPostcode.Format = "";
			this.colPostcode.FormatInfo = null;
			this.colPostcode.HeaderText = "Postcode";
			this.colPostcode.MappingName = "Postcode";
			this.colPostcode.Width = 75;
			// 
			// colHomePhone
			// 
			this.colHomePhone.Format = "";
			this.colHomePhone.FormatInfo = null;
			this.colHomePhone.HeaderText = "Home Phone";
			this.colHomePhone.MappingName = "HomePhone";
			this.colHomePhone.Width = 75;
			// 
			// colWorkPhone
			// 
			this.colWorkPhone.Format = "";
			this.colWorkPhone.FormatInfo = null;
			this.colWorkPhone.HeaderText = "Work Phone";
			this.colWorkPhone.MappingName = "WorkPhone";
			this.colWorkPhone.Width = 75;
			// 
			// colMobilePhone
			// 
			this.colMobilePhone.Format = "";
			this.colMobilePhone.FormatInfo = null;
			this.colMobilePhone.HeaderText = "Mobile";
			this.colMobilePhone.MappingName = "MobilePhone";
			this.colMobilePhone.Width = 75;
			// 
			// colLicence
			// 
			this.colLicence.Format = "";
			this.colLicence.FormatInfo = null;
			this.colLicence.HeaderText = "Licence";
			this.colLicence.MappingName = "LicenceNumber";
			this.colLicence.Width = 75;
			// 
			// colDefaultDiscount
			// 
			this.colDefaultDiscount.Format = "";
			this.colDefaultDiscount.FormatInfo = null;
			this.colDefaultDiscount.HeaderText = "Default Discount";
			this.colDefaultDiscount.MappingName = "DefaultDiscount";
			this.colDefaultDiscount.Width = 75;
			// 
			// btnAdditionalNumbers
			// 
			this.btnAdditionalNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdditionalNumbers.Location = new System.Drawing.Point(451, 480);
			this.btnAdditionalNumbers.Name = "btnAdditionalNumbers";
			this.btnAdditionalNumbers.Size = new System.Drawing.Size(142, 23);
			this.btnAdditionalNumbers.TabIndex = 5;
			this.btnAdditionalNumbers.Text = "View Additonal Numbers";
			this.btnAdditionalNumbers.Click += new System.EventHandler(this.btnAdditionalNumbers_Click);
			// 
			// btnFind
			// 
			this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnFind.Location = new System.Drawing.Point(363, 480);
			this.btnFind.Name = "btnFind";
			this.btnFind.TabIndex = 6;
			this.btnFind.Text = "&Find";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// TfrmCustomers
			// 
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.btnAdditionalNumbers);
			this.Controls.Add(this.dgCustomers);
			this.Name = "TfrmCustomers";
			this.Size = new System.Drawing.Size(692, 530);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.dgCustomers, 0);
			this.Controls.SetChildIndex(this.btnAdditionalNumbers, 0);
			this.Controls.SetChildIndex(this.btnFind, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			((System.ComponentModel.ISupportInitialize)(this.dgCustomers)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		///<summary>
		///Add a New Customer
		///</summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Opens a modeless new-customer window; the list is not re-queried here.
			TfrmNewCustomer frmC = new TfrmNewCustomer(EcoSpace);
			frmC.Show(this);
		}
	}
}
