/*
 * Loads one ledger entry by LedgerEntryId when the form opens, shows its details read-only, and
 * lets the user change only the comments. The loaded entry in m_LedgerEntry is shared by the
 * handlers: Print turns it into a receipt or payment voucher, and Save writes the edited comments
 * back through the LinkedPOS service. A successful save returns OK, and Cancel returns Cancel as
 * the dialog result.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class CustomerLedgerEntryDetails : ThemedForm
    {
        /// <summary>
        /// Filled through the ref argument during Load and read by the Print and Save handlers. If
        /// the lookup leaves it null, the fields keep their designer defaults.
        /// </summary>
        private VMLedgerGeneral m_LedgerEntry;
        private string m_LedgerEntryId = "";

        /// <summary>
        /// Must be set before the form is shown, because Load uses it as the lookup key.
        /// </summary>
        public string LedgerEntryId { get => m_LedgerEntryId; set => m_LedgerEntryId = value; }
        public VMLedgerGeneral LedgerEntry => m_LedgerEntry;

        public CustomerLedgerEntryDetails()
        {
            InitializeComponent();
        }

        private void CustomerLedgerEntryDetails_Load(object sender, EventArgs e)
        {
            // Keeps the designer from calling the service when it opens the form.
            if (DesignMode)
                return;

            CClientContext.Current.LinkedPOS.GetLedgerEntryDetails(LedgerEntryId, ref m_LedgerEntry);
            if (m_LedgerEntry != null)
            {
                fldCustomer._Value = m_LedgerEntry.AccountName;
                fldEntrySourceType._Value = m_LedgerEntry.LedgerGeneralSourceTypeName;
                fldDescription._Value = m_LedgerEntry.EntryDescription;

                fldEntryDate._Value = m_LedgerEntry.CreatedDate;
                // Showing the larger of the two columns displays whichever side is filled, for
                // example Credit 0 and Debit 150.00 shows 150.00.
                fldAmount._Value = Math.Max(m_LedgerEntry.Credit, m_LedgerEntry.Debit);
                fldComments._Value = m_LedgerEntry.Comments;

                // Printing is allowed only for entries whose source type id is 0.
                btnPrint.Enabled = m_LedgerEntry.LedgerGeneralSourceTypeIdFK == 0;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Credit is checked first, so an entry with both sides positive prints a receipt
            // voucher. An entry with neither side positive prints nothing, and a null PaymentMode
            // is sent as 0.
            if (m_LedgerEntry.Credit > 0)
            {
                VMPaymentInfo info = new VMPaymentInfo()
                {
                    PaidToOrReceiptFromId = m_LedgerEntry.AccountIdFK,
                    PaidToOrReceiptFromAccountNumber = m_LedgerEntry.AccountNumber,
                    PaidToOrReceiptFromName = m_LedgerEntry.AccountName,
                    SettledAmount = m_LedgerEntry.Credit,

                    PaymentMode = (int)(m_LedgerEntry.PaymentMode ?? 0),
                    CreatedDate = m_LedgerEntry.CreatedDate,
                    UserName = m_LedgerEntry.CreatedByName
                };

                CReportManagerEx.PrintPaymentReceivedVoucher(info, CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher"),
                                                                                enPaymentReceiptMode.RECEIVED, this);
            }
            else if (m_LedgerEntry.Debit > 0)
            {
                VMPaymentInfo info = new VMPaymentInfo()
                {
                    PaidToOrReceiptFromId = m_LedgerEntry.AccountIdFK,
                    PaidToOrReceiptFromAccountNumber = m_LedgerEntry.AccountNumber,
                    PaidToOrReceiptFromName = m_LedgerEntry.AccountName,
                    SettledAmount = m_LedgerEntry.Debit,

                    PaymentMode = (int)(m_LedgerEntry.PaymentMode ?? 0),
                    CreatedDate = m_LedgerEntry.CreatedDate,
                    UserName = m_LedgerEntry.CreatedByName
                };

                CReportManagerEx.PrintPaymentReceivedVoucher(info, CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"),
                                                                                enPaymentReceiptMode.PAYMENT, this);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // This check runs before the null-entry check, so empty comments are reported even
            // when no entry was loaded. The label text fills both {0} slots of the message.
            if (string.IsNullOrWhiteSpace(fldComments._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldComments._LabelDisplayText), null);
                fldComments.Focus();
                return;
            }
            if (m_LedgerEntry == null)
                return;
            // Only the comments are changed, and the whole loaded entry is then sent back to be
            // saved.
            m_LedgerEntry.Comments = fldComments._Value;
            enReturnCode eFuncRet = CClientContext.Current.LinkedPOS.SaveUpdateLedgerEntry(m_LedgerEntry);

            if (eFuncRet == enReturnCode.SUCCESS)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                string sMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, eFuncRet];
                // If the mapped message is the generic unknown-error text, the localized text for
                // the code name is shown without that fallback. Otherwise the mapped text serves
                // as the fallback.
                if (string.Compare(sMsg, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(eFuncRet.ToString()), null);
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(eFuncRet.ToString(), sMsg), null);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting the result closes a form that was shown with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
