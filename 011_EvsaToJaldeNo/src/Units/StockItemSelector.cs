/*
 * Sealed class with no methods or constructors; its whole state is one private field typed
 * TStockItemSelector.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    using CoreClassesUnit;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using SnowClassesUnit;
    using JaldeNoEcoSpace.Units;
    
    public sealed class StockItemSelector
    {
        private TStockItemSelector TStockItemSelector;
    }
}
