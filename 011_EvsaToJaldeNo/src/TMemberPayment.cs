/*
 * Holds one member's share of a payment, with a display name that falls back to a placeholder when
 * no group member is set.
 */
using System.ComponentModel;
using Elrevia.Delphi;
using CoreClassesUnit;
using FinanceClassesUnit;

namespace EvsaTo.JaldeNo
{
    [TUnitName("EvsaTo.JaldeNo.Payment")]
    public class TMemberPayment
    {
        public double Amount;

        public GroupMember PaymentGroupMember;

        public TPayment Payment;

        [Browsable(true)]
        public string MemberName => GetMemberName();

        public string GetMemberName()
        {
            if (PaymentGroupMember != null)
            {
                return PaymentGroupMember.MemberCustomer.FullName;
            }
            return "<not allocated>";
        }
    }
}
