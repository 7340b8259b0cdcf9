/*
 * Assigns a single-valued association end that goes through an association class. The current link
 * is the link object held in this object's EndPointingToAssociationClass slot. Changing the value
 * deletes that object and asks the association class policy for a new one. For example, with A
 * linked to X through L, assigning Y deletes L and, if the opposite end is single, clears Y's
 * previous link. It then creates a link object joining A and Y and calls EndModify on X, Y and A.
 * Assigning null only deletes L; assigning the current value does nothing.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class IndirectSingleFrontsidePolicy  : SingleLinkFrontsidePolicy
	{
		/// <summary>
		/// Resolved once in the constructor from the association end's metadata; the association
		/// class is the owner of its end pointing here.
		/// </summary>
		private IAssociationEnd fEndPointingToAssociationClass;
		private IAssociationEnd fAssociationClassEndPointingHere;
		private IAssociationEnd fAssociationClassEndPointingAway;
		private IClass fAssociationClass;
		protected ClassFrontsidePolicy GetAssociationClassPolicy()
		{
			ClassFrontsidePolicy Result = Owner.Owner.GetClassPolicy(AssociationClass);
			return Result;
		}
        
		protected IAssociationEnd  EndPointingToAssociationClass
		{
			get
			{
				IAssociationEnd Result = fEndPointingToAssociationClass;
				return Result;
			}
		}
        
		protected IAssociationEnd  AssociationClassEndPointingHere
		{
			get
			{
				IAssociationEnd Result = fAssociationClassEndPointingHere;
				return Result;
			}
		}
        
		protected IAssociationEnd  AssociationClassEndPointingAway
		{
			get
			{
				IAssociationEnd Result = fAssociationClassEndPointingAway;
				return Result;
			}
		}
        
		protected IClass  AssociationClass
		{
			get
			{
				IClass Result = fAssociationClass;
				return Result;
			}
		}
        
        public
        IndirectSingleFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        			fEndPointingToAssociationClass = assocEnd.EcoAssociationEnd.EndPointingToAssociationClass;
			fAssociationClassEndPointingHere = AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingHere;
			fAssociationClassEndPointingAway = AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingAway;
			fAssociationClass = (IClass)fAssociationClassEndPointingHere.Owner;
        }
        
        /// <summary>
        /// Inherited from MemberFrontsidePolicy.
        /// </summary>
        
		public override void ApplyMemberValue( Locator locator,  object value,  bool CallerStateMachine)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Locator CurrentLocator ,  LinkObjectLocator;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			CurrentLocator = (Locator)Cache.GetCurrentValue(locator, Feature);
			// This check runs on every call, including calls where the value is unchanged.
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
			if ( !Object.Equals(ValueLocator, CurrentLocator) )
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("ApplyMemberValue");
				}
				if ( CurrentLocator != null )
				{
					// With a current partner present, the link object in
					// EndPointingToAssociationClass is cast to DefaultFrontsideLocator and
					// deleted.
					LinkObjectLocator = (Locator)Cache.GetCurrentValue(locator, EndPointingToAssociationClass);
					((DefaultFrontsideLocator)LinkObjectLocator).Delete();
					OppositeEndPolicy.EndModify(CurrentLocator);
				}
				if ( ValueLocator != null )
				{
					// A single-valued opposite end is emptied, so the new value drops its previous
					// owner before the new link object is created.
					if ( OppositeEndPolicy is SingleLinkFrontsidePolicy )
					{
						OppositeEndPolicy.ApplyMemberValue(ValueLocator, null, false);
					}
					GetAssociationClassPolicy().CreateNewLinkObject(locator, AssociationClassEndPointingHere, ValueLocator, AssociationClassEndPointingAway);
					OppositeEndPolicy.EndModify(ValueLocator);
				}
				EndModify(locator);
			}
		}
        static
        IndirectSingleFrontsidePolicy
        ()
        {
            // Forces the static initializer of Units.FrontsidePolicy to run before this type is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
    }
}
