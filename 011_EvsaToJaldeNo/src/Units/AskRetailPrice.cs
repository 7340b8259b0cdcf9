namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Classes;
    using Elrevia.Delphi.Controls;
    using Elrevia.Delphi.Forms;
    using Elrevia.Delphi.SysUtils;
    using EvsaTo.JaldeNo;
    using Elrevia.Eco.Expressions;
    using Elrevia.Eco.SchemaInfo;
    
    /// <summary>
    /// Holds a single TAskRetailPrice field and declares no methods of its own.
    /// </summary>
    public sealed class AskRetailPrice
    {
        private TAskRetailPrice TAskRetailPrice;
    }
}
