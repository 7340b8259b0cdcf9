/*
 * Sealed class with no methods; its entire state is one private TEcoDataFrame field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using EvsaTo.JaldeNo;
    
    public sealed class EcoDataFrame
    {
        private TEcoDataFrame TEcoDataFrame;
    }
}
