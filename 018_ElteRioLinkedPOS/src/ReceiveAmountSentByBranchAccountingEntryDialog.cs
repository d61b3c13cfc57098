using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shows an amount a branch sent to the head office. While the deposit is new the head
    /// office approves it, which posts it into the books, or rejects it. OK means the decision
    /// was saved.
    /// </summary>
    public partial class ReceiveAmountSentByBranchAccountingEntryDialog : ThemedForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMHeadOfficeTransactions m_HeadOfficeTransaction = null;
        /// <summary>
        /// Set before the dialog is shown.
        /// </summary>
        public VMHeadOfficeTransactions HeadOfficeTransaction
        {
            get { return m_HeadOfficeTransaction; }
            set { m_HeadOfficeTransaction = value; }
        }

        public ReceiveAmountSentByBranchAccountingEntryDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ReceiveAmountSentByBranchAccountingEntryDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode || m_HeadOfficeTransaction == null) return;

            fldBranch._Value = string.Format("{0} {1}", m_HeadOfficeTransaction.CreatedByOfficeCode, m_HeadOfficeTransaction.CreatedByOfficeName).Trim();
            fldDate._Value = m_HeadOfficeTransaction.CreatedDateTime.ToString(CLocale.DateFormat);
            fldAmount._Value = m_HeadOfficeTransaction.TransactionAmount;
            fldPaymentMode._Value = m_HeadOfficeTransaction.PaymentModeName;
            fldBankName._Value = m_HeadOfficeTransaction.BankName;
            fldAccountNumber._Value = m_HeadOfficeTransaction.AccountNumber;
            fldSentBy._Value = m_HeadOfficeTransaction.CreatedByUser;
            fldSenderComments._Value = m_HeadOfficeTransaction.CreatedByComments;
            fldStatus._Value = m_HeadOfficeTransaction.TransactionStatusName;
            fldComments._Value = m_HeadOfficeTransaction.ApprovedByComments;

            foreach (Control c in new Control[] { fldBranch, fldDate, fldPaymentMode, fldBankName, fldAccountNumber, fldSentBy, fldStatus })
            {
                ((TextBoxField)c)._ReadOnly = true;
            }
            fldAmount._ReadOnly = true;
            fldSenderComments._ReadOnly = true;

            // Only a new deposit can be decided on; any other is shown as it stands.
            bool isNew = m_HeadOfficeTransaction.TransactionStatusIdFK == (int)enTransactionStatus.NEW;
            btnApprove.Enabled = isNew;
            btnReject.Enabled = isNew;
            fldComments._ReadOnly = !isNew;
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            SaveDecision(enTransactionStatus.APPROVED);
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            SaveDecision(enTransactionStatus.REJECTED);
        }

        private void SaveDecision(enTransactionStatus _Status)
        {
            if (m_HeadOfficeTransaction == null) return;

            m_HeadOfficeTransaction.TransactionStatusIdFK = (int)_Status;
            m_HeadOfficeTransaction.ApprovedByComments = fldComments._Value;

            enReturnCode rc = CClientContext.Current.LinkedPOS.ApproveBranchOfficeTransaction(m_HeadOfficeTransaction);
            if (rc != enReturnCode.OK)
            {
                ReturnCodeHandler.Handle(rc);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
