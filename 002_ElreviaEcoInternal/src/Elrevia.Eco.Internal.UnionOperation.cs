/*
 * Merges two lists, keeping the first list's order and appending those elements of the second that
 * are not already present. For example, [a, b] union [b, c] gives [a, b, c].
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpunion")]
    internal partial class UnionOperation : OclOperationBase
    {
        protected override void Init()
        {
            InternalInit("union", new IOclType[]{base.Support.ListType, base.Support.ListType}, OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            IElementCollection resultList = null;
            // With no first list, the result is simply the second value, transferred or cloned.
            if (base.Support.GetAsList(Params.Values[0]) == null)
            {
                base.Support.TransferOrClone(Params.Values[1], Params.Result);
            }
            else
            {
                // When both element types are known and the second's type does not satisfy IsA
                // against the first's, the first list is not carried over as is. Instead, a fresh
                // variable of the deduced result type is created, owned by the result, and filled
                // from the first list.
                if (Params.Values[0].Element.UmlType != null && Params.Values[1].Element.UmlType != null && !Params.Values[1].Element.UmlType.EcoClassifier.IsA(Params.Values[0].Element.UmlType))
                {
                    resultList = (IElementCollection) ((IElement) base.Support.CreateNewVariable(Params.Result.OclType));
                    Params.Result.SetOwnedElement((IElement) resultList);
                    AddDistinctElements(resultList, base.Support.GetAsList(Params.Values[0]));
                }
                else
                {
                    base.Support.TransferOrClone(Params.Values[0], Params.Result);
                }
                // Both branches leave the result holding a list, which is read back here before
                // the second list is merged in.
                resultList = base.Support.GetAsList(Params.Result);
                IElementCollection secondList = base.Support.GetAsList(Params.Values[1]);
                if (secondList != null)
                {
                    AddDistinctElements(resultList, secondList);
                }
            }
        }

        private static void AddDistinctElements(IElementCollection Target, IElementCollection Source)
        {
            // Each candidate is checked against Target as Target grows, so repeats inside Source
            // are also dropped.
            int count = Source.Count;
            for (int index = 0; index < count; index++)
            {
                if (!Target.Contains(Source[index]))
                {
                    Target.Add(Source[index]);
                }
            }
        }
    }
}
