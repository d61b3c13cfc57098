/*
 * Collects a payment mode, amount, optional bank account and comments for sending cash to head
 * office, or shows an existing head-office transaction read-only. On load it fills the
 * payment-mode list with two entries. It then either copies an existing transaction's values
 * (looking up its bank account by id) and locks the fields, or shows the caller-set PaymentMode,
 * Amount and Comments. Callers must set HeadOfficeTransaction or those properties before showing
 * the dialog, because Load reads them once. Complete validates the input, may ask which offices to
 * use, copies the field values back into the properties and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS {
    public partial class SendAmountToHeadOfficeAccountingEntryDialog : ThemedForm {

        #region Private Fields
        /// <summary>
        /// When set before the form loads, switches the dialog into view-only mode for this
        /// transaction.
        /// </summary>
        private VMHeadOfficeTransactions m_HeadOfficeTransaction;
        /// <summary>
        /// Set only by the account lookup in the browse handler; the view-only path fills the
        /// account fields from a local lookup and leaves this null.
        /// </summary>
        private VMBankAccounts m_SelectedBankAccount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Title = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enPaymentMode m_PaymentMode = enPaymentMode.CASH_DEPOSIT_IN_BANK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Amount = 0.0M;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Comments = "";
        /// <summary>
        /// Starts empty and is only replaced when Complete passes its checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<int> m_SelectedOffices = new List<int>();
        #endregion



        #region To Be Serialized Properties
        public VMHeadOfficeTransactions HeadOfficeTransaction {
            get { return m_HeadOfficeTransaction; }
            set { m_HeadOfficeTransaction = value; }
        }

        /// <summary>
        /// Null unless the user picked an account through the browse field and confirmed the lookup
        /// dialog.
        /// </summary>
        public VMBankAccounts SelectedBankAccount {
            get { return m_SelectedBankAccount; }
        }

        public string Title {
            get { return m_Title; }
            set { m_Title = value; }
        }

        public enPaymentMode PaymentMode {
            get { return m_PaymentMode; }
            set { m_PaymentMode = value; }
        }

        public decimal Amount {
            get { return m_Amount; }
            set { m_Amount = value; }
        }

        public string Comments {
            get { return m_Comments; }
            set { m_Comments = value; }
        }

        /// <summary>
        /// Meaningful only after Complete: it holds either the current user's offices or the subset
        /// chosen in SelectOfficesDialog.
        /// </summary>
        public List<int> SelectedOffices {
            get { return m_SelectedOffices; }
        }



        #endregion

        #region Constructors
        public SendAmountToHeadOfficeAccountingEntryDialog() {
            CLocale.SetLayout( this );

            InitializeComponent();
        } 
        #endregion

        #region Form Events

        /// <summary>
        /// Returning in design mode keeps the designer from running locale and client-context
        /// calls.
        /// </summary>
        private void AccountingEntryDialog_Load( object sender, EventArgs e ) {
            if( this.DesignMode ) {
                return;
            }

            //Fill drop down.
            CListBoxInt32Item _CashItem = new CListBoxInt32Item();
            // The CASH entry looks up its text by the enum name, while the bank-deposit entry uses
            // an explicit key plus a default text.
            _CashItem.Text = CLocale.GetTextByName( enPaymentMode.CASH.ToString() );
            _CashItem.Value = (int)enPaymentMode.CASH;
            fldPaymentMode.AddItem( _CashItem );

            CListBoxInt32Item _CashDepositInBankItem = new CListBoxInt32Item();
            _CashDepositInBankItem.Text = CLocale.GetTextByName( "CASHDEPOSITINBANK", "Cash Deposit In Bank" );
            _CashDepositInBankItem.Value = (int)enPaymentMode.CASH_DEPOSIT_IN_BANK;
            fldPaymentMode.AddItem( _CashDepositInBankItem );



            if ( m_HeadOfficeTransaction != null ) {
                VMBankAccounts _VMBankAccounts = null;

                // The bank account is looked up only when the transaction carries a non-blank id;
                // otherwise the account fields stay empty.
                if (!String.IsNullOrWhiteSpace(HeadOfficeTransaction.BankAccountIdFK))
                {
                    CClientContext.Current.LinkedPOS.GetBankAccount(HeadOfficeTransaction.BankAccountIdFK, ref _VMBankAccounts);
                }

                fldPaymentMode._SelectedValue = m_HeadOfficeTransaction.PaymentModeIdFK;
                fldAmount._Value = m_HeadOfficeTransaction.TransactionAmount;

                if (_VMBankAccounts != null)
                {
                        fldAccountNumber._Value = _VMBankAccounts.AccountNumber;
                        fldIBAN._Value = _VMBankAccounts.IBAN;
                        fldAccountTitle._Value = _VMBankAccounts.AccountTitle;

                        fldBankName._Value = _VMBankAccounts.BankName;

                        fldBranchName._Value = _VMBankAccounts.BranchName;

                        fldAddress._Value = _VMBankAccounts.BranchAddress;
                        fldCity._Value = _VMBankAccounts.City;
                }

               


                fldComments._Value = m_HeadOfficeTransaction.CreatedByComments;

                // Locking the inputs and disabling Complete means an existing transaction can only
                // be viewed and then cancelled.
                fldPaymentMode._ReadOnly = true;
                fldAmount._ReadOnly = true;
                fldAccountNumber._ReadOnly = true;
                fldComments._ReadOnly = true;


                btnComplete.Enabled = false;
            } else {

                fldPaymentMode._SelectedValue = (int)PaymentMode;
                fldAmount._Value = Amount;
                fldComments._Value = Comments;

                // With the default Amount of 0, Complete starts disabled until
                // fldAmount__OnValueChanged sees a value above 0.
                btnComplete.Enabled = ( fldAmount._Value > 0 );
            }

        }


        /// <summary>
        /// Focus is set here rather than in Load because a control cannot take focus before the
        /// form is visible.
        /// </summary>
        protected override void OnVisibleFirstTime( EventArgs e ) {
            base.OnVisibleFirstTime( e );

            fldAmount.Focus();
        }
        #endregion

        #region UI Methods
        /// <summary>
        /// The account browse is disabled for CASH and enabled for every other mode; account fields
        /// filled earlier are not cleared.
        /// </summary>
        private void fldPaymentMode__OnSelectedItemChanged( ComboBoxField _Field, object _Item ) {
            if( fldPaymentMode._SelectedValue == (int)enPaymentMode.CASH ) {
                fldAccountNumber.Enabled = false;
            } else {
                fldAccountNumber.Enabled = true;
            }
        }

        /// <summary>
        /// Only an OK result replaces m_SelectedBankAccount and the shown account details;
        /// cancelling keeps the previous choice.
        /// </summary>
        private void fldAccountNumber__OnBrowseClick( BrowseField _Field ) {
            using( var _Dialog = new HeadOfficeBankAccountLookupDialog() )
            {
                if ( _Dialog.ShowDialog( this ) == DialogResult.OK )
                {
                    m_SelectedBankAccount = _Dialog.SelectedBankAccount;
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
        private void fldAmount__OnValueChanged( object _NumericBox, decimal _NewValue ) {
            btnComplete.Enabled = ( fldAmount._Value > 0 );
        }

        /// <summary>
        /// The amount is checked again here, apart from the button state; e.g. an amount of 0 shows
        /// an error quoting 0 formatted with the locale's amount decimals.
        /// </summary>
        private void btnComplete_Click( object sender, EventArgs e ) {
            if( fldAmount._Value <= 0 ) {
                Msg.Err( string.Format( CLocale.GetTextByName( "ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}." ), fldAmount._LabelDisplayText, CFormatHelper.FormatNumber( 0.0M, CLocale.DigitsAfterDecimalInAmount ) ) );

                return;
            }

            // An account number is required only for CASH_DEPOSIT_IN_BANK, so a CASH entry
            // completes without one.
            if (fldPaymentMode._SelectedValue == (int)enPaymentMode.CASH_DEPOSIT_IN_BANK
                &&
                string.IsNullOrWhiteSpace(fldAccountNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldAccountNumber._LabelDisplayText));

                return;
            }

            m_SelectedOffices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
            // A user with one office or none uses that list as is; with more, cancelling the
            // office choice leaves this dialog open and the properties unchanged.
            if (m_SelectedOffices.Count > 1)
            {
                using (var _Dlg = new SelectOfficesDialog()) {
                    if (_Dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    m_SelectedOffices = new List<int>(_Dlg.SelectedOffices);
                }
                
            }                                

            // The properties are written only after every check passes, so a caller that gets
            // Cancel still reads the values it set.
            m_PaymentMode = (enPaymentMode)fldPaymentMode._SelectedValue;
            m_Amount = fldAmount._Value;
            m_Comments = fldComments._Value;

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click( object sender, EventArgs e ) {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
