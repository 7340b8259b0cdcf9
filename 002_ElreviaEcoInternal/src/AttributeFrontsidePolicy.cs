using System;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// The front side of a stored (not derived) attribute: its value is read from and written to
	/// the cache, a write marking the object modified.
	/// </summary>
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class AttributeFrontsidePolicy : MemberFrontsidePolicy
	{
		public AttributeFrontsidePolicy(IStructuralFeature feature, ClassFrontsidePolicy owner) : base(feature, owner)
		{
		}

		/// <summary>An equal value changes nothing; a read-only member refuses a new one.</summary>
		public override void ApplyMemberValue(Locator locator, object value, bool CallerStateMachine)
		{
			ICache cache = GetCache();
			EnsureContentsCurrent(locator);
			if (!Object.Equals(value, cache.GetCurrentValue(locator, Feature)))
			{
				if (GetIsReadOnly(locator))
					ThrowException("ApplyMemberValue");
				cache.SetCurrentValue(locator, Feature, value);
				EndModify(locator);
			}
		}

		public override object RetrieveMemberValue(Locator locator)
		{
			EnsureContentsCurrent(locator);
			return GetCache().GetCurrentValue(locator, Feature);
		}
	}
}
