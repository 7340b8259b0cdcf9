/*
 * Holds one printable row that pairs a package's stock code and description with a single category
 * name. CompareTo orders these rows by stock code and then by category name, which the report's
 * ArrayList.Sort relies on to keep rows with the same stock code next to each other.
 */
using System;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo 
{
	[TUnitName("EvsaTo.JaldeNo.PackageContentsReport")]
	public class TPackageContents : System.IComparable 
	{
		internal global::System.String FCategoryName;
		internal global::System.String FStockCode;
		internal global::System.String FStockDescription;
		
		public TPackageContents() 
		{
		}
		
		public int CompareTo(object o)
		{
			TPackageContents LPackageContents;
			
			// A null argument, or an object of another runtime type, compares as equal (returns 0)
			// instead of throwing.
			if(o == ((object)null))return 0;
			else if(!object.Equals(o.GetType(),  this.GetType()) )return 0;
			else{
				LPackageContents = (o as EvsaTo.JaldeNo.TPackageContents);
				// Ordinal comparison works on character codes, so "B1" sorts before "a1". When two
				// stock codes tie, the comparison falls through to the category name.
				if(string.CompareOrdinal( this.StockCode, LPackageContents.StockCode)< 0)return -1;
				else if(string.CompareOrdinal( this.StockCode, LPackageContents.StockCode)> 0)return 1;
				else if(string.CompareOrdinal( this.CategoryName, LPackageContents.CategoryName)< 0)return -1;
				else if(string.CompareOrdinal( this.CategoryName, LPackageContents.CategoryName)> 0)return 1;
				else return 0;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public global::System.String CategoryName 
		{
			get{ return this.FCategoryName; }
			set {  this.FCategoryName = value; }
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public global::System.String StockCode 
		{
			get{ return this.FStockCode; }
			set {  this.FStockCode = value; }
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public global::System.String StockDescription 
		{
			get{ return this.FStockDescription; }
			set {  this.FStockDescription = value; }
		}
	}
}
