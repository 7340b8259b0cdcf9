namespace Elrevia.Eco.Internal
{
  using System;
  using System.Globalization;
  using Elrevia.Eco.Cache;
  using Elrevia.Eco.Framework;
  using Elrevia.Eco.Services;
  using Elrevia.Eco.UmlRt;

  /// <summary>
  /// The undo service. The undo cache wrapper reports each object and member before it changes;
  /// the handler records the old values in the current block of the undo list (or, while undoing,
  /// of the redo list). Undoing a block writes its values back into the cache, recording the
  /// values it replaces in a redo block of the same name.
  /// </summary>
  public sealed class TBoldUndoHandler : EcoSpacePartWithTypeSystem, IUndoService, IUndohandler
  {
    private readonly TBoldUndoBlockList fUndoList;
    private readonly TBoldUndoBlockList fRedoList;
    private TBoldUndoState fState = TBoldUndoState.busNormal;
    private TBoldUndoBlock fRecordingBlock;
    private int fTransactionNesting;
    private string fTransactionBlockName;
    private ICache fCache;
    private IObjectRepresentationProvider fObjectRepresentationProvider;
    private IPersistenceHandler fPersistenceHandler;

    public TBoldUndoHandler(IEcoTypeSystem TypeSystem) : base(TypeSystem)
    {
      fUndoList = new TBoldUndoBlockList(this);
      fRedoList = new TBoldUndoBlockList(this);
    }

    public ICache Cache
    {
      get { return fCache; }
      set { fCache = value; }
    }

    protected override void DoActivate()
    {
      fCache.CanDestroy += new CanDestroyDelegate(CacheCanDestroy);
    }

    protected override void DoDeactivate()
    {
      fCache.CanDestroy -= new CanDestroyDelegate(CacheCanDestroy);
    }

    /// <summary>An object an undo or redo block holds stays in the cache, so the block can bring it back.</summary>
    private void CacheCanDestroy(Locator locator, CanDestroyResult result)
    {
      if (BlocksHold(fUndoList, locator) || BlocksHold(fRedoList, locator))
        result.Result = false;
    }

    private static bool BlocksHold(TBoldUndoBlockList list, Locator locator)
    {
      foreach (TBoldUndoBlock block in list)
        if (block.ValueSpace.GetFSObjectContentsByObjectId(locator) != null)
          return true;
      return false;
    }

    public IObjectRepresentationProvider ObjectRepresentationProvider
    {
      get { return fObjectRepresentationProvider; }
      set { fObjectRepresentationProvider = value; }
    }

    public IPersistenceHandler PersistenceHandler
    {
      get { return fPersistenceHandler; }
      set { fPersistenceHandler = value; }
    }

    public IUndoBlockList UndoList { get { return fUndoList; } }
    public IUndoBlockList RedoList { get { return fRedoList; } }
    public bool IsInTransaction { get { return fTransactionNesting > 0; } }
    public int TransactionNesting { get { return fTransactionNesting; } }

    public void EnsureNotInTransaction()
    {
      if (IsInTransaction)
        throw new InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sNotAllowedInTransaction"));
    }

    /// <summary>
    /// The block a change is recorded in: the block being filled by an undo or redo, else the
    /// current undo block. A change made outside undo and redo makes the redo blocks that touch
    /// the object invalid, so they are dropped.
    /// </summary>
    private TBoldUndoBlock BlockForChange(Locator locator)
    {
      if (fState != TBoldUndoState.busNormal)
        return fRecordingBlock;
      fRedoList.RemoveAllDependentBlocks(new Locator[] { locator });
      fUndoList.EnsureNotEmpty();
      return fUndoList.CurrentBlock;
    }

    public void HandleCacheMember(ICache cache, Locator locator, IStructuralFeature StructuralFeature)
    {
      if (Active)
        BlockForChange(locator).HandleCacheMember(cache, locator, StructuralFeature);
    }

    public void HandleCacheObject(ICache cache, Locator locator, bool RegardAsExisting)
    {
      if (Active)
        BlockForChange(locator).HandleCacheObject(cache, locator, RegardAsExisting);
    }

    /// <summary>The suggested name if no block uses it, else the name with the first free number after it.</summary>
    public string GetUniqueBlockName(string suggestedName)
    {
      string result = suggestedName;
      for (int i = 1; fUndoList.IndexOf(result) != -1 || fRedoList.IndexOf(result) != -1; i++)
        result = suggestedName + i.ToString(CultureInfo.InvariantCulture);
      return result;
    }

    public bool CanUndoBlock(string blockName)
    {
      int index = fUndoList.IndexOf(blockName);
      return index != -1 && fUndoList.CanMoveToTop(index);
    }

    public bool CanRedoBlock(string blockName)
    {
      int index = fRedoList.IndexOf(blockName);
      return index != -1 && fRedoList.CanMoveToTop(index);
    }

    public void UndoLatest()
    {
      if (fUndoList.Count > 0)
        UndoBlock(fUndoList.CurrentBlock.Name);
    }

    public void RedoLatest()
    {
      if (fRedoList.Count > 0)
        RedoBlock(fRedoList.CurrentBlock.Name);
    }

    public void UndoBlock(string blockName)
    {
      EnsureNotInTransaction();
      MoveBlock(fUndoList, fRedoList, blockName, TBoldUndoState.busUndoing);
    }

    public void RedoBlock(string blockName)
    {
      EnsureNotInTransaction();
      MoveBlock(fRedoList, fUndoList, blockName, TBoldUndoState.busRedoing);
    }

    /// <summary>
    /// Writes the values of the named block of From back into the cache; the values they replace
    /// are recorded in a block of the same name on top of To. The block leaves From.
    /// </summary>
    private void MoveBlock(TBoldUndoBlockList From, TBoldUndoBlockList To, string blockName, TBoldUndoState State)
    {
      From.MoveToTop(blockName);
      TBoldUndoBlock block = From[blockName];
      fRecordingBlock = To.AddBlock(blockName, null);
      fState = State;
      try
      {
        TBoldFreeStandingValueSpace valueSpace = block.ValueSpace;
        foreach (Locator locator in valueSpace.AllLocators())
          ApplyObjectContents(valueSpace.GetFSObjectContentsByObjectId(locator));
      }
      finally
      {
        fState = TBoldUndoState.busNormal;
        fRecordingBlock = null;
      }
      From.InternalRemoveBlock(blockName);
    }

    /// <summary>Writes a recorded object back into the cache: its state and each member recorded.</summary>
    private void ApplyObjectContents(TBoldFreeStandingObjectContents contents)
    {
      Locator locator = contents.ObjectId;
      HandleCacheObject(fCache, locator, false);
      IStructuralFeatureCollection features = fCache.GetUmlClass(locator).EcoClass.AllStructuralFeatures;
      for (int i = 0; i < contents.MemberCount; i++)
      {
        TBoldFreeStandingMember member = contents[i];
        if (member == null)
          continue;
        IStructuralFeature feature = features[i];
        HandleCacheMember(fCache, locator, feature);
        DirectSingleLink link = member.Contents as DirectSingleLink;
        if (link != null)
        {
          fCache.SetCurrentValue(locator, feature, link.Target);
          fCache.SetCurrentOrderNo(locator, feature, link.OrderNo);
        }
        else
          fCache.SetCurrentValue(locator, feature, member.Contents);
        fCache.SetMemberPersistenceState(locator, feature, member.BoldPersistenceState);
      }
      fCache.SetExistenceState(locator, contents.BoldExistenceState);
      fCache.SetPersistenceState(locator, contents.BoldPersistenceState);
    }

    public void StartUndoBlock(string blockName)
    {
      EnsureNotInTransaction();
      fUndoList.AddBlock(blockName, null);
    }

    public void StartUndoBlock()
    {
      StartUndoBlock(GetUniqueBlockName(Elrevia.Delphi.Units.System.LoadResString(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sUnnamedBlockName")));
    }

    public void ClearAllUndoBlocks()
    {
      EnsureNotInTransaction();
      fUndoList.Clear();
      fRedoList.Clear();
    }

    /// <summary>The outermost transaction records its changes in a block of its own.</summary>
    public void StartTransaction()
    {
      if (fTransactionNesting == 0)
      {
        fTransactionBlockName = GetUniqueBlockName("Transaction");
        fUndoList.AddBlock(fTransactionBlockName, null);
      }
      fTransactionNesting++;
    }

    /// <summary>The outermost commit folds the transaction's block into the block before it.</summary>
    public void CommitTransaction()
    {
      if (fTransactionNesting == 0)
        throw new InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sNotInTransaction"));
      fTransactionNesting--;
      if (fTransactionNesting == 0)
      {
        int index = fUndoList.IndexOf(fTransactionBlockName);
        if (index > 0)
          fUndoList.InternalMergeBlocks(fUndoList.get_BlocksbyIndex(index - 1).Name, fTransactionBlockName);
      }
    }

    /// <summary>The outermost rollback undoes the transaction's changes and forgets them.</summary>
    public void RollbackTransaction()
    {
      if (fTransactionNesting == 0)
        throw new InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sNotInTransaction"));
      fTransactionNesting--;
      if (fTransactionNesting == 0)
      {
        UndoBlock(fTransactionBlockName);
        fRedoList.InternalRemoveBlock(fTransactionBlockName);
      }
    }
  }
}
