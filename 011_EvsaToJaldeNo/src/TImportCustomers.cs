/*
 * A Windows form that imports customers from a CSV file into the EcoSpace as Customer objects,
 * optionally adding each one to a newly created hire as a group member with skier and boarder
 * settings. The Process button handler drives the whole run. It picks the file and, in group mode,
 * gets a hire from TfrmNewHire; otherwise it loads existing customer numbers. It then reads rows
 * one by one, rejecting invalid, nameless and duplicate rows and creating objects for the rest.
 * CustomerCodeList is the set of taken customer numbers shared by LoadCustomerCodes,
 * CustomerNumberAlreadyExists and the loop. Rejected rows are appended by PrintErrors to a log
 * beside the executable, and a summary box reports the counts.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvsaTo.Text; // CSVReader

namespace EvsaTo.JaldeNo
{
	public class TImportCustomers : TEcoWinForm
	{
		Container Components;
		Button btnProcess;
		OpenFileDialog ImportFileDialog;
		Label lblRecordNumber;
		Label Label3;
		RichTextBox rtbInfo;
		/// <summary>
		/// Keys are customer numbers and every value is null, so the table serves as a set. It
		/// holds existing numbers in normal mode and, in both modes, the numbers created during
		/// this run.
		/// </summary>
		internal Hashtable CustomerCodeList;
		/// <summary>
		/// When true, each imported customer is linked to FHire. Existing customer numbers are then
		/// not loaded, so only numbers from this run count as duplicates.
		/// </summary>
		internal bool FLoadIntoGroup;
		internal CoreClassesUnit.Hire FHire;

		private void InitializeComponent()
		{
			btnProcess = new Button();
			ImportFileDialog = new OpenFileDialog();
			lblRecordNumber = new Label();
			Label3 = new Label();
			rtbInfo = new RichTextBox();
			((System.ComponentModel.ISupportInitialize)this.sbPanel1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.sbPanel2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.sbPanel3).BeginInit();
			SuspendLayout();
			this.sbStatus.Location = new System.Drawing.Point(0, 464);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(528, 22);
			this.sbPanel3.Text = "TEcoWinForm";
			this.sbPanel3.Width = 312;
			btnProcess.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnProcess.Location = new System.Drawing.Point(231, 392);
			btnProcess.Name = "btnProcess";
			btnProcess.TabIndex = 1;
			btnProcess.Text = "Process";
			btnProcess.Click += new System.EventHandler(this.Button1_Click);
			ImportFileDialog.DefaultExt = "csv";
			ImportFileDialog.Filter = "Comma Separated|*.csv";
			ImportFileDialog.Title = "Select Import File ";
			lblRecordNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			lblRecordNumber.Location = new System.Drawing.Point(220, 432);
			lblRecordNumber.Name = "lblRecordNumber";
			lblRecordNumber.Size = new System.Drawing.Size(96, 23);
			lblRecordNumber.TabIndex = 2;
			Label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			Label3.Location = new System.Drawing.Point(40, 432);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(144, 23);
			Label3.TabIndex = 4;
			Label3.Text = "Processing Record Number";
			rtbInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			rtbInfo.Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			rtbInfo.Location = new System.Drawing.Point(8, 8);
			rtbInfo.Name = "rtbInfo";
			rtbInfo.ReadOnly = true;
			rtbInfo.Size = new System.Drawing.Size(512, 376);
			rtbInfo.TabIndex = 6;
			rtbInfo.Text = " Input File:\n    CSV (Comma Separated Values) Text file. \n    Do Not use MS Excel, it will corrupt the file. \n        (Ensure there are no fields containing a comma immediately \n          followed by a double quote (\"). These records will be ignored)\n\n  Input format:\n    field 1: Customer number / code\n    field 2: Firstname\n    field 3: Lastname\n    field 4: Address1\n    field 5: Address2\n    field 6: Suburb\n    field 7: State / Territory or Province\n    field 8: Postcode / zip code\n    field 9: Home Phone number\n    field 10: Work Phone number\n    field 11: mobile / cell phone number\n    field 12: email address\n    field 13: licence number\n    field 14: default discount\n    field 15: height\n    field 16: weight\n    field 17: skier ability\n    field 18: age\n    field 19: sex\n    field 20: stance\n    field 21: binding angle\n    field 22: boarder boot\n    e.g. \"200531\",\"JOHN\",\"SMITH\",\"'SAMPLE HOUSE'\",\"\",\"SAMPLETOWN\",\"NSW\",\"2999\",\"02 5550 0100\",\"02 5550 0100\",\"0400 000 000\",\"john@mail.example\",\"1122AB\",10.00,178,71,2,37,\"N\"\n\n  Time:   5,000 records on P4 1.4 G = 22 seconds.\n        115,000 records on P4 1.4 G = 21 minutes.";
			rtbInfo.WordWrap = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(528, 486);
			this.Controls.Add(rtbInfo);
			this.Controls.Add(Label3);
			this.Controls.Add(lblRecordNumber);
			this.Controls.Add(btnProcess);
			this.Name = "TImportCustomers";
			this.ShowInTaskbar = false;
			this.StatusText = "TEcoWinForm";
			this.Text = "Import Customers";
			this.Controls.SetChildIndex(this.btnProcess, 0);
			this.Controls.SetChildIndex(this.lblRecordNumber, 0);
			this.Controls.SetChildIndex(this.Label3, 0);
			this.Controls.SetChildIndex(this.rtbInfo, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			((System.ComponentModel.ISupportInitialize)this.sbPanel1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.sbPanel2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.sbPanel3).EndInit();
			ResumeLayout(false);
		}

		private void Button1_Click(System.Object sender, System.EventArgs e)
		{
			string[] headerRow = null;
			int i;

			ImportFileDialog.InitialDirectory = Application.StartupPath;
			if (ImportFileDialog.ShowDialog(this) == DialogResult.OK) {
				// Read input file name
				btnProcess.Enabled = false;
				string FileName = ImportFileDialog.FileName;

			CSVReader reader;
			// Stays -1 until the first row is read; that row's field count then becomes the
			// minimum for every later row. For example, with a 19-field first row, an 18-field row
			// is Invalid and a 22-field row passes. If the first row is blank, the minimum becomes
			// 0.
			int expectedFieldCount = -1;
			// check if import file exists
			try	{
				reader = new CSVReader(FileName);
			} catch (Exception exc)	{
				Units.uUtilities.GraniteErrorBox("Unable to Open Import File");
				return;
			}

			CoreClassesUnit.Customer customer = null;
			int RecordCount = 0;
			int RejectCount = 0;
			int DuplicateNumberCount = 0;
			int DuplicateCustomerCount = 0;
			int Invalid = 0;
			int ExceptionCount = 0;
			string[] tempString;
			ArrayList errorList = new ArrayList();

				FHire = null;
				// The hire is saved before any customer or group member refers to it; cancelling
				// the dialog ends the handler.
				if (FLoadIntoGroup) {
					TfrmNewHire dialog = new TfrmNewHire(EcoSpace);
					dialog.NoImport = true;
					dialog.ShowDialog(this);
					if (dialog.DialogResult != System.Windows.Forms.DialogResult.OK) return;
					FHire = dialog.NewHire;
					EcoSpace.UpdateDatabase();
				}
				rtbInfo.Text = "";
				if (!FLoadIntoGroup) LoadCustomerCodes();
			DateTime StartTime = DateTime.Now;
			try	{
				string[] fields;
				int fieldCount;
				// get next customer from input file
				for(;;)	{
					fields = reader.GetCSVLine();
					if (fields == null) break;
					fieldCount = (fields == null ? 0 : fields.Length);
					if (expectedFieldCount == -1) expectedFieldCount = fieldCount;
					if (fieldCount == 0)
					{
						// Skip blank rows
						continue;
					}

					RecordCount++;

					// Every 25 counted rows, rejected ones included, the form is kept responsive,
					// the counter label is updated and pending objects are saved.
					if (RecordCount % 25 == 0)	{
						Application.DoEvents();
						lblRecordNumber.Text = RecordCount.ToString();
						EcoSpace.UpdateDatabase();
					}

					// skip records containing incorrect number of fields
					if (fieldCount < expectedFieldCount) {
						Invalid++;
						errorList.Add(string.Concat("Record ", RecordCount.ToString(), " : Incorrect Number of Fields. ", reader.GetCurrentLine()));
						continue;
					}

					// check customer number is not a duplicate
					string SourceNumber = fields[0].Trim();
					if (SourceNumber.Length > 0) {
						if (CustomerNumberAlreadyExists(SourceNumber)) {
							DuplicateNumberCount++;
							errorList.Add(string.Concat("Record ", RecordCount.ToString(), " : Customer Number Exists. ", reader.GetCurrentLine()));
							continue;
						}
					} else {
						// A blank number gets a newly generated one, saved at once.
						SourceNumber = Units.frmMain.Utility.GetNewCustomerNumber();
						EcoSpace.UpdateDatabase();
					}

					// check name is not blank
					if (fields[1].Trim().Length == 0 && fields[2].Trim().Length == 0) {
						RejectCount++;
						errorList.Add(string.Concat("Record ", RecordCount.ToString(), " : Blank Name. ", reader.GetCurrentLine()));
						continue;
					}
					// headerRow holds the fields of the last accepted row, used for the duplicate
					// check below. It is rebuilt with empty strings at the start and after a
					// failed record.
					if (headerRow == null)
					{
						Array.Resize(ref headerRow, expectedFieldCount);
						for (i = 0; i <= (fields == null ? 0 : fields.Length) - 1; i++)
						{
							headerRow[i] = "";
						}
					}
					// A row whose fields 2 to 6 (names, both address lines, suburb) exactly match
					// the last accepted row is treated as the same customer. Its non-empty
					// postcode, phones and licence fill only those left blank on the previous row.
					// The blank-name check above stops the initial empty values from ever
					// matching, so customer is set here.
					if (fields[1].Equals(headerRow[1]) && fields[2].Equals(headerRow[2]) && 
						fields[3].Equals(headerRow[3]) && fields[4].Equals(headerRow[4]) && 
						fields[5].Equals(headerRow[5]))
					{
						if (headerRow[7] == "" && fields[7] != "") customer.Postcode = fields[7];
						if (headerRow[8] == "" && fields[8] != "") customer.HomePhone = fields[8];
						if (headerRow[9] == "" && fields[9] != "") customer.WorkPhone = fields[9];
						if (headerRow[10] == "" && fields[10] != "") customer.MobilePhone = fields[10];
						if (headerRow[12] == "" && fields[12] != "") customer.LicenceNumber = fields[12];
						DuplicateCustomerCount++;
						errorList.Add(string.Concat("Record ", RecordCount.ToString(), " : Duplicate Data. ", reader.GetCurrentLine()));
						continue;
					}
					// create new CustomerObject
					customer = new CoreClassesUnit.Customer(EcoSpace);
					try {
						customer.CustomerNumber = SourceNumber;
						// test for being able to split a name
						if (fields[1].Trim().Length == 0 || fields[2].Trim().Length == 0)
						{
							string firstname = fields[1].Trim();
							string lastname = fields[2].Trim();
							if (firstname.Length > 0 && firstname.IndexOf(' ')>0)
							{
								tempString = firstname.Split(' ');
								this.ApplyNames(customer, tempString);
							}
							else if (lastname.Length > 0 && lastname.IndexOf(' ')>0)
							{
								tempString = lastname.Split(' ');
								this.ApplyNames(customer, tempString);
							}
							else
							{
								customer.FirstName = firstname;
								customer.LastName = lastname;
							}
						}
						else
						{
							customer.FirstName = fields[1];
							customer.LastName = fields[2];
						}
						customer.Address1 = fields[3];
						// A blank suburb field moves field 5 into Suburb and leaves Address2
						// unset.
						if(fields[5].Trim().Length==0)
							customer.Suburb = fields[4].Trim();
						else
						{
							customer.Address2 = fields[4];
							customer.Suburb = fields[5];
						}
						customer.State = fields[6];
						customer.Postcode = fields[7];
						customer.HomePhone = fields[8];
						customer.WorkPhone = fields[9];
						customer.MobilePhone = fields[10];
						customer.Email = fields[11];
						customer.LicenceNumber = fields[12];
						// An empty or unparseable discount becomes 0 instead of rejecting the
						// record.
						try	{
							if (fields[13].Length > 0) customer.DefaultDiscount = Convert.ToDouble(fields[13]);
							else customer.DefaultDiscount = 0;
						} catch (Exception exc)	{
							customer.DefaultDiscount = 0;
						}
						// Marks the number as taken so a later row with the same number is counted
						// as a duplicate.
						CustomerCodeList.Add(SourceNumber, null);
						// save values
						for (i = 0; i <= (fields == null ? 0 : fields.Length) - 1; i++)
						{
							headerRow[i] = fields[i];
						}
						// Add in the skier and boarder rental settings.
						CoreClassesUnit.GroupMember member = null;
						if (FLoadIntoGroup) {
							member = new CoreClassesUnit.GroupMember(EcoSpace);
							member.MemberHire = FHire;
							member.MemberCustomer = customer;
						}
						// With at least 18 fields, fields 15, 16, 17 and 18 must be integers, or
						// the conversion throws and the record is removed by the catch below. Sex
						// is set only for M or F. Ability values 0 to 4 map to a skier type, and
						// any other value leaves it unset.
						if (fieldCount >= 18)
						{
							int SkierType = Convert.ToInt32(fields[16]);
							SnowClassesUnit.Skier skier = new SnowClassesUnit.Skier(EcoSpace);
							customer.DefaultSkierSettings = skier;
							if (FLoadIntoGroup) member.MemberSkier = skier;
							skier.Height = Convert.ToInt32(fields[14]);
							skier.Weight = Convert.ToInt32(fields[15]);
							skier.Age = Convert.ToInt32(fields[17]);
							if (fieldCount >= 19 && fields[18].ToUpper() == "M") skier.Sex = "Male";
							if (fieldCount >= 19 && fields[18].ToUpper() == "F") skier.Sex = "Female";
							if (SkierType == 1) skier.SkierType = "Type I";
							else if (SkierType == 2) skier.SkierType = "Type II";
							else if (SkierType == 3) skier.SkierType = "Type III";
							else if (SkierType == 4) skier.SkierType = "(Type III+)";
							else if (SkierType == 0) skier.SkierType = "(Type -I)";
						}
						// Boarder settings are only created in group mode, because they hang off
						// the group member. Stance is set only for N or G.
						if (fieldCount >= 20 && FLoadIntoGroup)
						{
							SnowClassesUnit.Boarder boarder = new SnowClassesUnit.Boarder(EcoSpace);
							member.MemberBoarder = boarder;
							if (fields[19].ToUpper() == "N") boarder.Stance = "Natural";
							if (fields[19].ToUpper() == "G") boarder.Stance = "Goofy";
							if (fieldCount >= 21) boarder.BindingAngle = fields[20];
							if (fieldCount >= 22) boarder.BootSize = Convert.ToInt32(fields[21]);
						}
						// Saving each record here lets the catch below delete only this record's
						// objects.
						EcoSpace.UpdateDatabase();
					} catch (Exception exc)	{
						// Delete what the record made (a member's skier and boarder go with it), so no part of it is saved,
						// and drop the saved values, so a next row is not taken as a repeat of the deleted customer.
						if (customer.DefaultSkierSettings != null) ((SnowClassesUnit.Skier)customer.DefaultSkierSettings).AsIObject().Delete();
						while (customer.GroupMember.Count > 0) customer.GroupMember[0].AsIObject().Delete();
						customer.AsIObject().Delete();
						headerRow = null;
						errorList.Add(string.Concat("Record ", RecordCount.ToString(), " : Threw an Exception. ", reader.GetCurrentLine()));
						ExceptionCount++;
					}
				}
				// Saves the records created since the last multiple of 25.
				EcoSpace.UpdateDatabase();

			DateTime EndTime = DateTime.Now;
			TimeSpan Duration = EndTime.Subtract(StartTime);
			int ValidImport;
			// Blank rows were never counted, so each counted row falls into exactly one outcome.
			// For example, 100 rows with 3 nameless, 2 duplicate numbers, 1 duplicate customer, 4
			// invalid and 0 exceptions give 90 imported.
			ValidImport = RecordCount - RejectCount - DuplicateNumberCount - DuplicateCustomerCount - Invalid - ExceptionCount;
			EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("Import of Customers Complete.\r\n" + ValidImport.ToString() + " Customers Imported\r\n" + RejectCount.ToString() + " Records with No Name Ignored\r\n" + DuplicateNumberCount.ToString() + " Records with Duplicate Number Ignored\r\n" + DuplicateCustomerCount.ToString() + " Records with Duplicate Customer Ignored\r\n" + Invalid.ToString() + " Invalid Records Ignored (Incorrect Field Length, Comma or Double Quote)\r\n" + ExceptionCount.ToString() + " Records Threw Exceptions and Were Ignored\r\nTime Taken = " + Duration.TotalSeconds.ToString());
			PrintErrors(errorList);
			// The reader is disposed by the finally below after the form closes.
			Close();

				} finally {
					reader.Dispose();
				}
			}
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing && (!(Components == null))) {
				Components.Dispose();
			}
			base.Dispose(Disposing);
		}

		/// <summary>
		/// Evaluates the OCL expression for all Customer instances. A number repeated among
		/// existing customers makes Hashtable.Add throw, and the empty catch skips it, so each
		/// number is stored once.
		/// </summary>
		internal void LoadCustomerCodes()
		{
			int i;
			Elrevia.Eco.ObjectRepresentation.IElement TempCustomers = EcoSpace.OclService.Evaluate("Customer.AllInstances");

			if (TempCustomers is Elrevia.Eco.ObjectRepresentation.IObjectList) {
				Elrevia.Eco.ObjectRepresentation.IObjectList Customers = TempCustomers as Elrevia.Eco.ObjectRepresentation.IObjectList;
				for (i = 0; i <= Customers.Count - 1; i++) {
					String Code = (Customers[i].AsObject as CoreClassesUnit.Customer).CustomerNumber;
					try {
						CustomerCodeList.Add(Code, null);	// Add customer key, no object reference as yet
					} catch (Exception exc) {
					}
				}
			}
		}

		/// <summary>
		/// Only checks the table, so it reflects whatever LoadCustomerCodes and the import loop
		/// have added.
		/// </summary>
		internal bool CustomerNumberAlreadyExists(string aCustomerNumber)
		{
			bool result = false;
			if (CustomerCodeList.ContainsKey(aCustomerNumber)) result = true;
			return result;
		}

		/// <summary>
		/// Writes nothing when the list is empty. Otherwise it appends a header and the entries to
		/// a file named after the executable plus "CustomerImportErrors.txt" in the executable's
		/// folder. The whole file, including entries from earlier runs, is then shown in rtbInfo.
		/// </summary>
		internal void PrintErrors(ArrayList aErrorList)
		{
			if (aErrorList.Count > 0)
			{
				System.IO.StreamWriter file;
				string strPath;
				strPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath) + "CustomerImportErrors.txt");

				file = System.IO.File.AppendText(strPath);
				try
				{
					file.WriteLine("Customer Import Errors");
					file.WriteLine("----------------------");
					foreach (Object item in aErrorList)
					{
						string line = item as string;
						file.WriteLine(line);
					}
					file.Flush();
				}
				finally
				{
					file.Close();
				}
				rtbInfo.Text = "";
				rtbInfo.LoadFile(strPath, RichTextBoxStreamType.PlainText);
			}
		}

		/// <summary>
		/// The last element becomes LastName and the earlier ones are appended to FirstName joined
		/// by single spaces. For example, "MARY ANN LEE" gives "MARY ANN" and "LEE". Repeated
		/// spaces in the source produce empty elements, which add extra spaces.
		/// </summary>
		internal void ApplyNames(CoreClassesUnit.Customer aCustomer, params string[] NameString)
		{
			NameString = (string[]) NameString.Clone();
			int num = NameString.Length;
			aCustomer.LastName = NameString[num - 1];
			for (var i = 0; i <= num-2; i++)
			{
				if( i != 0 )
					aCustomer.FirstName += " ";
				aCustomer.FirstName += NameString[i];
			}
		}

		/// <summary>
		/// CustomerCodeList is not created here, only in the EcoSpace constructor.
		/// </summary>
		public TImportCustomers()
		{
			// this call is required by the Win Form Designer
			InitializeComponent();

			FHire = null;
		}

		public TImportCustomers(IHireEcoSpace aEcoSpace):base(aEcoSpace)
		{
			// this call is required by the Win Form Designer
			InitializeComponent();

			CustomerCodeList = new Hashtable();
			FHire = null;
		}

		/// <summary>
		/// Must be set before Process is clicked, since the handler reads it to choose group mode.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool LoadIntoGroup
		{
			get { return FLoadIntoGroup; }
			set { FLoadIntoGroup = (bool) value; }
		}

		/// <summary>
		/// After a group-mode import this holds the hire chosen in TfrmNewHire; it is cleared at
		/// the start of each run.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CoreClassesUnit.Hire NewHire
		{
			get { return FHire; }
			set { FHire = (CoreClassesUnit.Hire) value; }
		}
	}
}
