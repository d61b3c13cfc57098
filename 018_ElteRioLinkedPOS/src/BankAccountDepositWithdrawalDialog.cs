/*
 * A modal dialog for entering an amount and optional comments against one bank account. The caller
 * sets AccountPK (and optionally Title) before showing it. On load it looks the account up through
 * the linked POS client and fills the read-only detail fields. Complete accepts only a positive
 * amount, copies Amount and Comments into the dialog's properties and closes with OK. Cancel
 * closes with Cancel and leaves those properties unchanged.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class BankAccountDepositWithdrawalDialog : ThemedForm
    {
        #region Private Fields

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_AccountPK = "";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_Title = "";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enPaymentMode m_PaymentMode = enPaymentMode.Cash;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_Amount = new decimal(0.0);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_Comments = "";

        /// <summary>
        /// Filled by reference from GetBankAccount during Load. It stays null if the lookup fails
        /// or returns no account.
        /// </summary>
        private VMBankAccounts m_SelectedBankAccount = null;

        #endregion

        /// <summary>
        /// Gets or sets the value of AccountPK
        /// </summary>
        public string AccountPK
        {
            get
            {
                return m_AccountPK;
            }
            set
            {
                m_AccountPK = value;
            }
        }

        /// <summary>
        /// Null until Load has found the account for AccountPK, so read it only after the dialog
        /// has been shown.
        /// </summary>
        public VMBankAccounts SelectedBankAccount
        {
            get
            {
                return m_SelectedBankAccount;
            }
        }

        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        public enPaymentMode PaymentMode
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

        /// <summary>
        /// Gets or sets the value of Amount
        /// </summary>
        public decimal Amount
        {
            get
            {
                return m_Amount;
            }
            set
            {
                m_Amount = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of Comments
        /// </summary>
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

        public BankAccountDepositWithdrawalDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void BankAccountDepositWithdrawalDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // A blank or whitespace Title keeps the caption and heading text set up in
            // InitializeComponent.
            if (!String.IsNullOrWhiteSpace(this.Title))
            {
                this.Text = this.Title;
                lblHeading.Text = this.Title;
            }

            enReturnCode returnCode = 0;
            // Only enReturnCode.Success fills the fields. Any other code leaves the account
            // details blank without a message, and an amount can still be entered and completed.
            if((returnCode = CClientContext.Current.LinkedPOS.GetBankAccount(this.AccountPK, ref m_SelectedBankAccount)) == enReturnCode.Success)
            {
                if (m_SelectedBankAccount != null)
                {
                    fldAccountNumber._Value = m_SelectedBankAccount.AccountNumber;
                    fldIBAN._Value = m_SelectedBankAccount.IBAN;
                    fldAccountTitle._Value = m_SelectedBankAccount.AccountTitle;
                    fldBankName._Value = m_SelectedBankAccount.BankName;
                    fldBranchName._Value = m_SelectedBankAccount.BranchName;
                    fldAddress._Value = m_SelectedBankAccount.BranchAddress;
                    fldCity._Value = m_SelectedBankAccount.City;
                }
            }
        }

        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);

            // Puts the cursor in the amount field the first time the dialog appears, so typing can
            // start at once.
            fldAmount.Focus();
        }

        private void fldAmount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            // Keeps Complete enabled only while the amount is above zero. For example, 0 disables
            // it and 0.05 enables it.
            btnComplete.Enabled = fldAmount._Value > 0;
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            // Checked again here because the button state depends on value-change events. A value
            // of 0 shows the error, with zero formatted to the locale's amount decimals, and the
            // dialog stays open.
            if (fldAmount._Value <= decimal.Zero)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."), fldAmount._LabelDisplayText, CFormatHelper.FormatNumber(decimal.Zero, CLocale.DigitsAfterDecimalInAmount)));
                return;
            }

            // Amount and Comments are copied only on this path, so callers should read them only
            // after an OK result.
            m_Amount = fldAmount._Value;
            m_Comments = fldComments._Value;

            // Setting DialogResult on a modally shown form closes it and returns this value to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
