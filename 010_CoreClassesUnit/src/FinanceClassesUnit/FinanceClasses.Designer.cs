namespace FinanceClassesUnit
{
    #region Using

    using System.ComponentModel;
    using System.Collections;

    #endregion

    [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(BondType))]
    public interface IBondTypeList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        BondType this[int index]
        {
            get;
            set;
        }

        int Add(BondType value);

        bool Contains(BondType value);

        int IndexOf(BondType value);

        void Insert(int index, BondType value);

        void Remove(BondType value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(CreditCardDetails))]
    public interface ICreditCardDetailsList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        CreditCardDetails this[int index]
        {
            get;
            set;
        }

        int Add(CreditCardDetails value);

        bool Contains(CreditCardDetails value);

        int IndexOf(CreditCardDetails value);

        void Insert(int index, CreditCardDetails value);

        void Remove(CreditCardDetails value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(MemberBond))]
    public interface IMemberBondList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        MemberBond this[int index]
        {
            get;
            set;
        }

        int Add(MemberBond value);

        bool Contains(MemberBond value);

        int IndexOf(MemberBond value);

        void Insert(int index, MemberBond value);

        void Remove(MemberBond value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(MemberPayment))]
    public interface IMemberPaymentList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        MemberPayment this[int index]
        {
            get;
            set;
        }

        int Add(MemberPayment value);

        bool Contains(MemberPayment value);

        int IndexOf(MemberPayment value);

        void Insert(int index, MemberPayment value);

        void Remove(MemberPayment value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Payment))]
    public interface IPaymentList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Payment this[int index]
        {
            get;
            set;
        }

        int Add(Payment value);

        bool Contains(Payment value);

        int IndexOf(Payment value);

        void Insert(int index, Payment value);

        void Remove(Payment value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Tender))]
    public interface ITenderList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Tender this[int index]
        {
            get;
            set;
        }

        int Add(Tender value);

        bool Contains(Tender value);

        int IndexOf(Tender value);

        void Insert(int index, Tender value);

        void Remove(Tender value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Zkey))]
    public interface IZkeyList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Zkey this[int index]
        {
            get;
            set;
        }

        int Add(Zkey value);

        bool Contains(Zkey value);

        int IndexOf(Zkey value);

        void Insert(int index, Zkey value);

        void Remove(Zkey value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(ZkeyTenderSummary))]
    public interface IZkeyTenderSummaryList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        ZkeyTenderSummary this[int index]
        {
            get;
            set;
        }

        int Add(ZkeyTenderSummary value);

        bool Contains(ZkeyTenderSummary value);

        int IndexOf(ZkeyTenderSummary value);

        void Insert(int index, ZkeyTenderSummary value);

        void Remove(ZkeyTenderSummary value);

        void Clear();

        void RemoveAt(int index);
    }

    namespace Units
    {
        public sealed partial class FinanceClassesUnit
        {

            static FinanceClassesUnit()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class UnitTypes
            {

                private static FinanceClasses FinanceClasses;

                private static ITenderList ITenderList;

                private static Tender Tender;

                private static IZkeyList IZkeyList;

                private static Zkey Zkey;

                private static IPaymentList IPaymentList;

                private static Payment Payment;

                private static IMemberBondList IMemberBondList;

                private static MemberBond MemberBond;

                private static IBondTypeList IBondTypeList;

                private static BondType BondType;

                private static ICreditCardDetailsList ICreditCardDetailsList;

                private static CreditCardDetails CreditCardDetails;

                private static IMemberPaymentList IMemberPaymentList;

                private static MemberPayment MemberPayment;

                private static IZkeyTenderSummaryList IZkeyTenderSummaryList;

                private static ZkeyTenderSummary ZkeyTenderSummary;
            }
        }
    }

}
