/*
 * Prints a multi-column sheet of customer address labels, one bordered panel per customer, by
 * binding six labels to the name, address, suburb, state and postcode of each object in PSHandle
 * (all Customer instances). Both constructors must call InitializeComponent, which creates the
 * panel and labels and makes PSHandle the report's data source.
 */
using System.ComponentModel;
using Elrevia.Delphi;

using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace EvsaTo.JaldeNo {
public partial class TCustomerLabels : TLabelsBase
{
    private Container Components;
    private XRPanel XRPanel1;
    private XRLabel XRLabel1;
    private XRLabel XRLabel2;
    private XRLabel XRLabel3;
    private XRLabel XRLabel4;
    private XRLabel XRLabel5;
    private XRLabel XRLabel6;

    private void InitializeComponent()
    {
            this.XRPanel1 = new XRPanel();
            this.XRLabel6 = new XRLabel();
            this.XRLabel5 = new XRLabel();
            this.XRLabel4 = new XRLabel();
            this.XRLabel3 = new XRLabel();
            this.XRLabel2 = new XRLabel();
            this.XRLabel1 = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.BorderWidth = 0F;
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRPanel1});
            this.Detail.Height = 249;
            this.Detail.MultiColumn.ColumnWidth = 699F;
            this.Detail.MultiColumn.Direction = DevExpress.XtraReports.UI.ColumnDirection.DownThenAcross;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnWidth;
            this.Detail.ParentStyleUsing.UseBorderWidth = false;
            this.Detail.RepeatCountOnEmptyDataSource = 22;
            // 
            // ehRoot
            // 
            this.ehRoot.Enabled = false;
            this.ehRoot.Expression = "Customer.AllInstances";
            // 
            // PSHandle
            // 
            this.PSHandle.Expression = "Customer.AllInstances";
            this.PSHandle.RootHandle = this.rhRoot;
            // 
            // XRPanel1
            // 
            this.XRPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.XRPanel1.BorderWidth = 0F;
            this.XRPanel1.CanGrow = false;
            this.XRPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRLabel6,
            this.XRLabel5,
            this.XRLabel4,
            this.XRLabel3,
            this.XRLabel2,
            this.XRLabel1});
            this.XRPanel1.Dpi = 254F;
            this.XRPanel1.Location = new System.Drawing.Point(0, 0);
            this.XRPanel1.Name = "XRPanel1";
            this.XRPanel1.ParentStyleUsing.UseBorders = false;
            this.XRPanel1.ParentStyleUsing.UseBorderWidth = false;
            this.XRPanel1.Size = new System.Drawing.Size(677, 249);
            // 
            // XRLabel6
            // 
            this.XRLabel6.BorderWidth = 0F;
            this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Postcode", "")});
            this.XRLabel6.Dpi = 254F;
            this.XRLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.XRLabel6.Location = new System.Drawing.Point(508, 169);
            this.XRLabel6.Name = "XRLabel6";
            this.XRLabel6.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel6.ParentStyleUsing.UseFont = false;
            this.XRLabel6.Size = new System.Drawing.Size(148, 56);
            this.XRLabel6.Text = "XRLabel6";
            // 
            // XRLabel5
            // 
            this.XRLabel5.BorderWidth = 0F;
            this.XRLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "State", "")});
            this.XRLabel5.Dpi = 254F;
            this.XRLabel5.Location = new System.Drawing.Point(381, 169);
            this.XRLabel5.Name = "XRLabel5";
            this.XRLabel5.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel5.Size = new System.Drawing.Size(127, 55);
            this.XRLabel5.Text = "XRLabel5";
            // 
            // XRLabel4
            // 
            this.XRLabel4.BorderWidth = 0F;
            this.XRLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Suburb", "")});
            this.XRLabel4.Dpi = 254F;
            this.XRLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.XRLabel4.Location = new System.Drawing.Point(64, 169);
            this.XRLabel4.Name = "XRLabel4";
            this.XRLabel4.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel4.ParentStyleUsing.UseFont = false;
            this.XRLabel4.Size = new System.Drawing.Size(297, 56);
            this.XRLabel4.Text = "XRLabel4";
            // 
            // XRLabel3
            // 
            this.XRLabel3.BorderWidth = 0F;
            this.XRLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Address2", "")});
            this.XRLabel3.Dpi = 254F;
            this.XRLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.XRLabel3.Location = new System.Drawing.Point(64, 119);
            this.XRLabel3.Name = "XRLabel3";
            this.XRLabel3.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel3.ParentStyleUsing.UseFont = false;
            this.XRLabel3.Size = new System.Drawing.Size(600, 56);
            this.XRLabel3.Text = "XRLabel3";
            // 
            // XRLabel2
            // 
            this.XRLabel2.BorderWidth = 0F;
            this.XRLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Address1", "")});
            this.XRLabel2.Dpi = 254F;
            this.XRLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.XRLabel2.Location = new System.Drawing.Point(64, 61);
            this.XRLabel2.Name = "XRLabel2";
            this.XRLabel2.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel2.ParentStyleUsing.UseFont = false;
            this.XRLabel2.Size = new System.Drawing.Size(600, 55);
            this.XRLabel2.Text = "XRLabel2";
            // 
            // XRLabel1
            // 
            this.XRLabel1.BorderWidth = 0F;
            this.XRLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "FullName", "")});
            this.XRLabel1.Dpi = 254F;
            this.XRLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.XRLabel1.Location = new System.Drawing.Point(64, 5);
            this.XRLabel1.Name = "XRLabel1";
            this.XRLabel1.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel1.ParentStyleUsing.UseFont = false;
            this.XRLabel1.Size = new System.Drawing.Size(592, 56);
            this.XRLabel1.Text = "XRLabel1";
            // 
            // TCustomerLabels
            // 
            this.DataSource = this.PSHandle;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 104, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
	
	protected override void  Dispose(bool Disposing)
	{
		if (Disposing && Components != null)
		{
			Components.Dispose();
		}
		base.Dispose(Disposing);
	}
	
	public TCustomerLabels()
	{
		InitializeComponent();
	}
    
    public IElementCollection FElelements;

	/// <summary>
	/// Builds the same layout as the parameterless constructor, but hands the given eco space to
	/// the base report.
	/// </summary>
	public TCustomerLabels(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
	{
		InitializeComponent();
	}
}
}
