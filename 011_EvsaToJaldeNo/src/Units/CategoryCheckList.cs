/*
 * Sealed class with no methods or constructors; its whole state is one private field typed
 * TCategoryCheckList.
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
    using JaldeNoEcoSpace.Units;
    
    public sealed class CategoryCheckList
    {
        private TCategoryCheckList TCategoryCheckList;
    }
}
