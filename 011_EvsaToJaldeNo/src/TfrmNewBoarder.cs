// The snowboarder's details dialog that TMemberDetails, TfrmMemberSettings and TImportMembersAndItems
// open (missing from the first commit; written from its callers, in the form of TfrmNewSkier).
using System;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	/// <summary>
	/// Either creates a Boarder for a GroupMember or edits an existing Boarder.
	/// rhRoot.StaticValueTypeName records which of the two, and btnOK_Click reads it to decide
	/// whether to create and link a new object.
	/// </summary>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmNewBoarder")]
	public class TfrmNewBoarder : TEcoDialog
	{
		private readonly DomainUpDown udSex = new DomainUpDown();
		private readonly TextBox txtHeight = new TextBox();
		/// <summary>
		/// Holds the inches part of an imperial height and is shown only when the country is not
		/// metric.
		/// </summary>
		private readonly TextBox txtInches = new TextBox();
		private readonly TextBox txtWeight = new TextBox();
		private readonly TextBox txtAge = new TextBox();
		private readonly TextBox txtBootSize = new TextBox();
		private readonly ComboBox cbStance = new ComboBox();
		private readonly TextBox txtBindingAngle = new TextBox();

		/// <summary>
		/// A new boarder for the member: saved and linked both ways on OK.
		/// </summary>
		public TfrmNewBoarder(IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aMember) : base(aEcoSpace)
		{
			InitializeComponent();
			this.rhRoot.SetElement(aMember.AsIObject());
			// "GroupMember" marks create mode, and rhRoot then holds the member, not a boarder.
			this.rhRoot.StaticValueTypeName = "GroupMember";
			this.Text = "Enter Boarder Details for " + ((CoreClassesUnit.Person)aMember.MemberCustomer).FullName;
		}

		/// <summary>
		/// The member's boarder, edited in place.
		/// </summary>
		public TfrmNewBoarder(IHireEcoSpace aEcoSpace, SnowClassesUnit.Boarder aBoarder) : base(aEcoSpace)
		{
			InitializeComponent();
			this.rhRoot.SetElement(((SnowClassesUnit.SnowCustomer)aBoarder).AsIObject());
			this.rhRoot.StaticValueTypeName = "Boarder";
			this.Text = "Enter Boarder Details for " + ((CoreClassesUnit.Person)(aBoarder.BoarderMember as CoreClassesUnit.GroupMember).MemberCustomer).FullName;
			// Fields are filled only after InitializeComponent has built the controls and the sex
			// items.
			LoadBoarder(aBoarder);
		}

		/// <summary>
		/// Both bounds are inclusive. Text that is not a number, or is out of range, throws
		/// FormatException carrying aError. btnOK_Click catches it, so only the first bad field is
		/// reported and nothing is saved.
		/// </summary>
		private static int ReadNumber(TextBox aBox, int aMin, int aMax, string aError)
		{
			int value;
			if (!int.TryParse(aBox.Text, out value) || value < aMin || value > aMax)
				throw new FormatException(aError);
			return value;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int height, weight, age, bootSize;
			try
			{
				if (frmMain.SystemDefaults.Country.UseMetric)
				{
					height = ReadNumber(txtHeight, 50, 250, "Invalid Height. Height Must be Between 50 and 250 cm");
					weight = ReadNumber(txtWeight, 10, 250, "Invalid Weight. Weight Must be Between 10 and 250 kg");
				}
				else
				{
					// Imperial heights are stored as total inches: 5' and 10" give 5 * 12 + 10 =
					// 70.
					height = ReadNumber(txtHeight, 2, 9, "Invalid Height. Height Must be Between 2' and 9'") * 12
						+ ReadNumber(txtInches, 0, 11, "Invalid Height. Inches Must be Between 0\" and 11\"");
					weight = ReadNumber(txtWeight, 5, 600, "Invalid Weight. Weight Must be Between 5 and 600 lbs");
				}
				age = ReadNumber(txtAge, 1, 100, "Invalid Age. Age Must be Between 1 and 100");
				// An empty boot size is stored as 0, which LoadBoarder shows again as an empty
				// box.
				bootSize = txtBootSize.Text.Length == 0 ? 0 : ReadNumber(txtBootSize, 1, 400, "Invalid Boot Size");
			}
			catch (FormatException E)
			{
				uUtilities.GraniteErrorBox(E.Message);
				return;
			}
			if (cbStance.Text.Length == 0)
			{
				uUtilities.GraniteErrorBox("Must Select a Stance");
				return;
			}

			SnowClassesUnit.Boarder Boarder;
			if (this.rhRoot.StaticValueTypeName == "GroupMember")
			{
				// A new Boarder is linked both ways, from boarder to member and from member to
				// boarder.
				CoreClassesUnit.GroupMember Member = rhRoot.Element.AsObject as CoreClassesUnit.GroupMember;
				Boarder = new SnowClassesUnit.Boarder(EcoSpace);
				Boarder.BoarderMember = Member;
				Member.MemberBoarder = Boarder;
			}
			else
				Boarder = rhRoot.Element.AsObject as SnowClassesUnit.Boarder;

			((SnowClassesUnit.SnowCustomer)Boarder).Sex = udSex.Items[udSex.SelectedIndex].ToString();
			((SnowClassesUnit.SnowCustomer)Boarder).Height = height;
			((SnowClassesUnit.SnowCustomer)Boarder).Weight = weight;
			((SnowClassesUnit.SnowCustomer)Boarder).Age = age;
			((SnowClassesUnit.SnowCustomer)Boarder).BootSize = bootSize;
			Boarder.Stance = cbStance.Text;
			Boarder.BindingAngle = txtBindingAngle.Text;
			EcoSpace.UpdateDatabase();
			// btnOK has no DialogResult of its own, so any validation return above leaves the
			// dialog open.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Imperial heights are stored as total inches and are split back into feet and inches.
		/// </summary>
		internal void LoadBoarder(SnowClassesUnit.Boarder aBoarder)
		{
			SnowClassesUnit.SnowCustomer details = aBoarder;
			if (frmMain.SystemDefaults.Country.UseMetric)
				txtHeight.Text = details.Height.ToString();
			else
			{
				THeight ConvertedHeight = frmMain.SystemDefaults.Country.ConvertInchesToFeetAndInches(details.Height);
				txtHeight.Text = ConvertedHeight.Feet.ToString();
				txtInches.Text = ConvertedHeight.Inches.ToString();
			}
			txtWeight.Text = details.Weight.ToString();
			txtAge.Text = details.Age.ToString();
			if (details.BootSize != 0)
				txtBootSize.Text = details.BootSize.ToString();
			cbStance.Text = aBoarder.Stance;
			txtBindingAngle.Text = aBoarder.BindingAngle;
			// Any stored sex other than "Male" selects Female.
			udSex.SelectedIndex = details.Sex == "Male" ? 0 : 1;
		}

		/// <summary>
		/// Rows are 28 pixels apart, and each caption pairs with the edit at the same index. In
		/// imperial the height box narrows to 48 so that txtInches fits beside it on the same row
		/// (x 200, y 8 + 1 * 28 = 36).
		/// </summary>
		private void InitializeComponent()
		{
			bool metric = frmMain.SystemDefaults.Country.IsMetric();
			udSex.Items.Add("Male");
			udSex.Items.Add("Female");
			udSex.SelectedIndex = 0;
			cbStance.Items.AddRange(new object[] { "Regular", "Goofy" });
			string[] captions = { "Sex", metric ? "Height (cm)" : "Height (' \")", metric ? "Weight (kg)" : "Weight (lbs)",
				"Age", "Boot Size", "Stance", "Binding Angle" };
			Control[] edits = { udSex, txtHeight, txtWeight, txtAge, txtBootSize, cbStance, txtBindingAngle };
			for (int i = 0; i < edits.Length; i++)
			{
				Label caption = new Label();
				caption.Text = captions[i];
				caption.SetBounds(16, 12 + i * 28, 120, 20);
				edits[i].SetBounds(144, 8 + i * 28, i == 1 && !metric ? 48 : 120, 20);
				edits[i].TabIndex = i;
				this.Controls.Add(caption);
				this.Controls.Add(edits[i]);
			}
			txtInches.SetBounds(200, 36, 48, 20);
			txtInches.Visible = !metric;
			this.Controls.Add(txtInches);
			this.btnOK.DialogResult = DialogResult.None;
			this.btnOK.Location = new System.Drawing.Point(72, 216);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(184, 216);
			this.ClientSize = new System.Drawing.Size(296, 256);
			this.Name = "TfrmNewBoarder";
		}
	}
}
