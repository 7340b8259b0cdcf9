/*
 * Walks an EnumerationLiteralCollectionImpl by position. The index starts one before the first
 * item, and MoveNext advances it and reports whether it still points inside the collection.
 * Current reads the item at that index from the list on each call rather than from a copy.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Delphi;
    using Elrevia.Eco.Internal.Units;
    using System.Collections;
    using System.Runtime.InteropServices;
    using MemberInfo = System.Reflection.MemberInfo;

    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public sealed partial class EnumerationLiteralCollectionImplEnumerator : IEnumerator
    {
        private EnumerationLiteralCollectionImpl fList;
        /// <summary>
        /// -1 means before the first item; Reset returns to this state.
        /// </summary>
        private int fIndex;
        public EnumerationLiteralCollectionImplEnumerator(EnumerationLiteralCollectionImpl list) : base()
        {
            fList = list;
            fIndex = -1;
        }
        object global::System.Collections.IEnumerator.Current { get { return get_Current(); } }
        public object get_Current()
        {
            // Throws InvalidOperationException before the first MoveNext and after MoveNext has
            // returned false, since the index is then -1 or at least Count.
            if ((fIndex < 0) || (fIndex >= fList.get_Count()))
            {
                throw new System.InvalidOperationException();
            }
            return fList.get_Item(fIndex);
        }
        public bool MoveNext()
        {
            // The index keeps growing on calls past the end, so later calls keep returning false.
            // For a list of two, the third call leaves the index at 2 and returns false.
            fIndex += 1;
            return (fIndex < fList.get_Count());
        }
        public void Reset()
        {
            fIndex = -1;
        }
        /// <summary>
        /// Free and the helpers below forward this enumerator or its class reference to
        /// TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public DelphiClassRef ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        public static string ClassName(EnumerationLiteralCollectionEnumeratorClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(EnumerationLiteralCollectionEnumeratorClassRef Self, [In]string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static DelphiClassRef ClassParent(EnumerationLiteralCollectionEnumeratorClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static Type ClassInfo(EnumerationLiteralCollectionEnumeratorClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(EnumerationLiteralCollectionEnumeratorClassRef Self, DelphiClassRef AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static MemberInfo MethodAddress(EnumerationLiteralCollectionEnumeratorClassRef Self, [In]string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(EnumerationLiteralCollectionEnumeratorClassRef Self, MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In]string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs BoldSystemRT's type initializer before this type is first used.
        /// </summary>
        static EnumerationLiteralCollectionImplEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
    }

    /// <summary>The class reference of EnumerationLiteralCollectionImplEnumerator.</summary>
    public class EnumerationLiteralCollectionEnumeratorClassRef : Elrevia.Delphi.DelphiClassRef
    {
        public EnumerationLiteralCollectionEnumeratorClassRef() : base(typeof(EnumerationLiteralCollectionImplEnumerator)) { }
    }
}
