/*
 * Provides the ordering used by OCL sorting. CompareElements compares two rows of sort keys, one
 * key at a time. DoSortList pairs each collection element with its key row, sorts the pairs, and
 * appends the elements in sorted order to the iteration node's result collection. The static
 * constructor first runs the helper classes' constructors.
 */
using Elrevia.Eco;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Globalization;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldOclEvaluator
    {
        static BoldOclEvaluator()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclError).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclConst).TypeHandle);
            InitEvaluator();
        }

        /// <summary>
        /// Compares lexicographically and stops at the first key pair that differs, so List2 must
        /// hold at least List1.Count entries; an empty List1 gives 0. Null values sort before
        /// non-null ones. Example with the second key descending: for rows (3, "b") and (3, "a"),
        /// the first key gives 0, then "b".CompareTo("a") is positive and is negated to -1, so the
        /// first row sorts first.
        /// </summary>
        internal static int CompareElements(ArrayList List1, ArrayList List2)
        {
            int i;
            int Result;
            Result = 0;
            i = 0;
            while (Result == 0 && i < List1.Count)
            {
                object E1;
                object E2;
                E1 = ((IElement)List1[i]).AsObject;
                E2 = ((IElement)List2[i]).AsObject;
                if (E1 == null && E2 == null)
                {
                    Result = 0;
                }
                else if (E1 == null)
                    Result = -1;
                else if (E2 == null)
                    Result = 1;
                else
                {
                    if (!(E1 is IComparable))
                    {
                        CultureInfo CurrentCulture = CultureInfo.CurrentCulture;
                        string FormatStr = Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sIComparableNotImplemented");
                        object[] Values = new object[]
                        {
                            E1.GetType().ToString()
                        };
                        throw new EBoldOCLError(string.Format(CurrentCulture, FormatStr, Values));
                    }
                    else
                        Result = ((IComparable)E1).CompareTo(E2);
                }
                // The sign is flipped after the null checks too, so under a descending key nulls
                // move to the end. The direction is read only from List1's element.
                if ((List1[i] is SortElement) && (((SortElement)List1[i]).Direction == OclSortDirection.descending))
                    Result = -Result;
                i++;
            }
            return Result;
        }

        /// <summary>
        /// SortKeys[i] must be the key row for BoldList[i], and SortKeys needs at least
        /// BoldList.Count entries. ArrayList.Sort is not stable, so elements with equal keys may
        /// change their relative order.
        /// </summary>
        internal static void DoSortList(TBoldOclIteration Node, IElementCollection BoldList, ArrayList SortKeys, TBoldOCLIteratorSpecifier Order)
        {
            ArrayList TempList;
            int i;
            DefaultHolder Holder;
            IElementCollection LocalBoldList;
            TempList = new ArrayList();
            for (i = 0; i <= BoldList.Count - 1; i++)
            {
                Holder = new DefaultHolder();
                Holder.SortArg = (ArrayList)SortKeys[i];
                Holder.SortObj = BoldList[i];
                TempList.Add(Holder);
            }
            TempList.Sort(new SortArgComparer());
            // Node.Element must already be an IElementCollection. The sorted elements are appended
            // to whatever it already holds.
            LocalBoldList = (IElementCollection)Node.Element;
            for (i = 0; i <= BoldList.Count - 1; i++)
            {
                LocalBoldList.Add(((DefaultHolder)TempList[i]).SortObj);
            }
        }
        public static void InitEvaluator() {}

        private class EvaluatorTypes
        {
            private TBoldOclEvaluatorVisitor TBoldOclEvaluatorVisitor;
        }
    }
}
