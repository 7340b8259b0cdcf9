namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using Elrevia.Eco.DataAccess;
    using Elrevia.Eco.Expressions;
    using Elrevia.Eco.ObjectSet;
    using Elrevia.Eco.Rules;
    using Elrevia.Eco.SchemaInfo;
    using Elrevia.Eco.UserControl;
    using EvsaTo.JaldeNo;
    using CoreClassesUnit;
    using SnowClassesUnit;
    
    /// <summary>
    /// Holds only a TfrmAddHireItem reference; adding hire items is not implemented in this class,
    /// which has no methods.
    /// </summary>
    public sealed class frmAddHireItem
    {
        private TfrmAddHireItem TfrmAddHireItem;
    }
}
