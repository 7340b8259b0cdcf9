/*
 * Gives the simple model element, which reports empty constraints and tagged values and no
 * package, a read-only reference to the type system passed to its constructor.
 */
using System.ComponentModel;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
    public class TSimpleModelElementWithSystem : TSimpleModelElementImpl
    {
        private IEcoTypeSystem fEcoTypeSystem;

        protected TSimpleModelElementWithSystem(string Name, IEcoTypeSystem EcoTypeSystem)
            : base(Name)
        {
            fEcoTypeSystem = EcoTypeSystem;
        }

        [Browsable(false)]
        public IEcoTypeSystem EcoTypeSystem 	{ 	get {
      return fEcoTypeSystem;
    } }
        /// <summary>
        /// Forces BoldSystemRT's class constructor to run before this type is used.
        /// </summary>
        static TSimpleModelElementWithSystem() {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
        }
    }
}
