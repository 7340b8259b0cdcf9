/*
 * Imports customers from a tab-delimited text file with a header row, creating one Customer object
 * per accepted row. The Process button's handler picks the file, fills CustomerCodeList with the
 * numbers already stored via LoadCustomerCodes, then reads the file row by row. Rows with the
 * wrong field count, a known number or no name are rejected, and a row whose name and address
 * match the last created customer is merged into it. Changes are saved every 25 records and once
 * at the end, and PrintErrors writes the rejected rows to a log that the form then shows.
 */
using System;
using System.Windows.Forms;
using Elrevia.Data.Provider;
using System.IO;
using System.Collections;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	public class TImportMYOBCustomers : TEcoWinForm
	{
		public TImportMYOBCustomers()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// CustomerCodeList is created only in this constructor, and LoadCustomerCodes and
		/// CustomerNumberAlreadyExists both read it, so the import depends on the form being built
		/// this way.
		/// </summary>
		public TImportMYOBCustomers( IHireEcoSpace aEcoSpace ) : base( aEcoSpace )
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			CustomerCodeList = new Hashtable();
		}

		#region Designer...
		private System.ComponentModel.Container Components;
		private System.Windows.Forms.Button btnProcess;
		private System.Windows.Forms.OpenFileDialog ImportFileDialog;
		private System.Windows.Forms.Label lblRecordNumber;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.RichTextBox rtbInfo;
		/// <summary>
		/// Used as a set: the keys are customer numbers, either already stored or added during this
		/// import, and every value is null.
		/// </summary>
		internal Hashtable CustomerCodeList;

		private void InitializeComponent()
		{
			this.btnProcess = new System.Windows.Forms.Button();
			this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.lblRecordNumber = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.rtbInfo = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point( 0, 424 );
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size( 544, 22 );
			this.sbPanel3.Text = "TEcoWinForm";
			this.sbPanel3.Width = 328;
			// 
			// btnProcess
			// 
			this.btnProcess.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
			this.btnProcess.Location = new System.Drawing.Point( 231, 352 );
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.TabIndex = 1;
			this.btnProcess.Text = "Process";
			this.btnProcess.Click += new System.EventHandler( this.Button1_Click );
			// 
			// ImportFileDialog
			// 
			this.ImportFileDialog.DefaultExt = "txt";
			this.ImportFileDialog.Filter = "Text|*.txt|Comma Separated|*.csv";
			this.ImportFileDialog.Title = "Select Import File ";
			// 
			// lblRecordNumber
			// 
			this.lblRecordNumber.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
			this.lblRecordNumber.Location = new System.Drawing.Point( 220, 392 );
			this.lblRecordNumber.Name = "lblRecordNumber";
			this.lblRecordNumber.Size = new System.Drawing.Size( 96, 23 );
			this.lblRecordNumber.TabIndex = 2;
			// 
			// Label3
			// 
			this.Label3.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
			this.Label3.Location = new System.Drawing.Point( 40, 392 );
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size( 144, 23 );
			this.Label3.TabIndex = 4;
			this.Label3.Text = "Processing Record Number";
			// 
			// rtbInfo
			// 
			this.rtbInfo.Anchor = ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) );
			this.rtbInfo.Font = new System.Drawing.Font( "Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.rtbInfo.Location = new System.Drawing.Point( 8, 8 );
			this.rtbInfo.Name = "rtbInfo";
			this.rtbInfo.ReadOnly = true;
			this.rtbInfo.Size = new System.Drawing.Size( 528, 336 );
			this.rtbInfo.TabIndex = 6;
			this.rtbInfo.Text = @" Input File:
    Tab Separated Text file from MYOB 'Retail Manager'

  Input format:
""Customer_No""	""Salutation""	""Given_Names""	""Surname""	""Company""	""Position""	""Grade""	""Status""	""Inactive""	""Addr1""	""Addr2""	""Addr3""	""Suburb""	""State""	""Postcode""	""Country""	""Phone""	""Fax""	""Mobile""	""Email""	""Account""	""Opened_id""	""Owner_id""	""Limit""	""Days""	""FromEOM""	""ABN""	""Overseas""	""Custom1""	""Custom2""	""Notes""	""Comments""
    field 1: Customer number 
    field 2: Salutation
    field 3: Given Names
    field 4: Surname
    field 5: Company
    field 6: Position
    field 7: Grade
    field 8: Status
    field 9: InActive
    field 10: Addr1
    field 11: Addr2
    field 12: Addr3
    field 13: Suburb
    field 14: State
    field 15: Postcode
    field 16: Country
    field 17: Phone 
    field 18: Fax
    field 19: Mobile
    field 20: Email 
    field 21: Account
    field 22: Opened_id
    field 23: Owner_id
    field 24: Limit
    field 25: Days
    field 26: FromEOM
    field 27: ABN
    field 28: Overseas
    field 29: Custom1
    field 30: Custom2
    field 31: Notes
    field 32: Comments
    e.g. ""             37""	""""	""JOHN""	""SAMPLE""	""""	""""	0	0	0	""'HILLVIEW'""	""EXAMPLEVILLE""	""""	""""	""NSW""	""2999""	""""	""""	""""	""""	""""	0	""<dft>""	""<dft>""	$0.00	0	0	""""	0	""""	""""	""""	""""
Of which only fields 1,3,4,10,11,13,14,15,17,19 & 20 are imported.

  Time:   5,000 records on P4 1.4 G = 22 seconds.
        115,000 records on P4 1.4 G = 21 minutes.";
			this.rtbInfo.WordWrap = false;
			// 
			// TImportMYOBCustomers
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 544, 446 );
			this.Controls.Add( this.rtbInfo );
			this.Controls.Add( this.Label3 );
			this.Controls.Add( this.lblRecordNumber );
			this.Controls.Add( this.btnProcess );
			this.Name = "TImportMYOBCustomers";
			this.ShowInTaskbar = false;
			this.StatusText = "TEcoWinForm";
			this.Text = "Import Customers From MYOB";
			this.Controls.SetChildIndex( this.btnProcess, 0 );
			this.Controls.SetChildIndex( this.lblRecordNumber, 0 );
			this.Controls.SetChildIndex( this.Label3, 0 );
			this.Controls.SetChildIndex( this.rtbInfo, 0 );
			this.Controls.SetChildIndex( this.sbStatus, 0 );
			( ( System.ComponentModel.ISupportInitialize )( this.sbPanel1 ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.sbPanel2 ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.sbPanel3 ) ).EndInit();
			this.ResumeLayout( false );

		}
		#endregion Designer...

		private void Button1_Click( Object sender, EventArgs e )
		{
			string[] columns = null;
			string[] previousColumns = null;

			ImportFileDialog.InitialDirectory = Application.StartupPath;
			if ( ImportFileDialog.ShowDialog( this ) == DialogResult.OK )
			{
				btnProcess.Enabled = false;

				// Each data row must split into exactly this many fields, matching the 32-field
				// layout described in rtbInfo.
				const int numberOfColumns = 32;

				ArrayList errorList = new ArrayList();

				EvsaTo.Text.CSVReader csv = null;

				CoreClassesUnit.Customer lCustomer = null;

				int recordCount = 0;
				int InvalidRecords = 0;
				int NameMissing = 0;
				int NumberMatches = 0;
				int Exceptions = 0;
				int DuplicateData = 0;

				string inputFile = ImportFileDialog.FileName;
				try
				{
					csv = new EvsaTo.Text.CSVReader( inputFile );
					csv.TabDelimiter = true;
					csv.HasHeader = true;
				}
				catch ( Exception error )
				{
					uUtilities.GraniteErrorBox( "Unable to Open Import File" );
					return;
				}

				// Clears the format description so that only the error log appears here after the
				// run.
				rtbInfo.Text = "";

				LoadCustomerCodes();

				DateTime startTime = DateTime.Now;

				csv.TabDelimiter = true;

				try
				{
					while ( true )
					{
						columns = ( string[] )csv.GetCSVLine();
						if ( columns == null )
							break;

						int numberOfColumnsImported = ( columns != null ) ? columns.Length : 0;

						// A line that yields no fields is skipped before it is counted, so it does
						// not advance recordCount.
						if ( numberOfColumnsImported == 0 )
							continue;

						recordCount++;
						// On every 25th counted record the message queue is pumped, the counter
						// label is refreshed and pending customers are saved, so long imports stay
						// responsive and are committed in batches.
						if ( recordCount % 25 == 0 )
						{
							Application.DoEvents();

							lblRecordNumber.Text = recordCount.ToString();

							EcoSpace.UpdateDatabase();
						}

						if ( numberOfColumnsImported != numberOfColumns )
						{
							InvalidRecords++;
							errorList.Add( "Record " + recordCount.ToString() + " : Incorrect Number of Fields. " + csv.GetCurrentLine() );
							continue;
						}

						// A blank number is replaced by a generated one. A non-blank number that
						// is already in CustomerCodeList causes the row to be rejected.
						string customerNumber = columns[ 0 ].Trim();
						if ( customerNumber.Length == 0 )
						{
							customerNumber = frmMain.Utility.GetNewCustomerNumber();
						}
						else
						{
							if ( CustomerNumberAlreadyExists( customerNumber ) )
							{
								NumberMatches++;
								errorList.Add( "Record " + recordCount.ToString() + " : Customer Number Exists. " + csv.GetCurrentLine() );
								continue;
							}
						}

						// The row is rejected only when both the given names and the surname are
						// blank. One name alone is enough to continue.
						if ( columns[ 2 ].Trim().Length == 0 && columns[ 3 ].Trim().Length == 0 )
						{
							NameMissing++;
							errorList.Add( "Record " + recordCount.ToString() + " : Blank Name. " + csv.GetCurrentLine() );
							continue;
						}

						// On the first accepted row the comparison record is all empty strings, so
						// that row is compared against blanks.
						if ( previousColumns == null )
						{
							//the record compared against starts out blank
							previousColumns = new string[ numberOfColumns ];
							for ( int index = 0; index < numberOfColumns; index++ )
								previousColumns[ index ] = "";
						}

						// A row is a duplicate when its given names, surname, Addr1, Addr2 and
						// Suburb exactly equal the last created customer's. It then only fills
						// that customer's postcode, phone and mobile where the earlier row had
						// them empty. previousColumns changes only when a customer is created, so
						// a run of duplicates is always compared with its first row.
						if ( columns[ 2 ].Equals( previousColumns[ 2 ] ) &&
							columns[ 3 ].Equals( previousColumns[ 3 ] ) &&
							columns[ 9 ].Equals( previousColumns[ 9 ] ) &&
							columns[ 10 ].Equals( previousColumns[ 10 ] ) &&
							columns[ 12 ].Equals( previousColumns[ 12 ] ) )
						{
							if ( previousColumns[ 14 ].CompareTo( "" ) == 0 && columns[ 14 ].CompareTo( "" ) != 0 )
							{
								lCustomer.Postcode = columns[ 14 ];
							}

							if ( previousColumns[ 16 ].CompareTo( "" ) == 0 && columns[ 16 ].CompareTo( "" ) != 0 )
							{
								lCustomer.HomePhone = columns[ 16 ];
							}

							if ( previousColumns[ 18 ].CompareTo( "" ) == 0 && columns[ 18 ].CompareTo( "" ) != 0 )
							{
								lCustomer.MobilePhone = columns[ 18 ];
							}
							DuplicateData++;
							errorList.Add( "Record " + recordCount.ToString() + " : Duplicate Data. " + csv.GetCurrentLine() );
						}
						else
						{
							lCustomer = new CoreClassesUnit.Customer( EcoSpace );

							try
							{
								lCustomer.CustomerNumber = customerNumber;

								// When one name field is blank and the other contains an inner
								// space, that field is split into words by ApplyNames. For
								// example, given names "" and surname "ANN LEE SMITH" give
								// FirstName "ANN LEE" and LastName "SMITH".
								if ( columns[ 2 ].Trim().Length == 0 || columns[ 3 ].Trim().Length == 0 )
								{
									string firstPart = columns[ 2 ].Trim();
									string secondPart = columns[ 3 ].Trim();

									if ( firstPart.Length > 0 && firstPart.IndexOf( ' ' ) > 0 )
									{
										string[] names = ( string[] )firstPart.Split( ' ' );

										ApplyNames( lCustomer, names );
									}
									else if ( secondPart.Length > 0 && secondPart.IndexOf( ' ' ) > 0 )
									{
										string[] names = ( string[] )secondPart.Split( ' ' );

										ApplyNames( lCustomer, names );
									}
									else
									{
										lCustomer.FirstName = firstPart;
										lCustomer.LastName = secondPart;
									}
								}
								else
								{
									lCustomer.FirstName = columns[ 2 ];
									lCustomer.LastName = columns[ 3 ];
								}

								lCustomer.Address1 = columns[ 9 ];

								// With a blank Suburb field, Addr2 is used as the suburb and
								// Address2 is left unset. Addr3, at index 11, is never read.
								if ( columns[ 12 ].Trim().Length == 0 )
								{
									lCustomer.Suburb = columns[ 10 ].Trim();
								}
								else
								{
									lCustomer.Address2 = columns[ 10 ];
									lCustomer.Suburb = columns[ 12 ];
								}

								lCustomer.State = columns[ 13 ];
								lCustomer.Postcode = columns[ 14 ];
								lCustomer.HomePhone = columns[ 16 ];
								lCustomer.MobilePhone = columns[ 18 ];
								lCustomer.Email = columns[ 19 ];
								try
								{
									if ( columns[ 13 ].Length > 0 )
										lCustomer.DefaultDiscount = Convert.ToDouble( columns[ 13 ] );
									else
										lCustomer.DefaultDiscount = 0;
								}
								catch ( Exception e1 )
								{
									lCustomer.DefaultDiscount = 0;
								}

								// Records the number so that later rows carrying it are rejected
								// as number matches.
								CustomerCodeList.Add( customerNumber, null );

								// The comparison record is updated only after a customer is fully
								// built, so rows that fail never become the basis for duplicate
								// checks.
								Array.Copy( columns, previousColumns, numberOfColumns );

							}
							catch ( Exception error )
							{
								// Delete the customer the row made, so it is not saved.
								lCustomer.AsIObject().Delete();
								errorList.Add( "Record " + recordCount.ToString() + " : Threw an Exception. " + csv.GetCurrentLine() );
								Exceptions++;
							}
						}

					}

					EcoSpace.UpdateDatabase();

					DateTime endTime = DateTime.Now;
					TimeSpan totalTime = endTime.Subtract( startTime );

					// Every rejected row is counted in exactly one counter, so the imported total
					// is the remainder. For example, 100 records with 3 invalid, 2 number matches,
					// 1 missing name and 4 duplicates give 90.
					int customersImported = recordCount - NameMissing - NumberMatches - DuplicateData - InvalidRecords - Exceptions;
					uUtilities.GraniteInfoBox( "Import of Customers Complete.\r\n" +
						customersImported + " Customers Imported\r\n" +
						NameMissing + " Records with No Name Ignored\r\n" +
						NumberMatches + " Records with Duplicate Number Ignored\r\n" +
						DuplicateData + " Records with Duplicate Customer Ignored\r\n" +
						InvalidRecords + " Invalid Records Ignored (Incorrect Field Length, Comma or Double Quote)\r\n" +
						Exceptions + " Records Threw Exceptions and Were Ignored\r\n" +
						"Time Taken = " + totalTime.TotalSeconds );

					PrintErrors( errorList );
				}
				finally
				{
					// The reader is disposed even when the loop throws. In that case the summary
					// box and the error log are skipped.
					csv.Dispose();
				}

			}
		}

		protected override void Dispose( Boolean Disposing)
		{
			if (Disposing)
				if (Components != null)
					Components.Dispose();
			base.Dispose(Disposing);
		}
		#region
		/// <summary>
		/// Evaluates an OCL query for all Customer instances and adds each number. A number stored
		/// more than once makes Add throw, and the empty catch keeps one key per number.
		/// </summary>
		internal void LoadCustomerCodes()
		{
			Elrevia.Eco.ObjectRepresentation.IElement lElement = EcoSpace.OclService.Evaluate(  "Customer.AllInstances" );

			if ( lElement is Elrevia.Eco.ObjectRepresentation.IObjectList )
			{
				Elrevia.Eco.ObjectRepresentation.IObjectList lList = (Elrevia.Eco.ObjectRepresentation.IObjectList)lElement;
				for ( int index = 0; index < lList.Count; index++ )
				{
					string customerNumber = ( ( ( Elrevia.Eco.ObjectRepresentation.IElement ) lList[ index ] ).AsObject as CoreClassesUnit.Customer ).CustomerNumber;
					try
					{
						CustomerCodeList.Add( customerNumber, null );
					}
					catch ( Exception error )
					{
					}
				}
			}
		}

		internal bool CustomerNumberAlreadyExists( string aCustomerNumber )
		{
			bool lExists = false;

			// The lookup covers both stored numbers and numbers added earlier in the current
			// import.
			if ( CustomerCodeList.ContainsKey( aCustomerNumber ) )
				lExists = true;

			return lExists;
		}

		internal void PrintErrors( ArrayList aErrorList )
		{
			// When there are no errors nothing is written and the text box stays blank.
			if ( aErrorList.Count > 0 )
			{
				// The log sits beside the executable, and its name is the executable's name plus a
				// fixed suffix.
				string errorFileName = Path.Combine( Path.GetDirectoryName( Application.ExecutablePath ), Path.GetFileNameWithoutExtension( Application.ExecutablePath ) + "CustomerImportErrors.txt" );

				// The file is opened for appending, so errors from earlier runs stay in it, and
				// the text box later shows the whole file.
				StreamWriter sw = File.AppendText( errorFileName );

				try
				{
					sw.WriteLine( "Customer Import Errors" );
					sw.WriteLine( "----------------------" );

					foreach ( object lItem in aErrorList )
					{
						string message = lItem as string;
						sw.WriteLine( message );
					}

					sw.Flush();
				}
				finally
				{
					sw.Close();
				}

				rtbInfo.Text = "";
				rtbInfo.LoadFile( errorFileName, RichTextBoxStreamType.PlainText );
			}
		}

		/// <summary>
		/// The last word becomes LastName, and the earlier words are joined by single spaces and
		/// appended to FirstName. For example, "MARY ANN JONES" gives FirstName "MARY ANN" and
		/// LastName "JONES".
		/// </summary>
		internal void ApplyNames( CoreClassesUnit.Customer aCustomer, params string[] NameString )
		{
			NameString = ( string[] )NameString.Clone();

			int numberOfNames = ( NameString != null ) ? NameString.Length : 0;
			aCustomer.LastName = NameString[ numberOfNames - 1 ];

			for ( int index = 0; index < numberOfNames - 1; index++ )
			{
				if ( index > 0 )
					aCustomer.FirstName = aCustomer.FirstName + " ";

				aCustomer.FirstName = aCustomer.FirstName + NameString[ index ];
			}
		}
		#endregion
	}
}
