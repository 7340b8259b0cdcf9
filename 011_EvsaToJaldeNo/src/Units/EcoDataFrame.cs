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
    
    /// <summary>
    /// Holds a single TEcoDataFrame field; this sealed class declares nothing beyond that
    /// reference.
    /// </summary>
    public sealed class EcoDataFrame
    {
        private TEcoDataFrame TEcoDataFrame;
    }
}
