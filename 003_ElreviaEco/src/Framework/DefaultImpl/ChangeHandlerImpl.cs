/*
 * Queues change records in the order the Add methods are called and hands them out through
 * GetChanges. The program sets Action on each; ApplyAll applies the decided ones and drops them
 * from the queue. Each record reaches the cache, object representation provider and persistence
 * handler through its owner, so all three must be set before AddAllChanged, ChangedElement,
 * IsDirectConflict or ApplyAll run.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using System.Collections;
  using Elrevia.Eco.Cache;
  using Elrevia.Eco.DataRepresentation;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.Services;
  using Elrevia.Eco.UmlRt;

  /// <summary>
  /// Collects the changes other ecospaces made to the store, as the persistence handler retrieves
  /// them; the program decides on each (Action) and applies them. Discarding a change drops what
  /// the cache holds of it, so it is read again; rereading reads it at once.
  /// </summary>
  public class ChangeHandlerImpl : IChangeHandler
  {
    private readonly ArrayList m_Changes = new ArrayList();
    private ICache m_Cache;
    private IObjectRepresentationProvider m_ObjectRepresentationProvider;
    private IPersistenceHandler m_PersistenceHandler;

    public ICache Cache
    {
      get { return m_Cache; }
      set { m_Cache = value; }
    }

    public IObjectRepresentationProvider ObjectRepresentationProvider
    {
      get { return m_ObjectRepresentationProvider; }
      set { m_ObjectRepresentationProvider = value; }
    }

    public IPersistenceHandler PersistenceHandler
    {
      get { return m_PersistenceHandler; }
      set { m_PersistenceHandler = value; }
    }

    public void AddMemberChanged(Locator locator, IStructuralFeature feature)
    {
      m_Changes.Add(new Change(this, ChangeKind.MemberChanged, locator, feature, null));
    }

    public void AddObjectCreated(ObjectId obj)
    {
      m_Changes.Add(new Change(this, ChangeKind.ObjectCreated, null, null, obj));
    }

    public void AddObjectDeleted(Locator locator)
    {
      m_Changes.Add(new Change(this, ChangeKind.ObjectDeleted, locator, null, null));
    }

    /// <summary>
    /// The association end is kept as the feature, so applying the change invalidates and refetches
    /// that one member.
    /// </summary>
    public void AddLinkConflict(Locator locator, IAssociationEnd end, Locator newValue)
    {
      m_Changes.Add(new Change(this, ChangeKind.LinkConflict, locator, end, null));
    }

    /// <summary>
    /// Every stored member the cache holds counts as changed.
    /// </summary>
    public void AddAllChanged()
    {
      // Transient objects are skipped, and members already Invalid are not queued. Existing
      // records are not checked, so calling this twice queues each member twice.
      foreach (Locator l in Cache.GetAllLocators())
      {
        if (!Cache.IsPersistent(l))
          continue;
        foreach (IStructuralFeature f in Cache.GetUmlClass(l).EcoClass.AllStructuralFeatures)
          if (f.EcoStructuralFeature.Persistent && Cache.GetMemberPersistenceState(l, f) != PersistenceState.Invalid)
            AddMemberChanged(l, f);
      }
    }

    public IChange[] GetChanges()
    {
      // Returns a new array on each call, but it holds the same Change objects, so an Action set
      // through it is what ApplyAll later sees.
      return (IChange[])m_Changes.ToArray(typeof(IChange));
    }

    /// <summary>
    /// Applies each change that has an action; those still undecided stay.
    /// </summary>
    public void ApplyAll()
    {
      // Iterates a copy because the loop removes applied records, and removing from the list being
      // enumerated would throw.
      foreach (Change change in (ArrayList)m_Changes.Clone())
      {
        change.Apply();
        if (change.Applied)
          m_Changes.Remove(change);
      }
    }

    /// <summary>
    /// With a feature, only that member is marked Invalid. Without one, as for a deleted object,
    /// every persistent member and then the object itself are marked Invalid.
    /// </summary>
    private void Invalidate(Locator locator, IStructuralFeature feature)
    {
      if (feature != null)
      {
        Cache.SetMemberPersistenceState(locator, feature, PersistenceState.Invalid);
        return;
      }
      foreach (IStructuralFeature f in Cache.GetUmlClass(locator).EcoClass.AllStructuralFeatures)
        if (f.EcoStructuralFeature.Persistent)
          Cache.SetMemberPersistenceState(locator, f, PersistenceState.Invalid);
      Cache.SetPersistenceState(locator, PersistenceState.Invalid);
    }

    private class Change : IChange
    {
      private readonly ChangeHandlerImpl m_Owner;
      private readonly ChangeKind m_Kind;
      private readonly Locator m_Locator;
      private readonly IStructuralFeature m_Feature;
      private readonly ObjectId m_Id;
      private ChangeActionKind m_Action = ChangeActionKind.Undecided;
      private bool m_Applied;

      public Change(ChangeHandlerImpl owner, ChangeKind kind, Locator locator, IStructuralFeature feature, ObjectId id)
      {
        m_Owner = owner;
        m_Kind = kind;
        m_Locator = locator;
        m_Feature = feature;
        m_Id = id;
      }

      public ChangeKind Kind
      {
        get { return m_Kind; }
      }

      public ChangeActionKind Action
      {
        get { return m_Action; }
        set { m_Action = value; }
      }

      public bool Applied
      {
        get { return m_Applied; }
      }

      /// <summary>
      /// The changed member, or the object created or deleted.
      /// </summary>
      public IElement ChangedElement
      {
        get
        {
          // An ObjectCreated change has only an id, so its locator is taken from the cache by that
          // id.
          Locator locator = m_Locator != null ? m_Locator : m_Owner.Cache.GetEnsuredLocatorById(m_Id);
          IObjectInstance obj = m_Owner.ObjectRepresentationProvider.IObjectForLocator(locator);
          return m_Feature != null ? (IElement)obj.Properties[m_Feature] : obj;
        }
      }

      /// <summary>
      /// The change meets an unsaved change of this ecospace.
      /// </summary>
      public bool IsDirectConflict
      {
        get
        {
          // MemberChanged conflicts when the local member is Modified, ObjectDeleted when the
          // object is dirty, LinkConflict always, and ObjectCreated never.
          switch (m_Kind)
          {
            case ChangeKind.MemberChanged:
              return m_Owner.Cache.GetMemberPersistenceState(m_Locator, m_Feature) == PersistenceState.Modified;
            case ChangeKind.ObjectDeleted:
              return m_Owner.Cache.IsDirty(m_Locator);
            case ChangeKind.LinkConflict:
              return true;
            default:
              return false;
          }
        }
      }

      public void Apply()
      {
        // An undecided change returns without being marked, so ApplyAll keeps it queued; an
        // applied one is never applied twice.
        if (m_Applied || m_Action == ChangeActionKind.Undecided)
          return;
        // An ObjectCreated change has no locator, and actions other than these three touch
        // nothing; either way the change is only marked applied.
        if (m_Locator != null && (m_Action == ChangeActionKind.Discard || m_Action == ChangeActionKind.Reread
          || m_Action == ChangeActionKind.Verify))
        {
          m_Owner.Invalidate(m_Locator, m_Feature);
          // Discard leaves the data invalid, to be read when next needed; Reread and Verify fetch
          // the member, or the whole object, right after invalidating it.
          if (m_Action != ChangeActionKind.Discard)
          {
            if (m_Feature != null)
              m_Owner.PersistenceHandler.Fetch(m_Locator, m_Feature);
            else
              m_Owner.PersistenceHandler.Fetch(m_Locator);
          }
        }
        m_Applied = true;
      }
    }
  }
}
