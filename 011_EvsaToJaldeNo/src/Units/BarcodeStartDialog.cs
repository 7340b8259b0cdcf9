/*
 * Sealed class whose only member is a private TBarcodeStartDialog field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    
    public sealed class BarcodeStartDialog
    {
        private TBarcodeStartDialog TBarcodeStartDialog;
    }
}
