/*
 * Stores an exception class name, its message, an instance count and an ArrayList of date-time
 * values. Equals treats two entries as the same when their class and message strings match, while
 * CompareTo orders entries only by count. So two entries can compare as equal in order yet differ
 * by Equals. The remaining members forward to TObjectHelper.
 */
using System;
using Elrevia.Delphi;
#nullable disable
#pragma warning disable 109

namespace EvsaTo.JaldeNo;

[TUnitName("EvsaTo.JaldeNo.LogSummary")]
public class TLogEntry : IComparable
{
    public string ExceptionClass;
    public string ExceptionMessage;
    public int InstanceCount;
    public System.Collections.ArrayList InstanceDateTimes;

    public override bool Equals(object value)
    {
        TLogEntry e = null;
        bool Result = false;
        // The runtime types must match exactly, so a subclass instance never equals a base
        // instance, and null gives false.
        if (value != null && TObjectHelper.Equals(base.GetType(), value.GetType()))
        {
            e = value as TLogEntry;
            // String.Compare is culture-sensitive and case-sensitive here, and two null strings
            // compare as 0.
            if (System.String.Compare(ExceptionClass, e.ExceptionClass) == 0 && System.String.Compare(ExceptionMessage, e.ExceptionMessage) == 0)
                Result = true;
        };
        return Result;
    }

    public int CompareTo(object value)
    {
        int Result = 0;
        // A null argument is not a TLogEntry, so it throws instead of sorting first.
        if (value is TLogEntry)
        {
            TLogEntry e = value as TLogEntry;
            // The result is ascending by count: for example, 3 against 7 gives a negative value.
            Result = InstanceCount.CompareTo(e.InstanceCount);
        }
        else
            throw new System.ArgumentException("object is not a TLogEntry");
        return Result;
    }

    public TLogEntry() : base()
    {
        ExceptionClass = null;
        ExceptionMessage = null;
        InstanceCount = 0;
        // Creating the list here means it is never null on a new entry.
        InstanceDateTimes = new System.Collections.ArrayList();
    }

    public void Free() => TObjectHelper.Free(this);

    public delegate TLogEntry di(bool AAllocatePriv);

    [return: TAliasType(typeof(TClass))]
    public TClass ClassType() => TObjectHelper.ClassType(this);

    [TMethod(4)]
    public static string ClassName(di Self) => TObjectHelper.ClassName(Self);

    [TMethod(4)]
    public static bool ClassNameIs(di Self, string Name) => TObjectHelper.ClassNameIs(Self, Name);

    [TMethod(4)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(di Self) => TObjectHelper.ClassParent(Self);

    [TMethod(4)]
    public static System.Type ClassInfo(di Self) => TObjectHelper.ClassInfo(Self);

    [TMethod(4)]
    public static bool InheritsFrom(di Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

    [TMethod(4)]
    public static System.Reflection.MemberInfo MethodAddress(di Self, string AName) => TObjectHelper.MethodAddress(Self, AName);

    [TMethod(4)]
    public static string MethodName(di Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

    public object FieldAddress(string AName) => TObjectHelper.FieldAddress(this, AName);

    public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
}
