using System;
using System.Collections;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectRepresentation;
using CoreClassesUnit;

namespace EvsaTo.JaldeNo
{
	/// <summary>
	/// The System Access screen: the access level each area of the program asks for. TSystemAccess.AccessOK
	/// lets anyone into an area with no SystemAccess entry or with level 0; above that it asks for a staff
	/// member whose AccessLevel is at least the area's.
	/// </summary>
	[TUnitName("EvsaTo.JaldeNo.SystemAccessSettings")]
	public class TSystemAccessSettings : Form
	{
		/// <summary>The areas the program's AccessOK calls name.</summary>
		public static readonly string[] Areas = {
			"ACCESSSETUP", "CATEGORYCRUD", "DRAWEROPEN", "EDITHIREPRICE", "EDITPRICEPOSTRETURN",
			"OUTSTANDINGHIRES", "PICKINGLIST", "REPORTS", "STAFFFILE", "STOCKCRUD", "SYSTEMDATA",
			"VIEWBONDS", "VIEWSTOCK", "XKEY", "ZKEYREPORT" };

		protected internal IHireEcoSpace fEcoSpace;
		private DataGridView grdAccess;
		private Button btnOK;
		private Button btnCancel;

		public TSystemAccessSettings(IHireEcoSpace aEcoSpace)
		{
			fEcoSpace = aEcoSpace;
			InitializeComponent();
			Hashtable levels = AccessByArea();
			foreach (string area in Areas)
			{
				SystemAccess access = levels[area] as SystemAccess;
				grdAccess.Rows.Add(area, access == null ? 0 : access.AccessLevel);
			}
		}

		private void InitializeComponent()
		{
			grdAccess = new DataGridView();
			btnOK = new Button();
			btnCancel = new Button();
			grdAccess.Dock = DockStyle.Top;
			grdAccess.Height = 380;
			grdAccess.AllowUserToAddRows = false;
			grdAccess.AllowUserToDeleteRows = false;
			grdAccess.Columns.Add("Area", "Area");
			grdAccess.Columns.Add("AccessLevel", "Access Level");
			grdAccess.Columns[0].ReadOnly = true;
			grdAccess.Columns[1].ValueType = typeof(int);
			btnOK.Text = "OK";
			btnOK.SetBounds(130, 390, 75, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(215, 390, 75, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			Text = "System Access";
			ClientSize = new System.Drawing.Size(300, 425);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { grdAccess, btnOK, btnCancel });
		}

		/// <summary>The stored SystemAccess objects, keyed by their area.</summary>
		internal Hashtable AccessByArea()
		{
			Hashtable result = new Hashtable();
			IObjectList list = fEcoSpace.OclService.Evaluate("SystemAccess.AllInstances") as IObjectList;
			if (list != null)
				for (int index = 0; index < list.Count; index++)
				{
					SystemAccess access = ((IElement)list[index]).AsObject as SystemAccess;
					result[access.Area] = access;
				}
			return result;
		}

		/// <summary>Stores each area's level (an area left at 0 with no entry gets none) and saves.</summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			Hashtable levels = AccessByArea();
			foreach (DataGridViewRow row in grdAccess.Rows)
			{
				string area = (string)row.Cells[0].Value;
				int level = Convert.ToInt32(row.Cells[1].Value);
				SystemAccess access = levels[area] as SystemAccess;
				if (access == null && level == 0)
					continue;
				if (access == null)
				{
					access = new SystemAccess(fEcoSpace);
					access.Area = area;
				}
				access.AccessLevel = level;
			}
			fEcoSpace.UpdateDatabase();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
