/*
 * Sealed class with no methods or constructors; its entire state is one private TBarcodeAddToPrint
 * field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    using CoreClassesUnit;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using InventoryClassesUnit;
    
    public sealed class BarcodeAddToPrint
    {
        private TBarcodeAddToPrint TBarcodeAddToPrint;
    }
}
