/*
 * Sealed class with no methods; its entire state is one private TEcoDialog field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using EvsaTo.JaldeNo;
    using JaldeNoEcoSpace.Units;
    
    public sealed class EcoDialog
    {
        private TEcoDialog TEcoDialog;
    }
}
