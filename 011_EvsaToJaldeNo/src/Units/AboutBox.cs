/*
 * Sealed class whose only member is a private TAboutBox field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    
    public sealed class AboutBox
    {
        private TAboutBox TAboutBox;
    }
}
