namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    using CoreClassesUnit;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using Elrevia.Eco.DataAccess;
    using Elrevia.Eco.Expressions;
    using Elrevia.Eco.Rules;
    using Elrevia.Eco.SchemaInfo;
    using Elrevia.Eco.UserControl;
    using SnowClassesUnit;
    
    /// <summary>
    /// Holds only a TMemberDetails reference; the class itself declares no fields or methods beyond
    /// it.
    /// </summary>
    public sealed class MemberDetails
    {
        private TMemberDetails TMemberDetails;
    }
}
