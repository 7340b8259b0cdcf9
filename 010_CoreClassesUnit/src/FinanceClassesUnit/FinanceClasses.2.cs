/*
 * Declares nested helper types for three Eco model classes: Payment, Tender and ZkeyTenderSummary.
 * Each class carries a UML element id, a stereotype and the FinanceClassesUnit unit name. Each is
 * partial, implements ILoopBack and IObjectProvider, and has the same two nested types.
 */
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;

namespace FinanceClassesUnit
{
    [TUnitName("FinanceClassesUnit")]
    [UmlElement(Id="366d38e4-0828-4aa5-af18-f27a296db905")]
    [UmlMetaAttribute("stereotype", "Event")]
    public partial class Payment : ILoopBack, IObjectProvider
    {
        /// <summary>
        /// Both nested types are empty in this declaration. The adapter pairs ObjectListAdapter
        /// with the type's own list interface, here IPaymentList.
        /// </summary>
        public class Eco_LoopbackIndices
        {
        }
        public partial class PaymentListAdapter : ObjectListAdapter, IPaymentList
        {
        }
    }

    [UmlElement(Id="358722a1-1c6c-4e7e-9731-17737f9bd552")]
    [TUnitName("FinanceClassesUnit")]
    [UmlMetaAttribute("stereotype", "Description")]
    public partial class Tender : ILoopBack, IObjectProvider
    {
        public class Eco_LoopbackIndices
        {
        }
        public partial class TenderListAdapter : ObjectListAdapter, ITenderList
        {
        }
    }
    
    [TUnitName("FinanceClassesUnit")]
    [UmlElement(Id="ae40e2b1-4fb2-4c2b-b49b-8952b5b9b9c4")]
    [UmlMetaAttribute("stereotype", "Event")]
    public partial class ZkeyTenderSummary : ILoopBack, IObjectProvider
    {
        public class Eco_LoopbackIndices
        {
        }
        public partial class ZkeyTenderSummaryListAdapter : ObjectListAdapter, IZkeyTenderSummaryList
        {
        }
    }
}
