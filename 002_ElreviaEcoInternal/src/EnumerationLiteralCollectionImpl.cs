/*
 * Exposes the members of a .NET enum type as a read-only indexed collection of literals. The
 * constructor builds one EnumerationLiteralImpl per enum member into an array, get_Item and Count
 * read that array, and GetEnumerator hands out an enumerator that walks it by index. Nothing in
 * this class changes the array after construction.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Internal.Units;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public sealed partial class EnumerationLiteralCollectionImpl : IEnumerationLiteralCollection, ICollection, IEnumerable
    {
        /// <summary>
        /// Filled once in the constructor; get_Count still treats null as empty and returns 0.
        /// </summary>
        private EnumerationLiteralImpl[] fValues;
        IEnumerationLiteral global::Elrevia.Eco.UmlRt.IEnumerationLiteralCollection.this[int Index] { get { return get_Item(Index); } }
        /// <summary>
        /// Index goes straight to the array, so a value below 0, or at or above Count, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public IEnumerationLiteral get_Item(int Index)
        {
            return fValues[Index];
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new EnumerationLiteralCollectionImplEnumerator(this);
        }
        /// <summary>
        /// Copies the items from position index up to the end into arr, starting at arr's position
        /// 0. For Count 3 and index 1, items 1 and 2 land in arr[0] and arr[1]. An index at or
        /// beyond Count copies nothing.
        /// </summary>
        public void CopyTo(Array arr, int index)
        {
            int num1;
            for (num1 = index; num1 <= (get_Count() - 1); num1 += 1)
            {
                arr.SetValue(get_Item(num1), (num1 - index));
            }
        }
        object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
        /// <summary>
        /// Returns the collection itself as the lock object, while IsSynchronized reports false.
        /// </summary>
        public object get_SyncRoot()
        {
            return this;
        }
        bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
        public bool get_IsSynchronized()
        {
            return false;
        }
        int global::System.Collections.ICollection.Count { get { return get_Count(); } }
        public int get_Count()
        {
            return ((fValues == null) ? 0 : fValues.Length);
        }
        /// <summary>
        /// Names and values are paired by position, relying on Enum.GetNames and Enum.GetValues
        /// listing members in the same order. A non-enum type makes Enum.GetNames throw
        /// ArgumentException, and an enum with no members yields an empty array.
        /// </summary>
        public EnumerationLiteralCollectionImpl(Type enumType) : base()
        {
            int num1;
            string[] textArray1 = Enum.GetNames(enumType);
            System.Collections.IList valueArray1 = Enum.GetValues(enumType);
            fValues = new EnumerationLiteralImpl[valueArray1.Count];
            for (num1 = 0; num1 <= (valueArray1.Count - 1); num1 += 1)
            {
                fValues[num1] = new EnumerationLiteralImpl(textArray1[num1], valueArray1[num1]);
            }
        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public DelphiClassRef ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        public static string ClassName(EnumerationLiteralCollectionClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(EnumerationLiteralCollectionClassRef Self, [In]string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static DelphiClassRef ClassParent(EnumerationLiteralCollectionClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static Type ClassInfo(EnumerationLiteralCollectionClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(EnumerationLiteralCollectionClassRef Self, DelphiClassRef AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static System.Reflection.MemberInfo MethodAddress(EnumerationLiteralCollectionClassRef Self, [In]string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(EnumerationLiteralCollectionClassRef Self, System.Reflection.MemberInfo ACode)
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
        static EnumerationLiteralCollectionImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
    }

    /// <summary>The class reference of EnumerationLiteralCollectionImpl.</summary>
    public class EnumerationLiteralCollectionClassRef : Elrevia.Delphi.DelphiClassRef
    {
        public EnumerationLiteralCollectionClassRef() : base(typeof(EnumerationLiteralCollectionImpl)) { }
    }
}
