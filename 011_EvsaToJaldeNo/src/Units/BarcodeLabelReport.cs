/*
 * Sealed class with no methods or constructors; its state is two private fields, one typed
 * TBarcodeLabelReport and one typed TTempBarcodeLabel.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    using CoreClassesUnit;
    using InventoryClassesUnit;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using JaldeNoEcoSpace.Units;
    
    public sealed class BarcodeLabelReport
    {
        private TBarcodeLabelReport TBarcodeLabelReport;
        
        private TTempBarcodeLabel TTempBarcodeLabel;
    }
}
