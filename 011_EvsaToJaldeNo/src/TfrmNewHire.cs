/*
 * A Windows Forms dialog that creates a new hire or edits an existing one from a group name,
 * pickup and return dates, a pricing period, an optional holiday address and referrer, the staff
 * member handled by the base dialog, and an optional image captured through WIA. The constructor
 * sets up the mode: the two-argument one loads an existing hire into rhRoot, and Load and the OK
 * handler then branch on the base class's Editing(). Changing either date recomputes FDayCount,
 * which the OK handler checks against the chosen period's day limits before it creates or edits
 * the hire. A new hire is saved before the user is offered an import of members and stock from a
 * previous hire; an edit reprices, clears pickup statuses and rechecks item availability as the
 * date changes require.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.ObjectRepresentation;
	using CoreClassesUnit;
	
	
	using Elrevia.Delphi;
	using EvsaTo.JaldeNo.Units;
	
	public class TfrmNewHire : TEcoDialogWithStaff
	{
		System.ComponentModel.Container Components;
		private System.Windows.Forms.TextBox txtGroupName;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.DateTimePicker dtpPickup;
		private System.Windows.Forms.DateTimePicker dtpReturn;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label Label4;
		private Elrevia.Eco.Handles.ExpressionHandle ehPricingPeriods;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.ComboBox cbPricingPeriods;
		private System.Windows.Forms.Label lblDays;
		private System.Windows.Forms.Button btnImage;
		private System.Windows.Forms.Label lblHolidayAddress;
		private System.Windows.Forms.TextBox txtHolidayAddress;
		private System.Windows.Forms.Label lblReferrer;
		private TAutoCompleteTextBox txtReferrer;
		/// <summary>
		/// The hire this dialog created or edited; CreateNewHire only builds a hire while this is
		/// null, so a repeated OK reuses it instead of creating a second one.
		/// </summary>
		internal CoreClassesUnit.Hire FNewHire;
		/// <summary>
		/// Reset to false on Load and set to true once a previous hire has been chosen for import
		/// in FindHire_Closed.
		/// </summary>
		internal bool FImported;
		/// <summary>
		/// The captured image, loaded from the temporary file named in FImageFileName.
		/// </summary>
		internal System.Drawing.Image FImage;
		internal string FImageFileName;
		/// <summary>
		/// Built from the captured image and attached to the hire only when a capture succeeded
		/// before OK.
		/// </summary>
		internal CoreClassesUnit.ImageDetails FHireImage;
		/// <summary>
		/// When true, CreateNewHire closes straight away without asking about importing from a
		/// previous hire.
		/// </summary>
		internal bool FNoImport;
		/// <summary>
		/// Number of charged days worked out by CalculateHireDays; never below 1 after that method
		/// runs.
		/// </summary>
		internal int FDayCount;

		[System.ComponentModel.BrowsableAttribute(false)]
		public CoreClassesUnit.Hire NewHire
		{
			get
			{
				return FNewHire;
			}
			set
			{
				FNewHire = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public bool Imported
		{
			get
			{
				return FImported;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public bool NoImport
		{
			get
			{
				return FNoImport;
			}
			set
			{
				FNoImport = value;
			}
		}
		
		private void  InitializeComponent()
		{
			this.txtGroupName = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.dtpPickup = new System.Windows.Forms.DateTimePicker();
			this.dtpReturn = new System.Windows.Forms.DateTimePicker();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.ehPricingPeriods = new Elrevia.Eco.Handles.ExpressionHandle();
			this.Label5 = new System.Windows.Forms.Label();
			this.cbPricingPeriods = new System.Windows.Forms.ComboBox();
			this.lblDays = new System.Windows.Forms.Label();
			this.btnImage = new System.Windows.Forms.Button();
			this.lblHolidayAddress = new System.Windows.Forms.Label();
			this.txtHolidayAddress = new System.Windows.Forms.TextBox();
			this.lblReferrer = new System.Windows.Forms.Label();
			this.txtReferrer = new EvsaTo.JaldeNo.TAutoCompleteTextBox();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			//
			// lblStaffCode
			//
			this.lblStaffCode.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.lblStaffCode.Location = new System.Drawing.Point(16, 184);
			this.lblStaffCode.Name = "lblStaffCode";
			//
			// txtStaffCode
			//
			this.txtStaffCode.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.txtStaffCode.Location = new System.Drawing.Point(136, 184);
			this.txtStaffCode.Name = "txtStaffCode";
			//
			// lblStaffName
			//
			this.lblStaffName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.lblStaffName.Location = new System.Drawing.Point(200, 184);
			this.lblStaffName.Name = "lblStaffName";
			this.lblStaffName.Size = new System.Drawing.Size(184, 23);
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(45, 304);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(95, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(152, 304);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 23);
			this.btnCancel.TabIndex = 7;
			//
			// sbStatus
			//
			this.sbStatus.Location = new System.Drawing.Point(0, 344);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(392, 22);
			this.sbPanel3.Text = "TEcoDialogWithStaff";
			this.sbPanel3.Width = 176;
			//
			// txtGroupName
			//
			this.txtGroupName.Location = new System.Drawing.Point(136, 16);
			this.txtGroupName.Name = "txtGroupName";
			this.txtGroupName.Size = new System.Drawing.Size(240, 20);
			this.txtGroupName.TabIndex = 1;
			this.txtGroupName.Text = "";
			this.ToolTip1.SetToolTip(this.txtGroupName, "If left blank, the last name of the first customer will be used.");
			//
			// Label2
			//
			this.Label2.Location = new System.Drawing.Point(16, 16);
			this.Label2.Name = "Label2";
			this.Label2.TabIndex = 0;
			this.Label2.Text = "Group Name";
			//
			// dtpPickup
			//
			this.dtpPickup.AllowDrop = true;
			this.dtpPickup.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpPickup.Location = new System.Drawing.Point(136, 57);
			this.dtpPickup.Name = "dtpPickup";
			this.dtpPickup.Size = new System.Drawing.Size(104, 20);
			this.dtpPickup.TabIndex = 2;
			this.dtpPickup.Validating += new System.ComponentModel.CancelEventHandler(this.dtpPickup_Validating);
			//
			// dtpReturn
			//
			this.dtpReturn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpReturn.Location = new System.Drawing.Point(136, 98);
			this.dtpReturn.Name = "dtpReturn";
			this.dtpReturn.Size = new System.Drawing.Size(104, 20);
			this.dtpReturn.TabIndex = 3;
			this.dtpReturn.Validating += new System.ComponentModel.CancelEventHandler(this.dtpReturn_Validating);
			//
			// Label3
			//
			this.Label3.Location = new System.Drawing.Point(16, 58);
			this.Label3.Name = "Label3";
			this.Label3.TabIndex = 0;
			this.Label3.Text = "Pickup Date";
			//
			// Label4
			//
			this.Label4.Location = new System.Drawing.Point(16, 100);
			this.Label4.Name = "Label4";
			this.Label4.TabIndex = 0;
			this.Label4.Text = "Return Date";
			//
			// ehPricingPeriods
			//
			this.ehPricingPeriods.Expression = "PricingPeriod.allInstances->orderby(DisplayOrder)";
			this.ehPricingPeriods.RootHandle = this.rhRoot;
			//
			// Label5
			//
			this.Label5.Location = new System.Drawing.Point(16, 142);
			this.Label5.Name = "Label5";
			this.Label5.TabIndex = 0;
			this.Label5.Text = "Pricing Period";
			//
			// cbPricingPeriods
			//
			this.cbPricingPeriods.DataSource = this.ehPricingPeriods;
			this.cbPricingPeriods.DisplayMember = "PeriodName";
			this.cbPricingPeriods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPricingPeriods.Location = new System.Drawing.Point(136, 139);
			this.cbPricingPeriods.Name = "cbPricingPeriods";
			this.cbPricingPeriods.Size = new System.Drawing.Size(168, 21);
			this.cbPricingPeriods.TabIndex = 4;
			//
			// lblDays
			//
			this.lblDays.Location = new System.Drawing.Point(256, 98);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(120, 23);
			this.lblDays.TabIndex = 8;
			this.lblDays.Visible = false;
			//
			// btnImage
			//
			this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnImage.Location = new System.Drawing.Point(256, 304);
			this.btnImage.Name = "btnImage";
			this.btnImage.Size = new System.Drawing.Size(95, 23);
			this.btnImage.TabIndex = 9;
			this.btnImage.Text = "Capture &Image";
			this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
			//
			// lblHolidayAddress
			//
			this.lblHolidayAddress.Location = new System.Drawing.Point(16, 224);
			this.lblHolidayAddress.Name = "lblHolidayAddress";
			this.lblHolidayAddress.Size = new System.Drawing.Size(104, 23);
			this.lblHolidayAddress.TabIndex = 10;
			this.lblHolidayAddress.Text = "Holiday Address";
			//
			// txtHolidayAddress
			//
			this.txtHolidayAddress.Location = new System.Drawing.Point(136, 224);
			this.txtHolidayAddress.Name = "txtHolidayAddress";
			this.txtHolidayAddress.Size = new System.Drawing.Size(240, 20);
			this.txtHolidayAddress.TabIndex = 11;
			this.txtHolidayAddress.Text = "";
			//
			// lblReferrer
			//
			this.lblReferrer.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.lblReferrer.Location = new System.Drawing.Point(16, 264);
			this.lblReferrer.Name = "lblReferrer";
			this.lblReferrer.TabIndex = 12;
			this.lblReferrer.Text = "Referrer";
			//
			// txtReferrer
			//
			this.txtReferrer.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.txtReferrer.Location = new System.Drawing.Point(136, 264);
			this.txtReferrer.Name = "txtReferrer";
			this.txtReferrer.Size = new System.Drawing.Size(240, 20);
			this.txtReferrer.TabIndex = 13;
			this.txtReferrer.Text = "";
			//
			// TfrmNewHire
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 366);
			this.Controls.Add(this.txtReferrer);
			this.Controls.Add(this.lblReferrer);
			this.Controls.Add(this.txtHolidayAddress);
			this.Controls.Add(this.lblHolidayAddress);
			this.Controls.Add(this.cbPricingPeriods);
			this.Controls.Add(this.btnImage);
			this.Controls.Add(this.lblDays);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.dtpReturn);
			this.Controls.Add(this.dtpPickup);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.txtGroupName);
			this.Name = "TfrmNewHire";
			this.StatusText = "TEcoDialogWithStaff";
			this.Text = "New Hire";
			this.Load += new System.EventHandler(this.TfrmNewHire_Load);
			this.Controls.SetChildIndex(this.lblStaffCode, 0);
			this.Controls.SetChildIndex(this.txtStaffCode, 0);
			this.Controls.SetChildIndex(this.lblStaffName, 0);
			this.Controls.SetChildIndex(this.txtGroupName, 0);
			this.Controls.SetChildIndex(this.Label2, 0);
			this.Controls.SetChildIndex(this.dtpPickup, 0);
			this.Controls.SetChildIndex(this.dtpReturn, 0);
			this.Controls.SetChildIndex(this.Label3, 0);
			this.Controls.SetChildIndex(this.Label4, 0);
			this.Controls.SetChildIndex(this.Label5, 0);
			this.Controls.SetChildIndex(this.lblDays, 0);
			this.Controls.SetChildIndex(this.btnImage, 0);
			this.Controls.SetChildIndex(this.cbPricingPeriods, 0);
			this.Controls.SetChildIndex(this.lblHolidayAddress, 0);
			this.Controls.SetChildIndex(this.txtHolidayAddress, 0);
			this.Controls.SetChildIndex(this.lblReferrer, 0);
			this.Controls.SetChildIndex(this.txtReferrer, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			CoreClassesUnit.PricingPeriod PricingPeriod;
			// Every check below runs and shows its own message, so several problems can be
			// reported at once; the hire is saved only if none failed.
			bool Valid = true;
			
			/* Check that the Pickup Date is not after the Return Date */
			if (dtpReturn.Value < dtpPickup.Value)
			{
				uUtilities.GraniteErrorBox("Pickup Date MUST be Before Return Date");
				Valid = false;
			}

			/* Check that the Pickup Date is not before today - a hire must be created on or after the day of pickup */
			if (!Editing() && (dtpPickup.Value < DateTime.Today))
			{
				uUtilities.GraniteErrorBox("Pickup Date CANNOT be Before Current Date");
				Valid = false;
			}
			
			// The combo box is bound to the same expression handle, so its selected index is also
			// the position of that period in the handle's collection.
			PricingPeriod = (CoreClassesUnit.PricingPeriod) ehPricingPeriods.Element.GetAsCollection()[cbPricingPeriods.SelectedIndex].AsObject;

			int IsMaximumDays = 0;
			// The largest MaximumDays over all pricing periods; stays 0 when the expression yields
			// no value.
			IElement MaximumDays = EcoSpace.OclService.Evaluate("PricingPeriod.AllInstances.MaximumDays->MaxValue");
			if (MaximumDays.AsObject != null)
				IsMaximumDays = (int)MaximumDays.AsObject;

			/* Check that the Duration of the Hire is Not Longer Than the Maximum for the Pricing Period */
			if ((FDayCount > PricingPeriod.MaximumDays) && (PricingPeriod.MaximumDays != 0) && (PricingPeriod.MaximumDays < IsMaximumDays))
			{
				uUtilities.GraniteInfoBox("The Duration of this Hire (" + FDayCount + ") is Longer Than the" + "\r\n" +
					"Maximum Number of Days for This Pricing Period (" + PricingPeriod.MaximumDays + ")." + "\r\n" +
					"\r\n" +
					"Select a Different Pricing Period");
				Valid = false;
			}

			/* Check that the Duration of the Hire is Not Shorter Than the Minimum for the Pricing Period */
			if (FDayCount < PricingPeriod.MinimumDays)
			{
				uUtilities.GraniteInfoBox("The Duration of this Hire (" + FDayCount + ") is Shorter Than the" + "\r\n" +
					"Minimum Number of Days for This Pricing Period (" + PricingPeriod.MinimumDays + ")." + "\r\n" +
					"\r\n" +
					"Select a Different Pricing Period");
				Valid = false;
			}


			if (Valid)
			{
				if (Editing())
				{
					EditHire(PricingPeriod);
				}
				else
				{
					CreateNewHire(PricingPeriod);
				}
			}
		}

		private void TfrmNewHire_Load(object sender, System.EventArgs e)
		{
			// In edit mode the combo box is set to the hire's current period, and the staff code
			// is filled from the hire and made read-only.
			if (Editing())
			{
				CoreClassesUnit.Hire Hire = rhRoot.Element.AsObject as CoreClassesUnit.Hire;
				cbPricingPeriods.SelectedIndex = uUtilities.GetComboIndex(Hire.HirePricingPeriod, ehPricingPeriods);
				txtStaffCode.Text = Hire.Staff.StaffCode;
				txtStaffCode.ReadOnly = true;
				lblStaffName.Text = Hire.Staff.FullName;
			}
			
			// Focus starts on the group name whether creating or editing.
			FImported = false;
			this.ActiveControl = txtGroupName;
		}
		
		public TfrmNewHire()
		{
			/* This call is required by the Windows Form Designer. */
			InitializeComponent();
		}
		
		public TfrmNewHire(IHireEcoSpace aEcoSpace) : 
				base(aEcoSpace)
		{
			/* This call is required by the Windows Form Designer. */
			InitializeComponent();
			
			/* Set the initial values to Today */
			dtpPickup.Value = DateTime.Today;
			// Both dates start at today, so the day count is computed at once and the lower clamp
			// in CalculateHireDays gives 1 day.
			dtpReturn.Value = DateTime.Today;
			CalculateHireDays();
			ChooseFieldsToDisplay();
		}
		
		public TfrmNewHire(IHireEcoSpace aEcoSpace, CoreClassesUnit.Hire aHire) : 
				base(aEcoSpace)
		{
			/* This call is required by the Windows Form Designer. */
			InitializeComponent();
			
			// rhRoot holds the hire being edited; Load and EditHire read it back from there.
			rhRoot.SetElement(aHire.AsIObject());
			txtGroupName.Text = aHire.GroupName;
			dtpPickup.Value = aHire.PickupDate;
			dtpReturn.Value = aHire.ReturnDate;
			txtReferrer.Text = aHire.Referrer;
			txtHolidayAddress.Text = aHire.HolidayAddress;
			this.Text = "Edit Hire - Group " + aHire.GroupNumber + ", " + aHire.GroupName;
			// The day count and the hidden fields must be set up here because both depend on the
			// values just loaded and on the system defaults.
			CalculateHireDays();
			ChooseFieldsToDisplay();
		}
		
		protected override void Dispose(bool Disposing)
		{
			if ((Disposing) 
				&& Components != null)
			{
				Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		internal void DisposeImage()
		{
			// Drops the image reference and tries to delete the temporary file; any error from the
			// delete is ignored.
			FImage = null;
			if (!string.IsNullOrEmpty(FImageFileName))
			{
				try
				{
					File.Delete(FImageFileName);
				}
				catch (Exception)
				{
				}
			}
		}
		
		internal void UpdatePrices(CoreClassesUnit.Hire aHire, CoreClassesUnit.PricingPeriod aPricingPeriod)
		{
			int I;
			// The total is kept so the user is told the old and new amounts only when the
			// recalculation changes it.
			double PriceBefore = aHire.TotalPrice;
			
			aHire.HirePricingPeriod = aPricingPeriod;
			
			CoreClassesUnit.GroupMember GroupMember;
			int _u3_to = aHire.Members.Count - 1;
			// Each group member's price is recalculated under the new period, using the extra-day
			// and package settings from the system defaults, then the whole change is saved at
			// once.
			for (I = 0; I <= _u3_to; I++)
			{
				GroupMember = aHire.Members[I];
				GroupMember.CalculatePrice(frmMain.SystemDefaults.UseExtraDays, frmMain.SystemDefaults.UseInAdditionToPackagePrice);
			}
			
			EcoSpace.UpdateDatabase();
			if (aHire.TotalPrice != PriceBefore)
				uUtilities.GraniteInfoBox("Prices Recalculated." + "\r\n" + "Old Total Was " + PriceBefore.ToString("C") + "\r\n" + "New Total is  " + aHire.TotalPrice.ToString("C"));
			
		}
		
		internal void ImportPreviousHire()
		{
			// The search dialog is shown modeless, so the import carries on in FindHire_Closed
			// once the user closes it.
			TFindHire FindHire = new TFindHire(this.EcoSpace);
			FindHire.ImportDestinationHire = NewHire;
			FindHire.Closed += new System.EventHandler(this.FindHire_Closed);
			FindHire.Show(this);
		}
		
		internal void FindHire_Closed(object sender, System.EventArgs e)
		{
			// Nothing happens unless the search dialog closed with OK and a hire was selected.
			if (((TFindHire) sender).DialogResult == DialogResult.OK 
				&& ((TFindHire) sender).SelectedHire != null)
			{
				FImported = true;
				CoreClassesUnit.Hire AHire = ((TFindHire) sender).SelectedHire;
				
				TImportMembersAndItems ImportMembersAndItems = new TImportMembersAndItems(EcoSpace, AHire, NewHire);
				
				// This dialog closes only if the import dialog also returns OK; after a cancel it
				// stays open.
				if (ImportMembersAndItems.ShowDialog(this) == DialogResult.OK)
				{
					EcoSpace.UpdateDatabase();
					Close();
				}
				
			}
		}
		
		internal void CreateNewHire(CoreClassesUnit.PricingPeriod aPricingPeriod)
		{
			if (NewHire == null)
			{
				// A failed staff code check aborts without closing, so the user can correct it and
				// press OK again.
				if (!CheckStaffCode())
					return ;
				CoreClassesUnit.Hire AHire = new CoreClassesUnit.Hire(EcoSpace);
				AHire.HirePricingPeriod = aPricingPeriod;
				AHire.BookingDate = DateTime.Today;
				AHire.PickupDate = dtpPickup.Value;
				AHire.ReturnDate = dtpReturn.Value;
				AHire.HireDays = FDayCount;
				AHire.GroupName = txtGroupName.Text;
				AHire.Staff = FStaff;
				AHire.TaxRate = frmMain.SystemDefaults.TaxRate;
				
				/* Look for available group number */
				AHire.GroupNumber = frmMain.Utility.GetNewGroupNumber();
				
				SetReferrer(AHire);
				AHire.HolidayAddress = txtHolidayAddress.Text;
				if (FHireImage != null)
					AHire.HireImage = FHireImage;
				
				NewHire = AHire;
				// The new hire is saved before the import question, so any import runs against a
				// stored hire.
				EcoSpace.UpdateDatabase();
			}
			if (!FNoImport && uUtilities.GraniteYesNoBox("Import Members and Stock from a Previous Hire"))
				ImportPreviousHire();
			else
				Close();
		}
		
		internal void EditHire(CoreClassesUnit.PricingPeriod aPricingPeriod)
		{
			
			// The day count is taken from the current pickers again before it is written to the
			// hire.
			CalculateHireDays();
			CoreClassesUnit.Hire AHire = rhRoot.Element.AsObject as CoreClassesUnit.Hire;
			AHire.GroupName = txtGroupName.Text;
			SetReferrer(AHire);
			AHire.HolidayAddress = txtHolidayAddress.Text;
			AHire.HireDays = FDayCount;
			
			// Changing the period reprices every member; if the dates changed too, the next check
			// reprices a second time.
			if (!object.Equals(AHire.HirePricingPeriod, aPricingPeriod))
				UpdatePrices(AHire, aPricingPeriod);
			
			if ((dtpPickup.Value != AHire.PickupDate) 
				|| (dtpReturn.Value != AHire.ReturnDate))
				UpdatePrices(AHire, aPricingPeriod);
			
			// Pickup statuses are removed only when the pickup moves later and the stored pickup
			// date is today or already past.
			if (dtpPickup.Value > AHire.PickupDate && AHire.PickupDate <= DateTime.Today)
				/* Get rid of any "PICKUP" statuses */
				DeletePickups(AHire);

			// When the range grows at either end the new dates are saved before availability is
			// checked; an availability error is only shown to the user and does not stop the save.
			if (dtpPickup.Value < AHire.PickupDate || dtpReturn.Value > AHire.ReturnDate)
			{
				AHire.PickupDate = dtpPickup.Value;
				AHire.ReturnDate = dtpReturn.Value;
				EcoSpace.UpdateDatabase();
				try
				{
					AHire.CheckItemAvailability();
				}
				catch (Exception e)
				{
					uUtilities.GraniteInfoBox(e.Message);
				}
			}
			
			// A range that shrinks or stays the same just stores the new dates; together with the
			// step above, the hire always ends up with the picker dates.
			if (dtpPickup.Value >= AHire.PickupDate && dtpReturn.Value <= AHire.ReturnDate)
			{
				AHire.PickupDate = dtpPickup.Value;
				AHire.ReturnDate = dtpReturn.Value;
			}
			
			if (FHireImage != null)
				AHire.HireImage = FHireImage;
			NewHire = AHire;
			EcoSpace.UpdateDatabase();
			Close();
			
		}
		
		private void dtpPickup_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Moving the pickup past the return date drags the return date along, so the span
			// computed next is never negative because of that change.
			if (dtpPickup.Value > dtpReturn.Value)
				dtpReturn.Value = dtpPickup.Value;
			CalculateHireDays();
		}
		
		internal void CalculateHireDays()
		{
			string TheTime;
			DateTime PCTime;
			// For example, pickup Monday and return Friday give a 4-day span, so 3 days; adding
			// the pickup day gives 4 and adding the return day as well gives 5.
			TimeSpan Span = dtpReturn.Value - dtpPickup.Value;
			/* The default is that the return day is not included in the full days */
			FDayCount = Span.Days - 1;
			if (frmMain.SystemDefaults.IncludePickupDay)
				FDayCount++;
			if (frmMain.SystemDefaults.IncludeReturnDay)
				FDayCount++;
			
			/* If picking up today check the time */
			if (dtpPickup.Value.Date == DateTime.Today)
			{
				// Today's short date is joined with the configured cutoff time and parsed; a
				// same-day pickup booked after that time loses one day.
				TheTime = DateTime.Today.ToString("d") + " " + frmMain.SystemDefaults.PickupDayPriorTime;
				PCTime = System.DateTime.Parse(TheTime);
				if (DateTime.Now > PCTime)
					FDayCount--;
			}
				
			// A same-day hire or a late same-day pickup can reach zero or below, so the count is
			// clamped to 1.
			if (FDayCount < 1)
				FDayCount = 1;
			if (frmMain.SystemDefaults.ShowDaysInNewHireScreen)
			{
				if (FDayCount == 1)
					lblDays.Text = FDayCount.ToString() + " Day";
				else
					lblDays.Text = FDayCount.ToString() + " Days";
				lblDays.Visible = true;
			}
			
			
		}

        private void dtpReturn_Validating(object sender, System.ComponentModel.CancelEventArgs e) => CalculateHireDays();

        private void btnImage_Click(object sender, System.EventArgs e)
		{
			WIALib.WiaClass oWia = null;
			WIALib.CollectionClass collectionClass = null;
			WIALib.ItemClass oItem = null;
			WIALib.CollectionClass collectionOfItems = null;
			WIALib.ItemClass Item = null;
			
			// The form is hidden while the WIA dialogs run and made visible again in the finally
			// block, including on early returns.
			Visible = false;
			try
			{
				//Created an instance of WiaClass
				oWia = new WIALib.WiaClass();
				
				/* Check that there is some WIA Device available - if not tell the user */
				collectionClass = oWia.Devices as WIALib.CollectionClass;
				
				// An empty or missing device list stops the capture after a message; the finally
				// block still releases what was created.
				if (collectionClass == null || collectionClass.Count == 0)
				{
					MessageBox.Show(this, "No WIA devices found!", "WIA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return ;
				}

				// Create an instance of Item Class

				object Temp = System.Reflection.Missing.Value;
				oItem = (WIALib.ItemClass) oWia.Create(ref Temp);
				
				if (oItem == null)
					/* No item created, so exit */
					return ;

				// Calling to get the Items from the User Interface - there is only one page, so the "file" is returned

				collectionOfItems = oItem.GetItemsFromUI(WIALib.WiaFlag.SingleImage, WIALib.WiaIntent.ImageTypeColor) as WIALib.CollectionClass;

				if (collectionOfItems == null)
					/* No item returned, so exit */
					return;

				bool First = true;
				// Only the first item is transferred to a temporary file and loaded, after the
				// previous image has been discarded; an ImageDetails is built from FImage on each
				// pass, and FHireImage keeps the last one built.
				foreach (object WIAItem in collectionOfItems)
				{
					/* Only one page from cameras */
					if (First)
					{
						DisposeImage();
						Item = (WIALib.ItemClass) Marshal.CreateWrapperOfType(WIAItem, typeof(WIALib.ItemClass));
						FImageFileName = Path.GetTempFileName();
						Cursor.Current = Cursors.WaitCursor;
						Refresh();

						Item.Transfer(FImageFileName, false);
						FImage = Image.FromFile(FImageFileName);
						First = false;
					}
					
					FHireImage = new CoreClassesUnit.ImageDetails(EcoSpace);
					FHireImage.ScannedImage = EvsaTo.JaldeNo.Units.uUtilities.ImageToByteArray(FImage);
								
					Marshal.ReleaseComObject(WIAItem);
				}
			}
			catch (Exception Ex)
			{
				//Error handling
				MessageBox.Show(this, "Acquire from WIA Imaging failed\r\n" + Ex.Message, "JaldeNo Image Capture", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return ;
			}
			finally
			{
				Visible = true;
				// Each COM object that was obtained is released, in the reverse order of creation.
				if (Item != null)
					Marshal.ReleaseComObject(Item);
				if (collectionOfItems != null)
					Marshal.ReleaseComObject(collectionOfItems);
				if (oItem != null)
					Marshal.ReleaseComObject(oItem);
				if (collectionClass != null)
					Marshal.ReleaseComObject(collectionClass);
				if (oWia != null)
					Marshal.ReleaseComObject(oWia);
				Cursor.Current = Cursors.Default;
			}
		}
		
		internal void ChooseFieldsToDisplay()
		{
			// Each hidden row also shrinks the form by 40 pixels so no gap is left; this runs
			// once, from the constructors.
			if (!frmMain.SystemDefaults.ShowHolidayAddress)
			{
				lblHolidayAddress.Visible = false;
				txtHolidayAddress.Visible = false;
				Height -= 40;
			}
			if (!frmMain.SystemDefaults.ShowReferrer)
			{
				lblReferrer.Visible = false;
				txtReferrer.Visible = false;
				Height -= 40;
			}
			else
			{
				// The referrers stored in the system defaults feed the box's autocomplete
				// suggestions.
				txtReferrer.ExistingValues = frmMain.SystemDefaults.ReferrerList;
			}
		}
		
		internal void SetReferrer(CoreClassesUnit.Hire aHire)
		{
			// When the referrer field is hidden, the hire's referrer is left unchanged; otherwise
			// the entered text is also added to the stored referrer list through UpdateList.
			if (frmMain.SystemDefaults.ShowReferrer)
			{
				aHire.Referrer = txtReferrer.Text;
				frmMain.SystemDefaults.UpdateList(frmMain.SystemDefaults.ReferrerList, txtReferrer.Text);
			}
		}
		
		internal void DeletePickups(CoreClassesUnit.Hire aHire)
		{
			int I;
			int J;
			int K;
			CoreClassesUnit.HiredItem HiredItem;
			
			CoreClassesUnit.GroupMember GroupMember;
			int _u5_to = aHire.Members.Count - 1;
			for (I = 0; I <= _u5_to; I++)
			{
				GroupMember = aHire.Members[I];
				
				CoreClassesUnit.HiredItemStatus HiredItemStatus;
				int _u6_to = GroupMember.MemberItems.Count - 1;
				for (J = 0; J <= _u6_to; J++)
				{
					HiredItem = GroupMember.MemberItems[J];
					// Only items already marked as picked up are searched for statuses named
					// PICKUP.
					if (HiredItem.PickedUp)
					{
						// The statuses are walked from the end, so deleting one does not move any
						// status that has not been checked yet.
						for (K = HiredItem.HiredItemStatuses.Count - 1; K >= 0; K--)
						{
							if (HiredItem.HiredItemStatuses[K].StatusName == "PICKUP")
							{
								HiredItemStatus = HiredItem.HiredItemStatuses[K];
								(HiredItemStatus.AsIObject()).Delete();
							}
						}
					}
				}
			}
			// All deletions are saved together once the loops finish.
			EcoSpace.UpdateDatabase();
		}
	}
}
