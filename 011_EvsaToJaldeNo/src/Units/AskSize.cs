/*
 * Sealed class whose only member is a private TAskSize field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    
    public sealed class AskSize
    {
        private TAskSize TAskSize;
    }
}
