/*
 * Sealed class with no methods, holding three private fields: an object array, a TCountry and a
 * THeight.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    
    public sealed class Country
    {
        private object[] TArrayOfSystem_Object;
        
        private TCountry TCountry;
        
        private THeight THeight;
    }
}
