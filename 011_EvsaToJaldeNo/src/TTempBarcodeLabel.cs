/*
 * Holds the data for one printed barcode label. EcoClone copies the barcode number, location name
 * and parent stock item from a BarcodePrint object. StockDescription, StockCode and ItemSize are
 * not stored; they are read through the parent stock item on each access and give an empty string
 * when there is none. The remaining class-style members forward to TObjectHelper, and the static
 * constructor forces Units.BarcodeLabelReport to initialise first.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreClassesUnit;
using DevExpress.XtraReports.UI;
using Elrevia.Eco.Handles;
using InventoryClassesUnit;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

// This file is converted Delphi code
namespace EvsaTo.JaldeNo
{
    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.BarcodeLabelReport")]
    public partial class TTempBarcodeLabel
    {
        #region Fields
        /// <summary>
        /// These public fields back the properties directly, so writes through either path bypass
        /// any checks.
        /// </summary>
        public String FBarcodeNumber;
        public String FLocationName;
        public CoreClassesUnit.StockItem FParentStockItem;
        #endregion

        #region Properties
        [Browsable(true)]
        public String BarcodeNumber { get { return this.FBarcodeNumber; } set { this.FBarcodeNumber = value; } }

        [Browsable(true)]
        public String LocationName { get { return this.FLocationName; } set { this.FLocationName = value; } }

        /// <summary>
        /// This value is computed on every read from the current parent stock item, so it follows
        /// later changes to that item.
        /// </summary>
        [Browsable(true)]
        public String StockDescription { get { return this.GetStockDescription(); } }

        [Browsable(true)]
        public String StockCode { get { return this.GetStockCode(); } }

        [Browsable(true)]
        public String ItemSize { get { return this.GetItemSize(); } }
        #endregion

        public TTempBarcodeLabel()
        {
        }

        /// <summary>
        /// Only the stock item reference is kept, not a copy. If ParentStockItem is not a
        /// CoreClassesUnit.StockItem, the cast yields null and all three derived properties then
        /// return an empty string.
        /// </summary>
        internal void EcoClone(InventoryClassesUnit.BarcodePrint aEcoBarcodePrint)
        {
            BarcodeNumber = aEcoBarcodePrint.BarcodeNumber;
            FLocationName = aEcoBarcodePrint.LocationName;
            FParentStockItem = aEcoBarcodePrint.ParentStockItem as CoreClassesUnit.StockItem;
        }
        /// <summary>
        /// Only the stock item itself is checked for null; a stock item whose ParentStock is null
        /// would throw here and in GetStockCode.
        /// </summary>
        public string GetStockDescription() {
            if (FParentStockItem != null)
                return FParentStockItem.ParentStock.StockDescription;
            return "";
        }
        public string GetStockCode()
        {
            if (FParentStockItem != null)
                return FParentStockItem.ParentStock.StockCode;
            return "";
        }
        /// <summary>
        /// This reads the size from the stock item itself rather than from its parent stock.
        /// </summary>
        public string GetItemSize() {
            if (FParentStockItem != null)
                return FParentStockItem.ItemSize;
            return "";
        }
        #region Class Methods

        /// <summary>
        /// Free and ClassType pass this instance to TObjectHelper and return its result unchanged.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Each static method casts the MetaTTempBarcodeLabel argument to TClass and forwards it to
        /// the TObjectHelper method of the same name.
        /// </summary>
        [TMethod(4u)]
        public static String ClassName(MetaTTempBarcodeLabel Self)
        {
            return TObjectHelper.ClassName((TClass)Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(MetaTTempBarcodeLabel Self, [In]String Name)
        {
            return TObjectHelper.ClassNameIs((TClass)Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTTempBarcodeLabel Self)
        {
            return TObjectHelper.ClassParent((TClass)Self);
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(MetaTTempBarcodeLabel Self)
        {
            return TObjectHelper.ClassInfo((TClass)Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(MetaTTempBarcodeLabel Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom((TClass)Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaTTempBarcodeLabel Self, [In]String AName)
        {
            return TObjectHelper.MethodAddress((TClass)Self, AName);
        }
        [TMethod(4u)]
        public static String MethodName(MetaTTempBarcodeLabel Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((TClass)Self, ACode);
        }
        /// <summary>
        /// The field is looked up by the name string at run time.
        /// </summary>
        public object FieldAddress([In]String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
        [DebuggerNonUserCode()]
        static TTempBarcodeLabel()
        {
            // Runs the static constructor of Units.BarcodeLabelReport before this type is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.BarcodeLabelReport).TypeHandle);
        }
    }
}
