/*
 * Checks that a payment's Amount is what was paid in less what was given back, and that Clone on
 * OutPayment and InStorageMain gives a new object whose changes leave the original alone.
 */
using SelbeNo;
using Xunit;

namespace SelbeNoTests
{
    /// <summary>
    /// The net amount of a payment split, and copies that stand apart from the original.
    /// </summary>
    public class PaymentTests
    {
        [Fact]
        public void AmountIsPaidInLessGivenBack()
        {
            OutPayment payment = new OutPayment { InAmount = 100m, OutAmount = 30m };
            // 100 paid in less 30 given back gives 70.
            Assert.Equal(70m, payment.Amount);
        }

        [Fact]
        public void ClonesAreSeparateCopies()
        {
            OutPayment payment = new OutPayment { InAmount = 100m, OutAmount = 30m, CardNo = "C1", PayType = 2, UsageType = 1 };
            OutPayment paymentCopy = payment.Clone();
            Assert.NotSame(payment, paymentCopy);
            Assert.Equal(70m, paymentCopy.Amount);
            Assert.Equal("C1", paymentCopy.CardNo);
            Assert.Equal(2, paymentCopy.PayType);
            Assert.Equal(1, paymentCopy.UsageType);
            // Changing the copy's InAmount must leave the original at 100, so the two share no
            // amount.
            paymentCopy.InAmount = 50m;
            Assert.Equal(100m, payment.InAmount);

            InStorageMain storage = new InStorageMain { InStorageId = 5, InStorageCode = "RK05" };
            InStorageMain storageCopy = storage.Clone();
            Assert.NotSame(storage, storageCopy);
            Assert.Equal("RK05", storageCopy.InStorageCode);
            storageCopy.InStorageCode = "RK06";
            Assert.Equal("RK05", storage.InStorageCode);
        }
    }
}
