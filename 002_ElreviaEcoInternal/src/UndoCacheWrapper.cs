/*
 * Wraps the next cache in a chain and reports changes to an undo handler before it forwards them.
 * Writes to an object's existence state, or to a member's current value, order number or
 * persistence state, first call the handler with NextCache, the locator and the feature where one
 * applies. Only after that does the write reach NextCache. Writes of fetched values, timestamps
 * and id translations always throw InvalidOperationException. Reads, object creation and
 * destruction, id lookups and event subscriptions all go to ChainedCacheBase and are not reported
 * to the handler.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;
    using Elrevia.Delphi;
    using Elrevia.Eco.Cache;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.Internal.Units;
    using ExistenceState = Elrevia.Eco.Cache.ExistenceState;
    [TUnitName("Elrevia.Eco.Internal.BoldUndoHandler")]
    public sealed class UndoCacheWrapper : ChainedCacheBase, ICache
    {
        /// <summary>
        /// Assigned only in the constructor and never checked for null, so a null handler fails at
        /// the first reported write.
        /// </summary>
        private IUndohandler fUndoHandler;
        /// <summary>
        /// Id translation is rejected outright rather than forwarded.
        /// </summary>
        public override void ApplyTranslationList(IdTranslationList IdTranslationList)
        {
            throw new InvalidOperationException(System.LoadResString(typeof(UndoConst), "Elrevia.Eco.Internal.UndoConst:sNotACallableOperation"));
        }

        public override void SetExistenceState(Locator locator, ExistenceState value)
        {
            // The handler is called before the write, so anything it reads from NextCache is still
            // the state before this change.
            fUndoHandler.HandleCacheObject(NextCache, locator, false);
            NextCache.SetExistenceState(locator, value);
        }

        /// <summary>
        /// Object persistence state is forwarded without calling the undo handler, unlike the
        /// existence state above.
        /// </summary>
        public override void SetPersistenceState(Locator locator, PersistenceState value)
        {
            NextCache.SetPersistenceState(locator, value);
        }

        public override void SetCurrentValue(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature, object value)
        {
            // Member writes report to the handler per structural feature, again before NextCache
            // changes.
            fUndoHandler.HandleCacheMember(NextCache, locator, StructuralFeature);
            NextCache.SetCurrentValue(locator, StructuralFeature, value);
        }

        public override void SetMemberPersistenceState(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature, PersistenceState value)
        {
            // Same rule as SetCurrentValue: report first, then forward.
            fUndoHandler.HandleCacheMember(NextCache, locator, StructuralFeature);
            NextCache.SetMemberPersistenceState(locator, StructuralFeature, value);
        }

        public override void SetCurrentOrderNo(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature, int orderNo)
        {
            // Order-number changes are reported to the handler just like value changes.
            fUndoHandler.HandleCacheMember(NextCache, locator, StructuralFeature);
            NextCache.SetCurrentOrderNo(locator, StructuralFeature, orderNo);
        }

        public override void SetTimestamp(Locator locator, int value)
        {
            // Timestamps cannot be set through this wrapper. This is the same error that every
            // rejected write uses.
            throw new InvalidOperationException(System.LoadResString(typeof(UndoConst), "Elrevia.Eco.Internal.UndoConst:sNotACallableOperation"));
        }

        public override void SetFetchedValue(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature, object value)
        {
            // Fetched values cannot be written here, though GetFetchedValue below still reads them
            // through the base.
            throw new InvalidOperationException(System.LoadResString(typeof(UndoConst), "Elrevia.Eco.Internal.UndoConst:sNotACallableOperation"));
        }

        public override void SetCurrentAndFetchedOrderNo(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature, int orderNo)
        {
            // Writing both the current and the fetched order number is rejected, even though
            // SetCurrentOrderNo alone is accepted.
            throw new InvalidOperationException(System.LoadResString(typeof(UndoConst), "Elrevia.Eco.Internal.UndoConst:sNotACallableOperation"));
        }

        public override void SetCurrentAndFetchedValue(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature, object value)
        {
            // Writing both values at once is rejected, so callers must use SetCurrentValue for
            // changes that the handler should see.
            throw new InvalidOperationException(System.LoadResString(typeof(UndoConst), "Elrevia.Eco.Internal.UndoConst:sNotACallableOperation"));
        }

        /// <summary>
        /// The chain link (NextCache) is not set here. Only the handler is stored.
        /// </summary>
        public UndoCacheWrapper(IUndohandler UndoHandler)
        {
            fUndoHandler = UndoHandler;
        }
        static UndoCacheWrapper()
        {
            // RunClassConstructor runs BoldUndoHandler's static constructor at most once, before
            // this type is first used. The call has no effect if that constructor has already run.
            RuntimeHelpers.RunClassConstructor(typeof(BoldUndoHandler).TypeHandle);
        }

        public override Locator[] GetAllLocators()
        {
            Locator[] result;
            // Locator enumeration comes from the base class unchanged.
            result = base.GetAllLocators();
            return result;
        }
        /// <summary>
        /// Public but not an override. It forwards to the base and is not reported to the undo
        /// handler.
        /// </summary>
        public void SetObjectId(Locator locator, ObjectId newId)
        {
            base.SetObjectId(locator, newId);
        }


        /// <summary>
        /// Each event override only forwards add and remove to the base event, so handlers attach
        /// to the base's own event.
        /// </summary>
        public override event ValueChangedDelegate ValueChanged
        {
            add
            {
                base.ValueChanged += value;
            }
            remove
            {
                base.ValueChanged -= value;
            }
        }
        public override event LocatorEventHandler ExistenceChanged
        {
            add
            {
                base.ExistenceChanged += value;
            }
            remove
            {
                base.ExistenceChanged -= value;
            }
        }
        public override event LocatorEventHandler LocatorAdded
        {
            add
            {
                base.LocatorAdded += value;
            }
            remove
            {
                base.LocatorAdded -= value;
            }
        }
        public override event LocatorEventHandler DirtyChanged
        {
            add
            {
                base.DirtyChanged += value;
            }
            remove
            {
                base.DirtyChanged -= value;
            }
        }
        public override event CanDestroyDelegate CanDestroy
        {
            add
            {
                base.CanDestroy += value;
            }
            remove
            {
                base.CanDestroy -= value;
            }
        }
        public override Locator GetEnsuredLocatorById(ObjectId objectId)
        {
            Locator result;
            result = base.GetEnsuredLocatorById(objectId);
            return result;
        }

        public override Locator GetLocatorById(ObjectId objectId)
        {
            Locator result;
            result = base.GetLocatorById(objectId);
            return result;
        }

        public override ObjectId GetIdByLocator(Locator locator)
        {
            ObjectId result;
            result = base.GetIdByLocator(locator);
            return result;
        }

        /// <summary>
        /// Creation does not call the undo handler here, even though SetExistenceState does.
        /// </summary>
        public override Locator CreateNewObject(Elrevia.Eco.UmlRt.IClass class_)
        {
            Locator result;
            result = base.CreateNewObject(class_);
            return result;
        }

        /// <summary>
        /// Destruction goes straight to the base without a HandleCacheObject call from this class.
        /// </summary>
        public override void DestroyObject(Locator locator)
        {
            base.DestroyObject(locator);
        }

        public override Elrevia.Eco.UmlRt.IClass GetUmlClass(Locator locator)
        {
            Elrevia.Eco.UmlRt.IClass result;
            result = base.GetUmlClass(locator);
            return result;
        }

        /// <summary>
        /// State reads, like all getters below, pass through to the base with no extra logic.
        /// </summary>
        public override ExistenceState GetExistenceState(Locator locator)
        {
            ExistenceState result;
            result = base.GetExistenceState(locator);
            return result;
        }

        public override PersistenceState GetPersistenceState(Locator locator)
        {
            PersistenceState result;
            result = base.GetPersistenceState(locator);
            return result;
        }

        public override bool IsPersistent(Locator locator)
        {
            bool result;
            result = base.IsPersistent(locator);
            return result;
        }

        public override bool IsDirty(Locator locator)
        {
            bool result;
            result = base.IsDirty(locator);
            return result;
        }

        public override bool Contains(Locator locator)
        {
            bool result;
            result = base.Contains(locator);
            return result;
        }

        public override int GetTimestamp(Locator locator)
        {
            int result;
            result = base.GetTimestamp(locator);
            return result;
        }

        public override int GetCurrentOrderNo(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature structuralFeature)
        {
            int result;
            result = base.GetCurrentOrderNo(locator, structuralFeature);
            return result;
        }

        public override PersistenceState GetMemberPersistenceState(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature structuralFeature)
        {
            PersistenceState result;
            result = base.GetMemberPersistenceState(locator, structuralFeature);
            return result;
        }

        public override object GetCurrentValue(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature structuralFeature)
        {
            object result;
            result = base.GetCurrentValue(locator, structuralFeature);
            return result;
        }

        /// <summary>
        /// Reading fetched values is allowed even though every fetched-value setter in this class
        /// throws.
        /// </summary>
        public override object GetFetchedValue(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature structuralFeature)
        {
            object result;
            result = base.GetFetchedValue(locator, structuralFeature);
            return result;
        }

        public override bool GetMemberHasFetchedValue(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature structuralFeature)
        {
            bool result;
            result = base.GetMemberHasFetchedValue(locator, structuralFeature);
            return result;
        }

        public override int GetFetchedOrderNo(Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature structuralFeature)
        {
            int result;
            result = base.GetFetchedOrderNo(locator, structuralFeature);
            return result;
        }


    } // UndoCacheWrapper
} // Elrevia.Eco.Internal
