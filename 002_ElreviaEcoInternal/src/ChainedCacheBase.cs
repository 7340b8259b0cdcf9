/*
 * Forwards every ICache member, event subscription included, to the cache in NextCache, so caches
 * can be stacked and a subclass intercepts only what it overrides, calling the base member to go
 * on down the chain. A call travels link by link until it reaches a cache that is not a
 * ChainedCacheBase or an override that stops it, and its result comes back the same way. NextCache
 * has to be set before any forwarding member is used; while it is null, each of them throws
 * NullReferenceException.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco.Cache;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.UmlRt;

    /// <summary>
    /// A cache that passes every call on to NextCache; a subclass overrides the calls it handles
    /// before passing them on.
    /// </summary>
    public abstract class ChainedCacheBase : ICache
    {
        /// <summary>
        /// Holds the following link of the chain; it is null until NextCache is assigned, and
        /// nothing in this class checks it.
        /// </summary>
        private ICache fNextCache;

        /// <summary>
        /// Can be replaced at any time: each later call goes to the new cache, while values and
        /// event handlers already held by the old one stay with the old one.
        /// </summary>
        public ICache NextCache
        {
            get { return fNextCache; }
            set { fNextCache = value; }
        }

        /// <summary>A link of the chain holds nothing of its own to set up or release.</summary>
        public virtual void Activate()
        {
        }

        /// <summary>
        /// Neither this nor Activate calls NextCache, so activating or deactivating the head of a
        /// chain does not reach the caches behind it.
        /// </summary>
        public virtual void Deactivate()
        {
        }

        /// <summary>
        /// Returns the next cache's array unchanged.
        /// </summary>
        public virtual Locator[] GetAllLocators() { return NextCache.GetAllLocators(); }
        public virtual void ApplyTranslationList(IdTranslationList idTranslationList) { NextCache.ApplyTranslationList(idTranslationList); }
        public virtual void SetObjectId(Locator locator, ObjectId newId) { NextCache.SetObjectId(locator, newId); }
        /// <summary>
        /// The event accessors store nothing in this link. A handler is added to, and later removed
        /// from, the event of whatever NextCache is at that moment, so the sender and timing of
        /// each event are those of the cache that raises it. A handler added before NextCache is
        /// replaced has to be removed before that; otherwise the removal goes to the new cache and
        /// the handler stays on the old one.
        /// </summary>
        public virtual event ValueChangedDelegate ValueChanged { add { NextCache.ValueChanged += value; } remove { NextCache.ValueChanged -= value; } }
        public virtual event LocatorEventHandler ExistenceChanged { add { NextCache.ExistenceChanged += value; } remove { NextCache.ExistenceChanged -= value; } }
        public virtual event LocatorEventHandler LocatorAdded { add { NextCache.LocatorAdded += value; } remove { NextCache.LocatorAdded -= value; } }
        public virtual event LocatorEventHandler DirtyChanged { add { NextCache.DirtyChanged += value; } remove { NextCache.DirtyChanged -= value; } }
        public virtual event CanDestroyDelegate CanDestroy { add { NextCache.CanDestroy += value; } remove { NextCache.CanDestroy -= value; } }
        /// <summary>
        /// Both lookups by id are forwarded separately, so overriding one of them does not change
        /// the other.
        /// </summary>
        public virtual Locator GetEnsuredLocatorById(ObjectId objectId) { return NextCache.GetEnsuredLocatorById(objectId); }
        public virtual Locator GetLocatorById(ObjectId objectId) { return NextCache.GetLocatorById(objectId); }
        public virtual ObjectId GetIdByLocator(Locator locator) { return NextCache.GetIdByLocator(locator); }
        /// <summary>
        /// Creation and destruction are passed on as called; an override runs before the next cache
        /// sees the call, and it sees the new locator only if it keeps the base call's result.
        /// </summary>
        public virtual Locator CreateNewObject(IClass class_) { return NextCache.CreateNewObject(class_); }
        public virtual void DestroyObject(Locator locator) { NextCache.DestroyObject(locator); }
        public virtual IClass GetUmlClass(Locator locator) { return NextCache.GetUmlClass(locator); }
        public virtual void SetExistenceState(Locator locator, Elrevia.Eco.Cache.ExistenceState value) { NextCache.SetExistenceState(locator, value); }
        public virtual Elrevia.Eco.Cache.ExistenceState GetExistenceState(Locator locator) { return NextCache.GetExistenceState(locator); }
        public virtual void SetPersistenceState(Locator locator, PersistenceState value) { NextCache.SetPersistenceState(locator, value); }
        public virtual PersistenceState GetPersistenceState(Locator locator) { return NextCache.GetPersistenceState(locator); }
        public virtual bool IsPersistent(Locator locator) { return NextCache.IsPersistent(locator); }
        public virtual bool IsDirty(Locator locator) { return NextCache.IsDirty(locator); }
        public virtual bool Contains(Locator locator) { return NextCache.Contains(locator); }
        public virtual int GetTimestamp(Locator locator) { return NextCache.GetTimestamp(locator); }
        public virtual void SetTimestamp(Locator locator, int value) { NextCache.SetTimestamp(locator, value); }
        /// <summary>
        /// SetCurrentAndFetchedOrderNo is forwarded as a single call, not as SetCurrentOrderNo plus
        /// a fetched setter, so an override of SetCurrentOrderNo alone does not see order numbers
        /// set this way.
        /// </summary>
        public virtual void SetCurrentOrderNo(Locator locator, IStructuralFeature structuralFeature, int orderNo) { NextCache.SetCurrentOrderNo(locator, structuralFeature, orderNo); }
        public virtual void SetCurrentAndFetchedOrderNo(Locator locator, IStructuralFeature structuralFeature, int orderNo) { NextCache.SetCurrentAndFetchedOrderNo(locator, structuralFeature, orderNo); }
        public virtual int GetCurrentOrderNo(Locator locator, IStructuralFeature structuralFeature) { return NextCache.GetCurrentOrderNo(locator, structuralFeature); }
        public virtual PersistenceState GetMemberPersistenceState(Locator locator, IStructuralFeature structuralFeature) { return NextCache.GetMemberPersistenceState(locator, structuralFeature); }
        public virtual void SetMemberPersistenceState(Locator locator, IStructuralFeature structuralFeature, PersistenceState value) { NextCache.SetMemberPersistenceState(locator, structuralFeature, value); }
        /// <summary>
        /// Current and fetched values are separate slots of the next cache; this link only routes
        /// them and keeps no copy.
        /// </summary>
        public virtual object GetCurrentValue(Locator locator, IStructuralFeature structuralFeature) { return NextCache.GetCurrentValue(locator, structuralFeature); }
        public virtual void SetCurrentValue(Locator locator, IStructuralFeature structuralFeature, object value) { NextCache.SetCurrentValue(locator, structuralFeature, value); }
        public virtual object GetFetchedValue(Locator locator, IStructuralFeature structuralFeature) { return NextCache.GetFetchedValue(locator, structuralFeature); }
        public virtual bool GetMemberHasFetchedValue(Locator locator, IStructuralFeature structuralFeature) { return NextCache.GetMemberHasFetchedValue(locator, structuralFeature); }
        public virtual int GetFetchedOrderNo(Locator locator, IStructuralFeature structuralFeature) { return NextCache.GetFetchedOrderNo(locator, structuralFeature); }
        public virtual void SetFetchedValue(Locator locator, IStructuralFeature structuralFeature, object value) { NextCache.SetFetchedValue(locator, structuralFeature, value); }
        /// <summary>
        /// Like SetCurrentAndFetchedOrderNo, this goes down as one call, so an override of
        /// SetCurrentValue or SetFetchedValue alone misses it.
        /// </summary>
        public virtual void SetCurrentAndFetchedValue(Locator locator, IStructuralFeature structuralFeature, object value) { NextCache.SetCurrentAndFetchedValue(locator, structuralFeature, value); }
    }
}
