/*
 * Checks that payments sort through ArrayList.Sort, which needs TPayment to be IComparable,
 * putting 1 July 9:30 ahead of 2 July whatever the list order. It also checks that a payment with
 * no tender or staff shows "<unknown>".
 */
using System;
using System.Collections;
using EvsaTo.JaldeNo;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The client's payment and registration rules that run without an ecospace.</summary>
    public class Part011bTests
    {
        [Fact]
        public void PaymentsSortByDateAndNameNoTenderOrStaffAsUnknown()
        {
            var late = new TPayment { PaymentDate = new DateTime(2026, 7, 2), Amount = 20 };
            var early = new TPayment { PaymentDate = new DateTime(2026, 7, 1, 9, 30, 0), Amount = 50 };
            var payments = new ArrayList { late, early };
            payments.Sort();
            Assert.Same(early, payments[0]);
            Assert.Equal("<unknown>", early.TenderName);
            Assert.Equal("<unknown>", early.StaffName);
        }
    }
}
