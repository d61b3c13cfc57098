/*
 * Defines payment-mode and payment-period codes as integer enums. In enPaymentMode many
 * alternative spellings share one number, so comparisons by value treat Cash, cash and CashPayment
 * alike, but turning a shared value back into text yields only one of its names.
 */
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.Common
{
    public enum enPaymentMode
    {
        NONE = 0, CASH = 1, DEBITCARD = 2, CREDITCARD = 3, CHEQUE = 4, COUPON = 5, VOUCHER = 6, PARTIAL = 7,
        MULTIPLE = 8, MOBILEMONEY = 9, CASHDEPOSITINBANK = 10, CASHWITHDRAWNFROMBANK = 11, ONLINE = 12,
        // names the callers use
        NA = NONE,
        None = NONE,
        NotSpecified = NONE,
        Cash = CASH,
        cash = CASH,
        CashPayment = CASH,
        DEBIT_CARD = DEBITCARD,
        DebitCard = DEBITCARD,
        DebitCardPayment = DEBITCARD,
        CREDIT_CARD = CREDITCARD,
        CreditCard = CREDITCARD,
        CreditCardPayment = CREDITCARD,
        /// <summary>
        /// Bank, BankOrSafe and BankPayment equal CHEQUE, 4, not BankDraft 16, BankTransfer 17 or
        /// BankWire 18.
        /// </summary>
        Bank = CHEQUE,
        BankOrSafe = CHEQUE,
        BankPayment = CHEQUE,
        Cheque = CHEQUE,
        Coupon = COUPON,
        CouponPayment = COUPON,
        DiscountCoupon = COUPON,
        GiftVoucher = VOUCHER,
        Voucher = VOUCHER,
        VoucherPayment = VOUCHER,
        Partial = PARTIAL,
        MOBILE_MONEY = MOBILEMONEY,
        MobileMoney = MOBILEMONEY,
        WalletPayment = MOBILEMONEY,
        CASH_DEPOSIT_IN_BANK = CASHDEPOSITINBANK,
        EFT_POS_Payment = EFT,
        Amex = 15,
        BankDraft = 16,
        BankTransfer = 17,
        BankWire = 18,
        Card = 19,
        ContraEntry = 20,
        DCBank = 21,
        MasterCard = 22,
        NilPayment = 23,
        OtherPayMode = 24,
        TransferToCashCounter = 25,
        Visa = 26,
        /// <summary>
        /// Zero aliases NilPayment, so its value is 23; casting 0 yields NONE instead.
        /// </summary>
        Zero = NilPayment,
        /// <summary>
        /// These fill 13 and 14, the gap between ONLINE and Amex; EFT_POS_Payment above refers
        /// forward to EFT.
        /// </summary>
        TRANSFERFROMBANK = 13, EFT = 14
    }

    /// <summary>
    /// Periods are numbered from DAILY 0 to YEARLY 6.
    /// </summary>
    public enum enPaymentPeriodType
    {
        DAILY = 0, WEEKLY = 1, BIWEEKLY = 2, MONTHLY = 3, QUARTERLY = 4, HALFYEARLY = 5, YEARLY = 6
    }
}
