/*
 * Assigns a one-to-one association end whose link is stored on the other object. ApplyMemberValue
 * never writes locator's Feature; it writes only the OppositeEnd slot of the old partner and of
 * the new one, calling EndModify on each through the opposite end's policy. For example, with A
 * linked to X, assigning Y sets X's OppositeEnd to null and then Y's OppositeEnd to A. Assigning
 * null only unlinks X.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class DirectSingleSingleNonembeddedFrontsidePolicy  : SingleLinkFrontsidePolicy
	{
		
        /// <summary>
        /// Inherited from MemberFrontsidePolicy.
        /// </summary>
        
		public override void ApplyMemberValue( Locator locator,  object value,  bool CallerStateMachine)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
			Locator CurrentLocator ;
			MemberFrontsidePolicy OppositeEndPolicy;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			 // The current partner is read after EnsureContentsCurrent; it is the object whose
			 // OppositeEnd gets cleared below.
			 CurrentLocator = (Locator)Cache.GetCurrentValue(locator, Feature);
			if ( !Object.Equals(ValueLocator, CurrentLocator) )
			{
				OppositeEndPolicy = GetOppositeEndPolicy();
				// Checked before the old partner is unlinked, so a refusal changes nothing.
				if ( (ValueLocator != null) && OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
				{
					ThrowException("ApplyMemberValue");
				}
				if ( CurrentLocator != null )
				{
					if ( OppositeEndPolicy.GetIsReadOnly(CurrentLocator) )
					{
						ThrowException("ApplyMemberValue");
					}
					Cache.SetCurrentValue(CurrentLocator, OppositeEnd, null);
					OppositeEndPolicy.EndModify(CurrentLocator);
				}
				if ( ValueLocator != null )
				{
					Cache.SetCurrentValue(ValueLocator, OppositeEnd, locator);
					OppositeEndPolicy.EndModify(ValueLocator);
				}
			}
		}
        static
        DirectSingleSingleNonembeddedFrontsidePolicy
        ()
        {
            // Forces the static initializer of Units.FrontsidePolicy to run before this type is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
        public
        DirectSingleSingleNonembeddedFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        }
    }
}
