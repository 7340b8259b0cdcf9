/*
 * Declares a package class whose attributes list eight finance model types as its owned elements,
 * plus empty nested classes that each stand for one named association in that model. None of these
 * classes holds data or exposes members; each carries only an element Id attribute and a static
 * constructor. Every static constructor calls RuntimeHelpers.RunClassConstructor on the
 * FinanceClassesUnit.Units.FinanceClassesUnit type. As a result, first use of the package class or
 * of any association class makes sure that unit type's static initializer has already run. Because
 * the runtime runs a type initializer at most once, the order in which these classes are first
 * touched does not matter.
 */
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;

namespace FinanceClassesUnit
{
    #region Total_EcoCoreGenPackageName_HireCommon FinanceClasses
    /// <summary>
    /// Each ownedElement attribute names one type that this package lists as its contents, and the
    /// Id string is the package's identity in the model metadata.
    /// </summary>
    [UmlElementAttribute("Package", Id = "51038f4e-3128-4941-b5f4-52ca9f576852")]
    [EcoCodeGenVersionAttribute("2.0")]
    [UmlMetaAttributeAttribute("ownedElement", typeof(Zkey))]
    [UmlMetaAttributeAttribute("ownedElement", typeof(BondType))]
    [UmlMetaAttributeAttribute("ownedElement", typeof(ZkeyTenderSummary))]
    [UmlMetaAttributeAttribute("ownedElement", typeof(CreditCardDetails))]
    [UmlMetaAttributeAttribute("ownedElement", typeof(Payment))]
    [UmlMetaAttributeAttribute("ownedElement", typeof(Tender))]
    [UmlMetaAttributeAttribute("ownedElement", typeof(MemberPayment))]
    [UmlMetaAttributeAttribute("ownedElement", typeof(MemberBond))]
    [TUnitNameAttribute("FinanceClassesUnit")]
    public class FinanceClasses {
        
        #region Association ZkeySummaries
        /// <summary>
        /// ZkeySummaries is a marker for an association and has no fields or methods; only its Id
        /// attribute and static constructor carry meaning.
        /// </summary>
        [UmlElementAttribute("Association", Id = "4f639e87-39f8-4647-9f8c-6ca22ebcf0b4")]
        public class ZkeySummaries {
            
            #region Delphi Class implementation
            /// <summary>
            /// This runs once, on first use of ZkeySummaries, and forces the unit type's
            /// initializer to run before that use goes ahead; if the initializer has already run,
            /// the call returns without doing anything.
            /// </summary>
            static ZkeySummaries() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association ZkeySummaries
        
        #region Association PaymentZkeys
        /// <summary>
        /// PaymentZkeys follows the same shape, differing from ZkeySummaries only in name and Id.
        /// </summary>
        [UmlElementAttribute("Association", Id = "2c3e46d6-73f7-4835-8af1-1d96a1274bc0")]
        public class PaymentZkeys {
            
            #region Delphi Class implementation
            static PaymentZkeys() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association PaymentZkeys
        
        #region Association ZkeyTenderSummaries
        /// <summary>
        /// ZkeyTenderSummaries is another empty association marker; its static constructor gives it
        /// the same initialization guarantee as its siblings.
        /// </summary>
        [UmlElementAttribute("Association", Id = "70de3d07-4df1-4367-a985-1285d054d22f")]
        public class ZkeyTenderSummaries {
            
            #region Delphi Class implementation
            static ZkeyTenderSummaries() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association ZkeyTenderSummaries
        
        #region Association ZkeysStaff
        /// <summary>
        /// ZkeysStaff likewise has no members beyond its Id attribute and the unit-initializing
        /// static constructor.
        /// </summary>
        [UmlElementAttribute("Association", Id = "7ffa5e2e-1b97-493e-a9d7-54a8a8ba85ec")]
        public class ZkeysStaff {
            
            #region Delphi Class implementation
            static ZkeysStaff() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association ZkeysStaff
        
        #region Association PaymentTenders
        /// <summary>
        /// PaymentTenders repeats the pattern, so any reference to it first triggers the unit
        /// type's static setup.
        /// </summary>
        [UmlElementAttribute("Association", Id = "6f8a2355-a420-44f6-a145-cc274728cb44")]
        public class PaymentTenders {
            
            #region Delphi Class implementation
            static PaymentTenders() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association PaymentTenders
        
        #region Association MemberPayments
        /// <summary>
        /// MemberPayments is an association marker identified only by its Id; its body adds nothing
        /// beyond the shared static constructor.
        /// </summary>
        [UmlElementAttribute("Association", Id = "bf417c0f-9b5b-4585-847e-fda4ecc600a6")]
        public class MemberPayments {
            
            #region Delphi Class implementation
            static MemberPayments() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association MemberPayments
        
        #region Association GroupMemberPayments
        /// <summary>
        /// GroupMemberPayments is a separate association from MemberPayments, with its own Id, and
        /// uses the same initialization call.
        /// </summary>
        [UmlElementAttribute("Association", Id = "96c9ad69-fc69-4f00-b4da-657ef24726a8")]
        public class GroupMemberPayments {
            
            #region Delphi Class implementation
            static GroupMemberPayments() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association GroupMemberPayments
        
        #region Association MemberBondTypes
        /// <summary>
        /// MemberBondTypes is an association marker whose first use also triggers the unit type's
        /// initializer.
        /// </summary>
        [UmlElementAttribute("Association", Id = "d09f784a-56e1-42b7-be42-be56cd67ed0f")]
        public class MemberBondTypes {
            
            #region Delphi Class implementation
            static MemberBondTypes() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association MemberBondTypes
        
        #region Association BondCardDetails
        /// <summary>
        /// BondCardDetails is the last association marker here and has the same empty body and
        /// static constructor as the others.
        /// </summary>
        [UmlElementAttribute("Association", Id = "59feae72-9a7f-4cf9-a989-20c929c7274b")]
        public class BondCardDetails {
            
            #region Delphi Class implementation
            static BondCardDetails() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                            typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            }
            #endregion Delphi Class implementation
        }
        #endregion Association BondCardDetails
        
        #region Delphi Class implementation
        /// <summary>
        /// The outer package class uses the same pattern, so first use of FinanceClasses runs the
        /// unit type's initializer before any other static code in this class runs.
        /// </summary>
        static FinanceClasses() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                        typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
        }
        #endregion Delphi Class implementation
    }
    #endregion Total FinanceClasses
}
