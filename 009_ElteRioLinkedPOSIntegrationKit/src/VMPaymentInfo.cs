/*
 * Holds one payment or receipt entry. It records who paid or was paid, the amounts involved, the
 * payment mode, card, bank or voucher details, instrument and approval data, and the user, office
 * and sale desk it belongs to. Every member is a plain property with a default and no setter
 * logic. No amount is ever derived from another, so callers must keep DueAmount, SettledAmount,
 * ReceivedAmount and BalAmount consistent themselves. Disposal nulls five of the string fields,
 * and ToString shows the mode name with the settled amount.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPaymentInfo : ElteRio.LinkedPOS.IntegrationKit.ViewModels.ViewModelBase
    {
        #region string m_PaidToOrReceiptFromId
        /// <summary>
        /// Text fields default to empty strings rather than null, so they can be compared or
        /// concatenated without null checks until Dispose sets some of them to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_PaidToOrReceiptFromId = "";
        public string PaidToOrReceiptFromId
        {
            get { return m_PaidToOrReceiptFromId; }
            set { m_PaidToOrReceiptFromId = value; }
        }
        #endregion

        #region string m_PaidToOrReceiptFromAccountNumber
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_PaidToOrReceiptFromAccountNumber = "";
        public string PaidToOrReceiptFromAccountNumber
        {
            get { return m_PaidToOrReceiptFromAccountNumber; }
            set { m_PaidToOrReceiptFromAccountNumber = value; }
        }
        #endregion

        #region string m_PaidToOrReceiptFromName
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_PaidToOrReceiptFromName = "";
        public string PaidToOrReceiptFromName
        {
            get { return m_PaidToOrReceiptFromName; }
            set { m_PaidToOrReceiptFromName = value; }
        }
        #endregion

        #region decimal m_DueAmount
        /// <summary>
        /// Amounts start at 0.00m. Decimal keeps that two-place scale, so an untouched amount
        /// prints as 0.00, not 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_DueAmount = 0.00m;
        public decimal DueAmount
        {
            get { return m_DueAmount; }
            set { m_DueAmount = value; }
        }
        #endregion

        #region decimal m_SettledAmount
        /// <summary>
        /// SettledAmount is the figure that ToString shows next to the mode name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_SettledAmount = 0.00m;
        public decimal SettledAmount
        {
            get { return m_SettledAmount; }
            set { m_SettledAmount = value; }
        }
        #endregion

        #region decimal m_ReceivedAmount
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_ReceivedAmount = 0.00m;
        public decimal ReceivedAmount
        {
            get { return m_ReceivedAmount; }
            set { m_ReceivedAmount = value; }
        }
        #endregion

        #region decimal m_BalAmount
        /// <summary>
        /// Stored as given; the class does not compute it from the due, settled or received
        /// amounts.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_BalAmount = 0.00m;
        public decimal BalAmount
        {
            get { return m_BalAmount; }
            set { m_BalAmount = value; }
        }
        #endregion

        #region int m_PaymentMode
        /// <summary>
        /// A numeric mode code. PaymentModeName is kept separately, and nothing ties the two values
        /// together.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_PaymentMode = 0;
        public int PaymentMode
        {
            get { return m_PaymentMode; }
            set { m_PaymentMode = value; }
        }
        #endregion

        #region string m_PaymentModeName
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_PaymentModeName = string.Empty;
        public string PaymentModeName
        {
            get { return m_PaymentModeName; }
            set { m_PaymentModeName = value; }
        }
        #endregion

        #region string  m_CardOrBankOrVoucherAccountId
        /// <summary>
        /// Card, bank and voucher fields start empty; string.Empty here and "" elsewhere are the
        /// same value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_CardOrBankOrVoucherAccountId = string.Empty;
        public string CardOrBankOrVoucherAccountId
        {
            get { return m_CardOrBankOrVoucherAccountId; }
            set { m_CardOrBankOrVoucherAccountId = value; }
        }
        #endregion

        #region string m_CardOrBankOrVoucherName
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_CardOrBankOrVoucherName = "";
        public string CardOrBankOrVoucherName
        {
            get { return m_CardOrBankOrVoucherName; }
            set { m_CardOrBankOrVoucherName = value; }
        }
        #endregion

        #region string m_NameOnCardOrAccountTitle
        /// <summary>
        /// This field has no access modifier, which in C# makes it private like the others.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string m_NameOnCardOrAccountTitle = "";
        public string NameOnCardOrAccountTitle
        {
            get { return m_NameOnCardOrAccountTitle; }
            set { m_NameOnCardOrAccountTitle = value; }
        }
        #endregion

        #region string m_CardOrAccountNumber
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_CardOrAccountNumber = "";
        public string CardOrAccountNumber
        {
            get { return m_CardOrAccountNumber; }
            set { m_CardOrAccountNumber = value; }
        }
        #endregion

        #region string m_InstrumentNumber
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_InstrumentNumber = "";
        public string InstrumentNumber
        {
            get { return m_InstrumentNumber; }
            set { m_InstrumentNumber = value; }
        }
        #endregion

        #region DateTime? m_InstrumentIssueDate
        /// <summary>
        /// Date fields start as null, meaning not supplied, rather than DateTime.MinValue.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? m_InstrumentIssueDate = null;
        public DateTime? InstrumentIssueDate
        {
            get { return m_InstrumentIssueDate; }
            set { m_InstrumentIssueDate = value; }
        }
        #endregion

        #region DateTime? m_InstrumentExpiryDate
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? m_InstrumentExpiryDate = null;
        public DateTime? InstrumentExpiryDate
        {
            get { return m_InstrumentExpiryDate; }
            set { m_InstrumentExpiryDate = value; }
        }
        #endregion

        #region decimal m_InstrumentAmount
        /// <summary>
        /// The instrument's own amount, held apart from the payment amounts above; it also starts
        /// at 0.00m.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_InstrumentAmount = 0.00m;

        public decimal InstrumentAmount
        {
            get { return m_InstrumentAmount; }
            set { m_InstrumentAmount = value; }
        }
        #endregion

        #region string m_ApprovalNumber
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_ApprovalNumber = "";
        public string ApprovalNumber
        {
            get { return m_ApprovalNumber; }
            set { m_ApprovalNumber = value; }
        }
        #endregion

        #region DateTime? m_ApprovalDateTime
        /// <summary>
        /// Nullable and starts as null, separately from ApprovalNumber, which starts empty.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? m_ApprovalDateTime = null;
        public DateTime? ApprovalDateTime
        {
            get { return m_ApprovalDateTime; }
            set { m_ApprovalDateTime = value; }
        }
        #endregion

        #region string m_ApprovalAuthority
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ApprovalAuthority = "";
        public string ApprovalAuthority
        {
            get { return m_ApprovalAuthority; }
            set { m_ApprovalAuthority = value; }
        }
        #endregion

        #region string m_ReferenceNumber
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ReferenceNumber = "";
        public string ReferenceNumber
        {
            get { return m_ReferenceNumber; }
            set { m_ReferenceNumber = value; }
        }
        #endregion

        #region int m_UserId                
        /// <summary>
        /// Defaults to the id in POSConstants.DefaultUserProfile, so a payment that never had a
        /// user assigned carries that profile id rather than zero.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_UserId = POSConstants.DefaultUserProfile.ProfileIdPK;
        public int UserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }
        #endregion

        #region string m_UserName
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_UserName = "";
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
        #endregion

        #region int m_OfficeId
        /// <summary>
        /// Like UserId, the office default comes from a constant, here POSConstants.DefaultOffice;
        /// the sale desk below uses POSConstants.DefaultSalesDesk.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_OfficeId = POSConstants.DefaultOffice.OfficeIdPK;
        public int OfficeId
        {
            get { return m_OfficeId; }
            set { m_OfficeId = value; }
        }
        #endregion

        #region int m_SaleDeskId
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_SaleDeskId = POSConstants.DefaultSalesDesk.SalesDeskIdPK;
        public int SaleDeskId
        {
            get { return m_SaleDeskId; }
            set { m_SaleDeskId = value; }
        }
        #endregion

        #region string m_Comments
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_Comments = "";
        public string Comments
        {
            get { return m_Comments; }
            set { m_Comments = value; }
        }
        #endregion
        
        #region string m_StartEndOfDayId
        /// <summary>
        /// Empty until a caller assigns an id, as is LedgerIdFK below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_StartEndOfDayId = string.Empty;
        public string StartEndOfDayId
        {
            get { return m_StartEndOfDayId; }
            set { m_StartEndOfDayId = value; }
        }
        #endregion

        #region DateTime? CreatedDate
        /// <summary>
        /// Null until set; the class does not stamp a creation time itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? m_CreatedDate = null;
        public DateTime? CreatedDate
        {
            get { return m_CreatedDate; }
            set { m_CreatedDate = value; }
        }
        #endregion

        #region string m_LedgerIdFK
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_LedgerIdFK = string.Empty;
        public string LedgerIdFK
        {
            get { return m_LedgerIdFK; }
            set { m_LedgerIdFK = value; }
        }
        #endregion

        #region IDisposable Members

        private bool m_Disposed = false;
        /// <summary>
        /// Runs once under the inherited SyncLocker. It nulls PaidToOrReceiptFromId,
        /// PaidToOrReceiptFromName, CardOrBankOrVoucherName, InstrumentNumber and ApprovalNumber
        /// and leaves every other field unchanged. It then marks this level disposed and lets
        /// ViewModelBase clear its language list. After disposal those five getters return null
        /// instead of their empty defaults.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_Disposed == false)
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        if (m_Disposed == false)
                        {
                            if (disposing)
                            {
                                m_PaidToOrReceiptFromId = null;
                                m_PaidToOrReceiptFromName = null;
                                m_CardOrBankOrVoucherName = null;
                                m_InstrumentNumber = null;
                                m_ApprovalNumber = null;
                            }
                        }
                        //Yes is disposed
                        m_Disposed = true;
                    }
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Joins PaymentModeName and SettledAmount with an equals sign. Mode "Cash" with 12.50m
        /// gives "Cash=12.50", and a fresh instance gives "=0.00" because both fields are still at
        /// their defaults.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}={1}", PaymentModeName, SettledAmount);
        }
    }
}
