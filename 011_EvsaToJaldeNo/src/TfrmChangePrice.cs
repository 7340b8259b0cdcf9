/*
 * A dialog that takes either a new price or a percentage discount for an item whose old price is
 * passed to the constructor. The caller may set Caption and MaximumDiscount before showing it.
 * When OK is pressed, btnOK_Click fills FNewPrice, FUsePercentageDiscount and FPercentageDiscount.
 * The caller reads them back afterwards through NewPrice, UsePercentageDiscount and
 * PercentageDiscount.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System.Runtime.Serialization.Formatters;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using CoreClassesUnit;
	using EvsaTo.JaldeNo.Units;
	using Elrevia.Delphi;
	using Elrevia.Eco;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Persistence;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.WinForm;

	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.frmChangePrice")]
	public class TfrmChangePrice : TGraniteDialog
	{
		private System.ComponentModel.Container Components;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.TextBox txtOldPrice;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.TextBox txtNewPrice;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.TextBox txtPercentage;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Result price: 0 after construction with an old price, then set by btnOK_Click to either
		/// the typed price or the old price.
		/// </summary>
		internal double FNewPrice;
		internal double FOldPrice;
		/// <summary>
		/// Upper limit in percent for the discount entry; a value of 0 or less turns the limit
		/// check off.
		/// </summary>
		internal double FMaximumDiscount;
		/// <summary>
		/// Discount as a fraction, not a percent, so an entry of 15 is held as 0.15.
		/// </summary>
		internal double FPercentageDiscount;
		internal bool FUsePercentageDiscount;
        
		
		// Clean up any resources being used.
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && (Components != null))
			{
				Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		#region Component Designer generated code

		internal double GetNewPrice() {
			return FNewPrice;
		}
		
		internal void SetNewPrice(/*[In]*/ double Value) {
			FNewPrice = Value;
		}
		
		internal void SetCaption(/*[In]*/ string Value) {
			this.Text = Value;
		}
		
		public TfrmChangePrice() {
			InitializeComponent();
		}
		
		public TfrmChangePrice(double aOldPrice) {
			InitializeComponent();
			
			FOldPrice = aOldPrice;
			// "C" formats the value as currency for the current culture, e.g. 12.5 may show as
			// $12.50.
			txtOldPrice.Text = aOldPrice.ToString("C");
			FNewPrice = 0;
			this.ActiveControl = txtNewPrice;
		}
		
		private void InitializeComponent() {
			Label1 = new Label();
			txtOldPrice = new TextBox();
			Label2 = new Label();
			txtNewPrice = new TextBox();
			Label3 = new Label();
			txtPercentage = new TextBox();
			btnCancel = new Button();
			base.SuspendLayout();
			
			// btnOK
			btnOK.Location = new System.Drawing.Point(56, 200);
			btnOK.Name = "btnOK";
			btnOK.TabIndex = 3;
			btnOK.Click += new System.EventHandler(this.btnOK_Click);
			
			// Label1
			Label1.Location = new System.Drawing.Point(32, 32);
			Label1.Name = "Label1";
			Label1.TabIndex = 0;
			Label1.Text = "Old Price";
			
			// txtOldPrice
			txtOldPrice.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			txtOldPrice.Location = new System.Drawing.Point(152, 32);
			txtOldPrice.Name = "txtOldPrice";
			txtOldPrice.ReadOnly = true;
			txtOldPrice.Size = new System.Drawing.Size(104, 20);
			txtOldPrice.TabIndex = 2;
			txtOldPrice.TabStop = false;
			txtOldPrice.Text = "";
			
			// Label2
			Label2.Location = new System.Drawing.Point(32, 72);
			Label2.Name = "Label2";
			Label2.TabIndex = 0;
			Label2.Text = "New Price";
			
			// txtNewPrice
			txtNewPrice.Location = new System.Drawing.Point(152, 72);
			txtNewPrice.Name = "txtNewPrice";
			txtNewPrice.TabIndex = 1;
			txtNewPrice.Text = "";
			
			// Label3
			Label3.Location = new System.Drawing.Point(32, 112);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(100, 32);
			Label3.TabIndex = 0;
			Label3.Text = "Percentage Discount";
			
			// txtPercentage
			txtPercentage.Location = new System.Drawing.Point(152, 112);
			txtPercentage.Name = "txtPercentage";
			txtPercentage.TabIndex = 2;
			txtPercentage.Text = "";
			
			// btnCancel
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(168, 200);
			btnCancel.Name = "btnCancel";
			btnCancel.TabIndex = 4;
			btnCancel.Text = "&Cancel";
			
			// TfrmChangePrice
			this.AcceptButton = btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtPercentage);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.txtNewPrice);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.txtOldPrice);
			this.Controls.Add(this.Label1);
			this.Name = "TfrmChangePrice";
			this.Text = "Change Price";
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.txtOldPrice, 0);
			this.Controls.SetChildIndex(this.Label2, 0);
			this.Controls.SetChildIndex(this.txtNewPrice, 0);
			this.Controls.SetChildIndex(this.Label3, 0);
			this.Controls.SetChildIndex(this.txtPercentage, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			base.ResumeLayout(false);
		}
		
		#endregion
		
		private void btnOK_Click(object sender, System.EventArgs e) {
			// Defaults that hold unless the new-price box is filled, so on the percentage path
			// NewPrice stays equal to the old price.
			FNewPrice = FOldPrice;
			FUsePercentageDiscount = false;
			
			// A typed new price wins; the percentage box is read only when the new-price box is
			// empty.
			if (txtNewPrice.Text.Length > 0)
				FNewPrice = uUtilities.CurrencyToDouble(txtNewPrice.Text);
			else if (txtPercentage.Text.Length > 0)
			{
				FUsePercentageDiscount = true;
				double Percentage;
				// On an invalid entry the method returns early after the message, so the dialog
				// stays open for correction.
				if (!double.TryParse(txtPercentage.Text, out Percentage))
				{
					uUtilities.GraniteInfoBox("The Discount % Entered Is Not a Valid Number");
					return;
				}
				// With a maximum of 20, an entry of 25 is rejected; with a maximum of 0 any entry
				// passes.
				if ((FMaximumDiscount > 0) && (Percentage > FMaximumDiscount))
				{
					uUtilities.GraniteInfoBox("The Discount % Entered Is Greater than the \r\nMaximum Discount (" + FMaximumDiscount.ToString() + "%) Allowed for This Item");
					return;
				}
				
				// Stored as a fraction, so 15 gives 0.15. An entry of 0 gives 0.
				if (Percentage == 0)
					FPercentageDiscount = 0;
				else
					FPercentageDiscount = checked(Percentage / 100.0);
			}
			else
			{
				
				// Both boxes empty: on a modal dialog, setting DialogResult closes it as cancelled
				// without calling Close.
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}
			
			this.Close();
		}
		
		/// <summary>
		/// Browsable(false) hides these runtime-only properties from the designer's property grid.
		/// </summary>
		[Browsable(false)]
		public double NewPrice {
			get {
				return GetNewPrice();
			}
			set {
				SetNewPrice(value /*[In]*/);
			}
		}
		
		[Browsable(false)]
		public string Caption {
			set {
				SetCaption(value /*[In]*/);
			}
		}
		
		[Browsable(false)]
		public double MaximumDiscount {
			set {
				FMaximumDiscount = value;
			}
		}
		
		[Browsable(false)]
		public double PercentageDiscount {
			get {
				return FPercentageDiscount;
			}
		}
		
		[Browsable(false)]
		public bool UsePercentageDiscount {
			get {
				return FUsePercentageDiscount;
			}
		}
	}

}
