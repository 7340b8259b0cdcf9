/*
 * Builds a pickups-and-returns report for a date range. ExecuteExpression asks for daily or
 * summary format, narrows HiredItemStatus objects to the range through PSHandle, and has ehRoot
 * order them by StatusDateTime. CreateList folds those statuses into THourSummary buckets in
 * HourSummaryList, keyed by hour and, in daily mode, by date. LoadLabels then turns each bucket
 * into a row of labels added at run time to GroupHeader1. The order matters: ehRoot is enabled
 * only after PSHandle runs, and LoadLabels reads the list and FSummary that CreateList leaves
 * behind.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using Elrevia.Delphi;
using CoreClassesUnit;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Elrevia.Eco.Handles;

namespace EvsaTo.JaldeNo
{
	[TUnitName("EvsaTo.JaldeNo.PickupsReturnsReport")]
	public class TPickupsReturnsReport : TReportDatesBase
	{
		
		private System.ComponentModel.Container Components = null;
		/// <summary>
		/// Leaves HourSummaryList null; only the constructor taking an eco space creates it.
		/// </summary>
		public TPickupsReturnsReport()
		{
			//
			// Required for Win32 Form Support
			//
			InitializeComponent();
		}
		//Constructor
		public TPickupsReturnsReport(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			//
			// Required for Win32 Form Support
			//
			InitializeComponent();
			HourSummaryList = new ArrayList();
			HourSummaryList.Sort();
			FSummary = false;
		}

		public override void ExecuteExpression()
		{
			// The second button, Summary, sets FSummary; any other result, including closing the
			// dialog, keeps the daily breakup.
			TOptionBox vOptionBox = new TOptionBox("Report Format", "Show Daily Breakup or Summary", "Daily", "Summary");
			vOptionBox.ShowDialog();	
			XRTitleLabel.Text = XRTitleLabel.Text + FStartDate.ToString("d") + " to " + FEndDate.ToString("d");
			// Invariant culture fixes the MM/dd/yyyy text inside the OCL string, and the 00:00 and
			// 23:59 bounds take in the whole start and end days.
			string sd = FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
			string ed = FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);
			PSHandle.Expression = "HiredItemStatus.allInstances"+
				"->select((StatusDateTime >= '" + sd + "') and (StatusDateTime <= '" + ed + "'))";
			PSHandle.Execute();
			ehRoot.Expression = "self->orderby(StatusDateTime)";
			// ehRoot starts disabled in InitializeComponent, so it evaluates only after PSHandle
			// holds the filtered statuses.
			ehRoot.Enabled = true;
			if(vOptionBox.ButtonPressed == 2)
				FSummary = true;
			CreateList();
			LoadLabels();
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if(Components != null)
					Components.Dispose();
			}
			base.Dispose (Disposing);
		}

		internal void CreateList()
		{
			int vIndex;
			THourSummary vHourSummary, vTempSummary;
			int vPosition, count;
			CoreClassesUnit.HiredItemStatus vStatus;
			bool vpackage;
			vIndex = ehRoot.Element.GetAsCollection().Count - 1;
			for(count = 0; count <= vIndex; count++)
			{
				vStatus = (CoreClassesUnit.HiredItemStatus)ehRoot.Element.GetAsCollection()[count].AsObject;
				// A package item still counts as a pickup, but its return adds no returned item,
				// only a possible returned hire.
				vpackage = (vStatus.ParentItem.HiredStockItem.ParentStock is Package);
				vTempSummary = new THourSummary();
				vTempSummary.HourStart = vStatus.StatusDateTime.Hour;
				if(!FSummary)
				{
					vTempSummary.StatusDate = vStatus.StatusDateTime.Date;
				}
				// The probe holds only the hour, plus the date in daily mode, so a hit means that
				// bucket already exists.
				vPosition = HourSummaryList.BinarySearch(vTempSummary);
				if(vPosition >= 0)
				{
					vHourSummary = HourSummaryList[vPosition] as THourSummary;
					if(vStatus.Pickup)
					{
						vHourSummary.PickupItems = vHourSummary.PickupItems + 1;
						vHourSummary.DollarsHired = vHourSummary.DollarsHired + vStatus.ParentItem.ActualPrice;
						// GroupList holds group numbers already counted in this bucket, for
						// pickups and returns alike. Two pickups of group 7 in one hour give
						// PickupItems 2 but PickupHires 1.
						if(!vHourSummary.ContainsHire(vStatus.ParentItem.ItemMember.MemberHire.GroupNumber))
						{
							vHourSummary.PickupHires = vHourSummary.PickupHires + 1;
							vHourSummary.GroupList.Add(vStatus.ParentItem.ItemMember.MemberHire.GroupNumber);
						}
					}
					else
					{
						if(!(vpackage))
						{
							vHourSummary.ReturnItems = vHourSummary.ReturnItems + 1;
						}
						// A group already counted as a pickup in this bucket adds no return hire.
						if(!vHourSummary.ContainsHire(vStatus.ParentItem.ItemMember.MemberHire.GroupNumber))
						{
							vHourSummary.ReturnHires = vHourSummary.ReturnHires + 1;
							vHourSummary.GroupList.Add(vStatus.ParentItem.ItemMember.MemberHire.GroupNumber);
						}
					}
				}
				else
				{
					// A new bucket starts its counts at this status and records its group, so
					// later statuses of the same hire are not recounted.
					vHourSummary = new THourSummary();
					vHourSummary.HourStart = vStatus.StatusDateTime.Hour;
					if(!FSummary)
					{
						vHourSummary.StatusDate = vStatus.StatusDateTime.Date;
					}
					if(vStatus.Pickup)
					{
						vHourSummary.PickupItems = 1;
						vHourSummary.PickupHires = 1;
						vHourSummary.DollarsHired = vStatus.ParentItem.ActualPrice;
					}
					else
					{
						if(!(vpackage))
						{
							vHourSummary.ReturnItems = 1;
						}
						vHourSummary.ReturnHires = 1;
					}
					vHourSummary.GroupList.Add(vStatus.ParentItem.ItemMember.MemberHire.GroupNumber);
					HourSummaryList.Add(vHourSummary);
					// ArrayList.BinarySearch needs a sorted list, so the list is re-sorted after
					// every insert.
					HourSummaryList.Sort();
				}
			}
		}
		internal void LoadLabels()
		{
			XRLabel vLabel;
			THourSummary vHourSummary;
			int vIndex, YStart, DateCount;
			DateTime vDate = default(DateTime);
			DateCount = 0;
			// Starting from MinValue makes the first bucket open a date heading in daily mode.
			if(!FSummary)
				vDate = DateTime.MinValue;
			for(vIndex = 0; vIndex <= HourSummaryList.Count - 1; vIndex++)
			{
				vHourSummary = HourSummaryList[vIndex] as THourSummary;
				if((!FSummary) && (vDate != vHourSummary.StatusDate))
				{
					// Rows sit 1 + vIndex + DateCount label heights below the header. With Y 64
					// and height 50, the first date heading lands at 114 and its first hour row at
					// 164.
					YStart = xrlTimeRange.Location.Y + xrlTimeRange.Height * (1 + vIndex + DateCount);
					
					DateCount++;
					vDate = vHourSummary.StatusDate;
					vLabel = new XRLabel();
					vLabel.Dpi = 254F;
					vLabel.Location = new Point(xrlTimeRange.Location.X, YStart);
					vLabel.Size = xrlTimeRange.Size;
					vLabel.Text = vHourSummary.StatusDate.ToString("d");
					vLabel.Font = xrlTimeRange.Font;
					vLabel.Name = "xrlDateLabel" + DateCount.ToString();
					// The band grows by one row for each date heading and each hour row. The count
					// columns share the hour row, so they add no height.
					GroupHeader1.Height = GroupHeader1.Height + vLabel.Size.Height;
					GroupHeader1.Controls.Add(vLabel);
				}
				YStart = xrlTimeRange.Location.Y + xrlTimeRange.Height * (1 + vIndex + DateCount);
				vLabel = new XRLabel();
				vLabel.Dpi = 254F;
				if(!FSummary)
					vLabel.Location = new Point(xrlTimeRange.Location.X + 50, YStart);
				else
					vLabel.Location = new Point(xrlTimeRange.Location.X, YStart);
				vLabel.Size = xrlTimeRange.Size;
				// HourStart 23 prints as "23 - 24".
				vLabel.Text = vHourSummary.HourStart.ToString() + " - " + (vHourSummary.HourStart + 1).ToString();
				vLabel.Font = xrlTimeRange.Font;
				vLabel.Name = "xrlTimeRange" + vIndex.ToString();
				GroupHeader1.Height = GroupHeader1.Height + vLabel.Size.Height;

				GroupHeader1.Controls.Add(vLabel);
				
				vLabel = new XRLabel();
				vLabel.Dpi = 254F;
				vLabel.Location = new Point(xrlPickupItems.Location.X, YStart);
				vLabel.Size = xrlPickupItems.Size;
				vLabel.Text = vHourSummary.PickupItems.ToString();
				vLabel.Font = xrlPickupItems.Font;
				vLabel.Name = "xrlPickupItems" + vIndex.ToString();
				vLabel.TextAlignment = xrlPickupItems.TextAlignment;
				GroupHeader1.Controls.Add(vLabel);
				
				vLabel = new XRLabel();
				vLabel.Dpi = 254F;
				vLabel.Location = new Point(xrlPickupHires.Location.X, YStart);
				vLabel.Size = xrlPickupHires.Size;
				vLabel.Text = vHourSummary.PickupHires.ToString();
				vLabel.Font = xrlPickupHires.Font;
				vLabel.Name = "xrlPickupHires" + vIndex.ToString();
				vLabel.TextAlignment = xrlPickupHires.TextAlignment;
				GroupHeader1.Controls.Add(vLabel);
				
				vLabel = new XRLabel();
				vLabel.Dpi = 254F;
				vLabel.Location = new Point(xrlDollarsHired.Location.X, YStart);
				vLabel.Size = xrlDollarsHired.Size;
				// "c" formats the total as currency in the current culture.
				vLabel.Text = vHourSummary.DollarsHired.ToString("c");
				vLabel.Font = xrlDollarsHired.Font;
				vLabel.Name = "xrlDollarsHired" + vIndex.ToString();
				vLabel.TextAlignment = xrlDollarsHired.TextAlignment;
				GroupHeader1.Controls.Add(vLabel);
				
				vLabel = new XRLabel();
				vLabel.Dpi = 254F;
				vLabel.Location = new Point(xrlReturnItems.Location.X, YStart);
				vLabel.Size = xrlReturnItems.Size;
				vLabel.Text = vHourSummary.ReturnItems.ToString();
				vLabel.Font = xrlReturnItems.Font;
				vLabel.Name = "xrlReturnItems" + vIndex.ToString();
				vLabel.TextAlignment = xrlReturnItems.TextAlignment;
				GroupHeader1.Controls.Add(vLabel);
				
				vLabel = new XRLabel();
				vLabel.Dpi = 254F;
				vLabel.Location = new Point(xrlReturnHires.Location.X, YStart);
				vLabel.Size = xrlReturnHires.Size;
				vLabel.Text = vHourSummary.ReturnHires.ToString();
				vLabel.Font = xrlReturnHires.Font;
				vLabel.Name = "xrlReturnHires" + vIndex.ToString();
				vLabel.TextAlignment = xrlReturnHires.TextAlignment;
				GroupHeader1.Controls.Add(vLabel);
			}
		}

		// componentes Designer
		private DevExpress.XtraReports.UI.XRLabel XRTitleLabel;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
		private DevExpress.XtraReports.UI.XRLabel XRLabel2;
		private DevExpress.XtraReports.UI.XRLabel XRLabel3;
		private DevExpress.XtraReports.UI.XRLabel xrlPickupItems;
		private DevExpress.XtraReports.UI.XRLabel xrlReturnItems;
		private DevExpress.XtraReports.UI.XRLabel xrlPickupHires;
		private DevExpress.XtraReports.UI.XRLabel xrlReturnHires;
		private DevExpress.XtraReports.UI.XRLine XRLine2;
		private DevExpress.XtraReports.UI.XRLabel xrlTimeRange;
		private DevExpress.XtraReports.UI.XRLabel xrlDollarsHired;

		/// <summary>
		/// Buckets built by CreateList and read by LoadLabels, kept sorted between inserts.
		/// </summary>
		internal ArrayList HourSummaryList;
		/// <summary>
		/// True drops the date from bucket keys, so each hour merges across the whole range.
		/// </summary>
		internal bool FSummary;

		/// <summary>
		/// Designer layout in 254-dpi units. The Detail band is hidden and DataSource is ehRoot, so
		/// the visible rows come from the labels LoadLabels adds.
		/// </summary>
		private void InitializeComponent()
		{
			this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.xrlDollarsHired = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlTimeRange = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLine2 = new DevExpress.XtraReports.UI.XRLine();
			this.xrlReturnHires = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlPickupHires = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlReturnItems = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlPickupItems = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Height = 48;
			this.Detail.ParentStyleUsing.UseBackColor = false;
			this.Detail.ParentStyleUsing.UseBorderColor = false;
			this.Detail.ParentStyleUsing.UseBorders = false;
			this.Detail.Visible = false;
			// 
			// PageHeader
			// 
			this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							this.XRTitleLabel});
			this.PageHeader.Height = 84;
			this.PageHeader.ParentStyleUsing.UseBorders = false;
			this.PageFooter.ParentStyleUsing.UseBorders = false;
			// 
			// ehRoot
			// 
			AbstractColumn abstractColumn1 = new OclColumn();
			((OclColumn)(abstractColumn1)).Expression = "self.ParentItem.ItemMember.MemberHire.GroupNumber";
			((OclColumn)(abstractColumn1)).Name = "GroupNumber";
			this.ehRoot.Columns.AddRange(new AbstractColumn[] {
																  abstractColumn1});
			this.ehRoot.Enabled = false;
			this.ehRoot.Expression = "HiredItemStatus.allInstances";
			this.ehRoot.RootHandle = this.PSHandle;
			// 
			// PSHandle
			// 
			this.PSHandle.Expression = "HiredItemStatus.allInstances";
			this.PSHandle.RootHandle = this.rhRoot;
			// 
			// XRReportDateTime
			// 
			this.XRReportDateTime.ParentStyleUsing.UseFont = false;
			// 
			// XRLine1
			// 
			this.XRLine1.Size = new System.Drawing.Size(1880, 21);
			// 
			// XRPageNumbers
			// 
			this.XRPageNumbers.ParentStyleUsing.UseFont = false;
			// 
			// XRTitleLabel
			// 
			this.XRTitleLabel.BorderWidth = 0;
			this.XRTitleLabel.Dpi = 254F;
			this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.XRTitleLabel.Location = new System.Drawing.Point(381, 21);
			this.XRTitleLabel.Name = "XRTitleLabel";
			this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
			this.XRTitleLabel.ParentStyleUsing.UseFont = false;
			this.XRTitleLabel.Size = new System.Drawing.Size(1291, 63);
			this.XRTitleLabel.Text = "Pickups and Returns Report -";
			this.XRTitleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrlDollarsHired,
																							  this.xrlTimeRange,
																							  this.XRLine2,
																							  this.xrlReturnHires,
																							  this.xrlPickupHires,
																							  this.xrlReturnItems,
																							  this.xrlPickupItems,
																							  this.XRLabel3,
																							  this.XRLabel2});
			this.GroupHeader1.Dpi = 254F;
			this.GroupHeader1.Height = 140;
			this.GroupHeader1.Name = "GroupHeader1";
			// 
			// xrlDollarsHired
			// 
			this.xrlDollarsHired.Dpi = 254F;
			this.xrlDollarsHired.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrlDollarsHired.Location = new System.Drawing.Point(1080, 64);
			this.xrlDollarsHired.Name = "xrlDollarsHired";
			this.xrlDollarsHired.ParentStyleUsing.UseFont = false;
			this.xrlDollarsHired.Size = new System.Drawing.Size(169, 50);
			this.xrlDollarsHired.Text = "$ Hired";
			this.xrlDollarsHired.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// xrlTimeRange
			// 
			this.xrlTimeRange.Dpi = 254F;
			this.xrlTimeRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.xrlTimeRange.Location = new System.Drawing.Point(0, 64);
			this.xrlTimeRange.Name = "xrlTimeRange";
			this.xrlTimeRange.ParentStyleUsing.UseFont = false;
			this.xrlTimeRange.Size = new System.Drawing.Size(593, 50);
			this.xrlTimeRange.Text = "Time";
			// 
			// XRLine2
			// 
			this.XRLine2.Dpi = 254F;
			this.XRLine2.LineWidth = 5;
			this.XRLine2.Location = new System.Drawing.Point(0, 106);
			this.XRLine2.Name = "XRLine2";
			this.XRLine2.Size = new System.Drawing.Size(1880, 21);
			// 
			// xrlReturnHires
			// 
			this.xrlReturnHires.Dpi = 254F;
			this.xrlReturnHires.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrlReturnHires.Location = new System.Drawing.Point(1566, 64);
			this.xrlReturnHires.Name = "xrlReturnHires";
			this.xrlReturnHires.ParentStyleUsing.UseFont = false;
			this.xrlReturnHires.Size = new System.Drawing.Size(148, 50);
			this.xrlReturnHires.Text = "Hires";
			this.xrlReturnHires.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// xrlPickupHires
			// 
			this.xrlPickupHires.Dpi = 254F;
			this.xrlPickupHires.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrlPickupHires.Location = new System.Drawing.Point(889, 64);
			this.xrlPickupHires.Name = "xrlPickupHires";
			this.xrlPickupHires.ParentStyleUsing.UseFont = false;
			this.xrlPickupHires.Size = new System.Drawing.Size(148, 50);
			this.xrlPickupHires.Text = "Hires";
			this.xrlPickupHires.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// xrlReturnItems
			// 
			this.xrlReturnItems.Dpi = 254F;
			this.xrlReturnItems.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrlReturnItems.Location = new System.Drawing.Point(1418, 64);
			this.xrlReturnItems.Name = "xrlReturnItems";
			this.xrlReturnItems.ParentStyleUsing.UseFont = false;
			this.xrlReturnItems.Size = new System.Drawing.Size(106, 50);
			this.xrlReturnItems.Text = "Items";
			this.xrlReturnItems.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// xrlPickupItems
			// 
			this.xrlPickupItems.Dpi = 254F;
			this.xrlPickupItems.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrlPickupItems.Location = new System.Drawing.Point(741, 64);
			this.xrlPickupItems.Name = "xrlPickupItems";
			this.xrlPickupItems.ParentStyleUsing.UseFont = false;
			this.xrlPickupItems.Size = new System.Drawing.Size(106, 50);
			this.xrlPickupItems.Text = "Items";
			this.xrlPickupItems.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// XRLabel3
			// 
			this.XRLabel3.Dpi = 254F;
			this.XRLabel3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.XRLabel3.Location = new System.Drawing.Point(1418, 0);
			this.XRLabel3.Name = "XRLabel3";
			this.XRLabel3.ParentStyleUsing.UseFont = false;
			this.XRLabel3.Size = new System.Drawing.Size(191, 64);
			this.XRLabel3.Text = "Returns";
			// 
			// XRLabel2
			// 
			this.XRLabel2.Dpi = 254F;
			this.XRLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.XRLabel2.Location = new System.Drawing.Point(741, 0);
			this.XRLabel2.Name = "XRLabel2";
			this.XRLabel2.ParentStyleUsing.UseFont = false;
			this.XRLabel2.Size = new System.Drawing.Size(191, 64);
			this.XRLabel2.Text = "Pickups";
			// 
			// TPickupsReturnsReport
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.GroupHeader1});
			this.DataSource = this.ehRoot;
			this.DefaultPrinterSettingsUsing.UsePaperKind = true;
			this.Font = new System.Drawing.Font("Arial", 9.75F);
			this.Margins = new System.Drawing.Printing.Margins(100, 100, 75, 75);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
