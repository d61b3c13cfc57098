/*
 * Records one payment or receipt line with foreign-currency detail. It covers the party paid or
 * received from; the due, settled, received and balance amounts; the currency, exchange rate and
 * converted amount; the card, bank or voucher instrument and its approval; and the user, office,
 * desk and day session. Every property simply passes through to a private field, with no
 * validation and no calculation, so whoever fills the object must keep the amounts and exchange
 * values consistent. String fields start empty and the user, office and desk ids start from
 * POSConstants defaults, so a fresh instance needs no null checks until Dispose clears some of its
 * strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using System.Diagnostics;

namespace ElteRio.LinkedPOS.IntegrationKit
{
	public class VMPaymentInfoFX : ViewModelBase
	{
        #region Fields...

        /// <summary>
        /// DebuggerBrowsable Never hides each backing field from debugger variable windows, so only
        /// the public property appears there. The payer or payee id, account number and name all
        /// start as empty strings rather than null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_PaidToOrReceiptFromId = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_PaidToOrReceiptFromAccountNumber = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_PaidToOrReceiptFromName = "";

        /// <summary>
        /// The four amounts start at zero. The class never derives one from another, so setting
        /// DueAmount leaves SettledAmount, ReceivedAmount and BalAmount unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_DueAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_SettledAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_ReceivedAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_BalAmount;

        /// <summary>
        /// PaymentMode is a bare integer, and the meaning of each value is defined outside this
        /// class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_PaymentMode;

        /// <summary>
        /// The currency code and symbol start as empty strings, so a new instance carries no
        /// currency until one is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CurrencyISOFK = string.Empty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CurrencySymbol = string.Empty;

        /// <summary>
        /// ExchangeRate and ExchangedAmount are stored independently. For example, setting
        /// ExchangeRate to 3.75 leaves ExchangedAmount at whatever it already held, which is 0 by
        /// default.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_ExchangeRate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_ExchangedAmount;

        /// <summary>
        /// These are the instrument details shared by card, bank and voucher payments, and each
        /// string starts empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CardOrBankOrVoucherAccountId = string.Empty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CardOrBankOrVoucherName = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_NameOnCardOrAccountTitle = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CardOrAccountNumber = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_InstrumentNumber = "";

        /// <summary>
        /// The issue and expiry dates stay null until set, so callers must handle a missing date.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_InstrumentIssueDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_InstrumentExpiryDate;

        /// <summary>
        /// InstrumentAmount is separate from the four payment amounts above and is never checked
        /// against them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_InstrumentAmount;

        /// <summary>
        /// The approval number and authority start empty, and the approval time stays null until
        /// assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ApprovalNumber = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_ApprovalDateTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ApprovalAuthority = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ReferenceNumber = "";

        /// <summary>
        /// The user, office and sales desk ids are seeded from the POSConstants defaults, so a
        /// payment that is never assigned these values is attributed to those defaults instead of
        /// zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_UserId = POSConstants.DefaultUserProfile.ProfileIdPK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_UserName = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_OfficeId = POSConstants.DefaultOffice.OfficeIdPK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_SaleDeskId = POSConstants.DefaultSalesDesk.SalesDeskIdPK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Comments = "";

        /// <summary>
        /// StartEndOfDayId starts empty, and CreatedDate is null until set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_StartEndOfDayId = string.Empty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_CreatedDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_LedgerIdFK = string.Empty;

        #endregion

        #region Properties...

        public string PaidToOrReceiptFromId
        {
            get
            {
                return m_PaidToOrReceiptFromId;
            }
            set
            {
                m_PaidToOrReceiptFromId = value;
            }
        }

        public string PaidToOrReceiptFromAccountNumber
        {
            get
            {
                return m_PaidToOrReceiptFromAccountNumber;
            }
            set
            {
                m_PaidToOrReceiptFromAccountNumber = value;
            }
        }

        public string PaidToOrReceiptFromName
        {
            get
            {
                return m_PaidToOrReceiptFromName;
            }
            set
            {
                m_PaidToOrReceiptFromName = value;
            }
        }

        /// <summary>
        /// This is a plain get and set; no rounding, sign or range check is applied to the amount.
        /// </summary>
        public decimal DueAmount
        {
            get
            {
                return m_DueAmount;
            }
            set
            {
                m_DueAmount = value;
            }
        }

        public decimal SettledAmount
        {
            get
            {
                return m_SettledAmount;
            }
            set
            {
                m_SettledAmount = value;
            }
        }

        public decimal ReceivedAmount
        {
            get
            {
                return m_ReceivedAmount;
            }
            set
            {
                m_ReceivedAmount = value;
            }
        }

        public decimal BalAmount
        {
            get
            {
                return m_BalAmount;
            }
            set
            {
                m_BalAmount = value;
            }
        }

        public int PaymentMode
        {
            get
            {
                return m_PaymentMode;
            }
            set
            {
                m_PaymentMode = value;
            }
        }


        public string CurrencyISOFK
        {
            get
            {
                return m_CurrencyISOFK;
            }
            set
            {
                m_CurrencyISOFK = value;
            }
        }

        public string CurrencySymbol
        {
            get
            {
                return m_CurrencySymbol;
            }
            set
            {
                m_CurrencySymbol = value;
            }
        }

        /// <summary>
        /// The setter rejects no value, so a zero or negative rate is stored as given.
        /// </summary>
        public decimal ExchangeRate
        {
            get
            {
                return m_ExchangeRate;
            }
            set
            {
                m_ExchangeRate = value;
            }
        }

        public decimal ExchangedAmount
        {
            get
            {
                return m_ExchangedAmount;
            }
            set
            {
                m_ExchangedAmount = value;
            }
        }

        public string CardOrBankOrVoucherAccountId
        {
            get
            {
                return m_CardOrBankOrVoucherAccountId;
            }
            set
            {
                m_CardOrBankOrVoucherAccountId = value;
            }
        }

        public string CardOrBankOrVoucherName
        {
            get
            {
                return m_CardOrBankOrVoucherName;
            }
            set
            {
                m_CardOrBankOrVoucherName = value;
            }
        }

        public string NameOnCardOrAccountTitle
        {
            get
            {
                return m_NameOnCardOrAccountTitle;
            }
            set
            {
                m_NameOnCardOrAccountTitle = value;
            }
        }

        public string CardOrAccountNumber
        {
            get
            {
                return m_CardOrAccountNumber;
            }
            set
            {
                m_CardOrAccountNumber = value;
            }
        }

        public string InstrumentNumber
        {
            get
            {
                return m_InstrumentNumber;
            }
            set
            {
                m_InstrumentNumber = value;
            }
        }

        public DateTime? InstrumentIssueDate
        {
            get
            {
                return m_InstrumentIssueDate;
            }
            set
            {
                m_InstrumentIssueDate = value;
            }
        }

        public DateTime? InstrumentExpiryDate
        {
            get
            {
                return m_InstrumentExpiryDate;
            }
            set
            {
                m_InstrumentExpiryDate = value;
            }
        }

        public decimal InstrumentAmount
        {
            get
            {
                return m_InstrumentAmount;
            }
            set
            {
                m_InstrumentAmount = value;
            }
        }

        public string ApprovalNumber
        {
            get
            {
                return m_ApprovalNumber;
            }
            set
            {
                m_ApprovalNumber = value;
            }
        }

        public DateTime? ApprovalDateTime
        {
            get
            {
                return m_ApprovalDateTime;
            }
            set
            {
                m_ApprovalDateTime = value;
            }
        }

        public string ApprovalAuthority
        {
            get
            {
                return m_ApprovalAuthority;
            }
            set
            {
                m_ApprovalAuthority = value;
            }
        }

        public string ReferenceNumber
        {
            get
            {
                return m_ReferenceNumber;
            }
            set
            {
                m_ReferenceNumber = value;
            }
        }

        public int UserId
        {
            get
            {
                return m_UserId;
            }
            set
            {
                m_UserId = value;
            }
        }

        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }

        public int OfficeId
        {
            get
            {
                return m_OfficeId;
            }
            set
            {
                m_OfficeId = value;
            }
        }

        public int SaleDeskId
        {
            get
            {
                return m_SaleDeskId;
            }
            set
            {
                m_SaleDeskId = value;
            }
        }

        public string Comments
        {
            get
            {
                return m_Comments;
            }
            set
            {
                m_Comments = value;
            }
        }

        public string StartEndOfDayId
        {
            get
            {
                return m_StartEndOfDayId;
            }
            set
            {
                m_StartEndOfDayId = value;
            }
        }

        public DateTime? CreatedDate
        {
            get
            {
                return m_CreatedDate;
            }
            set
            {
                m_CreatedDate = value;
            }
        }

        public string LedgerIdFK
        {
            get
            {
                return m_LedgerIdFK;
            }
            set
            {
                m_LedgerIdFK = value;
            }
        }
	   
        #endregion

        #region Dispose...

        /// <summary>
        /// This flag guards the field clearing in Dispose so that it runs at most once per
        /// instance.
        /// </summary>
        private bool m_Disposed = false;

        /// <summary>
        /// When disposing is true, clears several string fields the first time it is called, then
        /// always calls the base implementation. The outer m_Disposed test skips the lock on repeat
        /// calls. The second test inside the lock on the base class's SyncLocker stops two threads
        /// that both passed the first test from clearing twice. When disposing is false, nothing
        /// here changes, m_Disposed stays false and only the base is called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!(m_Disposed))
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        if (!(m_Disposed))
                        {
                            // After this block, PaidToOrReceiptFromId, PaidToOrReceiptFromName,
                            // CardOrBankOrVoucherName, InstrumentNumber and ApprovalNumber return
                            // null instead of an empty string. Code that reads a disposed instance
                            // must therefore allow null.
                            if (disposing)
                            {
                                // Free other state (managed objects).
                                m_PaidToOrReceiptFromId = null;
                                m_PaidToOrReceiptFromName = null;
                                m_CardOrBankOrVoucherName = null;
                                m_InstrumentNumber = null;
                                m_ApprovalNumber = null;
                            }
                        }
                        // The flag is set while the lock is still held, so a caller waiting on
                        // SyncLocker sees it and skips the clearing.
                        m_Disposed = true;
                    }
                }
            }

            // Call base class implementation.
            base.Dispose(disposing);
        }

        #endregion
	}
}
