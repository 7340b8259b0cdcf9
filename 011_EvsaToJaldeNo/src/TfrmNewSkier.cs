/*
 * A dialog that collects a skier's sex, height, weight, age, skier type and optional boot sole
 * length. It checks each value in metric or imperial units, according to the country defaults, and
 * writes the values onto a Skier in the EcoSpace. When a sole length is given, it also looks up a
 * DIN setting from a chart. Three constructors set rhRoot's element and StaticValueTypeName to
 * GroupMember, Skier or Customer, and btnOK_Click branches on that name to find or create the
 * Skier. CalculateDIN reads chart rows through ehRoot and seeds them with PopulateDINChart on
 * first use. It reports failure through DINCalculationException, which keeps the dialog open for
 * correction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Handles;
using System.Runtime.CompilerServices;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmNewSkier")]
#region Interface
	public class TfrmNewSkier : TEcoDialog
	{
		private System.ComponentModel.Container Components = null;
		private System.Windows.Forms.TextBox txtSoleLength;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.TextBox txtWeight;
		private System.Windows.Forms.TextBox txtAge;
		private System.Windows.Forms.Label lblSoleLength;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.DomainUpDown udSex;
		private System.Windows.Forms.ComboBox cbSkierType;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.Label lblWeight;
		private System.Windows.Forms.Label lblMM;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.Label lblBarcode;
		private System.Windows.Forms.Label lblOR;
		private System.Windows.Forms.Label lblInches;
		private System.Windows.Forms.TextBox txtInches;
		private System.Windows.Forms.Panel pnlScan;
		/// <summary>
		/// Sole length in millimetres from txtSoleLength. A value of 0 means none was entered,
		/// which makes btnOK_Click skip CalculateDIN and TfrmNewSkier_Load leave the box blank.
		/// </summary>
		internal int FSoleLength;
		/// <summary>
		/// Set by CalculateDIN when reading the chart fails. btnOK_Click clears it before the
		/// calculation and closes the dialog only while it stays false.
		/// </summary>
		internal bool DINCalculationException;
		internal string FSkierType;
		internal int FAge;
		/// <summary>
		/// Parsed, range-checked inputs. FHeight holds centimetres in metric mode and total inches
		/// (feet × 12 + inches) otherwise, and FWeight holds kilograms or pounds to match.
		/// </summary>
		internal int FHeight;
		internal int FWeight;
		/// <summary>
		/// Skier created for a GroupMember root on the first OK that passes validation. It is kept
		/// so that a retry after a failed DIN calculation updates the same Skier instead of
		/// creating another.
		/// </summary>
		private SnowClassesUnit.Skier FMemberSkier;
		/// <summary>
		/// Builds the controls only; no root element or type name is set.
		/// </summary>
		public TfrmNewSkier() 
		{
			InitializeComponent();
		}
		/// <summary>
		/// Starts from a group member who may not yet have a skier record, so the sole length and
		/// scan fields stay available.
		/// </summary>
		public TfrmNewSkier(IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aMember
		) : base(aEcoSpace)
		{
			InitializeComponent();
			this.rhRoot.SetElement(aMember.AsIObject());
			this.rhRoot.StaticValueTypeName = "GroupMember";
			this.Text = "Enter Skier Details for " + ((CoreClassesUnit.Person)aMember.MemberCustomer).FullName;
			SetLabels();
			DisplayScanFields();
		}
		/// <summary>
		/// Edits an existing skier, with the skier itself as root. LoadSkier fills the boxes before
		/// the Load event runs, so the stored sex selection survives.
		/// </summary>
		public TfrmNewSkier(IHireEcoSpace aEcoSpace, SnowClassesUnit.Skier aSkier
		) : base(aEcoSpace)
		{
			InitializeComponent();
			this.rhRoot.SetElement(((SnowClassesUnit.SnowCustomer)aSkier).AsIObject());
			this.rhRoot.StaticValueTypeName = "Skier";
			this.Text = "Enter Skier Details for " + ((CoreClassesUnit.Person)(aSkier.SkierMember as CoreClassesUnit.GroupMember).MemberCustomer).FullName;
			LoadSkier();
			SetLabels();
			DisplayScanFields();
		}
		/// <summary>
		/// Customer mode hides the sole-length and barcode controls and shrinks the form by their
		/// heights plus two label heights. pnlScan is hidden directly rather than through
		/// DisplayScanFields, so its own height is not subtracted. With the sole length box hidden
		/// and still empty, btnOK_Click sets FSoleLength to 0 and never calculates a DIN.
		/// </summary>
		public TfrmNewSkier(IHireEcoSpace aEcoSpace, CoreClassesUnit.Customer aCustomer
		) : base(aEcoSpace)
		{
			InitializeComponent();
			this.rhRoot.SetElement(aCustomer.AsIObject());
			this.rhRoot.StaticValueTypeName = "Customer";
			this.Text = "Enter Skier Details for " + ((CoreClassesUnit.Person)aCustomer).FullName;
			txtSoleLength.Visible = false;
			lblSoleLength.Visible = false;
			lblMM.Visible = false;
			txtBarcode.Visible = false;
			lblBarcode.Visible = false;
			lblOR.Visible = false;
			this.Height -= txtSoleLength.Height;
			this.Height -= txtBarcode.Height;
			this.Height -= lblOR.Height * 2;
			pnlScan.Visible = false;
			SetLabels();
		}
		/// <summary>
		/// Checks the fields in order and stops at the first failure with an error box, leaving the
		/// dialog open. Only when all pass does it write the Skier, optionally calculate the DIN
		/// and save. btnOK has DialogResult None, so the dialog closes only through the explicit
		/// Close at the end.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Metric mode takes height in cm (50–250) and weight in kg (10–250). An empty or
			// non-numeric box makes Convert.ToInt32 throw, which lands in the same catch as an
			// out-of-range value.
			if (frmMain.SystemDefaults.Country.UseMetric)
			{
				try
				{	FHeight = Convert.ToInt32(txtHeight.Text);
					if (FHeight < 50 || FHeight > 250)
						throw new Exception("Invalid Height");
				}
				catch (Exception __E1)
				{
					object E = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
					{
						uUtilities.GraniteErrorBox("Invalid Height. Height Must be Between 50 and 250 cm");
						return;
					}
				}
				try
				{	FWeight = Convert.ToInt32(txtWeight.Text);
					if (FWeight < 10 || FWeight > 250)
						throw new Exception("Invalid Weight");
				}
				catch (Exception __E1)
				{
					object E = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
					{
						uUtilities.GraniteErrorBox("Invalid Weight. Weight Must be Between 10 and 250 kg");
						return;
					}
				}
			}
			else
			{
				int Inches;
				try
				{	Inches = Convert.ToInt32(txtInches.Text);
					// Inches above 11 are rejected so that whole feet stay in the height box.
					if (Inches > 11)
						throw new Exception("Invalid Inches");
				}
				catch (Exception __E1)
				{
					object E = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
					{
						uUtilities.GraniteErrorBox("Invalid Height. Inches Must be Between 0\" and 11\"");
						return;
					}
				}
				try
				{	FHeight = Convert.ToInt32(txtHeight.Text) * 12 + Inches;
					if (FHeight < 12 || FHeight > 108)
						throw new Exception("Invalid Height");
				}
				catch (Exception __E1)
				{
					object E = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
					{
						uUtilities.GraniteErrorBox("Invalid Height. Height Must be Between 2' and 9'");
						return;
					}
				}
				try
				{	FWeight = Convert.ToInt32(txtWeight.Text);
					if (FWeight < 5 || FWeight > 600)
						throw new Exception("Invalid Weight");
				}
				catch (Exception __E1)
				{
					object E = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
					{
						uUtilities.GraniteErrorBox("Invalid Weight. Weight Must be Between 5 and 600 lbs");
						return;
					}
				}
			}
			try
			{	FAge = Convert.ToInt32(txtAge.Text);
				if (FAge < 1 || FAge > 100)
					throw new Exception("Invalid Age");
			}
			catch (Exception __E1)
			{
				object E = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
				{
					uUtilities.GraniteErrorBox("Invalid Age. Age Must be Between 1 and 100");
					return;
				}
			}
			// Sole length is optional. A blank box stores 0, which later skips CalculateDIN.
			if (txtSoleLength.Text.Length > 0)
			{
				try
				{	FSoleLength = Convert.ToInt32(txtSoleLength.Text);
					if (FSoleLength < 150 || FSoleLength > 400)
						throw new Exception("Invalid SoleLength");
				}
				catch (Exception __E1)
				{
					object E = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
					{
						uUtilities.GraniteErrorBox("Invalid SoleLength. SoleLength Must be Between 150 and 400");
						return;
					}
				}
			}
			else
				FSoleLength = 0;
			// With no selection, SelectedItem is null, so ToString throws and the catch reports
			// that a type must be chosen.
			try
			{	FSkierType = cbSkierType.SelectedItem.ToString();
				if (FSkierType.Length == 0)
					throw new Exception("Invalid Skier Type");
			}
			catch (Exception __E1)
			{
				object E = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
				{
					uUtilities.GraniteErrorBox("Must Select a Skier Type");
					return;
				}
			}

			SnowClassesUnit.Skier Skier = null;
			CoreClassesUnit.GroupMember Member = null;
			// The root's type name, fixed by the constructor, decides whether the Skier is created
			// for a member, taken as it is, or created for a customer.
			if (this.rhRoot.StaticValueTypeName == "GroupMember")
			{
				Member = rhRoot.Element.AsObject as CoreClassesUnit.GroupMember;
				// The new Skier is linked both ways, from skier to member and member to skier.
				if (FMemberSkier == null)
				{
					FMemberSkier = new SnowClassesUnit.Skier(EcoSpace);
					FMemberSkier.SkierMember = Member;
					Member.MemberSkier = FMemberSkier;
				}
				Skier = FMemberSkier;
			}
			else
			{
				if (this.rhRoot.StaticValueTypeName == "Skier")
				{
					// An existing skier is updated in place.
					Skier = rhRoot.Element.AsObject as SnowClassesUnit.Skier;
				}
				else
				{
					if (this.rhRoot.StaticValueTypeName == "Customer")
					{
						// A customer root gets a new Skier linked to that customer.
						Skier = new SnowClassesUnit.Skier(EcoSpace);
						Skier.SkierCustomer = rhRoot.Element.AsObject as CoreClassesUnit.Customer;
					}
				}
			}

			((SnowClassesUnit.SnowCustomer)Skier).Sex = udSex.Items[udSex.SelectedIndex].ToString();
			((SnowClassesUnit.SnowCustomer)Skier).Height = FHeight;
			((SnowClassesUnit.SnowCustomer)Skier).Weight = FWeight;
			((SnowClassesUnit.SnowCustomer)Skier).Age = FAge;
			((SnowClassesUnit.SnowCustomer)Skier).BootSize = FSoleLength;
			Skier.SkierType = FSkierType;

			// Cleared here so that a failure left over from an earlier click does not keep the
			// dialog open.
			DINCalculationException = false;
			if (SoleLength > 0)
				CalculateDIN(Skier);

			// Saves even when the DIN calculation failed, so the entered values persist while the
			// dialog stays open for correction.
			EcoSpace.UpdateDatabase();
			if (!DINCalculationException)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}
		/// <summary>
		/// The sex selection defaults to the first item on load when none is selected. This runs
		/// after LoadSkier in the constructor, so an existing skier keeps the sex it was loaded with.
		/// </summary>
		private void TfrmNewSkier_Load(object sender, System.EventArgs e)
		{
			// Shows a sole length that was preset through SoleLength before the form loaded.
			if (FSoleLength != 0)
				txtSoleLength.Text = FSoleLength.ToString();
			this.ActiveControl = btnCancel;
			if (udSex.SelectedIndex < 0)
				udSex.SelectedIndex = 0;
		}
		private void txtBarcode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (Components != null)
					Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		/// <summary>
		/// Fills the boxes from the Skier held by rhRoot. In imperial mode the stored height, in
		/// total inches, is passed through ConvertInchesToFeetAndInches to refill the feet and inch
		/// boxes.
		/// </summary>
		internal void LoadSkier()
		{
			SnowClassesUnit.Skier skier = (rhRoot.Element.AsObject as SnowClassesUnit.Skier);
			if (frmMain.SystemDefaults.Country.UseMetric == false)
			{
				THeight ConvertedHeight = frmMain.SystemDefaults.Country.ConvertInchesToFeetAndInches(((SnowClassesUnit.SnowCustomer)skier).Height);
				txtHeight.Text = ConvertedHeight.Feet.ToString();
				txtInches.Text = ConvertedHeight.Inches.ToString();
			}
			else
			{
				txtHeight.Text = ((SnowClassesUnit.SnowCustomer)skier).Height.ToString();
			}
			txtWeight.Text = ((SnowClassesUnit.SnowCustomer)skier).Weight.ToString();
			txtAge.Text = ((SnowClassesUnit.SnowCustomer)skier).Age.ToString();
			// A stored 0 means no sole length, so the box stays blank and a later OK again skips
			// the DIN calculation.
			if (((SnowClassesUnit.SnowCustomer)skier).BootSize != 0)
				txtSoleLength.Text = ((SnowClassesUnit.SnowCustomer)skier).BootSize.ToString();
			// Restores the stored skier type as the list's text.
			cbSkierType.Text = skier.SkierType;
			// Any value other than "Male" selects index 1, the second item, "Female".
			if (((SnowClassesUnit.SnowCustomer)skier).Sex == "Male")
				udSex.SelectedIndex = 0;
			else
			{
				udSex.SelectedIndex = 1;
			}

		}
		/// <summary>
		/// Seeds the chart with 16 rows, codes A to P, saving each row as soon as it is filled.
		/// Each Boot_ field is the DIN value for one sole-length band in mm, and bands a row does
		/// not set are left unassigned. Rows carry weight bands in both kg and lb.
		/// </summary>
		internal void PopulateDINChart()
		{
			SnowClassesUnit.DINChartRow DINChartRow;
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'A';
			DINChartRow.WeightMin = 10;
			DINChartRow.WeightMax = 13;
			DINChartRow.WeightMinPounds = 22;
			DINChartRow.WeightMaxPounds = 29;
			DINChartRow.Boot_0_250 = 0.75d;
			DINChartRow.Boot_251_270 = 0.75d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'B';
			DINChartRow.WeightMin = 14;
			DINChartRow.WeightMax = 17;
			DINChartRow.WeightMinPounds = 30;
			DINChartRow.WeightMaxPounds = 38;
			DINChartRow.Boot_0_250 = 1d;
			DINChartRow.Boot_251_270 = 1d;
			DINChartRow.Boot_271_290 = 0.75d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'C';
			DINChartRow.WeightMin = 18;
			DINChartRow.WeightMax = 21;
			DINChartRow.WeightMinPounds = 39;
			DINChartRow.WeightMaxPounds = 47;
			DINChartRow.Boot_0_250 = 1.5d;
			DINChartRow.Boot_251_270 = 1.25d;
			DINChartRow.Boot_271_290 = 1d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'D';
			DINChartRow.WeightMin = 22;
			DINChartRow.WeightMax = 25;
			DINChartRow.WeightMinPounds = 48;
			DINChartRow.WeightMaxPounds = 56;
			DINChartRow.Boot_0_250 = 1.75d;
			DINChartRow.Boot_251_270 = 1.5d;
			DINChartRow.Boot_271_290 = 1.5d;
			DINChartRow.Boot_291_310 = 1.25d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'E';
			DINChartRow.WeightMin = 26;
			DINChartRow.WeightMax = 30;
			DINChartRow.WeightMinPounds = 57;
			DINChartRow.WeightMaxPounds = 66;
			DINChartRow.Boot_0_250 = 2.25d;
			DINChartRow.Boot_251_270 = 2d;
			DINChartRow.Boot_271_290 = 1.75d;
			DINChartRow.Boot_291_310 = 1.5d;
			DINChartRow.Boot_311_330 = 1.5d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'F';
			DINChartRow.WeightMin = 31;
			DINChartRow.WeightMax = 35;
			DINChartRow.WeightMinPounds = 67;
			DINChartRow.WeightMaxPounds = 78;
			DINChartRow.Boot_0_250 = 2.75d;
			DINChartRow.Boot_251_270 = 2.5d;
			DINChartRow.Boot_271_290 = 2.25d;
			DINChartRow.Boot_291_310 = 2d;
			DINChartRow.Boot_311_330 = 1.75d;
			DINChartRow.Boot_331_999 = 1.75d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'G';
			DINChartRow.WeightMin = 36;
			DINChartRow.WeightMax = 41;
			DINChartRow.WeightMinPounds = 79;
			DINChartRow.WeightMaxPounds = 91;
			DINChartRow.Boot_0_250 = 3.5d;
			DINChartRow.Boot_251_270 = 3d;
			DINChartRow.Boot_271_290 = 2.75d;
			DINChartRow.Boot_291_310 = 2.5d;
			DINChartRow.Boot_311_330 = 2.25d;
			DINChartRow.Boot_331_999 = 2d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'H';
			DINChartRow.WeightMin = 42;
			DINChartRow.WeightMax = 48;
			DINChartRow.WeightMinPounds = 92;
			DINChartRow.WeightMaxPounds = 107;
			// From row H onward a height band is set, in cm and in feet and inches. CalculateDIN
			// ignores height on rows whose HeightMin or HeightMinFeet is below 1, so rows A–G
			// match on weight only.
			DINChartRow.HeightMin = 1;
			DINChartRow.HeightMax = 148;
			DINChartRow.HeightMinFeet = 1;
			DINChartRow.HeightMinInches = 1;
			DINChartRow.HeightMaxFeet = 4;
			DINChartRow.HeightMaxInches = 10;
			DINChartRow.Boot_251_270 = 3.5d;
			DINChartRow.Boot_271_290 = 3d;
			DINChartRow.Boot_291_310 = 3d;
			DINChartRow.Boot_311_330 = 2.75d;
			DINChartRow.Boot_331_999 = 2.5d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'I';
			DINChartRow.WeightMin = 49;
			DINChartRow.WeightMax = 57;
			DINChartRow.WeightMinPounds = 108;
			DINChartRow.WeightMaxPounds = 125;
			DINChartRow.HeightMin = 149;
			DINChartRow.HeightMax = 157;
			DINChartRow.HeightMinFeet = 4;
			DINChartRow.HeightMinInches = 11;
			DINChartRow.HeightMaxFeet = 5;
			DINChartRow.HeightMaxInches = 1;
			DINChartRow.Boot_251_270 = 4.5d;
			DINChartRow.Boot_271_290 = 4d;
			DINChartRow.Boot_291_310 = 3.5d;
			DINChartRow.Boot_311_330 = 3.5d;
			DINChartRow.Boot_331_999 = 3d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'J';
			DINChartRow.WeightMin = 58;
			DINChartRow.WeightMax = 66;
			DINChartRow.WeightMinPounds = 126;
			DINChartRow.WeightMaxPounds = 147;
			DINChartRow.HeightMin = 158;
			DINChartRow.HeightMax = 166;
			DINChartRow.HeightMinFeet = 5;
			DINChartRow.HeightMinInches = 2;
			DINChartRow.HeightMaxFeet = 5;
			DINChartRow.HeightMaxInches = 5;
			DINChartRow.Boot_251_270 = 5.5d;
			DINChartRow.Boot_271_290 = 5d;
			DINChartRow.Boot_291_310 = 4.5d;
			DINChartRow.Boot_311_330 = 4d;
			DINChartRow.Boot_331_999 = 3.5d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'K';
			DINChartRow.WeightMin = 67;
			DINChartRow.WeightMax = 78;
			DINChartRow.WeightMinPounds = 148;
			DINChartRow.WeightMaxPounds = 174;
			DINChartRow.HeightMin = 167;
			DINChartRow.HeightMax = 178;
			DINChartRow.HeightMinFeet = 5;
			DINChartRow.HeightMinInches = 6;
			DINChartRow.HeightMaxFeet = 5;
			DINChartRow.HeightMaxInches = 10;
			DINChartRow.Boot_251_270 = 6.5d;
			DINChartRow.Boot_271_290 = 6d;
			DINChartRow.Boot_291_310 = 5.5d;
			DINChartRow.Boot_311_330 = 5d;
			DINChartRow.Boot_331_999 = 4.5d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'L';
			DINChartRow.WeightMin = 79;
			DINChartRow.WeightMax = 94;
			DINChartRow.WeightMinPounds = 175;
			DINChartRow.WeightMaxPounds = 209;
			DINChartRow.HeightMin = 179;
			DINChartRow.HeightMax = 194;
			DINChartRow.HeightMinFeet = 5;
			DINChartRow.HeightMinInches = 11;
			DINChartRow.HeightMaxFeet = 6;
			DINChartRow.HeightMaxInches = 4;
			DINChartRow.Boot_251_270 = 7.5d;
			DINChartRow.Boot_271_290 = 7d;
			DINChartRow.Boot_291_310 = 6.5d;
			DINChartRow.Boot_311_330 = 6d;
			DINChartRow.Boot_331_999 = 5.5d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'M';
			DINChartRow.WeightMin = 95;
			// 999 acts as an open upper bound for the heaviest and tallest skiers.
			DINChartRow.WeightMax = 999;
			DINChartRow.WeightMinPounds = 210;
			DINChartRow.WeightMaxPounds = 999;
			DINChartRow.HeightMin = 195;
			DINChartRow.HeightMax = 999;
			DINChartRow.HeightMinFeet = 6;
			DINChartRow.HeightMinInches = 5;
			DINChartRow.HeightMaxFeet = 99;
			DINChartRow.HeightMaxInches = 11;
			DINChartRow.Boot_271_290 = 8.5d;
			DINChartRow.Boot_291_310 = 8d;
			DINChartRow.Boot_311_330 = 7d;
			DINChartRow.Boot_331_999 = 6.5d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			// N, O and P have no weight or height band. They are reached only when CalculateDIN's
			// corrections push the index past M.
			DINChartRow.SkierCode = 'N';
			DINChartRow.Boot_271_290 = 10d;
			DINChartRow.Boot_291_310 = 9.5d;
			DINChartRow.Boot_311_330 = 8.5d;
			DINChartRow.Boot_331_999 = 8d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'O';
			DINChartRow.Boot_271_290 = 11.5d;
			DINChartRow.Boot_291_310 = 11d;
			DINChartRow.Boot_311_330 = 10d;
			DINChartRow.Boot_331_999 = 9.5d;
			EcoSpace.UpdateDatabase();
			DINChartRow = new SnowClassesUnit.DINChartRow(EcoSpace);
			DINChartRow.SkierCode = 'P';
			DINChartRow.Boot_291_310 = 13d;
			DINChartRow.Boot_311_330 = 12d;
			DINChartRow.Boot_331_999 = 11.5d;
			EcoSpace.UpdateDatabase();
		}
		/// <summary>
		/// Picks a chart row from weight and height, shifts it for skier type and age, then reads
		/// the DIN for the skier's sole length from that row. It stores both the DIN and the row on
		/// the skier, then saves. It relies on ehRoot listing rows ordered by SkierCode, so index 0
		/// is A, 1 is B and so on.
		/// </summary>
		public void CalculateDIN(SnowClassesUnit.Skier aNewSkier)
		{
			SnowClassesUnit.DINChartRow DINChartRow;
			int HeightIdx = 0; int WeightIdx = 0;
			// An empty chart is seeded on first use.
			if (ehRoot.Element.GetAsCollection().Count == 0)
				PopulateDINChart();

			int tpy;
			// Only the first Count − 3 rows are matched. With 16 rows that is indexes 0–12, A to
			// M, leaving out N, O and P, which have no bands.
			int tmpfor = ehRoot.Element.GetAsCollection().Count - 4 + 1;
			// A later matching row overwrites an earlier one, and a skier matching no row keeps
			// index 0, row A.
			for (tpy = 0; tpy < tmpfor; tpy++)
			{
				int t = tpy;
				DINChartRow = ehRoot.Element.GetAsCollection()[t].AsObject as SnowClassesUnit.DINChartRow;
				if (frmMain.SystemDefaults.Country.UseMetric)
				{
					if ((aNewSkier.Weight >= DINChartRow.WeightMin) && (aNewSkier.Weight <= DINChartRow.WeightMax))
						WeightIdx = t;
					if ((DINChartRow.HeightMin >= 1) && (aNewSkier.Height >= DINChartRow.HeightMin) && (aNewSkier.Height <= DINChartRow.HeightMax))
						HeightIdx = t;
				}
				else
				{
					if ((aNewSkier.Weight >= DINChartRow.WeightMinPounds) && (aNewSkier.Weight <= DINChartRow.WeightMaxPounds))
						WeightIdx = t;
					// Imperial bands are compared in total inches. Row J, for example, covers 5 ×
					// 12 + 2 = 62 to 5 × 12 + 5 = 65.
					if ((DINChartRow.HeightMinFeet >= 1) && (aNewSkier.Height >= (DINChartRow.HeightMinFeet * 12 + DINChartRow.HeightMinInches)) && (aNewSkier.Height <= (DINChartRow.HeightMaxFeet * 12 + DINChartRow.HeightMaxInches)))
						HeightIdx = t;
				}

			}

			int ChosenIdx;
			// Height can only lower the choice. It is used when it matched a row, making it
			// non-zero, that sits below the weight row. Example in metric: 70 kg matches K (10)
			// and 160 cm matches J (9), so J is chosen.
			if ((WeightIdx != HeightIdx) && (WeightIdx > HeightIdx) && (HeightIdx != 0))
				ChosenIdx = HeightIdx;
			else
				ChosenIdx = WeightIdx;
			// Skier Type Corrections
			if (aNewSkier.SkierType == "Type II")
				ChosenIdx += 1;
			if (aNewSkier.SkierType == "Type III")
				ChosenIdx += 2;
			if (aNewSkier.SkierType == "(Type III+)")
				ChosenIdx += 3;
			if (aNewSkier.SkierType == "(Type -I)")
				ChosenIdx -= 1;
			// Age Correction
			if (aNewSkier.Age >= 50)
				ChosenIdx -= 1;
			// Under-10 Correction
			if ((frmMain.SystemDefaults.DINUnder10Correction) && (aNewSkier.Age < 10))
				ChosenIdx -= 1;
			// Any exception in this block shows the error box and sets DINCalculationException, so
			// btnOK_Click keeps the dialog open. A null row from an as-cast is one such case.
			try
			{	// Sole Length Correction
				// Sole-length bands are in mm, and validation to 150–400 puts every entered value
				// in one band. Example: 300 mm on row J reads Boot_291_310, which is 4.5.
				if (aNewSkier.BootSize <= 250)
					aNewSkier.DIN = (ehRoot.Element.GetAsCollection()[ChosenIdx].AsObject as SnowClassesUnit.DINChartRow).Boot_0_250;
				else
					if ((aNewSkier.BootSize >= 251) && (aNewSkier.BootSize <= 270))
						aNewSkier.DIN = (ehRoot.Element.GetAsCollection()[ChosenIdx].AsObject as SnowClassesUnit.DINChartRow).Boot_251_270;
					else
						if ((aNewSkier.BootSize >= 271) && (aNewSkier.BootSize <= 290))
							aNewSkier.DIN = (ehRoot.Element.GetAsCollection()[ChosenIdx].AsObject as SnowClassesUnit.DINChartRow).Boot_271_290;
						else
							if ((aNewSkier.BootSize >= 291) && (aNewSkier.BootSize <= 310))
								aNewSkier.DIN = (ehRoot.Element.GetAsCollection()[ChosenIdx].AsObject as SnowClassesUnit.DINChartRow).Boot_291_310;
							else
								if ((aNewSkier.BootSize >= 311) && (aNewSkier.BootSize <= 330))
									aNewSkier.DIN = (ehRoot.Element.GetAsCollection()[ChosenIdx].AsObject as SnowClassesUnit.DINChartRow).Boot_311_330;
								else
									if (aNewSkier.BootSize >= 331)
										aNewSkier.DIN = (ehRoot.Element.GetAsCollection()[ChosenIdx].AsObject as SnowClassesUnit.DINChartRow).Boot_331_999;
				// The chosen chart row is linked to the skier along with its DIN.
				aNewSkier.SkierDINChartRow = ehRoot.Element.GetAsCollection()[ChosenIdx].AsObject as SnowClassesUnit.DINChartRow;
			}
			catch (Exception __E1)
			{
				object E2 = __E1 is RuntimeWrappedException ? (__E1 as RuntimeWrappedException).WrappedException : __E1;
				{
					uUtilities.GraniteErrorBox("Failed to Calculate DIN.\r\nProbably a Large Mismatch in Sole Length, Weight or Height\r\n\r\nPlease Check Values");
					DINCalculationException = true;
				}
			}

			// The info box appears only for a positive DIN, and the skier is saved either way.
			if (aNewSkier.DIN > 0)
				uUtilities.GraniteInfoBox("DIN Setting is " + Convert.ToString(aNewSkier.DIN));
			EcoSpace.UpdateDatabase();
		}
		/// <summary>
		/// Switches the form to imperial entry when the country is not metric. The inch box appears
		/// beside the height box, whose unit label becomes a feet mark, and weight is labelled in
		/// pounds. It also clears DINCalculationException.
		/// </summary>
		internal void SetLabels()
		{
			DINCalculationException = false;
			if (frmMain.SystemDefaults.Country.IsMetric() == false)
			{
				lblInches.Visible = true;
				txtInches.Visible = true;
				lblHeight.Text = "'";
				lblWeight.Text = "lbs";
			}
		}
		/// <summary>
		/// Hides the barcode scan panel and shrinks the form by its height when the ScanDINInfo
		/// default is off.
		/// </summary>
		internal void DisplayScanFields()
		{
			if (frmMain.SystemDefaults.ScanDINInfo == false)
			{
				pnlScan.Visible = false;
				this.Height -= pnlScan.Height;
			}
		}
		/// <summary>
		/// Browsable(false) keeps this out of the designer's property grid. btnOK_Click reads it to
		/// decide whether to call CalculateDIN.
		/// </summary>
		[Browsable(false)]
		public int SoleLength
		{
			get
			{
				return FSoleLength;
			}
			set
			{
				FSoleLength = value;
			}
		}
		/// <summary>
		/// Exposes the age that btnOK_Click parses into FAge.
		/// </summary>
		[Browsable(false)]
		public int SkierAge
		{
			get
			{
				return FAge;
			}
			set
			{
				FAge = value;
			}
		}

#endregion
#region Runtime
		/// <summary>
		/// Builds the controls only, leaving rhRoot without an element or type name.
		/// </summary>
		public TfrmNewSkier(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
		/// <summary>
		/// Lays out the controls, where btnOK, btnCancel, sbStatus and ehRoot come from TEcoDialog.
		/// btnOK's DialogResult is None and AcceptButton is null, so closing happens only in
		/// btnOK_Click. ehRoot orders DINChartRow by SkierCode, which CalculateDIN's index
		/// arithmetic depends on. The skier-type strings and the Male/Female item order must match
		/// the literals used in CalculateDIN and LoadSkier. The inch controls start hidden until
		/// SetLabels shows them, and pnlScan holds the barcode controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtSoleLength = new System.Windows.Forms.TextBox();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.txtWeight = new System.Windows.Forms.TextBox();
			this.txtAge = new System.Windows.Forms.TextBox();
			this.lblSoleLength = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.udSex = new System.Windows.Forms.DomainUpDown();
			this.cbSkierType = new System.Windows.Forms.ComboBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.lblHeight = new System.Windows.Forms.Label();
			this.lblWeight = new System.Windows.Forms.Label();
			this.lblMM = new System.Windows.Forms.Label();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.lblBarcode = new System.Windows.Forms.Label();
			this.lblOR = new System.Windows.Forms.Label();
			this.lblInches = new System.Windows.Forms.Label();
			this.txtInches = new System.Windows.Forms.TextBox();
			this.pnlScan = new System.Windows.Forms.Panel();
			(sbPanel1 as System.ComponentModel.ISupportInitialize).BeginInit();
			(sbPanel2 as System.ComponentModel.ISupportInitialize).BeginInit();
			(sbPanel3 as System.ComponentModel.ISupportInitialize).BeginInit();
			this.pnlScan.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); // bitwise or
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.Location = new System.Drawing.Point(72, 256);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 9;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom))));
			this.btnCancel.Location = new System.Drawing.Point(184, 256);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 10;
			// 
			// ehRoot
			// 
			this.ehRoot.Expression = "DINChartRow.allInstances->orderby(SkierCode)";
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 296);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(344, 22);
			this.sbPanel3.Text = "TEcoDialog";
			this.sbPanel3.Width = 128;
			// 
			// txtSoleLength
			// 
			this.txtSoleLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); // bitwise or
			this.txtSoleLength.Location = new System.Drawing.Point(176, 159);
			this.txtSoleLength.Name = "txtSoleLength";
			this.txtSoleLength.Size = new System.Drawing.Size(80, 20);
			this.txtSoleLength.TabIndex = 7;
			this.txtSoleLength.Text = "";
			// 
			// txtHeight
			// 
			this.txtHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); // bitwise or
			this.txtHeight.Location = new System.Drawing.Point(176, 38);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(48, 20);
			this.txtHeight.TabIndex = 1;
			this.txtHeight.Text = "";
			// 
			// txtWeight
			// 
			this.txtWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); // bitwise or
			this.txtWeight.Location = new System.Drawing.Point(176, 68);
			this.txtWeight.Name = "txtWeight";
			this.txtWeight.Size = new System.Drawing.Size(56, 20);
			this.txtWeight.TabIndex = 4;
			this.txtWeight.Text = "";
			// 
			// txtAge
			// 
			this.txtAge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); // bitwise or
			this.txtAge.Location = new System.Drawing.Point(176, 98);
			this.txtAge.Name = "txtAge";
			this.txtAge.Size = new System.Drawing.Size(56, 20);
			this.txtAge.TabIndex = 5;
			this.txtAge.Text = "";
			// 
			// lblSoleLength
			// 
			this.lblSoleLength.Location = new System.Drawing.Point(56, 158);
			this.lblSoleLength.Name = "lblSoleLength";
			this.lblSoleLength.TabIndex = 20;
			this.lblSoleLength.Text = "Sole Length";
			// 
			// Label4
			// 
			this.Label4.Location = new System.Drawing.Point(56, 98);
			this.Label4.Name = "Label4";
			this.Label4.TabIndex = 19;
			this.Label4.Text = "Age";
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(56, 68);
			this.Label3.Name = "Label3";
			this.Label3.TabIndex = 18;
			this.Label3.Text = "Weight";
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(56, 38);
			this.Label2.Name = "Label2";
			this.Label2.TabIndex = 17;
			this.Label2.Text = "Height";
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(56, 8);
			this.Label1.Name = "Label1";
			this.Label1.TabIndex = 16;
			this.Label1.Text = "Sex";
			// 
			// udSex
			// 
			this.udSex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); // bitwise or
			this.udSex.Items.Add("Male");
			this.udSex.Items.Add("Female");
			this.udSex.Location = new System.Drawing.Point(176, 8);
			this.udSex.Name = "udSex";
			this.udSex.TabIndex = 0;
			// 
			// cbSkierType
			// 
			this.cbSkierType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSkierType.Items.AddRange(new object[] {
															 "Type I",
															 "Type II",
															 "Type III",
															 "(Type -I)",
															 "(Type III+)"});
			this.cbSkierType.Location = new System.Drawing.Point(176, 128);
			this.cbSkierType.Name = "cbSkierType";
			this.cbSkierType.Size = new System.Drawing.Size(121, 21);
			this.cbSkierType.TabIndex = 6;
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(56, 128);
			this.Label5.Name = "Label5";
			this.Label5.TabIndex = 26;
			this.Label5.Text = "Skier Type";
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(232, 40);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(24, 23);
			this.lblHeight.TabIndex = 27;
			this.lblHeight.Text = "cm";
			// 
			// lblWeight
			// 
			this.lblWeight.Location = new System.Drawing.Point(240, 64);
			this.lblWeight.Name = "lblWeight";
			this.lblWeight.Size = new System.Drawing.Size(40, 23);
			this.lblWeight.TabIndex = 28;
			this.lblWeight.Text = "kg";
			this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMM
			// 
			this.lblMM.Location = new System.Drawing.Point(272, 160);
			this.lblMM.Name = "lblMM";
			this.lblMM.Size = new System.Drawing.Size(40, 23);
			this.lblMM.TabIndex = 29;
			this.lblMM.Text = "mm";
			// 
			// txtBarcode
			// 
			this.txtBarcode.Location = new System.Drawing.Point(168, 32);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(136, 20);
			this.txtBarcode.TabIndex = 8;
			this.txtBarcode.Text = "";
			this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
			// 
			// lblBarcode
			// 
			this.lblBarcode.Location = new System.Drawing.Point(48, 32);
			this.lblBarcode.Name = "lblBarcode";
			this.lblBarcode.TabIndex = 31;
			this.lblBarcode.Text = "Scan Barcodes";
			// 
			// lblOR
			// 
			this.lblOR.Location = new System.Drawing.Point(144, 8);
			this.lblOR.Name = "lblOR";
			this.lblOR.Size = new System.Drawing.Size(40, 23);
			this.lblOR.TabIndex = 32;
			this.lblOR.Text = "OR";
			// 
			// lblInches
			// 
			this.lblInches.Location = new System.Drawing.Point(312, 40);
			this.lblInches.Name = "lblInches";
			this.lblInches.Size = new System.Drawing.Size(16, 23);
			this.lblInches.TabIndex = 34;
			this.lblInches.Text = "\"";
			this.lblInches.Visible = false;
			// 
			// txtInches
			// 
			this.txtInches.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); // bitwise or
			this.txtInches.Location = new System.Drawing.Point(256, 40);
			this.txtInches.Name = "txtInches";
			this.txtInches.Size = new System.Drawing.Size(48, 20);
			this.txtInches.TabIndex = 3;
			this.txtInches.Text = "";
			this.txtInches.Visible = false;
			// 
			// pnlScan
			// 
			this.pnlScan.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtBarcode,
																				  this.lblBarcode,
																				  this.lblOR});
			this.pnlScan.Location = new System.Drawing.Point(8, 192);
			this.pnlScan.Name = "pnlScan";
			this.pnlScan.Size = new System.Drawing.Size(328, 56);
			this.pnlScan.TabIndex = 35;
			// 
			// TfrmNewSkier
			// 
			this.AcceptButton = null;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 318);
			this.Controls.Add(this.pnlScan);
			this.Controls.Add(this.lblInches);
			this.Controls.Add(this.txtInches);
			this.Controls.Add(this.lblMM);
			this.Controls.Add(this.lblWeight);
			this.Controls.Add(this.lblHeight);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.cbSkierType);
			this.Controls.Add(this.txtSoleLength);
			this.Controls.Add(this.txtHeight);
			this.Controls.Add(this.txtWeight);
			this.Controls.Add(this.txtAge);
			this.Controls.Add(this.lblSoleLength);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.udSex);
			this.Name = "TfrmNewSkier";
			this.StatusText = "TEcoDialog";
			this.Text = "Enter Skier Details";
			this.Load += new System.EventHandler(this.TfrmNewSkier_Load);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.udSex, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.Label2, 0);
			this.Controls.SetChildIndex(this.Label3, 0);
			this.Controls.SetChildIndex(this.Label4, 0);
			this.Controls.SetChildIndex(this.lblSoleLength, 0);
			this.Controls.SetChildIndex(this.txtAge, 0);
			this.Controls.SetChildIndex(this.txtWeight, 0);
			this.Controls.SetChildIndex(this.txtHeight, 0);
			this.Controls.SetChildIndex(this.txtSoleLength, 0);
			this.Controls.SetChildIndex(this.cbSkierType, 0);
			this.Controls.SetChildIndex(this.Label5, 0);
			this.Controls.SetChildIndex(this.lblHeight, 0);
			this.Controls.SetChildIndex(this.lblWeight, 0);
			this.Controls.SetChildIndex(this.lblMM, 0);
			this.Controls.SetChildIndex(this.txtInches, 0);
			this.Controls.SetChildIndex(this.lblInches, 0);
			this.Controls.SetChildIndex(this.pnlScan, 0);
			(sbPanel1 as System.ComponentModel.ISupportInitialize).EndInit();
			(sbPanel2 as System.ComponentModel.ISupportInitialize).EndInit();
			(sbPanel3 as System.ComponentModel.ISupportInitialize).EndInit();
			this.pnlScan.ResumeLayout(false);
			this.ResumeLayout(false);
		}
#endregion
	}
}
