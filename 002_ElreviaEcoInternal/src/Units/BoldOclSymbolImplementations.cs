/*
 * Supplies helpers for OCL operation implementations. CompareNodes orders two operation arguments
 * after bringing them to a common type. FixSQLRegExp turns an SQL LIKE style pattern into an
 * anchored regular expression. The static constructor first runs the constructors of the utility,
 * constraint-operation, constant and error classes.
 */
using System.Text.RegularExpressions;
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Internal;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;
using System;
using System.Runtime.CompilerServices;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldOclSymbolImplementations
    {
        static BoldOclSymbolImplementations()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclConstraintOperations).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclError).TypeHandle);
            InitSymbolImplementations();
        }

        /// <summary>
        /// Reads only Values[0] and Values[1]. With the same type object, the raw values are
        /// compared. Otherwise the argument whose type conforms to the other's is converted to that
        /// other type, and the first argument is checked first. Unrelated types throw with both
        /// type names, and a left value that is not IComparable throws. The result is the value
        /// from its CompareTo.
        /// </summary>
        internal static int CompareNodes(IOclOperationParameters Params, IOclOperationSupport Support)
        {
            IOclType ArgType1;
            IOclType ArgType2;
            object a;
            object b;
            int result;
            ArgType1 = Params.Values[0].OclType;
            ArgType2 = Params.Values[1].OclType;
            if (ReferenceEquals(ArgType1, ArgType2))
            {
                a = Params.Values[0].Element.AsObject;
                b = Params.Values[1].Element.AsObject;
            }
            else if (ArgType1.ConformsTo(ArgType2))
            {
                a = Support.ConvertElement(ArgType2, Params.Values[0].Element);
                b = Params.Values[1].Element.AsObject;
            }
            else if (ArgType2.ConformsTo(ArgType1))
            {
                a = Params.Values[0].Element.AsObject;
                b = Support.ConvertElement(ArgType1, Params.Values[1].Element);
            }
            else
                throw new EBoldOCLError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sTypesDoNotConform"), new object[] { ArgType1.Name(), ArgType2.Name() }, default(EBoldOCLError.ErrorFlags));
            IComparable ComparableObject = a as IComparable;
            if (ComparableObject == null)
            {
                throw new EBoldOCLError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sIComparableNotImplemented"));
            }
            else
                result = ComparableObject.CompareTo(b);
            return result;
        }

        /// <summary>
        /// Regex.Escape leaves % and _ untouched, so they survive to become .* and a
        /// single-character dot. Example: a_b% escapes to a_b%, becomes a_b.*, then a.b.*, and is
        /// anchored to ^a.b.*$. A literal dot in S stays escaped.
        /// </summary>
        internal static string FixSQLRegExp(string S)
        {
            string Result;
            Result = Regex.Escape(S).Replace("%", ".*");
            Result = Result.Replace('_', '.');
            Result = '^' + Result + '$';
            return Result;
        }
        public static void InitSymbolImplementations() {}

        private class SymbolFactories
        {
            private TBoldDefaultOclSymbolFactory TBoldDefaultOclSymbolFactory;
            private TBoldDefaultOclPsSymbolFactory TBoldDefaultOclPsSymbolFactory;
            private TBoldDefaultActionLanguageSymbolFactory TBoldDefaultActionLanguageSymbolFactory;
        }
    }
}
