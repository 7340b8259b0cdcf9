/*
 * Sealed class whose only member is a private TOptionBox field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    
    public sealed class OptionBox
    {
        private TOptionBox TOptionBox;
    }
}
