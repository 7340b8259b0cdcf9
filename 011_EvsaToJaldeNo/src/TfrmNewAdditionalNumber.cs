/*
 * Dialog that attaches one new additional number to the customer placed in rhRoot by the
 * constructor. On OK, the entered text is first checked by NumberAlreadyExists against every
 * stored AdditionalNumber, using an OCL query run in the database. If there is no clash, a new
 * AdditionalNumber is created in the Eco space, linked to the customer and saved with
 * UpdateDatabase, and then the dialog closes. If there is a clash, an error box explains it and
 * the dialog stays open for another try.
 */
#pragma warning disable 1591

namespace EvsaTo.JaldeNo
{
	using System;
	using CoreClassesUnit;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.WinForm;
	using Elrevia.Eco.Persistence ;
	using Elrevia.Eco.Persistence.Multi ;
	using EvsaTo.JaldeNo.Units ;
	using System.Collections ;
	using System.Data.OleDb ;
	using Elrevia.Eco.ObjectRepresentation ;
	using Elrevia.Data.Schema ;
	using Elrevia.Data.Common ;
	using System.Collections.Generic;

	public partial class TfrmNewAdditionalNumber: TEcoDialog
	{
		public TfrmNewAdditionalNumber()
		{
			InitializeComponent();
		}

		private System.ComponentModel.Container Components;
		private System.Windows.Forms.TextBox txtAdditionalNumber;
		private System.Windows.Forms.Label Label1;

		#region Designer generated code
		/// <summary>
		/// This Method is required for Designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.txtAdditionalNumber = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(87, 56);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(199, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			// 
			// rhRoot
			// 
			this.rhRoot.StaticValueTypeName = "Customer";
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 96);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(344, 22);
			// 
			// sbPanel3
			// 
			this.sbPanel3.Text = "TEcoDialog";
			this.sbPanel3.Width = 128;
			// 
			// txtAdditionalNumber
			// 
			this.txtAdditionalNumber.Location = new System.Drawing.Point(152, 16);
			this.txtAdditionalNumber.Name = "txtAdditionalNumber";
			this.txtAdditionalNumber.Size = new System.Drawing.Size(176, 20);
			this.txtAdditionalNumber.TabIndex = 1;
			this.txtAdditionalNumber.Text = "";
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(16, 16);
			this.Label1.Name = "Label1";
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Additional Number";
			// 
			// TfrmNewAdditionalNumber
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 118);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtAdditionalNumber);
			this.Name = "TfrmNewAdditionalNumber";
			this.StatusText = "TEcoDialog";
			this.Text = "New Additional Customer Number";
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.txtAdditionalNumber, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			AdditionalNumber lAdditionalNumber;
			
			// A number containing a quote also counts as existing here, so it is rejected by the
			// same path.
			if( !NumberAlreadyExists( txtAdditionalNumber.Text ) )
			{				
				IHireEcoSpace lEcoSpace = this.EcoSpace;
				lAdditionalNumber = new AdditionalNumber( lEcoSpace );
				lAdditionalNumber.AdditionalCustomerNumber = this.txtAdditionalNumber.Text;
				lAdditionalNumber.ParentCustomer = this.rhRoot.Element.AsObject as Customer;			
				// The new object and its link to the customer are saved together before the dialog
				// closes.
				this.EcoSpace.UpdateDatabase ();
				
				Close();
			}
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing && this.Components != null) this.Components.Dispose();
			base.Dispose (Disposing);
		}

		/// <summary>
		/// Returns true when the number cannot be used. Before returning true it shows an error
		/// box, so callers need not report the problem themselves.
		/// </summary>
		internal bool NumberAlreadyExists(string aNumber)
		{
			object lObject;
			IList lAdditionalCustomerList;
			AdditionalNumber lExisitingAdditionalNumber;
			bool lExists = false;

			// The number is spliced into a single-quoted OCL literal, so a quote would end that
			// literal early. For example, 12'3 is rejected here. A null number skips this check.
			if( aNumber != null && aNumber.IndexOf( '\'' ) >= 0 )
			{
				uUtilities.GraniteErrorBox( "The Number may not contain a quote character" );
				return true;
			}
			
			lObject = frmMain.Utility.EvaluateOclInDB ("AdditionalNumber.AllInstances->select(AdditionalCustomerNumber = '" + aNumber + "')", 1);
			
			if( lObject != null )
			{								
				lExisitingAdditionalNumber = lObject as AdditionalNumber;

				// Each \r starts a new line in the message, which gives the owning customer's
				// number and name.
				uUtilities.GraniteErrorBox( "This Number is Already Allocated to " + "\r" + "Customer Number: " + lExisitingAdditionalNumber.ParentCustomer.CustomerNumber + "\r" + "Customer Name: " + lExisitingAdditionalNumber.ParentCustomer.FullName );

				lExists = true;
			}

			return lExists;
		}
		
		public TfrmNewAdditionalNumber(IHireEcoSpace aEcoSpace, Customer aCustomer) : base(aEcoSpace)
		{
			InitializeComponent();
			this.rhRoot.SetElement( aCustomer.AsIObject() );
			this.Text = "New Additional Customer Number for " + aCustomer.FullName;
		}

		public TfrmNewAdditionalNumber(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
	}
}

#pragma warning restore 1591
