/*
 * Reports an association end as read-only, so callers that check GetIsReadOnly before writing
 * refuse to change it. ApplyMemberValue itself writes the new locator into Feature without that
 * check. It stores the value only on this side, skips unchanged values and calls EndModify after a
 * write.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class InnerLinkFrontsidePolicy  : SingleLinkFrontsidePolicy
	{
		
        /// <summary>
        /// Inherited from MemberFrontsidePolicy.
        /// </summary>
		
		public override bool GetIsReadOnly( Locator locator)
		{
			// Returned for every locator, null included.
			bool Result = true;
			return Result;
		}
        /// <summary>
        /// Inherited from MemberFrontsidePolicy.
        /// </summary>
        
        public override void ApplyMemberValue( Locator locator,  object value,  bool CallerStateMachine)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
   			Elrevia.Eco.Cache.ICache Cache =  GetCache();
   			EnsureContentsCurrent(locator);
			if ( !Object.Equals(ValueLocator, Cache.GetCurrentValue(locator, Feature)) )
			{
				Cache.SetCurrentValue(locator, Feature, ValueLocator);
				EndModify(locator);
			}
		}
        static
        InnerLinkFrontsidePolicy
        ()
        {
            // Forces the static initializer of Units.FrontsidePolicy to run before this type is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
        public
        InnerLinkFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        }
    }
}
