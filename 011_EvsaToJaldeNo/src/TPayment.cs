/*
 * Holds a detached copy of a finance payment's date, staff, tender, amount and hire, which
 * EcoClone fills in, plus a list of per-member shares. Browsable wrappers expose the date, amount,
 * tender name and staff name for display, using "<unknown>" when a reference is null. CompareTo
 * orders payments by date and then by tender name, so lists of them can be sorted.
 */
using Elrevia.Delphi;
using CoreClassesUnit;
using FinanceClassesUnit;
using System;
using System.Collections;
using System.ComponentModel;

namespace EvsaTo.JaldeNo
{
    [TUnitName("EvsaTo.JaldeNo.Payment")]
    public class TPayment : IComparable
    {
        public double Amount;

        public bool NewPayment;

        public DateTime PaymentDate;

        public Staff PaymentStaff;

        public Tender PaymentTender;

        /// <summary>
        /// The constructor creates this list empty, so callers can add shares without a null check.
        /// </summary>
        public ArrayList MemberPayments;

        public Hire PaymentHire;

        [Browsable(true)]
        public DateTime Date => PaymentDate;

        [Browsable(true)]
        public double Paid
        {
            get => Amount;
            // Paid writes straight through to Amount, so editing it in a bound grid changes the
            // payment amount.
            set => Amount = value;
        }

        [Browsable(true)]
        public string TenderName => GetTenderName();

        [Browsable(true)]
        public string StaffName => GetStaffName();

        /// <summary>
        /// Copies only these five values. NewPayment and MemberPayments keep whatever they already
        /// held.
        /// </summary>
        internal void EcoClone(FinanceClassesUnit.Payment aEcoPayment)
        {
            PaymentDate = aEcoPayment.PaymentDate;
            // The as casts give null when the object is not a Staff or a Hire. GetStaffName then
            // reports a null staff as "<unknown>".
            PaymentStaff = (aEcoPayment.PaymentStaff as Staff);
            PaymentTender = aEcoPayment.PaymentTender;
            Amount = aEcoPayment.Amount;
            PaymentHire = (aEcoPayment.PaymentHire as Hire);
        }

        public string GetStaffName()
        {
            if (PaymentStaff != null)
            {
                return PaymentStaff.FullName;
            }
            return "<unknown>";
        }

        public string GetTenderName()
        {
            if (PaymentTender != null)
            {
                return PaymentTender.TenderName;
            }
            return "<unknown>";
        }

        public TPayment()
        {
            MemberPayments = new ArrayList();
        }

        public int CompareTo(object o)
        {
            // Null, or any object whose runtime type differs (including a subclass), compares as
            // equal. Such items therefore get no defined order relative to payments.
            if (o == null)
            {
                return 0;
            }
            if (!object.Equals(o.GetType(), GetType()))
            {
                return 0;
            }
            TPayment thirdParty = o as TPayment;
            // Earlier dates sort first. For example, 09:00 compared with 10:00 on the same day
            // returns -1.
            if (PaymentDate < thirdParty.PaymentDate)
            {
                return -1;
            }
            if (PaymentDate > thirdParty.PaymentDate)
            {
                return 1;
            }
            // Reached only when date and time tie exactly; a missing tender compares as unknown.
            // Names compare ordinally, so case matters.
            if (global::System.String.CompareOrdinal(GetTenderName(), thirdParty.GetTenderName()) < 0)
            {
                // For example, "Cash" against "cheque" returns -1, because 'C' is 67 and 'c' is
                // 99.
                return -1;
            }
            if (global::System.String.CompareOrdinal(GetTenderName(), thirdParty.GetTenderName()) > 0)
            {
                return 1;
            }
            // A result of 0 also covers the case where both tenders are missing, since both names
            // are "<unknown>".
            return 0;
        }
    }
}
