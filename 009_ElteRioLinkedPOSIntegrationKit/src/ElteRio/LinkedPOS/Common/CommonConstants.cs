using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.Common
{
    /// <summary>
    /// Values may be stored as integers, so existing numbers must not change.
    /// </summary>
    public enum enPaymentMode
    {
        NONE = 0, CASH = 1, DEBITCARD = 2, CREDITCARD = 3, CHEQUE = 4, COUPON = 5, VOUCHER = 6, PARTIAL = 7,
        MULTIPLE = 8, MOBILEMONEY = 9, CASHDEPOSITINBANK = 10, CASHWITHDRAWNFROMBANK = 11, ONLINE = 12,
        TRANSFERFROMBANK = 13, EFT = 14
    }

    /// <summary>
    /// Numbers run from 0 upward in order of period length; keep them stable when stored.
    /// </summary>
    public enum enPaymentPeriodType
    {
        DAILY = 0, WEEKLY = 1, BIWEEKLY = 2, MONTHLY = 3, QUARTERLY = 4, HALFYEARLY = 5, YEARLY = 6
    }
}
