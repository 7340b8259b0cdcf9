/*
 * Lays out and maintains the per-object content array that a cache keeps for instances of one UML
 * class. The constructor walks every structural feature and gives each non-derived one a member
 * policy with its own content offset and flags-byte offset. It sums these into the array size, the
 * flags-array size and an optional version slot. CreateContent builds arrays of that shape. Slot
 * FlagsIndex holds a byte array whose bytes 0 to 2 are the object's persistence state, existence
 * state and bit flags, followed by one byte per member. The public state setters report
 * transitions to the owning CacheImpl, and GetDirty caches whether any member is modified in those
 * flag bits.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Internal.CoreGate;
namespace Elrevia.Eco.Internal{

public sealed partial class ClassCachePolicy
{

/// <summary>
/// Marks the result known first, then scans members only for persistent objects and stops at the
/// first Modified one, so a non-persistent object always ends with false.
/// </summary>
private void CalculateMemberModified(object[] ObjectContents)
{SetHasModifedMemberKnown(ObjectContents, true);
 // Cleared before the scan so that a true value left by an earlier calculation does not survive
 // when no member is modified now.
 SetHasModifedMember(ObjectContents, false);
 if (GetPersistent(ObjectContents))
   for (int i = 0; i < Members.Length; i++)
   {MemberCachePolicy Member = Members[i];
      if (Member != null)
      {SetHasModifedMember(ObjectContents, Member.GetPersistenceState(ObjectContents) == PersistenceState.Modified);
         // The break keeps a true result; without it the next unmodified member would overwrite
         // the bit with false.
         if (GetHasModifedMember(ObjectContents))
            break;}}}

/// <summary>
/// Writes the raw state byte without notifying the owner; CreateContent relies on this to set
/// initial states silently.
/// </summary>
private void InternalSetPersistenceState(object[] ObjectContents, PersistenceState value)
{byte[] fl = ObjectContents[FlagsIndex] as byte[];
    fl[ObjectPersistenceStateIndex] = (byte)value;}

private void InternalSetExistenceState(object[] ObjectContents, ExistenceState value)
{byte[] fl = ObjectContents[FlagsIndex] as byte[];
    fl[ObjectExistenceStateIndex] = (byte)value;}


/// <summary> Get Flags.</summary>
private byte GetFlags(object[] ObjectContents)
{return (byte)((byte[])(ObjectContents[FlagsIndex]))[ObjectFlagsIndex];
}

/// <summary> Set Flags.</summary>
private void SetFlags(object[] ObjectContents, byte value)
{byte[] flags = (byte[])ObjectContents[FlagsIndex];
     flags[ObjectFlagsIndex] = value;
}

/// <summary>
/// Content slot 0 holds the flags byte array, and member data start at slot 1.
/// </summary>
public static readonly int FlagsIndex = 0;
public static readonly int MembersOffset = FlagsIndex + 1;
/// <summary>
/// Indexes 0, 1 and 2 below address bytes inside the flags byte array, not slots of the content
/// array.
/// </summary>
public static readonly int ObjectPersistenceStateIndex = 0;
public static readonly int ObjectExistenceStateIndex = 1;
public static readonly int ObjectFlagsIndex = 2;
/// <summary>
/// Evaluates to 3, the first byte after the three object-level bytes, where the first member's
/// flags byte goes.
/// </summary>
public static readonly int FlagsOffset = MembersOffset + 2;
/// <summary>
/// One shared boxed -1 is written into the version slot of every new content array, so no new box
/// is made per object.
/// </summary>
private static object fBoxedMinusOne = -1;
private MemberCachePolicy[] fMembers;
private CacheImpl fOwner;
private IClass fUmlClass;
private int fVersionIndex;
/// <summary>
/// Number of slots in a content array: flags slot, old-value slot, member slots, then the optional
/// version slot.
/// </summary>
private int FContentSize;
private int fOldValueIndex;
private int FFlagsSize;

private MemberCachePolicy[] Members
{get
    {return fMembers;}}

/// <summary>
/// Reads byte 0 of the flags array and casts it to the enum; the array must already exist, so
/// CreateContent has to have run.
/// </summary>
public PersistenceState GetPersistenceState(object[] ObjectContents){
    return (PersistenceState)((byte[])(ObjectContents[FlagsIndex]))[ObjectPersistenceStateIndex];}

public ExistenceState GetExistenceState(object[] ObjectContents){
    return (ExistenceState)((byte[])(ObjectContents[FlagsIndex]))[ObjectExistenceStateIndex];}

/// <summary>
/// Bits of flags byte 2: 4 Persistent, 8 Touched, 16 SendCleaner, 32 HasModifedMember, 64
/// HasModifedMemberKnown. Each setter reads, masks and writes back, so the other bits are kept.
/// </summary>
public bool GetTouched(object[] ObjectContents){return (GetFlags(ObjectContents) & 8) != 0;}

public void SetTouched(object[] ObjectContents, bool value){if (value)
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) | 8));
else
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) & ~8));}

public bool GetPersistent(object[] ObjectContents){return (GetFlags(ObjectContents) & 4) != 0;}

public void SetPersistent(object[] ObjectContents, bool value){if (value)
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) | 4));
else
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) & ~4));}

public bool GetSendCleaner(object[] ObjectContents){return (GetFlags(ObjectContents) & 16) != 0;}

public void SetSendCleaner(object[] ObjectContents, bool value){if (value)
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) | 16));
else
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) & ~16));}

/// <summary>
/// The value is only meaningful while the Known bit (64) is set; GetDirty checks that bit before
/// trusting it.
/// </summary>
public bool GetHasModifedMember(object[] ObjectContents){return (GetFlags(ObjectContents) & 32) != 0;}

public void SetHasModifedMember(object[] ObjectContents, bool value){if (value)
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) | 32));
else
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) & ~32));}

public bool GetHasModifedMemberKnown(object[] ObjectContents){return (GetFlags(ObjectContents) & 64) != 0;}

public void SetHasModifedMemberKnown(object[] ObjectContents, bool value){if (value)
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) | 64));
else
     SetFlags(ObjectContents, (byte)(GetFlags(ObjectContents) & ~64));}

/// <summary>
/// Objects without a version slot (VersionIndex -1) ignore the write, and GetVersion returns -1 for
/// them.
/// </summary>
public void SetVersion(object[] ObjectContents, int NewValue){if (VersionIndex != -1)
     ObjectContents[VersionIndex] = NewValue;}

/// <summary>
/// Unboxes the slot as int, so it must hold a boxed int such as fBoxedMinusOne or a value written
/// by SetVersion.
/// </summary>
public int GetVersion(object[] ObjectContents){if (VersionIndex != -1)
     return (int)ObjectContents[VersionIndex];
  else
     return -1;}

/// <summary>
/// A Modified object is dirty. An object that is not Existing, such as NotCreated, is never dirty
/// whatever its members hold. Otherwise the cached member scan decides, and it is computed on first
/// need.
/// </summary>
public bool GetDirty(object[] ObjectContents)
{Boolean result;if (GetPersistenceState(ObjectContents) == PersistenceState.Modified)
    result = true;
else if (GetExistenceState(ObjectContents) != ExistenceState.Existing)
    result = false;
else
{if (!GetHasModifedMemberKnown(ObjectContents))
        CalculateMemberModified(ObjectContents);
    // Every call sets SendCleaner, including calls that return false.
    result = GetHasModifedMember(ObjectContents);};SetSendCleaner(ObjectContents, true);
return result;}

/// <summary>
/// Acts only on a real change. The owner is told unless the persistence state is Invalid, which is
/// read after the new existence state has been written.
/// </summary>
public void SetExistenceState(object[] ObjectContents, IDefaultCacheLocatorInternal Locator, ExistenceState Value){if (Value != GetExistenceState(ObjectContents))
{InternalSetExistenceState(ObjectContents, Value);
   if (GetPersistenceState(ObjectContents) != PersistenceState.Invalid)
      Owner.ExistenceChanged(Locator);}}

public void SetPersistenceState(object[] ObjectContents, IDefaultCacheLocatorInternal Locator, PersistenceState Value)
{PersistenceState OldValue = GetPersistenceState(ObjectContents);
 if (Value != OldValue)
 {InternalSetPersistenceState(ObjectContents, Value);
   // Only persistent objects are reported dirty to the owner. Leaving Modified for any other state
   // reports a possible cleaning and clears SendCleaner.
   if (Value == PersistenceState.Modified)
   {if (GetPersistent(ObjectContents))
      {Owner.MarkObjectDirty(Locator);
         SetSendCleaner(ObjectContents, true);}}
   else if (OldValue == PersistenceState.Modified)
   {Owner.MarkObjectPossiblyCleaner(Locator);
      SetSendCleaner(ObjectContents, false);}}}

public void ClearTouched(object[] ObjectContents){
 MemberCachePolicy Member;
 // Member touched bits are cleared only when the object's own bit is set; member bits on an
 // untouched object stay as they are.
 if (GetTouched(ObjectContents))
 {SetTouched(ObjectContents, false);
    for (int i = 0; i < Members.Length; i++)
    {Member = Members[i];
       if (Member != null)
          Member.SetTouched(ObjectContents, false);}}}

public bool GetMemberPersistent(object[] ObjectContents, MemberCachePolicy StructuralFeature){
  
  bool res;
  // A member counts as persistent only when both the object and the feature are persistent, so a
  // persistent attribute of a transient object is treated as transient.
  if (!GetPersistent(ObjectContents) || !StructuralFeature.get_StructuralFeature().EcoStructuralFeature.Persistent)res = false;
  else res = true;
  return res;
}

public object[] CreateContent(IDefaultCacheLocatorInternal Locator, bool IsNew, bool Persistent){object[] Result;
    MemberCachePolicy Member;
    Result = new object[ContentSize];
    // The locator gets the array before anything else. If the abstract-class check below throws,
    // the locator is left holding this partly built array.
    Locator.Contents = Result;
    Result[FlagsIndex] = new byte[FlagsSize];
    if (IsNew)
    {InternalSetExistenceState(Result, ExistenceState.NotCreated);
        InternalSetPersistenceState(Result, PersistenceState.Current);}
    else
    {InternalSetExistenceState(Result, ExistenceState.Existing);
        InternalSetPersistenceState(Result, PersistenceState.Invalid);}
    if (((IClassifier)UmlClass).EcoClassifier.IsAbstract)
        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, BORepresentationConst.sCantInstansiateAbstract, new object[1]{UmlClass.Name}));
    // The bitwise AND of two bools makes the object persistent only when both the class and the
    // caller say so.
    SetPersistent(Result, UmlClass.EcoClass.Persistent & Persistent);

    // New objects start persistent members as Modified and the rest as Transient. Existing objects
    // start persistent members as Invalid and non-persistent ones as Transient, except
    // ToLinkObject and InnerLink association ends, which start as Invalid.
    for (int i = 0; i < Members.Length; i++)
    {Member = Members[i];
        if (Member != null)
        {if (IsNew)
            {if (GetMemberPersistent(Result, Member))
                    Member.InternalSetPersistenceState(Result, PersistenceState.Modified);
                else
                    Member.InternalSetPersistenceState(Result, PersistenceState.Transient);}
            else if (GetMemberPersistent(Result, Member))
                Member.InternalSetPersistenceState(Result, PersistenceState.Invalid);
            else if ((Member.get_StructuralFeature().FeatureType != FeatureType.AssociationEnd) ||
                             (((IAssociationEnd)Member.get_StructuralFeature()).AssociationEndKind != AssociationEndKind.ToLinkObject &&
                             ((IAssociationEnd)Member.get_StructuralFeature()).AssociationEndKind != AssociationEndKind.InnerLink))
                Member.InternalSetPersistenceState(Result, PersistenceState.Transient);
            else
                Member.InternalSetPersistenceState(Result, PersistenceState.Invalid);
            // Initialize runs only after the member's state byte has been set.
            Member.Initialize(Result);}}
    if (VersionIndex != -1)
        Result[VersionIndex] = fBoxedMinusOne;
    // The states were written raw above, so the owner was not told about them; going through the
    // public setters from Existing/Invalid to Current is what reports the existing object
    // to the owner.
    if (!IsNew)
    {SetExistenceState(Result, Locator, ExistenceState.Existing);
        SetPersistenceState(Result, Locator, PersistenceState.Current);}
    return Result;}

/// <summary>
/// Forces the BoldSystem type's static constructor to run before this type is used.
/// </summary>
static ClassCachePolicy()
{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystem).TypeHandle);}

/// <summary>
/// Exposes the same boxed -1 instance that CreateContent writes into version slots.
/// </summary>
[Browsable(false)]
static public object BoxedMinusOne{get
    {return ClassCachePolicy.fBoxedMinusOne;}}

[Browsable(false)]
public Elrevia.Eco.UmlRt.IClass UmlClass{get
    {return this.fUmlClass;}}

[Browsable(false)]
public Elrevia.Eco.Internal.CacheImpl Owner{get
    {return this.fOwner;}}

[Browsable(false)]
public System.Int32 VersionIndex{get
    {return this.fVersionIndex;}}

/// <summary>
/// Example: two non-derived members with 1 and 2 slots get content offsets 2 and 3 and flags
/// offsets 3 and 4. That gives ContentSize 5 and FlagsSize 5, and with TimeStamp locking
/// VersionIndex becomes 5 and ContentSize 6.
/// </summary>
public ClassCachePolicy(Elrevia.Eco.UmlRt.IClass class_, Elrevia.Eco.Internal.CacheImpl owner)
:base()
{
    this.fOwner = owner;
    this.fUmlClass = class_;
    // The array has one entry per feature, derived ones included, so its index matches the
    // IndexInAllStructuralFeatures value that GetMemberPolicy uses.
    this.fMembers = new MemberCachePolicy[class_.EcoClass.AllStructuralFeatures.Count];

    FContentSize = MembersOffset;
    this.fOldValueIndex = FContentSize;
    ++FContentSize;
    FFlagsSize = FlagsOffset;

    for (int i = 0; i <= class_.EcoClass.AllStructuralFeatures.Count - 1; i++)
    {IStructuralFeature StructuralFeature = class_.EcoClass.AllStructuralFeatures[i];
        MemberCachePolicy MemberCachePolicy;
        if (StructuralFeature.EcoStructuralFeature.IsDerived)
       {
          // Derived features get no storage, no flags byte and a null entry; every loop over
          // Members skips nulls.
          this.fMembers[i] = null;
          continue;
       }
   
        int MemberContentOffset = FContentSize;
            int MemberFlagsOffset = FFlagsSize;
        // Attributes get an attribute policy. Single ends choose by InnerLink, ToLinkObject, an
        // association class pointing here, and otherwise direct. Multi ends choose by
        // ToLinkObject, association class, and otherwise direct.
        if (StructuralFeature.FeatureType == FeatureType.Attribute)
            MemberCachePolicy = new AttributeCachePolicy(this, (IAttribute)StructuralFeature, MemberContentOffset, MemberFlagsOffset);
        else
        {IAssociationEnd AssociationEnd = (IAssociationEnd)StructuralFeature;
            if (AssociationEnd.Multiplicity.IsSingle == true)
            {if (AssociationEnd.AssociationEndKind == AssociationEndKind.InnerLink)
                    MemberCachePolicy = new TBoldLinkObjectSingleLinkController(this, AssociationEnd, MemberContentOffset, MemberFlagsOffset);
                else if (AssociationEnd.AssociationEndKind == AssociationEndKind.ToLinkObject)
                    MemberCachePolicy = new TBoldLinkObjectReferenceController(this, AssociationEnd, MemberContentOffset, MemberFlagsOffset);
                else if (AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingHere != null)
                    MemberCachePolicy = new TBoldIndirectSingleLinkController(this, AssociationEnd, MemberContentOffset, MemberFlagsOffset);
                else
                    MemberCachePolicy = new TBoldDirectSingleLinkController(this, AssociationEnd, MemberContentOffset, MemberFlagsOffset);
            }
            else if (AssociationEnd.AssociationEndKind == AssociationEndKind.ToLinkObject)
                MemberCachePolicy = new TBoldLinkObjectListController(this, AssociationEnd, MemberContentOffset, MemberFlagsOffset);
            else if (AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingHere != null)
                MemberCachePolicy = new TBoldIndirectMultiLinkController(this, AssociationEnd, MemberContentOffset, MemberFlagsOffset);
            else
                MemberCachePolicy = new TBoldDirectMultiLinkController(this, AssociationEnd, MemberContentOffset, MemberFlagsOffset);
        }

        this.fMembers[i] = MemberCachePolicy;

        FContentSize += MemberCachePolicy.GetMemberSlots();
        FFlagsSize += 1;
    }

    // Only TimeStamp optimistic locking reserves a version slot, and it is always the last slot of
    // the array.
    if (class_.EcoClass.OptimisticLockingMode == OptimisticLockingMode.TimeStamp)
    {this.fVersionIndex = FContentSize;
        FContentSize += 1;}
    else
        this.fVersionIndex = -1;}

[Browsable(false)]
public System.Int32 ContentSize{get
    {return FContentSize;}}

[Browsable(false)]
public System.Int32 FlagsSize{get
    {return FFlagsSize;}}

[Browsable(false)]
public System.Int32 OldValueIndex{get
    {return this.fOldValueIndex;}}

/// <summary>
/// Returns null for derived features, since their entries are never filled.
/// </summary>
public MemberCachePolicy GetMemberPolicy(IStructuralFeature Member){return this.Members[(int)Member.EcoStructuralFeature.IndexInAllStructuralFeatures];}

/// <summary>
/// Forwards to each non-null member policy in feature order.
/// </summary>
public void Pass2(){
    for (int i = 0; i < this.fMembers.Length; i++)
    {MemberCachePolicy Member = this.fMembers[i];
        if (Member != null)
            Member.Pass2();}}

/// <summary>
/// These methods delegate to TObjectHelper; the static ones take the ClassCachePolicyFactory class
/// reference and cast it to DelphiClassRef.
/// </summary>
public void Free()
{TObjectHelper.Free(this);}

public DelphiClassRef ClassType()
{return TObjectHelper.ClassType(this);}

public static System.String ClassName(ClassCachePolicyFactory Self)
{return TObjectHelper.ClassName((DelphiClassRef)Self);}

public static System.Boolean ClassNameIs(ClassCachePolicyFactory Self, System.String Name)
{return TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);}

public static DelphiClassRef ClassParent(ClassCachePolicyFactory Self)
{return TObjectHelper.ClassParent((DelphiClassRef)Self);}

public static System.Type ClassInfo(ClassCachePolicyFactory Self)
{return TObjectHelper.ClassInfo((DelphiClassRef)Self);}

public static System.Boolean InheritsFrom(ClassCachePolicyFactory Self, DelphiClassRef AClass)
{return TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);}

public static System.Reflection.MemberInfo MethodAddress(ClassCachePolicyFactory Self, System.String AName)
{return TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);}

public static System.String MethodName(ClassCachePolicyFactory Self, System.Reflection.MemberInfo ACode)
{return TObjectHelper.MethodName((DelphiClassRef)Self, ACode);}

public System.Object FieldAddress(System.String AName)
{return TObjectHelper.FieldAddress(this, AName);}

public void Dispatch(ref System.Object Message)
{TObjectHelper.Dispatch(this, ref Message);}

}

    /// <summary>The class reference of ClassCachePolicy.</summary>
    public class ClassCachePolicyFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds this class reference to the ClassCachePolicy type.
        /// </summary>
        public ClassCachePolicyFactory() : base(typeof(ClassCachePolicy)) { }
    }
}
