/*
 * Sealed class with no methods; its entire state is one private TBondTypes field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using EvsaTo.JaldeNo;
    using FinanceClassesUnit;
    
    public sealed class BondTypes
    {
        private TBondTypes TBondTypes;
    }
}
