/*
 * Shows a checked list of categories that use category pricing, ordered by their display order
 * string, and on OK either collects the checked ones into a list or brings a package's category
 * set in line with the checks. Each filling constructor walks the ehCategories result and adds one
 * item per category, taking its checked state from a flag, a package's categories or a given list.
 * FGetCategoryList chooses the OK path, and CategoryList exposes the collected list. Checked items
 * are matched back to categories by CategoryName text, so two categories with the same name share
 * one checked state.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.Services;
	using CoreClassesUnit;
	using Elrevia.Data.Common;
	using Elrevia.Eco.Windows.Forms;
	using Elrevia.Eco.Persistence;
	using Elrevia.Data.Provider;

	[TUnitName("EvsaTo.JaldeNo.CategoryCheckList")]
	public class TCategoryCheckList : TEcoDialog
	{
		private System.Windows.Forms.CheckedListBox clbCategories;
		protected System.Windows.Forms.Label Label1;
		protected System.ComponentModel.Container Components;



		protected Elrevia.Eco.Handles.ExpressionHandle ehCategories;

		/// <summary>
		/// True makes OK rebuild FCategoryList; false makes OK edit the package held in rhRoot.
		/// </summary>
		internal bool FGetCategoryList;
		/// <summary>
		/// In the ArrayList constructor this is the caller's own list, so OK clears and refills
		/// that object.
		/// </summary>
		internal System.Collections.ArrayList FCategoryList;
		#region Component Designer generated code

		private void InitializeComponent()
		{
            this.ehCategories = new Elrevia.Eco.Handles.ExpressionHandle();
            this.Label1 = new System.Windows.Forms.Label();
            this.clbCategories = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.Location = new System.Drawing.Point(16, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 5;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(176, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 304);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(264, 22);
            // 
            // sbPanel3
            // 
            this.sbPanel3.Text = "TEcoDialog";
            this.sbPanel3.Width = 48;
            // 
            // ehCategories
            // 
            this.ehCategories.Expression = "Category.allInstances->select(UseCategoryPricing)->orderby(DisplayOrderString)";
            this.ehCategories.RootHandle = this.rhRoot;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(16, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 16);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Select Categories";
            // 
            // clbCategories
            // 
            this.clbCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.clbCategories.Location = new System.Drawing.Point(16, 32);
            this.clbCategories.Name = "clbCategories";
            this.clbCategories.Size = new System.Drawing.Size(232, 229);
            this.clbCategories.TabIndex = 7;
            // 
            // TCategoryCheckList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(264, 326);
            this.Controls.Add(this.clbCategories);
            this.Controls.Add(this.Label1);
            this.Name = "TCategoryCheckList";
            this.StatusText = "TEcoDialog";
            this.Text = "Add Categories To Package";
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.clbCategories, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		protected override void Dispose (bool Disposing) 
		{
			if (Disposing)
				if (Components != null)
					Components.Dispose();
			base.Dispose(Disposing);

		}

		/// <summary>
		/// With nothing checked, neither branch runs and the dialog stays open.
		/// </summary>
		protected virtual void btnOK_Click (object sender, System.EventArgs e) 
		{
			Category category = null;
			if (FGetCategoryList)
			{
				if (clbCategories.CheckedItems.Count > 0)
				{
					// Clearing happens only once something is checked, so the list is never left
					// empty by OK.
					FCategoryList.Clear();
					// For example, if "Tents" is checked, the category named Tents is added, and
					// unchecked ones are skipped.
					for (int index = 0; index < ehCategories.Element.GetAsCollection().Count; index++)
					{
						category = (Category) ehCategories.Element.GetAsCollection()[index].AsObject;
						if (clbCategories.CheckedItems.Contains(category.CategoryName))
							FCategoryList.Add(category);
					}
					Close();
				}
			}
			else
			{
				if (clbCategories.CheckedItems.Count > 0)
				{
					// Checked categories are added and unchecked ones already in the package are
					// removed; categories outside the expression result are left alone.
					Package Package = rhRoot.Element.AsObject as Package;
					for (int index = 0; index < ehCategories.Element.GetAsCollection().Count; index++)
					{
						category = (Category) ehCategories.Element.GetAsCollection()[index].AsObject;
						if (clbCategories.CheckedItems.Contains(category.CategoryName))
							Package.Categories.Add(category);
						else if (Package.Categories.Contains(category))
							Package.Categories.Remove(category);
					}
					Close();
				}
			}
		}


		protected override void btnCancel_Click (object sender, System.EventArgs e) 
		{
			Close();
		}

		public TCategoryCheckList()
		{
			InitializeComponent();
		}

		public TCategoryCheckList (IHireEcoSpace aEcoSpace, bool AllChecked) : base (aEcoSpace)
		{
			InitializeComponent();
			clbCategories.BeginUpdate();
			for (int index = 0; index < ehCategories.Element.GetAsCollection().Count; index++)
			{
				Category category = (Category) ehCategories.Element.GetAsCollection()[index].AsObject;
				// Every item starts with the same checked state, given by AllChecked.
				clbCategories.Items.Add(category.CategoryName, AllChecked);
			}
			clbCategories.EndUpdate();
			FGetCategoryList = true;
			FCategoryList = new ArrayList();
			this.Text = "Select Categories";
		}

		public TCategoryCheckList (IHireEcoSpace aEcoSpace, Package aPackage) : base (aEcoSpace)
		{
			InitializeComponent();
			// The package is stored in the root handle so that OK in package mode can read it
			// back.
			rhRoot.SetElement(((Stock) aPackage).AsIObject());
			clbCategories.BeginUpdate();
			Category category;
			for (int index = 0; index < ehCategories.Element.GetAsCollection().Count; index++)
			{
				category = (Category) ehCategories.Element.GetAsCollection()[index].AsObject;
				if (aPackage.Categories.Contains(category))
					clbCategories.Items.Add(category.CategoryName, true);
				else
					clbCategories.Items.Add(category.CategoryName, false);
			}
			clbCategories.EndUpdate();
			FGetCategoryList = false;
		}

		public TCategoryCheckList (IHireEcoSpace aEcoSpace, ArrayList aCategoryList) : base (aEcoSpace)
		{
			InitializeComponent();
			clbCategories.BeginUpdate();
			Category category;
			for (int index = 0; index < ehCategories.Element.GetAsCollection().Count; index++)
			{
				category = (Category) ehCategories.Element.GetAsCollection()[index].AsObject;
				if (aCategoryList.Contains(category))
					clbCategories.Items.Add(category.CategoryName, true);
				else
					clbCategories.Items.Add(category.CategoryName, false);
			}
			clbCategories.EndUpdate();
			FGetCategoryList = true;
			// Keeps the reference rather than a copy, so the caller sees the result after Close.
			FCategoryList = aCategoryList;
			this.Text = "Select Categories";
		}

		[Browsable(false)]		
		public bool GetCategoryList
		{
			set { FGetCategoryList = value; }
		}

		[Browsable(false)]
		public ArrayList CategoryList
		{
			get { return FCategoryList; }
		}

		/// <summary>
		/// Leaves the list empty and FGetCategoryList at false.
		/// </summary>
		public TCategoryCheckList (IHireEcoSpace aEcoSpace) : base (aEcoSpace)
		{
			InitializeComponent();
		}

		static TCategoryCheckList()
		{
			// Runs the static initializer of the named unit type before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.CategoryCheckList).TypeHandle);
		}

	}
}
