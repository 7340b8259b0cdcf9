/*
 * Sealed class with no methods or constructors; its whole state is one private field typed
 * TBarcodePrintMainForm.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using EvsaTo.JaldeNo;
    using CoreClassesUnit;
    using JaldeNoEcoSpace.Units;
    using InventoryClassesUnit;
    
    public sealed class BarcodePrintMainForm
    {
        private TBarcodePrintMainForm TBarcodePrintMainForm;
    }
}
