/*
 * Maintains a multi-valued association end whose membership is recorded on the other side. Every
 * write sets the single OppositeEnd value of a linked object in the cache, and the method then
 * reads this end's Feature list back from the cache. Each mutator first calls
 * EnsureContentsCurrent on the owning object. Before writing, it calls GetIsReadOnly on this end
 * and on the object whose OppositeEnd it changes, and it calls EndModify on each end that changed.
 * Insert and SetItem finish by passing a reordered copy of the list to Reorder. Clear alone wraps
 * its writes in an undo transaction.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using System.Collections;
using Elrevia.Eco.Cache;
namespace Elrevia.Eco.Internal
{
	[TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class DirectMultiFrontsidePolicy  : MultilinkFrontsidePolicy
	{
		
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
		
		public override int Add( Locator locator,  object value)
		{
			int Result;
			
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
			 System.Collections.IList  ListValue ;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			// A value whose OppositeEnd already equals locator is already in the list. In that
			// case no read-only check, write or EndModify happens, and only its index is returned.
			if ( !Object.Equals(locator, Cache.GetCurrentValue(ValueLocator, OppositeEnd)) )
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("MultiLink.Add");
				}
				if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
				{
					ThrowException("MultiLink.Add");
				}
				// Only the opposite single end is written here; this end's list is not touched.
				// The index read below therefore depends on the cache showing the new link in
				// Feature.
				Cache.SetCurrentValue(ValueLocator, OppositeEnd, locator);
				OppositeEndPolicy.EndModify(ValueLocator);
				EndModify(locator);
			}
			 ListValue =  (System.Collections.IList)Cache.GetCurrentValue(locator,Feature);
			// IndexOf gives -1 when the locator is not in the list.
			Result = ListValue.IndexOf(ValueLocator);
			return Result;
		}
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
		
		public override void Clear( Locator locator)
		{
			Locator ValueLocator;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			int I;
			 System.Collections.IList  ListValue ;
			ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			// A read-only check can fail on a later item after earlier items were already
			// unlinked. The whole clear therefore runs in one undo transaction, and the catch
			// rolls back those partial writes.
			Owner.Owner.UndoService.StartTransaction();
			try
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("Clear");
				}
				 ListValue =  (System.Collections.IList)Cache.GetCurrentValue(locator,Feature);
				// ListValue is the cache's list, not a copy, and the loop always works from the
				// last item, so [A,B,C] is unlinked as C, then B, then A. The loop relies on
				// nulling an item's OppositeEnd removing it from this same list; otherwise Count
				// would not drop.
				while ( (ListValue.Count > 0) )
				{
					I = ListValue.Count - 1;
					ValueLocator =  (Locator)ListValue[I];
					if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
					{
						ThrowException("Clear");
					}
					Cache.SetCurrentValue(ValueLocator, OppositeEnd, null);
					OppositeEndPolicy.EndModify(ValueLocator);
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
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			 System.Collections.IList  ListValue ;
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			if ( !Object.Equals(locator, Cache.GetCurrentValue(ValueLocator, OppositeEnd)) )
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("Insert");
				}
				if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
				{
					ThrowException("Insert");
				}
				Cache.SetCurrentValue(ValueLocator, OppositeEnd, locator);
				OppositeEndPolicy.EndModify(ValueLocator);
				EndModify(locator);
			}
			 // The reordering works on a copy: the value is removed and then reinserted at index.
			 // For example, [A,B,C] with Insert(0, C) becomes [A,B] and then [C,A,B]. The index
			 // counts against the list without the value, so an index above that count makes
			 // ArrayList.Insert throw after the link was already written.
			 ListValue= new System.Collections.ArrayList((System.Collections.IList)Cache.GetCurrentValue(locator, Feature));
			ListValue.Remove(ValueLocator);
			ListValue.Insert(index, ValueLocator);
			Reorder(ListValue, OppositeEndPolicy);
		}
        
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
        
		public override void Remove( Locator locator,  object value)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			// Only an object currently linked to locator is unlinked. Any other value returns
			// without a check or a write.
			if ( Object.Equals(locator, Cache.GetCurrentValue(ValueLocator, OppositeEnd)) )
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("Remove");
				}
				if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
				{
					ThrowException("Remove");
				}
				Cache.SetCurrentValue(ValueLocator, OppositeEnd, null);
				OppositeEndPolicy.EndModify(ValueLocator);
				EndModify(locator);
			}
		}
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
        
		public override void RemoveAt( Locator locator,  int index)
		{
			Locator ValueLocator ;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			 System.Collections.IList ListValue = (System.Collections.IList)Cache.GetCurrentValue(locator, Feature);
			// The indexer runs before any read-only check, so a bad index throws before anything
			// is written.
			ValueLocator = (Locator)ListValue[index];
			if ( GetIsReadOnly(locator) )
			{
				ThrowException("RemoveAt");
			}
			if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
			{
				ThrowException("RemoveAt");
			}
			Cache.SetCurrentValue(ValueLocator, OppositeEnd, null);
			OppositeEndPolicy.EndModify(ValueLocator);
			EndModify(locator);
		}
        
        /// <summary>
        /// Inherited from MultilinkFrontend.
        /// </summary>
        
		public override void SetItem( Locator locator,  int index,  object value)
		{
			Locator ValueLocator = Owner.Owner.GetLocatorFromFrontendObject(value);
			Owner.Owner.EnsureSameEcoSpace(locator,ValueLocator);
			Locator CurrentLocator;
			MemberFrontsidePolicy OppositeEndPolicy = GetOppositeEndPolicy();
			Elrevia.Eco.Cache.ICache Cache =  GetCache();
			EnsureContentsCurrent(locator);
			CurrentLocator = (Locator)((System.Collections.IList)Cache.GetCurrentValue(locator, Feature))[index];
			// Setting an item to the object already at that position does nothing.
			if ( !Object.Equals(CurrentLocator, ValueLocator) )
			{
				if ( GetIsReadOnly(locator) )
				{
					ThrowException("SetItem");
				}
				if ( OppositeEndPolicy.GetIsReadOnly(CurrentLocator) )
				{
					ThrowException("GetIsReadOnly");
				}
				// The displaced object is unlinked first, and the read-only check on the new value
				// only comes after this write.
				Cache.SetCurrentValue(CurrentLocator, OppositeEnd, null);
				OppositeEndPolicy.EndModify(CurrentLocator);
				// A value already linked to locator keeps its link and is only moved within the
				// list below.
				if ( !Object.Equals(locator, Cache.GetCurrentValue(ValueLocator, OppositeEnd)) )
				{
					if ( OppositeEndPolicy.GetIsReadOnly(ValueLocator) )
					{
						ThrowException("SetItem");
					}
					Cache.SetCurrentValue(ValueLocator, OppositeEnd, locator);
					OppositeEndPolicy.EndModify(ValueLocator);
				}
				EndModify(locator);
				 System.Collections.IList ListValue = new System.Collections.ArrayList((System.Collections.IList)Cache.GetCurrentValue(locator, Feature));
				ListValue.Remove(ValueLocator);
				// Math.Min keeps the position in range once the list has shrunk. For example,
				// SetItem(2, A) on [A,B,C] unlinks C, leaving [A,B]. The copy without A is [B],
				// and Min(2,1)=1 gives [B,A].
				ListValue.Insert(Math.Min(index, ListValue.Count), ValueLocator);
				Reorder(ListValue, OppositeEndPolicy);
			}
		}
        static
        DirectMultiFrontsidePolicy
        ()
        {
            // Forces the static initializer of Units.FrontsidePolicy to run before this type is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
        }
        /// <summary>
        /// Only passes the association end and the owning class policy to the base.
        /// </summary>
        public
        DirectMultiFrontsidePolicy
        ( IAssociationEnd assocEnd, ClassFrontsidePolicy owner) : 
                base(assocEnd, owner)
        {
        }
    }
}
