/*
 * Declares another subclass of IndirectMultiFrontsidePolicy with no behavior of its own. List
 * operations through link objects are inherited, and the two constructors only run the
 * Units.FrontsidePolicy initializer and pass their arguments to the base.
 */
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class MultiMultiFrontsidePolicy  : IndirectMultiFrontsidePolicy
	{
        static
        MultiMultiFrontsidePolicy
        ()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
        public
        MultiMultiFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        }
    }
}
