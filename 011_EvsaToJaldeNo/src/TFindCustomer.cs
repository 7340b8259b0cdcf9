// TFindCustomer: the client's customer finder (customers, merge, a hire's new members, the
// new-customer form's duplicate check). Typing in the number, last name, first name or suburb box
// searches the customers whose fields start with the typed text; OK returns the selected
// customer in FindCustomer. The New button adds a customer through TfrmNewCustomer and returns it,
// with AddNewCustomer true.
using System;
using System.Drawing;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.FindCustomer")]
	public class TFindCustomer : TEcoDialog
	{
		private Elrevia.Eco.Handles.OclPSHandle psCustomers;
		private Elrevia.Eco.Handles.ExpressionHandle ehCustomers;
		private Elrevia.Eco.Handles.CurrencyManagerHandle cmhCustomer;
		private DataGrid dgCustomers;
		private TextBox txtCustomerNumber;
		private TextBox txtLastName;
		private TextBox txtFirstName;
		private TextBox txtSuburb;
		private Button btnNew;
		private Timer KeyDownTimer;

		internal Customer FCustomer;
		internal Hire FHire;

		/// <summary>The customer chosen (or added) when the finder closed with OK.</summary>
		public Customer FindCustomer { get { return FCustomer; } }
		/// <summary>The customer being merged away: left out of the results.</summary>
		public Customer OldCustomer { get; set; }
		/// <summary>True when the customer returned was added through the New button.</summary>
		public bool AddNewCustomer { get; set; }
		/// <summary>How many customers the last search found.</summary>
		public int CustomerCount { get; private set; }
		public int KeyTimerInterval
		{
			get { return KeyDownTimer.Interval; }
			set { KeyDownTimer.Interval = value > 0 ? value : 1; }
		}

		public TFindCustomer(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
			KeyTimerInterval = frmMain.SystemDefaults.FindScreenDelay;
			ActiveControl = txtLastName;
		}

		public TFindCustomer(IHireEcoSpace aEcoSpace, Hire aHire) : this(aEcoSpace)
		{
			FHire = aHire;
		}

		/// <summary>Finds the customers whose names and suburb start with the given ones at once.</summary>
		public TFindCustomer(IHireEcoSpace aEcoSpace, string FirstName, string LastName, string Suburb) : this(aEcoSpace)
		{
			SetText(txtFirstName, FirstName);
			SetText(txtLastName, LastName);
			SetText(txtSuburb, Suburb);
			Search();
		}

		private void SetText(TextBox Box, string Value)
		{
			Box.TextChanged -= SearchBox_TextChanged;
			Box.Text = Value ?? "";
			Box.TextChanged += SearchBox_TextChanged;
		}

		private TextBox AddSearchBox(string Caption, int Left)
		{
			Controls.Add(new Label { Text = Caption, Location = new Point(Left, 8), Size = new Size(110, 16) });
			TextBox Box = new TextBox { Location = new Point(Left, 26), Size = new Size(110, 20) };
			Box.TextChanged += SearchBox_TextChanged;
			Controls.Add(Box);
			return Box;
		}

		private void InitializeComponent()
		{
			psCustomers = new Elrevia.Eco.Handles.OclPSHandle();
			ehCustomers = new Elrevia.Eco.Handles.ExpressionHandle();
			cmhCustomer = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			dgCustomers = new DataGrid();
			KeyDownTimer = new Timer();
			psCustomers.RootHandle = rhRoot;
			psCustomers.Expression = "Customer.allInstances";
			ehCustomers.RootHandle = psCustomers;
			ehCustomers.Expression = "self->OrderBy(LastName)";
			cmhCustomer.RootHandle = ehCustomers;
			cmhCustomer.BindingContext = dgCustomers;
			txtCustomerNumber = AddSearchBox("Customer Number", 8);
			txtLastName = AddSearchBox("Last Name", 128);
			txtFirstName = AddSearchBox("First Name", 248);
			txtSuburb = AddSearchBox("Suburb", 368);
			dgCustomers.Location = new Point(8, 56);
			dgCustomers.Size = new Size(600, 220);
			dgCustomers.ReadOnly = true;
			dgCustomers.DataSource = ehCustomers;
			dgCustomers.DoubleClick += (sender, e) => btnOK_Click(this, null);
			Controls.Add(dgCustomers);
			btnNew = new Button { Text = "&New", Location = new Point(8, 288) };
			btnNew.Click += btnNew_Click;
			Controls.Add(btnNew);
			btnOK.DialogResult = DialogResult.None;
			btnOK.Location = new Point(420, 288);
			btnOK.Click += btnOK_Click;
			btnCancel.Location = new Point(520, 288);
			KeyDownTimer.Tick += KeyDownTimer_Tick;
			sbStatus.Location = new Point(0, 320);
			ClientSize = new Size(616, 342);
			Text = "Find Customer";
		}

		private void SearchBox_TextChanged(object sender, EventArgs e)
		{
			// Restarted on each key, so a pause in typing runs one search.
			KeyDownTimer.Enabled = false;
			KeyDownTimer.Enabled = true;
		}

		private void KeyDownTimer_Tick(object sender, EventArgs e)
		{
			KeyDownTimer.Enabled = false;
			Search();
		}

		private static string Starts(string Member, TextBox Box)
		{
			return "(" + Member + ".sqlLikeCaseInsensitive(" + uUtilities.StrQuoted(Box.Text + "%", '\'') + "))";
		}

		/// <summary>Runs the search the boxes describe and counts what it found.</summary>
		public void Search()
		{
			ehCustomers.Enabled = false;
			psCustomers.MaxAnswers = 100;
			psCustomers.Expression = "Customer.allInstances->select(" + Starts("CustomerNumber", txtCustomerNumber) +
				" and " + Starts("LastName", txtLastName) + " and " + Starts("FirstName", txtFirstName) +
				" and " + Starts("Suburb", txtSuburb) + ")";
			if (OldCustomer != null)
				psCustomers.Expression += "->reject(CustomerNumber = " + uUtilities.StrQuoted(OldCustomer.CustomerNumber, '\'') + ")";
			psCustomers.Execute();
			ehCustomers.Enabled = true;
			CustomerCount = ehCustomers.Element == null ? 0 : ehCustomers.Element.GetAsCollection().Count;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (cmhCustomer.Element != null)
			{
				FCustomer = (Customer)cmhCustomer.Element.AsObject;
				AddNewCustomer = false;
				DialogResult = DialogResult.OK;
				Close();
			}
			else
				uUtilities.GraniteInfoBox("No Matching Customer Found");
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			TfrmNewCustomer NewForm = new TfrmNewCustomer(EcoSpace);
			if (NewForm.ShowDialog(this) == DialogResult.OK && NewForm.NewCustomer != null)
			{
				FCustomer = NewForm.NewCustomer;
				AddNewCustomer = true;
				DialogResult = DialogResult.OK;
				Close();
			}
			NewForm.Dispose();
		}
	}
}
