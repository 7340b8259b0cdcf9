/*
 * Declares a subclass of IndirectMultiFrontsidePolicy with no behavior of its own. It inherits
 * every list operation, and its two constructors only run the Units.FrontsidePolicy initializer
 * and pass their arguments to the base.
 */
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class IndirectMultiSingleFrontsidePolicy  : IndirectMultiFrontsidePolicy
	{
        static
        IndirectMultiSingleFrontsidePolicy
        ()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
        public
        IndirectMultiSingleFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        }
    }
}
