/*
 * Sealed class with no methods or constructors, so it holds state only: a single private field
 * typed TBarcodePrintGeneration.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    using CoreClassesUnit;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using JaldeNoEcoSpace.Units;
    using InventoryClassesUnit;
    using FinanceClassesUnit;
    
    public sealed class BarcodePrintGeneration
    {
        private TBarcodePrintGeneration TBarcodePrintGeneration;
    }
}
