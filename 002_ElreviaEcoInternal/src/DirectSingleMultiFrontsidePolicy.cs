/*
 * Sets a single-valued association end by storing the target's locator directly in this object's
 * Feature slot of the cache; the opposite end is not written here. Assigning the value already
 * held is a no-op. Otherwise the read-only check comes before the write, and EndModify follows it.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class DirectSingleMultiFrontsidePolicy  : SingleLinkFrontsidePolicy
	{
		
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
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("ApplyMemberValue");
				}
				Cache.SetCurrentValue(locator, Feature, ValueLocator);
				EndModify(locator);
			}
		}
        static
        DirectSingleMultiFrontsidePolicy
        ()
        {
            // Forces the static initializer of Units.FrontsidePolicy to run before this type is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
        public
        DirectSingleMultiFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        }
    }
}
