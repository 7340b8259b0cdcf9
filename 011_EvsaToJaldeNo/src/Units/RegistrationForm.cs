/*
 * Sealed class whose only member is a private TRegistrationForm field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    
    public sealed class RegistrationForm
    {
        private TRegistrationForm TRegistrationForm;
    }
}
