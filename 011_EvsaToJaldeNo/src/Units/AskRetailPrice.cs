/*
 * Sealed class whose only member is a private TAskRetailPrice field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    
    public sealed class AskRetailPrice
    {
        private TAskRetailPrice TAskRetailPrice;
    }
}
