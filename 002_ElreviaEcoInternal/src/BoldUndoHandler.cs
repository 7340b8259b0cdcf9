/*
 * Keeps an ordered stack of named undo blocks, each holding a free-standing value space with
 * snapshots of object and member values taken from the cache. TBoldUndoBlockList stores the blocks
 * in an ArrayList whose last entry is the top (current) block; new blocks are appended there, and
 * reading the top of an empty list first creates an unnamed block. Blocks record values through
 * HandleCacheObject and HandleCacheMember, and two blocks count as dependent when both hold a
 * value for the same member of the same object. Moving, merging and removing blocks are allowed
 * only where no dependency is crossed, and the public versions first ask the owning handler to
 * confirm that no transaction is active. Removing a block frees its locators in the owner's cache,
 * which destroys objects the cache reports as not created and not modified.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Internal {
  [TUnitNameAttribute("Elrevia.Eco.Internal.BoldUndoHandler")]
  public sealed partial class TBoldUndoBlockList : System.Collections.IEnumerable, IUndoBlockList {
    
    /// <summary>
    /// Blocks in stack order: index 0 is the oldest, and index Count-1 is the top returned by
    /// CurrentBlock and TopBlock.
    /// </summary>
    private System.Collections.ArrayList fList;
    
    /// <summary>
    /// Handler that supplies the transaction check, the cache used when freeing locators, and the
    /// object representation provider used by the blocks.
    /// </summary>
    private TBoldUndoHandler fOwner;
    
    /// <summary>
    /// Enumerates the underlying ArrayList directly, so changing the list while enumerating makes
    /// the enumerator throw as usual for ArrayList.
    /// </summary>
    public  System.Collections.IEnumerator GetEnumerator() {
      System.Collections.IEnumerator result = default(System.Collections.IEnumerator);
      result = fList.GetEnumerator();
      return result;
    }
    
    /// <summary>
    /// The new name is checked first, so renaming a block to its own name also throws; an unknown
    /// oldName then throws ArgumentException from the asserted indexer. No transaction check is
    /// made here.
    /// </summary>
    public  void RenameBlock(string oldName, string newName) {
      TBoldUndoBlock block = default(TBoldUndoBlock);
      if (GetBlocksByName(newName) != null) {
        throw new System.ArgumentException(Elrevia.Delphi.Units.System.@_(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sCannotRenameBlock"));
      }
      block = this[oldName];
      block.Name = newName;
    }
    
    [BrowsableAttribute(false)]
    public  TBoldUndoBlock CurrentBlock {
      get {
        TBoldUndoBlock result = default(TBoldUndoBlock);
        result = GetCurrentBlock();
        return result;
      }
    }
    
    /// <summary>
    /// Returns false and leaves the list unchanged when the block depends on a block above it;
    /// throws if the name is unknown.
    /// </summary>
    public bool RemoveBlock(string blockName) {
      bool result = default(bool);
      fOwner.EnsureNotInTransaction();
      result = InternalRemoveBlock2(blockName);
      return result;
    }
    
    /// <summary>
    /// Throws if the name is unknown or if the block depends on any block above it.
    /// </summary>
    public void MoveToTop(string blockName) {
      fOwner.EnsureNotInTransaction();
      MoveBlock(AssertedIndexOf(blockName), fList.Count - 1);
    }
    
    /// <summary>
    /// Scans every entry without stopping, so if two blocks ever shared a name the highest index
    /// would be returned; gives -1 when nothing matches.
    /// </summary>
    public int IndexOf(string blockName) {
      int result = default(int);
      int i = 0;
      int upper = 0;
      result = - 1;
      i = 0;
      upper = fList.Count - 1;
      if (i <= upper) {
        do {
          if (Elrevia.Delphi.Units.System.StringCompare(get_Item(i).Name, blockName) == 0) {
            result = i;
          }
          i++;
        } while (i != (upper + 1));
      }
      return result;
    }
    
    /// <summary>
    /// Both indices must be valid or ArgumentException is thrown. A block may move only if it does
    /// not depend on any block it would pass, the block at the target position included; equal
    /// indices always give true. Example: curIndex 0 and newIndex 2 tests the block at 0 against
    /// blocks 1 and 2.
    /// </summary>
    public bool CanMoveBlock(int curIndex, int newIndex) {
      bool result = default(bool);
      TBoldUndoBlock currentBlock = get_AssertedBlocksByIndex(curIndex);
      TBoldUndoBlock targetBlock = get_AssertedBlocksByIndex(newIndex);
      int i = 0;
      // Shortcut: depending on the block at the target position already forbids the move before
      // the loop runs.
      result = ! ((curIndex != newIndex) && currentBlock.IsDependentOn(targetBlock));
      if (result) {
        if (curIndex < newIndex) {
          for (i = curIndex + 1; i <= newIndex; i++) {
            result = ! currentBlock.IsDependentOn(get_BlocksbyIndex(i));
            if (! result) {
              break;
            }
          }
        }
        else {
          for (i = curIndex - 1; i >= newIndex; i--) {
            result = ! currentBlock.IsDependentOn(get_BlocksbyIndex(i));
            if (! result) {
              break;
            }
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Only positions strictly between the two indices are tested, and always against the block at
    /// curIndex, so adjacent or equal indices give true. Example: curIndex 4 and newIndex 1 tests
    /// the block at 4 against blocks 3 and 2.
    /// </summary>
    public bool CanMergeBlock(int curIndex, int newIndex) {
      bool result = default(bool);
      int i = 0;
      TBoldUndoBlock currentBlock = get_AssertedBlocksByIndex(curIndex);
      TBoldUndoBlock targetBlock = get_AssertedBlocksByIndex(curIndex);
      result = true;
      if (curIndex < newIndex) {
        for (i = curIndex + 1; i <= newIndex - 1; i++) {
          result = ! currentBlock.IsDependentOn(get_BlocksbyIndex(i));
          if (! result) {
            break;
          }
        }
      }
      else {
        if (curIndex > newIndex) {
          for (i = curIndex - 1; i >= newIndex + 1; i--) {
            result = ! targetBlock.IsDependentOn(get_BlocksbyIndex(i));
            if (! result) {
              break;
            }
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Through the interface an out-of-range index gives null rather than an exception.
    /// </summary>
    IUndoBlock global::Elrevia.Eco.Services.IUndoBlockList.this[int index] { get { return get_Item(index); } }
    public IUndoBlock get_Item(int index) {
      IUndoBlock result = default(IUndoBlock);
      result = get_BlocksbyIndex(index);
      return result;
    }
    
    /// <summary>
    /// Through the interface an unknown name gives null rather than an exception.
    /// </summary>
    IUndoBlock global::Elrevia.Eco.Services.IUndoBlockList.this[string name] { get { return get_Item(name); } }
    public IUndoBlock get_Item(string name) {
      IUndoBlock result = default(IUndoBlock);
      result = get_BlocksByName(name);
      return result;
    }
    
    /// <summary>
    /// Reading the top block of an empty list adds an unnamed block first.
    /// </summary>
    IUndoBlock global::Elrevia.Eco.Services.IUndoBlockList.TopBlock { get { return get_TopBlock(); } }
    public IUndoBlock get_TopBlock() {
      IUndoBlock result = default(IUndoBlock);
      result = CurrentBlock;
      return result;
    }
    
    public  int Count {
      get {
        int result = default(int);
        result = fList.Count;
        return result;
      }
    }
    
    /// <summary>
    /// After RemoveAt, inserting at newIndex leaves the block exactly at newIndex in the final
    /// list, also when moving upward; newIndex Count-1 appends. Example: [A,B,C] with
    /// MoveBlock(0,2) removes A to get [B,C], then inserts at 2 to get [B,C,A].
    /// </summary>
    public void MoveBlock(int curIndex, int newIndex) {
      object temp = null;
      fOwner.EnsureNotInTransaction();
      if (! CanMoveBlock(curIndex, newIndex)) {
        throw new System.InvalidOperationException(Elrevia.Delphi.Units.System.@_(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sCannotMoveBlock"));
      }
      temp = fList[curIndex];
      fList.RemoveAt(curIndex);
      fList.Insert(newIndex, temp);
    }
    
    /// <summary>
    /// The source block's contents end up in the destination and the source is dropped from the
    /// list.
    /// </summary>
    public void MergeBlocks(string DestinationBlockName, string SourceBlockName) {
      fOwner.EnsureNotInTransaction();
      InternalMergeBlocks(DestinationBlockName, SourceBlockName);
    }
    
    /// <summary>
    /// Returns null rather than throwing for an out-of-range index; the asserted variants build on
    /// this.
    /// </summary>
    private TBoldUndoBlock GetBlocksByIndex(int Index) {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      if ((Index >= 0) && (Index < fList.Count)) {
        result = ((TBoldUndoBlock)(fList[Index]));
      }
      else {
        result = null;
      }
      return result;
    }
    
    private TBoldUndoBlock GetBlocksByName(string BlockName) {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      int i = 0;
      i = IndexOf(BlockName);
      if (i != (- 1)) {
        result = ((TBoldUndoBlock)(fList[i]));
      }
      else {
        result = null;
      }
      return result;
    }
    
    private TBoldUndoBlock GetCurrentBlock() {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      EnsureNotEmpty();
      result = ((TBoldUndoBlock)(fList[Count - 1]));
      return result;
    }
    
    /// <summary>
    /// The asserted lookups turn a null result into an ArgumentException whose message includes the
    /// missing name or index.
    /// </summary>
    private TBoldUndoBlock GetAssertedBlocksByName(string BlockName) {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      result = get_BlocksByName(BlockName);
      if (result == null) {
        throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.@_(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sNoSuchBlock"), BlockName));
      }
      return result;
    }
    
    private TBoldUndoBlock GetAssertedBlocksByIndex(int Index) {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      result = get_BlocksbyIndex(Index);
      if (result == null) {
        throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.@_(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sNoBlockWithIndex"), Index));
      }
      return result;
    }
    
    /// <summary>
    /// Both names must exist, since the indexer throws otherwise. Overwrite is true when the
    /// destination sits above the source, so in either direction the states and members of the
    /// lower block win where both blocks hold them. Example: destination at 0 and source at 2 gives
    /// Overwrite false, so the destination keeps its own values and gains only what it lacks. The
    /// source is removed without freeing, because its locators are now also recorded in the
    /// destination.
    /// </summary>
    public void InternalMergeBlocks(string DestinationBlockName, string SourceBlockName) {
      TBoldUndoBlock destinationBlock = default(TBoldUndoBlock);
      TBoldUndoBlock sourceBlock = default(TBoldUndoBlock);
      destinationBlock = this[DestinationBlockName];
      sourceBlock = this[SourceBlockName];
      // The source index is passed as curIndex, so the dependency test runs on the source block.
      if (! CanMergeBlock(IndexOf(SourceBlockName), IndexOf(DestinationBlockName))) {
        throw new System.InvalidOperationException(Elrevia.Delphi.Units.System.@_(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sCannotMergeBlock"));
      }
      destinationBlock.Merge(sourceBlock, IndexOf(DestinationBlockName) > IndexOf(SourceBlockName));
      InternalRemoveBlock(SourceBlockName);
    }
    
    /// <summary>
    /// Removal is allowed only when the block could be moved to the top, that is, when it depends
    /// on no block above it; its locators are then freed in the owner's cache.
    /// </summary>
    public bool InternalRemoveBlock2(string blockName) {
      bool result = default(bool);
      int i = 0;
      i = AssertedIndexOf(blockName);
      result = CanMoveToTop(i);
      if (result) {
        InternalRemoveAndFree(i);
      }
      return result;
    }
    
    /// <summary>
    /// Asserted lookup by name: throws ArgumentException instead of returning null.
    /// </summary>
    [IndexerName("AssertedBlocksByName")]
    [BrowsableAttribute(false)]
    public  TBoldUndoBlock this[string BlockName] {
      get {
        TBoldUndoBlock result = default(TBoldUndoBlock);
        result = GetAssertedBlocksByName(BlockName);
        return result;
      }
    }
    
    [SpecialName()]
    public  TBoldUndoBlock get_AssertedBlocksByIndex(int Index) {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      result = GetAssertedBlocksByIndex(Index);
      return result;
    }
    
    /// <summary>
    /// Same as IndexOf, but throws ArgumentException instead of returning -1.
    /// </summary>
    public int AssertedIndexOf(string BlockName) {
      int result = default(int);
      result = IndexOf(BlockName);
      if (result == -1) {
        throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.@_(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sNoSuchBlock"), BlockName));
      }
      return result;
    }
    
    /// <summary>
    /// Removes without freeing locators; used where the block's contents have already been merged
    /// into another block.
    /// </summary>
    public void InternalRemoveBlock(string BlockName) {
      fList.RemoveAt(AssertedIndexOf(BlockName));
    }
    
    /// <summary>
    /// The block leaves the list before FreeLocators runs, so the list no longer holds it while its
    /// objects are destroyed.
    /// </summary>
    public void InternalRemoveAndFree(int index) {
      TBoldUndoBlock temp = default(TBoldUndoBlock);
      temp = ((TBoldUndoBlock)(fList[index]));
      fList.RemoveAt(index);
      temp.FreeLocators(fOwner.Cache);
    }
    
    /// <summary>
    /// True when any block has recorded contents for the locator; the scan stops at the first hit.
    /// </summary>
    public bool Contains(Locator l) {
      bool result = default(bool);
      int i = 0;
      int upper = 0;
      result = false;
      upper = Count - 1;
      i = 0;
      if (i <= upper) {
        do {
          if (get_BlocksbyIndex(i).Contains(l)) {
            result = true;
            break;
          }
          i++;
        } while (i != (upper + 1));
      }
      return result;
    }
    
    /// <summary>
    /// The unnamed block gets a null value space, which its ValueSpace getter creates on first use;
    /// the name cannot clash because the list is empty.
    /// </summary>
    public void EnsureNotEmpty() {
      if (Count == 0) {
        AddBlock(Elrevia.Delphi.Units.System.@_(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sUnnamedBlockName"), null);
      }
    }
    
    /// <summary>
    /// Walks from the top down; each block holding any of the locators is carried down to index 0
    /// and then removed and freed, taking with it every block it depends on along the way. Passing
    /// a block it does not depend on is a plain swap; reaching one it depends on merges it into
    /// that block, which keeps the lower block's values. Example: [A,B,C] where C is hit and
    /// depends only on A: C swaps below B to give [A,C,B], merges into A to give [A',B], and A' is
    /// removed, leaving [B].
    /// </summary>
    public void RemoveAllDependentBlocks(System.Collections.ICollection locatorList) {
      int i = 0;
      int j = 0;
      for (i = Count - 1; i >= 0; i--) {
        if (get_BlocksbyIndex(i).ContainsAny(locatorList)) {
          for (j = i; j >= 1; j--) {
            if (get_BlocksbyIndex(j).IsDependentOn(get_BlocksbyIndex(j - 1))) {
              MergeBlocks(get_BlocksbyIndex(j - 1).Name, get_BlocksbyIndex(j).Name);
              // A merge shrinks the list by one, so i is lowered to keep pointing at the top of
              // the still-unchecked blocks once index 0 is removed.
              i--;
            }
            else {
              // CanMoveBlock for adjacent indices tests the same dependency just checked, so this
              // move passes that test.
              MoveBlock(j, j - 1);
            }
          }
          // After the inner loop the affected contents sit at index 0.
          InternalRemoveAndFree(0);
        }
      }
    }
    
    /// <summary>
    /// The list starts empty; the first read of CurrentBlock or TopBlock creates a block.
    /// </summary>
    public  TBoldUndoBlockList(TBoldUndoHandler handler) : base() {
      fOwner = handler;
      fList = new System.Collections.ArrayList();
    }
    
    [SpecialName()]
    public  TBoldUndoBlock get_BlocksbyIndex(int Index) {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      result = GetBlocksByIndex(Index);
      return result;
    }
    
    [SpecialName()]
    public  TBoldUndoBlock get_BlocksByName(string BlockName) {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      result = GetBlocksByName(BlockName);
      return result;
    }
    
    
    /// <summary>
    /// A duplicate name throws InvalidOperationException naming this type, the method and the name;
    /// a new block is appended, so it becomes the top block.
    /// </summary>
    public TBoldUndoBlock AddBlock(string BlockName, [DefaultParameterValue(null)] TBoldFreeStandingValueSpace ValueSpace) {
      TBoldUndoBlock result = default(TBoldUndoBlock);
      if (GetBlocksByName(BlockName) == null) {
        result = new TBoldUndoBlock(BlockName, this, ValueSpace);
        fList.Add(result);
      }
      else {
        throw new System.InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.@_(typeof(Units.UndoConst), "Elrevia.Eco.Internal.UndoConst:sNameInUse"), new object[] {this.GetType().Name, "AddBlock", BlockName}));
      }
      return result;
    }
    
    /// <summary>
    /// Tests moving past every block above CurIndex; the top block itself always passes.
    /// </summary>
    public bool CanMoveToTop(int CurIndex) {
      bool result = default(bool);
      result = CanMoveBlock(CurIndex, fList.Count - 1);
      return result;
    }
    
    public void MergeAll() {
      int i = 0;
      TBoldUndoBlock currentBlock = default(TBoldUndoBlock);
      // Folds every block downward into index 0, never overwriting, so values from lower blocks
      // win; at most one block is left.
      for (i = Count - 1; i >= 1; i--) {
        currentBlock = get_BlocksbyIndex(i);
        get_BlocksbyIndex(i - 1).Merge(currentBlock, false);
        InternalRemoveBlock(currentBlock.Name);
      }
    }
    
    /// <summary>
    /// The field is replaced before any block frees its locators, so the list already reads empty
    /// during that work; no merging or dependency checks happen here.
    /// </summary>
    public void Clear() {

		TBoldUndoBlock blk;
		System.Collections.ArrayList oldList = fList;
		fList = new System.Collections.ArrayList();
		foreach ( object item in oldList )
		{
			blk = item as TBoldUndoBlock;
			blk.FreeLocators(fOwner.Cache);
		}
	}
    
    [BrowsableAttribute(false)]
    public  TBoldUndoHandler Owner {
      get {
        TBoldUndoHandler result = default(TBoldUndoHandler);
        result = fOwner;
        return result;
      }
    }
    /// <summary>
    /// Free and the members that follow forward to TObjectHelper; the static ones take an
    /// UndoBlockListFactory class reference as Self instead of an instance.
    /// </summary>
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    public DelphiClassRef ClassType() {
      return TObjectHelper.ClassType(this);
    }
    [TMethodAttribute(4U)]
    public static string ClassName(UndoBlockListFactory Self) {
      return TObjectHelper.ClassName(Self);
    }
    [TMethodAttribute(4U)]
    public static bool ClassNameIs(UndoBlockListFactory Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethodAttribute(4U)]
    public static DelphiClassRef ClassParent(UndoBlockListFactory Self) {
      return TObjectHelper.ClassParent(Self);
    }
    [TMethodAttribute(4U)]
    public static Type ClassInfo(UndoBlockListFactory Self) {
      return TObjectHelper.ClassInfo(Self);
    }
    [TMethodAttribute(4U)]
    public static bool InheritsFrom(UndoBlockListFactory Self, DelphiClassRef AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethodAttribute(4U)]
    public static System.Reflection.MemberInfo MethodAddress(UndoBlockListFactory Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethodAttribute(4U)]
    public static string MethodName(UndoBlockListFactory Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }
    public  object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public  void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Forces the static constructor of Units.BoldUndoHandler to run before this class is first
    /// used.
    /// </summary>
    static TBoldUndoBlockList() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BoldUndoHandler).TypeHandle);
    }
  }
  
  [TUnitNameAttribute("Elrevia.Eco.Internal.BoldUndoHandler")]
  public sealed partial class TBoldUndoBlock : IUndoBlock {
    
    /// <summary>
    /// Snapshot store that may be null until the ValueSpace getter creates it; Contains and
    /// FreeLocators read this field directly, so they never create one.
    /// </summary>
    private TBoldFreeStandingValueSpace fValueSpace;

    /// <summary>
    /// Set when the block records a new object or member, when its value space is replaced, or when
    /// it absorbs a block that had changes.
    /// </summary>
    private bool fContainsChanges;
    
    /// <summary>
    /// Gives access to the handler through Owner, which GetChangedObjects needs.
    /// </summary>
    private TBoldUndoBlockList fOwningList;
    
    private string fName;
    
    bool global::Elrevia.Eco.Services.IUndoBlock.ContainsChanges { get { return get_ContainsChanges(); } }
    public  bool get_ContainsChanges() {
      bool result = default(bool);
      result = fContainsChanges;
      return result;
    }
    
    public  string Name {
      get {
        string result = default(string);
        result = fName;
        return result;
      }
      set {
        fName = value;
      }
    }
    
    /// <summary>
    /// Lists every object the block has recorded contents for, converted through the handler's
    /// object representation provider; reading ValueSpace creates an empty space if none exists.
    /// </summary>
    public Elrevia.Eco.ObjectRepresentation.IObjectList GetChangedObjects() {
      Elrevia.Eco.ObjectRepresentation.IObjectList result = default(Elrevia.Eco.ObjectRepresentation.IObjectList);
      result = fOwningList.Owner.ObjectRepresentationProvider.LocatorCollectionToIObjectList(ValueSpace.AllLocators(), null);
      return result;
    }
    
    public  TBoldUndoBlock(string Name, TBoldUndoBlockList owningList, [DefaultParameterValue(null)] TBoldFreeStandingValueSpace ValueSpace) : base() {
      fContainsChanges = false;
      fName = Name;
      fValueSpace = ValueSpace;
      fOwningList = owningList;
    }
    
    /// <summary>
    /// For each locator of Block, objects missing here are created with Block's existence and
    /// persistence states, and members missing here are always copied; where both hold a state or a
    /// member, Block's version replaces this one only when Overwrite is true. Example: this block
    /// has member 3 set and Block has members 3 and 5; with Overwrite false only member 5 is
    /// copied, with true both are.
    /// </summary>
    public void Merge(TBoldUndoBlock Block, bool Overwrite) {
      int i = 0;
      TBoldFreeStandingObjectContents originalObject = default(TBoldFreeStandingObjectContents);
      TBoldFreeStandingObjectContents objectToMerge = default(TBoldFreeStandingObjectContents);
      Locator locator = default(Locator);
      int locatorIndex = 0;
      Elrevia.Eco.Cache.Locator[] locators = Block.ValueSpace.AllLocators();
      int locatorCount = (locators == null ? 0 : locators.Length);
      for (locatorIndex = 0; locatorIndex <= locatorCount - 1; locatorIndex++) {
        locator = locators[locatorIndex];
        originalObject = Block.ValueSpace.GetFSObjectContentsByObjectId(locator);
        if (! ValueSpace.get_HasContentsForId(locator)) {
          ValueSpace.EnsureObjectContents(locator);
          objectToMerge = ValueSpace.GetFSObjectContentsByObjectId(locator);
          objectToMerge.BoldExistenceState = originalObject.BoldExistenceState;
          objectToMerge.BoldPersistenceState = originalObject.BoldPersistenceState;
        }
        else {
          objectToMerge = ValueSpace.GetFSObjectContentsByObjectId(locator);
          if (Overwrite) {
            objectToMerge.BoldExistenceState = originalObject.BoldExistenceState;
            objectToMerge.BoldPersistenceState = originalObject.BoldPersistenceState;
          }
        }
        for (i = 0; i <= originalObject.MemberCount - 1; i++) {
          if (originalObject[i] != null) {
            // The MemberCount test comes first, so the indexer is only read for positions the
            // destination already has.
            if ((objectToMerge.MemberCount > i) && objectToMerge[i] != null) {
              if (Overwrite) {
                objectToMerge[i].AssignContent(originalObject[i]);
              }
            }
            else {
              objectToMerge.EnsureMemberByType(i).AssignContent(originalObject[i]);
            }
          }
        }
      }
      // The change flag combines by OR, so a merge never clears it.
      fContainsChanges = fContainsChanges || Block.fContainsChanges;
    }
    
    /// <summary>
    /// False when the object has no contents, the index lies beyond its member list, or that member
    /// slot is empty.
    /// </summary>
    public bool ValueExists(Locator ObjectID, int MemberIndex) {
      bool result = default(bool);
      TBoldFreeStandingObjectContents temp = default(TBoldFreeStandingObjectContents);
      temp = ValueSpace.GetFSObjectContentsByObjectId(ObjectID);
      result = (temp != null) && (MemberIndex < temp.MemberCount) && (temp[MemberIndex] != null);
      return result;
    }
    
    /// <summary>
    /// The getter creates an empty value space on first read, so it never returns null; the setter
    /// marks the block changed only when a different value space is assigned.
    /// </summary>
    [BrowsableAttribute(false)]
    public  TBoldFreeStandingValueSpace ValueSpace {
      get {
        TBoldFreeStandingValueSpace result = default(TBoldFreeStandingValueSpace);
        if (fValueSpace == null) {
          fValueSpace = new TBoldFreeStandingValueSpace();
        }
        result = fValueSpace;
        return result;
      }
      set {
        if (! Equals(fValueSpace, value)) {
          fValueSpace = value;
          fContainsChanges = true;
        }
      }
    }
    
    /// <summary>
    /// Records a member's current cache value only the first time for that object and member, so
    /// later calls keep the earliest value seen. Features not stored in the object are ignored. If
    /// the object has no contents yet, they are first filled from the cache.
    /// </summary>
    public void HandleCacheMember(Elrevia.Eco.Cache.ICache cache, Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature) {
      TBoldFreeStandingObjectContents objectContents = default(TBoldFreeStandingObjectContents);
      object value = null;
      if (StructuralFeature.EcoStructuralFeature.IsStoredInObject) {
        if (! ValueExists(locator, StructuralFeature.EcoStructuralFeature.IndexInAllStructuralFeatures)) {
          fContainsChanges = true;
          objectContents = ValueSpace.GetFSObjectContentsByObjectId(locator);
          if (objectContents == null) {
            this.ValueSpace.EnsureObjectContents(locator);
            objectContents = ValueSpace.GetFSObjectContentsByObjectId(locator);
            objectContents.ApplyCacheObjectContents(cache, locator, false, false);
          }
          // Association ends are stored as a DirectSingleLink holding the linked locator and its
          // order number; other features store the raw current value.
          if (StructuralFeature.FeatureType == Elrevia.Eco.UmlRt.FeatureType.AssociationEnd) {
            value = new DirectSingleLink(((Locator)(cache.GetCurrentValue(locator, StructuralFeature))), cache.GetCurrentOrderNo(locator, StructuralFeature));
          }
          else {
            value = cache.GetCurrentValue(locator, StructuralFeature);
          }
          objectContents.EnsureMemberByType(StructuralFeature.EcoStructuralFeature.IndexInAllStructuralFeatures).Contents = value;
          objectContents.EnsureMemberByType(StructuralFeature.EcoStructuralFeature.IndexInAllStructuralFeatures).BoldPersistenceState = cache.GetMemberPersistenceState(locator, StructuralFeature);
        }
      }
    }
    
    /// <summary>
    /// Takes an object snapshot from the cache only when the block has none for the locator yet, so
    /// a later call never overwrites it; with RegardAsExisting the states are then forced to
    /// Current and Existing.
    /// </summary>
    public void HandleCacheObject(Elrevia.Eco.Cache.ICache cache, Locator locator, bool RegardAsExisting) {
      TBoldFreeStandingObjectContents objectContents = default(TBoldFreeStandingObjectContents);
      objectContents = ValueSpace.GetFSObjectContentsByObjectId(locator);
      if (objectContents == null) {
        fContainsChanges = true;
        ValueSpace.EnsureObjectContents(locator);
        objectContents = ValueSpace.GetFSObjectContentsByObjectId(locator);
        objectContents.ApplyCacheObjectContents(cache, locator, false, false);
        if (RegardAsExisting) {
          objectContents.BoldPersistenceState = Elrevia.Eco.Cache.PersistenceState.Current;
          objectContents.BoldExistenceState = Elrevia.Eco.Cache.ExistenceState.Existing;
        }
      }
    }
    
    /// <summary>
    /// True when this block holds a value for some member of some object and Block also holds a
    /// value for the same member index of that object; object contents without member values never
    /// count. Example: both hold member 2 of object X gives true; if Block holds only member 3 of
    /// X, false.
    /// </summary>
    public bool IsDependentOn(TBoldUndoBlock Block) {
      bool result = default(bool);
      TBoldFreeStandingObjectContents objectContents = default(TBoldFreeStandingObjectContents);
      int locatorIndex = 0;
      int memberIndex = 0;
      Elrevia.Eco.Cache.Locator[] locators = ValueSpace.AllLocators();
      int locatorCount = (locators == null ? 0 : locators.Length);
      result = false;
      for (locatorIndex = 0; locatorIndex <= locatorCount - 1; locatorIndex++) {
        objectContents = ValueSpace.GetFSObjectContentsByObjectId(locators[locatorIndex]);
        for (memberIndex = 0; memberIndex <= objectContents.MemberCount - 1; memberIndex++) {
          result = (objectContents[memberIndex] != null) && Block.ValueExists(locators[locatorIndex], memberIndex);
          if (result) {
            break;
          }
        }
        if (result) {
          break;
        }
      }
      return result;
    }
    
    /// <summary>
    /// Reads the field, so a block without a value space answers false without creating one.
    /// </summary>
    public bool Contains(Locator l) {
      bool result = default(bool);
      result = (fValueSpace != null) && fValueSpace.get_HasContentsForId(l);
      return result;
    }
    
    /// <summary>
    /// Returns on the first match; an empty collection gives false.
    /// </summary>
    public bool ContainsAny(System.Collections.ICollection locatorList) {
      bool result = default(bool);
      Locator test = default(Locator);
      foreach ( object item in locatorList )
      {
        test = item as Locator;
        if (Contains(test)) {
          result = true;
          return result;
        }
      }
      result = false;
      return result;
    }
    
    /// <summary>
    /// Destroys in the cache only the objects it reports as NotCreated and not Modified, leaving
    /// all others; a block without a value space does nothing.
    /// </summary>
    public void FreeLocators(Elrevia.Eco.Cache.ICache cache) {
      uint i = 0;
      Locator[] locatorList;
      if (fValueSpace != null) {
        Locator[] allLocators = fValueSpace.AllLocators();
        locatorList = allLocators;
        for (i = 0; i <= ((locatorList == null ? 0 : locatorList.Length) - 1); ++i) {
          if ((cache.GetExistenceState(locatorList[i]) == Elrevia.Eco.Cache.ExistenceState.NotCreated) && cache.GetPersistenceState(locatorList[i]) != Elrevia.Eco.Cache.PersistenceState.Modified) {
            cache.DestroyObject(locatorList[i]);
          }
        }
        locatorList = null;
      }
    }

    /// <summary>
    /// Free and the members that follow forward to TObjectHelper; the static ones take an
    /// UndoBlockFactory class reference as Self.
    /// </summary>
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    public DelphiClassRef ClassType() {
      return TObjectHelper.ClassType(this);
    }
    [TMethodAttribute(4U)]
    public static string ClassName(UndoBlockFactory Self) {
      return TObjectHelper.ClassName(Self);
    }
    [TMethodAttribute(4U)]
    public static bool ClassNameIs(UndoBlockFactory Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethodAttribute(4U)]
    public static DelphiClassRef ClassParent(UndoBlockFactory Self) {
      return TObjectHelper.ClassParent(Self);
    }
    [TMethodAttribute(4U)]
    public static Type ClassInfo(UndoBlockFactory Self) {
      return TObjectHelper.ClassInfo(Self);
    }
    [TMethodAttribute(4U)]
    public static bool InheritsFrom(UndoBlockFactory Self, DelphiClassRef AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethodAttribute(4U)]
    public static System.Reflection.MemberInfo MethodAddress(UndoBlockFactory Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethodAttribute(4U)]
    public static string MethodName(UndoBlockFactory Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }
    public  object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public  void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Forces the static constructor of Units.BoldUndoHandler to run before this class is first
    /// used.
    /// </summary>
    static TBoldUndoBlock() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BoldUndoHandler).TypeHandle);
    }
  }

	/// <summary>The class reference of TBoldUndoBlock.</summary>
	public class UndoBlockFactory : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Passes TBoldUndoBlock to the base, so an instance stands for that class in the static
		/// class-reference methods.
		/// </summary>
		public UndoBlockFactory() : base(typeof(TBoldUndoBlock)) { }
	}

	/// <summary>The class reference of TBoldUndoBlockList.</summary>
	public class UndoBlockListFactory : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Passes TBoldUndoBlockList to the base, so an instance stands for that class in the
		/// static class-reference methods.
		/// </summary>
		public UndoBlockListFactory() : base(typeof(TBoldUndoBlockList)) { }
	}
}
