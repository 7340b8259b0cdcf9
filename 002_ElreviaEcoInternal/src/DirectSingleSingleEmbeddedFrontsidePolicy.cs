/*
 * Assigns a one-to-one association end stored on this side and keeps the link exclusive. Before
 * locator takes the new value, any other object whose Feature holds that value is cleared. For
 * example, A holds X and B holds Y. Giving A the value Y reads Y's OppositeEnd and finds B, sets
 * B's Feature to null, then sets A's Feature to Y, calling EndModify on B and then on A.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class DirectSingleSingleEmbeddedFrontsidePolicy  : SingleLinkFrontsidePolicy
	{
		
        /// <summary>
        /// Inherited from MemberFrontsidePolicy.
        /// </summary>
        
		public override void ApplyMemberValue( Locator locator,  object value,  bool CallerStateMachine)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
			Locator OppositeLocator;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			if ( !Object.Equals(ValueLocator, Cache.GetCurrentValue(locator, Feature)) )
			{
				// Checked before the other object is unlinked, so a refusal changes nothing.
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("ApplyMemberValue");
				}
				if ( ValueLocator != null )
				{
					// The value's own side is brought current before its OppositeEnd is read, so
					// the partner found is up to date.
					GetOppositeEndPolicy().EnsureContentsCurrent(ValueLocator);
					OppositeLocator = (Locator)Cache.GetCurrentValue(ValueLocator, OppositeEnd);
					if ( OppositeLocator != null )
					{
						if ( GetIsReadOnly(OppositeLocator) )
						{
							ThrowException("ApplyMemberValue");
						}
						Cache.SetCurrentValue(OppositeLocator, Feature, null);
						EndModify(OppositeLocator);
					}
				}
				Cache.SetCurrentValue(locator, Feature, ValueLocator);
				EndModify(locator);
			}
		}
        static
        DirectSingleSingleEmbeddedFrontsidePolicy
        ()
        {
            // Forces the static initializer of Units.FrontsidePolicy to run before this type is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
        public
        DirectSingleSingleEmbeddedFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        }
    }
}
