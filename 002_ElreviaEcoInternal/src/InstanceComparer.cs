/*
 * Supplies an IComparer that orders ObjectId values by their Timestamp, so a sort that uses it
 * places smaller stamps first. The remaining members are Delphi-style object helpers that forward
 * to TObjectHelper, and the class-level ones take the InstanceComparerFactory class reference as
 * Self instead of an instance.
 */
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Internal;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence.ORMapping;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal
{
    internal partial class InstanceComparer : IComparer
    {
        /*	Methods		*/

        public int Compare(object obj1, object obj2)
        {
            // Both arguments are cast to ObjectId, so any other type fails the cast. The sign of
            // the timestamp difference gives the order: stamps 7 and 4 yield 3, which places obj1
            // after obj2, and equal stamps yield 0.
            int result = ((ObjectId)obj1).Timestamp - ((ObjectId)obj2).Timestamp;
            return result;
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level queries like this one take the class reference rather than an instance and
        /// pass it straight to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(InstanceComparerFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(InstanceComparerFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(InstanceComparerFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(InstanceComparerFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(InstanceComparerFactory Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(InstanceComparerFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(InstanceComparerFactory Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /// <summary>The class reference of InstanceComparer.</summary>
    public class InstanceComparerFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds the class reference to typeof(InstanceComparer), and the static helpers above
        /// receive it as Self.
        /// </summary>
        public InstanceComparerFactory() : base(typeof(InstanceComparer)) { }
    }
}
