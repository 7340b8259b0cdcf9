/*
 * Implements oclAsType: it checks that an object value can be viewed as a given type and passes
 * the same element through, raising OCL run-time errors otherwise.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlRt;

    [EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpOclAsType")]
    internal partial class AsOclTypeOperation : OclOperationBase
    {
        protected override void Init()
        {
            // The source slot has no fixed type, the second parameter must be a type value, and
            // the result type is deduced with the MetaType method.
            InternalInit("oclAsType", new IOclType[]{null, base.Support.TypeType}, OclResultTypeDeduceMethod.MetaType);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            // A type argument that does not resolve to a type is rejected before the source is
            // looked at.
            if (base.Support.GetAsType(Params.Values[1]) == null)
            {
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeArgrtIsNotType"), new object[]{(byte)0x0, "->oclAsType"}, EBoldOCLError.ErrorFlags.aftNoLimit);
            }
            // A null source passes straight through, so casting nothing gives nothing; otherwise
            // the element's classifier must satisfy IsA against the requested type.
            if (Params.Values[0].Element == null || Params.Values[0].Element.UmlType.EcoClassifier.IsA(base.Support.GetAsType(Params.Values[1])))
            {
                Params.Result.SetReferenceElement(Params.Values[0].Element);
            }
            else
            {
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:borteInvalidCast"), new object[]{(byte)0x0, Params.Values[0].Element.UmlType.Name, Params.Values[1].ClassifierValue.Name}, EBoldOCLError.ErrorFlags.aftNoLimit);
            }
        }
    }
}
