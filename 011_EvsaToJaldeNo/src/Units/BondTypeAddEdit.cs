/*
 * Sealed class with no methods or constructors; its entire state is one private TBondTypeAddEdit
 * field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using EvsaTo.JaldeNo;
    using FinanceClassesUnit;
    
    public sealed class BondTypeAddEdit
    {
        private TBondTypeAddEdit TBondTypeAddEdit;
    }
}
