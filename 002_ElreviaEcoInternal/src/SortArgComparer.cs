/*
 * Orders DefaultHolder items by their SortArg values and leaves the actual comparison to
 * BoldOclEvaluator.CompareElements, so it can go to any API that takes an IComparer. The other
 * members give a Delphi-style object surface by forwarding to TObjectHelper. Instance members pass
 * this, and class-level members take a ClassHandle as Self.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.Internal.Units;

    internal partial class SortArgComparer : IComparer
    {
        /// <summary>
        /// Both items are cast with as, so an item that is not a DefaultHolder becomes null and
        /// reading SortArg throws NullReferenceException; the result's sign comes from
        /// CompareElements.
        /// </summary>
        public int Compare(object Item1, object Item2) => 
            BoldOclEvaluator.CompareElements((Item1 as DefaultHolder).SortArg, (Item2 as DefaultHolder).SortArg);

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public DelphiClassRef ClassType() => 
            TObjectHelper.ClassType(this);

        /// <summary>
        /// Class-level members get the class reference explicitly as Self instead of using an
        /// instance.
        /// </summary>
        [TMethod(4)]
        public static string ClassName(ClassHandle Self) => 
            TObjectHelper.ClassName(Self);

        [TMethod(4)]
        public static bool ClassNameIs(ClassHandle Self, [In] string Name) => 
            TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(4)]
        public static DelphiClassRef ClassParent(ClassHandle Self) => 
            TObjectHelper.ClassParent(Self);

        [TMethod(4)]
        public static Type ClassInfo(ClassHandle Self) => 
            TObjectHelper.ClassInfo(Self);

        [TMethod(4)]
        public static bool InheritsFrom(ClassHandle Self, DelphiClassRef AClass) => 
            TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(4)]
        public static MemberInfo MethodAddress(ClassHandle Self, [In] string AName) => 
            TObjectHelper.MethodAddress(Self, AName);

        [TMethod(4)]
        public static string MethodName(ClassHandle Self, MemberInfo ACode) => 
            TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress([In] string AName) => 
            TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /// <summary>The class reference of SortArgComparer.</summary>
    public class ClassHandle : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Passing typeof(SortArgComparer) to the base makes this handle refer to the comparer
        /// class.
        /// </summary>
        public ClassHandle() : base(typeof(SortArgComparer)) { }
    }
}
