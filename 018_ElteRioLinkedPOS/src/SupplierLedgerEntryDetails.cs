/*
 * Shows one supplier ledger entry in read-only fields and lets the user edit only its comments,
 * save them back, or print a voucher for it. On load the form fetches the entry by LedgerEntryId
 * through the client context and fills the fields. It then enables or disables Print and Save from
 * the entry's source type and the user's permissions. Save writes the comment into the fetched
 * entry and sends the whole entry back; on success the form ends with OK.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class SupplierLedgerEntryDetails : ThemedForm
    {
        /// <summary>
        /// Must be set before the form loads, because the load handler passes it to the fetch.
        /// </summary>
        private string m_LedgerEntryId = "";
        public string LedgerEntryId
        {
            get { return m_LedgerEntryId; }
            set { m_LedgerEntryId = value; }
        }
        /// <summary>
        /// Filled by the load handler through a ref argument. When it stays null, both Print and
        /// Save are disabled, so the click handlers below never see a null entry.
        /// </summary>
        private VMLedgerGeneral m_LedgerEntry;
        public VMLedgerGeneral LedgerEntry
        {
            get { return m_LedgerEntry; }
        }

        public SupplierLedgerEntryDetails()
        {
            InitializeComponent();
        }

        private void SupplierLedgerEntryDetails_Load(object sender, EventArgs e)
        {
            // Skip the data fetch when the form is hosted in the designer.
            if (DesignMode)
                return;

            CClientContext.Current.LinkedPOS.GetLedgerEntryDetails(LedgerEntryId, ref m_LedgerEntry);
            if (m_LedgerEntry != null)
            {
                fldSupplier._Value = m_LedgerEntry.AccountName;
                fldEntrySourceType._Value = m_LedgerEntry.LedgerGeneralSourceTypeName;
                fldDescription._Value = m_LedgerEntry.EntryDescription;
                fldEntryDate._Value = m_LedgerEntry.CreatedDate;
                // Shows whichever side is larger. For example, Credit 150 and Debit 0 shows 150.
                fldAmount._Value = Math.Max(m_LedgerEntry.Credit, m_LedgerEntry.Debit);
                fldComments._Value = m_LedgerEntry.Comments;

                // Printing is enabled only for entries whose source type id is 0.
                btnPrint.Enabled = m_LedgerEntry.LedgerGeneralSourceTypeIdFK == 0;
            }
            else
            {
                btnPrint.Enabled = false;
                btnSave.Enabled = false;
            }

            // This runs after the entry checks, so it can disable Save even for a loaded entry.
            // Save stays enabled only if this three-permission check returns Success.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_LEDGER.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_MAKE_PAYMENT_TO_SUPPPLIER.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_RECIEVE_PAYMENT_FROM_SUPPPLIER.PermissionIdPK) != enReturnCode.Success)
            {
                btnSave.Enabled = false;
            }            
        }

        /// <summary>
        /// Credit is tested first, so an entry with both sides above zero prints a receipt for the
        /// credit. If neither side is above zero, nothing prints. A null PaymentMode is sent as 0.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if(m_LedgerEntry.Credit > 0)
            {
                VMPaymentInfo paymentInfo = new VMPaymentInfo()
                {
                    PaidToOrReceiptFromId = m_LedgerEntry.AccountIdFK,
                    PaidToOrReceiptFromAccountNumber = m_LedgerEntry.AccountNumber,
                    PaidToOrReceiptFromName = m_LedgerEntry.AccountName,

                    SettledAmount = m_LedgerEntry.Credit,
                    PaymentMode = m_LedgerEntry.PaymentMode ?? 0,

                    CreatedDate = m_LedgerEntry.CreatedDate,
                    UserName = m_LedgerEntry.CreatedByName
                };

                CReportManagerEx.PrintPaymentReceivedVoucher(paymentInfo, CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher"), enPaymentReceiptMode.RECEIPT, this);
            }
            else if(m_LedgerEntry.Debit > 0)
            {
                VMPaymentInfo paymentInfo = new VMPaymentInfo()
                {
                    PaidToOrReceiptFromId = m_LedgerEntry.AccountIdFK,
                    PaidToOrReceiptFromAccountNumber = m_LedgerEntry.AccountNumber,
                    PaidToOrReceiptFromName = m_LedgerEntry.AccountName,

                    SettledAmount = m_LedgerEntry.Debit,
                    PaymentMode = m_LedgerEntry.PaymentMode ?? 0,

                    CreatedDate = m_LedgerEntry.CreatedDate,
                    UserName = m_LedgerEntry.CreatedByName
                };

                CReportManagerEx.PrintPaymentReceivedVoucher(paymentInfo, CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"), enPaymentReceiptMode.PAYMENT, this);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Comments are required here. Blank or whitespace-only text shows the localized
            // empty-field error, focuses the field again and saves nothing.
            if (String.IsNullOrWhiteSpace(fldComments._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldComments._LabelDisplayText), null);
                fldComments.Focus();
                return;
            }

            // Writes into the object fetched at load, so the LedgerEntry property holds the edited
            // comment even when the save fails.
            m_LedgerEntry.Comments = fldComments._Value;

            enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveUpdateLedgerEntry(m_LedgerEntry);
            if (retCode == enReturnCode.Success)
            {
                // Setting DialogResult closes the form when it is shown modally.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The message map gives language-specific text for the return code. When it
                // returns the generic unknown-error text, the locale lookup by code name is used
                // with no fallback. Otherwise the map's message becomes the fallback.
                string retMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];              
                if (String.Compare(retMessage, "Unknown error occurred.", true) == 0)
                    Msg.Err(CLocale.GetTextByName(retCode.ToString()), null);
                else
                    Msg.Err(CLocale.GetTextByName(retCode.ToString(), retMessage), null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
