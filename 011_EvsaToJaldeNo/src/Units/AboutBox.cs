namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Classes;
    using Elrevia.Delphi.Controls;
    using Elrevia.Delphi.Forms;
    using Elrevia.Delphi.SysUtils;
    using EvsaTo.JaldeNo;
    
    /// <summary>
    /// Holds a single TAboutBox field and no methods.
    /// </summary>
    public sealed class AboutBox
    {
        private TAboutBox TAboutBox;
    }
}
