/*
 * Sealed class with no methods; its entire state is one private TEcoWinForm field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using EvsaTo.JaldeNo;
    using JaldeNoEcoSpace.Units;
    
    public sealed class EcoWinForm
    {
        private TEcoWinForm TEcoWinForm;
    }
}
