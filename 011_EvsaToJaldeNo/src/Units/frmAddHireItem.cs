/*
 * Sealed class with no methods or constructors; its entire state is one private TfrmAddHireItem
 * field.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using EvsaTo.JaldeNo;
    using CoreClassesUnit;
    using SnowClassesUnit;
    
    public sealed class frmAddHireItem
    {
        private TfrmAddHireItem TfrmAddHireItem;
    }
}
