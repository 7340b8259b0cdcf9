/*
 * Holds a report base with a start and end date and a print flag, plus three data holders for
 * end-of-season hire figures. The two smaller holders expose public fields. TStockItemSummary
 * wraps its fields in browsable properties and orders itself by category name, then stock code,
 * then item size.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
namespace EvsaTo.JaldeNo
{
	/// <summary>
	/// Unit name is EvsaTo.JaldeNo.ReportDatesBase
	/// </summary>
	[TUnitName("EvsaTo.JaldeNo.ReportDatesBase")]
	public partial class TReportDatesBase : TReportBase
	{
		public DateTime FStartDate;
		public DateTime FEndDate;
		/// <summary>
		/// Only the constructor that takes an eco space sets this to true. The parameterless
		/// constructor leaves it at the default of false.
		/// </summary>
		public bool OKToPrint;
		public TReportDatesBase() : base()
		{
		}
		public TReportDatesBase(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			OKToPrint = true;
		}
		/// <summary>
		/// Does nothing here. Derived reports can override it.
		/// </summary>
		public virtual void ExecuteExpression()
		{
		}
	}
	
	/// <summary>
	/// Unit name is EvsaTo.JaldeNo.EndOfSeasonReport
	/// </summary>
	[TUnitName("EvsaTo.JaldeNo.EndOfSeasonReport")]
	public partial class THireSummary
	{
		/// <summary>
		/// Plain public fields, set directly with no checks.
		/// </summary>
		public int TotalDaysHired;
		public int TimesHired;
		public double ValueHired;
		public string DailyHireSummary;
		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
	
	/// <summary>
	/// Unit name is EvsaTo.JaldeNo.EndOfSeasonReport
	/// </summary>
	[TUnitName("EvsaTo.JaldeNo.EndOfSeasonReport")]
	public partial class THireQtySummary
	{
		public int Qty;
		public int DaysHired;
		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
	
	/// <summary>
	/// Unit name is EvsaTo.JaldeNo.EndOfSeasonReport
	/// </summary>
	[TUnitName("EvsaTo.JaldeNo.EndOfSeasonReport")]
	public partial class TStockItemSummary : IComparable
	{
		internal string FCategoryName;
		internal string FStockCode;
		internal string FStockDescription;
		internal string FItemSize;
		internal int FQuantityOwned;
		internal double FAverageCost;
		internal double FTotalCost;
		internal int FQtyHired;
		internal int FTotalDaysHired;
		internal double FValueHired;
		internal string FDailyHireSummary;
		/// <summary>
		/// Returns 0 for null or for an object whose exact runtime type differs, so those sort as
		/// equal. Otherwise the keys are compared in order: category, code, size. For example,
		/// ("Tents","T1","L") against ("Tents","T1","M") ties on the first two keys and returns -1
		/// on size.
		/// </summary>
		public int CompareTo(object o)
		{
			if (o == null)
				return 0;
			else if (!System.Object.Equals(o.GetType(), base.GetType()))
				return 0;
			else
			{
				TStockItemSummary e = o as TStockItemSummary;
				// string.Compare is culture-sensitive and places null before any non-null string.
				// Each key is compared twice, once for less-than and once for greater-than, before
				// moving on to the next key.
				if (string.Compare(CategoryName, e.CategoryName) < 0)
					return -1;
				else if (string.Compare(CategoryName, e.CategoryName) > 0)
					return 1;
				else if (string.Compare(StockCode, e.StockCode) < 0)
					return -1;
				else if (string.Compare(StockCode, e.StockCode) > 0)
					return 1;
				else if (string.Compare(ItemSize, e.ItemSize) < 0)
					return -1;
				else if (string.Compare(ItemSize, e.ItemSize) > 0)
					return 1;
				else
					return 0;
			}
		}
		/// <summary>
		/// Marks the property as visible to property grids and designer tools.
		/// </summary>
		[Browsable(true)]
		public string CategoryName
		{
			get
			{
				return FCategoryName;
			}
			set
			{
				FCategoryName = value;
			}
		}
		[Browsable(true)]
		public string StockCode
		{
			get
			{
				return FStockCode;
			}
			set
			{
				FStockCode = value;
			}
		}
		[Browsable(true)]
		public string StockDescription
		{
			get
			{
				return FStockDescription;
			}
			set
			{
				FStockDescription = value;
			}
		}
		[Browsable(true)]
		public string ItemSize
		{
			get
			{
				return FItemSize;
			}
			set
			{
				FItemSize = value;
			}
		}
		[Browsable(true)]
		public int QuantityOwned
		{
			get
			{
				return FQuantityOwned;
			}
			set
			{
				FQuantityOwned = value;
			}
		}
		[Browsable(true)]
		public double AverageCost
		{
			get
			{
				return FAverageCost;
			}
			set
			{
				FAverageCost = value;
			}
		}
		[Browsable(true)]
		public double TotalCost
		{
			get
			{
				return FTotalCost;
			}
			set
			{
				FTotalCost = value;
			}
		}
		[Browsable(true)]
		public int QtyHired
		{
			get
			{
				return FQtyHired;
			}
			set
			{
				FQtyHired = value;
			}
		}
		[Browsable(true)]
		public int TotalDaysHired
		{
			get
			{
				return FTotalDaysHired;
			}
			set
			{
				FTotalDaysHired = value;
			}
		}
		[Browsable(true)]
		public double ValueHired
		{
			get
			{
				return FValueHired;
			}
			set
			{
				FValueHired = value;
			}
		}
		/// <summary>
		/// Stored as a single string, not split or parsed here.
		/// </summary>
		[Browsable(true)]
		public string DailyHireSummary
		{
			get
			{
				return FDailyHireSummary;
			}
			set
			{
				FDailyHireSummary = value;
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
