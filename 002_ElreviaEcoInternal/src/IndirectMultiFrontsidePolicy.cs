/*
 * Maintains a multi-valued association end that goes through an association class. Each link the
 * code adds is a link object created by the association class policy's CreateNewLinkObject, and
 * each removal deletes such an object. The code reads two cache lists from the owning object:
 * Feature holds the linked objects and EndPointingToAssociationClass holds the link objects. It
 * treats them as parallel, using an index found in one to pick the entry in the other. Where the
 * opposite end is a single link, Add, Insert and SetItem first clear the value's existing link.
 * Insert and SetItem reorder by passing a reordered copy of the link object list to the
 * association class's end pointing here.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using System.Collections;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class IndirectMultiFrontsidePolicy  : MultilinkFrontsidePolicy
	{
		/// <summary>
		/// These ends and the class are resolved once in the constructor from the association end's
		/// metadata and are read through the protected properties below.
		/// </summary>
		private IAssociationEnd fEndPointingToAssociationClass;
		private IAssociationEnd fAssociationClassEndPointingHere;
		private IAssociationEnd fAssociationClassEndPointingAway;
		private IClass fAssociationClass;
		
		private IAssociationEnd fEndPointingHere;
		
		/// <summary>
		/// Looks up the association class's policy through the owner's owner on every call; nothing
		/// is kept between calls.
		/// </summary>
		protected ClassFrontsidePolicy GetAssociationClassPolicy()
		{
			ClassFrontsidePolicy Result = Owner.Owner.GetClassPolicy(AssociationClass);
			return Result;
		}
        
		/// <summary>
		/// Finds the association class's member policy for its end pointing back here, by that
		/// end's index among all structural features. Insert and SetItem hand this policy to
		/// Reorder, so the ordering is applied to link objects.
		/// </summary>
		protected MemberFrontsidePolicy GetEndPointingHerePolicy()
		{
			MemberFrontsidePolicy Result = GetAssociationClassPolicy().GetMemberPolicy(((IEcoStructuralFeature)EndPointingHere.EcoAssociationEnd).IndexInAllStructuralFeatures);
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
        
		protected IAssociationEnd  EndPointingHere
		{
			get
			{
				IAssociationEnd Result = fEndPointingHere;
				return Result;
			}
		}
        
        public
        IndirectMultiFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        			fEndPointingToAssociationClass = assocEnd.EcoAssociationEnd.EndPointingToAssociationClass;
			fAssociationClassEndPointingHere = AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingHere;
			fAssociationClassEndPointingAway = AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingAway;
			// The association class is taken as the owner of its end pointing here, cast to
			// IClass.
			fAssociationClass = (IClass)fAssociationClassEndPointingHere.Owner;
			// EndPointingHere is the same end as AssociationClassEndPointingHere.
			fEndPointingHere = fAssociationClassEndPointingHere;
        }
        
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
		
		public override int Add( Locator locator,  object value)
		{
			int Result;
			
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			 System.Collections.IList ListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, Feature);
			// Membership is tested on the linked objects, so adding a value already present skips
			// all writes and returns its index.
			if ( !ListValue.Contains(ValueLocator) )
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("Add");
				}
				// A single-valued opposite end is emptied first, so the value leaves any other
				// owner before the new link object ties it to locator. This clearing happens
				// before the read-only check on the value below.
				if ( OppositeEndPolicy is SingleLinkFrontsidePolicy )
				{
					OppositeEndPolicy.ApplyMemberValue(ValueLocator, null, false);
				}
				if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
				{
					ThrowException("Add");
				}
				
				// The new link object joins locator through AssociationClassEndPointingHere and
				// the value through AssociationClassEndPointingAway.
				GetAssociationClassPolicy().CreateNewLinkObject(locator, AssociationClassEndPointingHere, ValueLocator, AssociationClassEndPointingAway);
				OppositeEndPolicy.EndModify(ValueLocator);
				EndModify(locator);
			}
			// IndexOf runs on the list that was read at the start of the method.
			Result = ListValue.IndexOf(ValueLocator);
			return Result;
		}
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
		
		public override void Clear( Locator locator)
		{
			Locator OppositeLocator;
			int I;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			Locator LinkObjectLocator;
			 System.Collections.IList ListValue;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			// A failing read-only check or deletion partway through leaves earlier links deleted;
			// the transaction and the catch roll those back.
			Owner.Owner.UndoService.StartTransaction();
			try
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("Clear");
				}
				ListValue =  (System.Collections.IList)Cache.GetCurrentValue(locator, Feature);
				 System.Collections.IList LinkObjectList =  (System.Collections.IList)Cache.GetCurrentValue(locator, EndPointingToAssociationClass);
				// The loop takes the last pair each time. It relies on deleting the link object
				// removing that pair from both cache lists; otherwise Count would not drop.
				while ( (ListValue.Count > 0) )
				{
					I = ListValue.Count - 1;
					LinkObjectLocator =  (Locator)LinkObjectList[I];
					OppositeLocator =  (Locator)ListValue[I];
					if ( OppositeEndPolicy.GetIsReadOnly(OppositeLocator) )
					{
						ThrowException("Clear");
					}
					((DefaultFrontsideLocator)LinkObjectLocator).Delete();
					OppositeEndPolicy.EndModify(OppositeLocator);
				}
				EndModify(locator);
				Owner.Owner.UndoService.CommitTransaction();
			}
			catch( Exception )
			{
				Owner.Owner.UndoService.RollbackTransaction();
				throw;
			}
		}
        
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
        
		public override void Insert( Locator locator,  int index,  object value)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
			Locator  AssociationClassLocator ;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			MemberFrontsidePolicy EndPointingHerePolicy;
			 System.Collections.IList  ListValue ,  LinkObjectListValue ;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			 ListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, Feature);
			 LinkObjectListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, EndPointingToAssociationClass);
			if ( !ListValue.Contains(ValueLocator) )
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("Insert");
				}
				if ( OppositeEndPolicy is SingleLinkFrontsidePolicy )
				{
					OppositeEndPolicy.ApplyMemberValue(ValueLocator, null, false);
				}
				if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
				{
					ThrowException("Insert");
				}
				AssociationClassLocator = GetAssociationClassPolicy().CreateNewLinkObject(locator, AssociationClassEndPointingHere, ValueLocator, AssociationClassEndPointingAway);
				OppositeEndPolicy.EndModify(ValueLocator);
				EndModify(locator);
			}
			else
			{
				// For a value already present, its link object is found at the same index in the
				// parallel list.
				AssociationClassLocator = (Locator)LinkObjectListValue[ListValue.IndexOf(ValueLocator)];
			}
			// Reshuffle existing collection!!
			EndPointingHerePolicy = GetEndPointingHerePolicy();
			// The link objects are what gets reordered, not the linked objects. For example, link
			// objects [L1,L2,L3] with the value's link L3 and index 0 become [L1,L2] and then
			// [L3,L1,L2], which Reorder applies through the association class's end pointing here.
			// An index above the shortened count makes ArrayList.Insert throw after any new link
			// was already created.
			ListValue= new System.Collections.ArrayList(LinkObjectListValue);
			ListValue.Remove(AssociationClassLocator);
			ListValue.Insert(index, AssociationClassLocator);
			Reorder(ListValue, EndPointingHerePolicy);
		}
        
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
        
		public override void Remove( Locator locator,  object value)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Locator  AssociationClassLocator ;
			int Index;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			 System.Collections.IList  ListValue ,  LinkObjectListValue ;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			 ListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, Feature);
			Index = ListValue.IndexOf(ValueLocator);
			// A value not in the list returns without checks or writes. Otherwise its link object
			// is taken from the same index in the link object list and deleted.
			if ( Index != -1 )
			{
				 LinkObjectListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, EndPointingToAssociationClass);
				AssociationClassLocator = (Locator)LinkObjectListValue[Index];
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("Remove");
				}
				if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
				{
					ThrowException("Remove");
				}
				((DefaultFrontsideLocator)AssociationClassLocator).Delete();
				OppositeEndPolicy.EndModify(ValueLocator);
				EndModify(locator);
			}
		}
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
        
		public override void RemoveAt( Locator locator,  int index)
		{
			Locator OppositeLocator;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			
			Locator AssociationClassLocator;
			
			 System.Collections.IList  ListValue ,  LinkObjectListValue ;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			 ListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, Feature);
			// Both indexers run before the read-only checks, so an out-of-range index throws
			// before anything is deleted.
			OppositeLocator = (Locator)ListValue[index];
			 LinkObjectListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, EndPointingToAssociationClass);
			AssociationClassLocator = (Locator)LinkObjectListValue[index];
			if ( GetIsReadOnly(locator) )
			{
				ThrowException("RemoveAt");
			}
			if ( OppositeEndPolicy.GetIsReadOnly(OppositeLocator) )
			{
				ThrowException("RemoveAt");
			}
			((DefaultFrontsideLocator)AssociationClassLocator).Delete();
			OppositeEndPolicy.EndModify(OppositeLocator);
			EndModify(locator);
		}
        
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
        
		public override void SetItem( Locator locator,  int index,  object value)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
			Locator CurrentLocator ,  AssociationClassLocator ,  LinkObjectLocator;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			 System.Collections.IList  ListValue ,  LinkObjectListValue ;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			 EnsureContentsCurrent(locator);
			 ListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, Feature);
			 LinkObjectListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, EndPointingToAssociationClass);
			CurrentLocator = (Locator)ListValue[index];
			LinkObjectLocator = (Locator)LinkObjectListValue[index];
			// Assigning the object already at index does nothing.
			if ( !Object.Equals(ValueLocator, CurrentLocator) )
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("SetItem");
				}
				if ( OppositeEndPolicy is SingleLinkFrontsidePolicy )
				{
					OppositeEndPolicy.ApplyMemberValue(ValueLocator, null, false);
				}
				((DefaultFrontsideLocator)LinkObjectLocator).Delete();
				// A value that is already linked keeps its existing link object and is only moved;
				// otherwise a new link object is created.
				if ( !ListValue.Contains(ValueLocator) )
				{
					AssociationClassLocator = GetAssociationClassPolicy().CreateNewLinkObject(locator, AssociationClassEndPointingHere, ValueLocator, AssociationClassEndPointingAway);
				}
				else
				{
					AssociationClassLocator = (Locator)LinkObjectListValue[ListValue.IndexOf(ValueLocator)];
				}
				// EndModify goes to the displaced object, then the new value, then locator, since
				// all three ends changed.
				OppositeEndPolicy.EndModify(CurrentLocator);
				OppositeEndPolicy.EndModify(ValueLocator);
				EndModify(locator);
				// Reshuffle existing collection!!
				MemberFrontsidePolicy EndPointingHerePolicy = GetEndPointingHerePolicy();
				ListValue= new System.Collections.ArrayList(LinkObjectListValue);
				ListValue.Remove(AssociationClassLocator);
				// Math.Min keeps the position in range when the deleted link has left the list.
				// For example, take link objects [L1,L2,L3] and SetItem(2, value already linked by
				// L1): L3 is deleted, the copy without L1 is [L2], and Min(2,1)=1 gives [L2,L1].
				ListValue.Insert(Math.Min(index, ListValue.Count), AssociationClassLocator);
				Reorder(ListValue, EndPointingHerePolicy);
			}
		}
        static
        IndirectMultiFrontsidePolicy
        ()
        {
            // Forces the static initializer of Units.FrontsidePolicy to run before this type is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
    } // class definition end
} // namespace Elrevia.Eco.Internal
