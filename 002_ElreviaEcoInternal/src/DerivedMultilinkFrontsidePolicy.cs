/*
 * Frontside policy for a derived multi-valued link. Reading the member returns a new
 * FrontsideDerivedMultilinkAdapter over the locator and this policy, built fresh on each call,
 * rather than a stored value.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class DerivedMultilinkFrontsidePolicy : DerivedMemberFrontsidePolicy
	{
		static DerivedMultilinkFrontsidePolicy()
		{
			RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
		}

		public override object RetrieveMemberValue(Locator locator)
		{
			object result = new FrontsideDerivedMultilinkAdapter(locator, this);
			return result;
		}

		public DerivedMultilinkFrontsidePolicy(IStructuralFeature feature, ClassFrontsidePolicy owner) : base(feature, owner)
		{
		}
	}
}
