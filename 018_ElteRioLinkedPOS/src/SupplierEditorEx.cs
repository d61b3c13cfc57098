/*
 * Edits one supplier account through a themed form. Load fills the pick lists from the client
 * cache. In add mode it then builds a new VMAccounts and proposes an account number; in any other
 * mode it reloads the account the caller supplied and copies its fields into the controls. Save
 * checks a fixed list of fields in order, asks for target offices when the user has more than one,
 * copies every control back into the same view model and hands it to SaveUpdateSupplier. The
 * return code then picks an error message and a field to focus, or, on success, raises OnOKDialog
 * and closes. Callers set ObjectMode, and in modify mode SupplierAccount with its AccountIdPK,
 * before the form loads, because Load reads that key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Properties;
using CValidator = ElteRio.LinkedPOS.Common.CValidator;

namespace ElteRio.LinkedPOS
{
    public partial class SupplierEditorEx : ThemedForm
    {              
        /// <summary>
        /// Raised only in btnSave_Click, after SaveUpdateSupplier returns Success and just before
        /// Close.
        /// </summary>
        public event OKDialog OnOKDialog;
        /// <summary>
        /// Raised only by the Close button; closing the window any other way does not raise it.
        /// </summary>
        public event CancelDialog OnCancelDialog;

        /// <summary>
        /// Becomes true on the first SelectedIndexChanged of the tab control, whichever tab is
        /// chosen, so the payment method is reapplied at most once per form.
        /// </summary>
        private bool bPaymentTabVisited;
        
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private string m_SupplierAccountId = "";
    
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private enObjectMode m_ObjectMode;

        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private VMAccounts m_SupplierAccount;

        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private enAccountType m_AccountType = enAccountType.Supplier;

        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        public string SupplierAccountId
        {
            get { return m_SupplierAccountId; }
            set { m_SupplierAccountId = value; }
        }

        /// <summary>
        /// In modify mode this object must carry AccountIdPK before Load runs, because GetAccount
        /// is called with that key.
        /// </summary>
        public VMAccounts SupplierAccount
        {
            get { return m_SupplierAccount; }

            set { m_SupplierAccount = value; }
        }

        public enAccountType AccountType
        {
            get { return m_AccountType; }
            set { m_AccountType = value; }
        }
        /// <summary>
        /// CLocale.SetLayout runs before InitializeComponent. The counter then gives 28 fields
        /// TabIndex values 0 to 27 in the order header, General, Tax, Address, Bank, Payment.
        /// WinForms orders TabIndex only among controls with the same parent, so this sets the
        /// relative order inside each panel. Fields not listed keep their designer values.
        /// </summary>
        public SupplierEditorEx()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            int nTabCount = 0;
            fldSupplierAccountNumber.TabIndex = nTabCount++;
            fldSupplierName.TabIndex = nTabCount++;
            fldContactPersonName.TabIndex = nTabCount++;
            fldContactPersonMobile.TabIndex = nTabCount++;
            fldPhone.TabIndex = nTabCount++;
            fldOfficeNumber.TabIndex = nTabCount++;
            fldFax.TabIndex = nTabCount++;
            fldEmail.TabIndex = nTabCount++;
            cboStatus.TabIndex = nTabCount++;
            fldIdentityDocumentnNumber.TabIndex = nTabCount++;
            fldNTN.TabIndex = nTabCount++;
            fldSTRN.TabIndex = nTabCount++;
            fldWithholdingTax.TabIndex = nTabCount++;
            cboTaxStatus.TabIndex = nTabCount++;
            fldAddress.TabIndex = nTabCount++;
            fldCity.TabIndex = nTabCount++;
            fldDistrict.TabIndex = nTabCount++;
            fldStatesOrProvince.TabIndex = nTabCount++;
            fldZipCode.TabIndex = nTabCount++;
            cboCountry.TabIndex = nTabCount++;
            fldBankAccountTitle.TabIndex = nTabCount++;
            fldBranchCode.TabIndex = nTabCount++;
            fldBranchAddress.TabIndex = nTabCount++;
            fldPaymentPeriod.TabIndex = nTabCount++;
            cboPaymentRecevingMethod.TabIndex = nTabCount++;
            fldPaymentReceivingPersonName.TabIndex = nTabCount++;
            fldPaymentReceivingPersonCNIC.TabIndex = nTabCount++;
            fldOrderReceiveingReferenceTool.TabIndex = nTabCount++;

            

           
        }

        /// <summary>
        /// Returns at once in the designer so that design-time rendering never touches
        /// CClientContext.
        /// </summary>
        private void SupplierEditorDialog_Load( object sender, EventArgs e )
        {
            if( DesignMode ) return;

           

           // The same account-status cache list feeds both the status and the tax status combo, so
           // both offer identical values.
           foreach ( VMCacheIntItem x in CClientContext.Current.LinkedPOS.Cache.AccountStatuses )
           {
                cboStatus.AddItem( new CListBoxInt32Item() { Text = x.Txt, Value = x.Val, Tag = x } );
                cboTaxStatus.AddItem(new CListBoxInt32Item() { Text = x.Txt, Value = x.Val, Tag = x });
            }

            foreach (VMCacheStrItem x in CClientContext.Current.LinkedPOS.Cache.Countries)
            {
                cboCountry.AddItem(new CListBoxStringItem() { Text = x.Txt, Value = x.Val, Tag = x });
            }

            // The payment method list is built here from two enum members, Cheque and
            // OnlineTransfer. Each text is localized by the enum name, with English as the
            // fallback.
            cboPaymentRecevingMethod.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentReceivingMethod.Cheque.ToString(), "Cheque"), Value = (Int32)enPaymentReceivingMethod.Cheque, Tag = new VMCacheIntItem() { Txt = CLocale.GetTextByName(enPaymentReceivingMethod.Cheque.ToString(), "Cheque"), Val = (Int32)enPaymentReceivingMethod.Cheque } });
            cboPaymentRecevingMethod.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentReceivingMethod.OnlineTransfer.ToString(),"Online Transfer"), Value = (Int32)enPaymentReceivingMethod.OnlineTransfer, Tag = new VMCacheIntItem() { Txt = CLocale.GetTextByName(enPaymentReceivingMethod.OnlineTransfer.ToString(), "Online Transfer"), Val = (Int32)enPaymentReceivingMethod.OnlineTransfer } });
            
           
            // Add mode: new titles, Ledger disabled because no saved account exists yet, and a
            // fresh view model flagged for adding.
            if (ObjectMode == enObjectMode.DataModeAdd )
            {
                Text = CLocale.GetTextByName("NEW_SUPPLIER", "NEW SUPPLIER");
                lblHeading.Text = CLocale.GetTextByName("NEW_SUPPLIER", "NEW SUPPLIER");
                btnLedger.Enabled = false;

                m_SupplierAccount = new VMAccounts();
                m_SupplierAccount.Action = enAction.Add;
                m_SupplierAccount.AccountTypeIdFK = (Int32)enAccountType.Supplier;

                // Status value 1 and the licence country are the preselected defaults for a new
                // supplier.
                cboStatus._SelectedValue = 1;
                cboCountry._SelectedValue = CLicenseInfo.INSTANCE.CountryISO;

                m_SupplierAccount.Action = enAction.Add;

                int nLastSupplierAccountNumber = 0;
                // The next number is the stored maximum plus one. For example, with 41 stored the
                // result is 42, padded to five digits as "S00042". If the counter call fails, the
                // field stays empty and Save will stop on the empty account number.
                if (CClientContext.Current.LinkedPOS.GetMaxCounter((int)ElteRio.LinkedPOS.AppContext.enCounter.SupplierAccountRegistrationNumber, ref nLastSupplierAccountNumber) == enReturnCode.Success)
                {
                    nLastSupplierAccountNumber++;
                    String strLastSupplierAccountNo = String.Format("S{0}", nLastSupplierAccountNumber.ToString().PadLeft(5,'0'));

                    if ( !string.IsNullOrWhiteSpace( CRuntimeSettings.SupplierAccountNumberPrefix ) )
                    {
                        // A configured prefix follows the "S" and takes width from the padding.
                        // For example, prefix "AB" gives PadLeft(3) and "SAB042" for 42. PadLeft
                        // never truncates, so 123456 gives "SAB123456".
                        strLastSupplierAccountNo = String.Format("S{0}{1}", CRuntimeSettings.SupplierAccountNumberPrefix, nLastSupplierAccountNumber.ToString().PadLeft( 5 - CRuntimeSettings.SupplierAccountNumberPrefix.Length, '0' ) );
                    }

                    fldSupplierAccountNumber._Value = strLastSupplierAccountNo;
                }
            }
            else
            {
                lblHeading.Text = CLocale.GetTextByName("MODIFY_SUPPLIER", "Modify Supplier");
                this.Text = CLocale.GetTextByName("MODIFY_SUPPLIER", "Modify Supplier");
                // In modify mode the account number is shown but cannot be edited.
                fldSupplierAccountNumber._ReadOnly = true;
                btnLedger.Enabled = true;

                // Reloads the full record by the caller's AccountIdPK into the same field, then
                // marks it for update.
                CClientContext.Current.LinkedPOS.GetAccount( m_SupplierAccount.AccountIdPK, ref m_SupplierAccount );
                m_SupplierAccount.Action = enAction.Update;
                
                m_SupplierAccountId = m_SupplierAccount.AccountIdPK;
                fldSupplierAccountNumber._Value = m_SupplierAccount.AccountNumber;
                fldSupplierName._Value = m_SupplierAccount.AccountName;
                fldIdentityDocumentnNumber._Value = m_SupplierAccount.IdentityNumber;
                fldPhone._Value = m_SupplierAccount.Phone;
                fldFax._Value = m_SupplierAccount.Fax;
                fldContactPersonName._Value = m_SupplierAccount.ContactPersonName;
                fldContactPersonMobile._Value = m_SupplierAccount.Mobile;
                fldEmail._Value = m_SupplierAccount.Email;
                fldEmail2._Value = m_SupplierAccount.Email2;
                // A null credit limit is shown as 0.
                fldCreditLimit._Value = m_SupplierAccount.CreditLimit.HasValue ? m_SupplierAccount.CreditLimit.Value : 0.0M;

                cboStatus._SelectedValue = m_SupplierAccount.AccountStatusIdFK;
               
                fldAddress._Value = m_SupplierAccount.PostalAddress;
                fldCity._Value = m_SupplierAccount.City;
                fldDistrict._Value = m_SupplierAccount.District;
                fldStatesOrProvince._Value = m_SupplierAccount.StateOrProvince;
                cboCountry._SelectedValue = m_SupplierAccount.CountryISOFK;
                fldZipCode._Value = m_SupplierAccount.ZipCode;
                fldPicture._ImageData = m_SupplierAccount.Photograph;
                fldComment._Value = m_SupplierAccount.Comments;

                fldDistrict._Value = m_SupplierAccount.District;
                // This second assignment overwrites the Mobile value set above, so
                // ContactPersonMobile is what the field shows. District is likewise assigned twice
                // with the same value.
                fldContactPersonMobile._Value = m_SupplierAccount.ContactPersonMobile;
                fldOfficeNumber._Value = m_SupplierAccount.OfficeNumber;
                fldNTN._Value = m_SupplierAccount.TINNumber;
                fldSTRN._Value = m_SupplierAccount.SaleTaxNumber;
                fldWithholdingTax._Value = m_SupplierAccount.WithHoldingTax;
                

                // The tax status is applied only when present and non-negative; otherwise the
                // combo keeps its designer value of int.MinValue.
                if (m_SupplierAccount.TaxStatus.HasValue)
                {
                    if (m_SupplierAccount.TaxStatus.Value >= 0)
                    {
                        cboTaxStatus._SelectedValue = m_SupplierAccount.TaxStatus.Value;
                    }
                }

                fldBankAccountTitle._Value = m_SupplierAccount.BankAccountTitle;
                fldBankAccountNumber._Value = m_SupplierAccount.BankAccountNumber;
                fldIBAN._Value = m_SupplierAccount.IBAN;
                fldBankName._Value = m_SupplierAccount.BankName;
                fldBranchCode._Value = m_SupplierAccount.BranchCode;
                fldBranchAddress._Value = m_SupplierAccount.BranchAddress;

                fldPaymentPeriod._Value = m_SupplierAccount.PaymentPeriod;
                // The same present and non-negative rule applies to the payment receiving method.
                if (m_SupplierAccount.PaymentReceivingMethod.HasValue)
                {
                    if (m_SupplierAccount.PaymentReceivingMethod.Value >= 0)
                    {
                        cboPaymentRecevingMethod._SelectedValue = m_SupplierAccount.PaymentReceivingMethod.Value;
                    }
                }
                fldPaymentReceivingPersonName._Value = m_SupplierAccount.PaymentReceivingPersonName;
                fldPaymentReceivingPersonCNIC._Value = m_SupplierAccount.PaymentReceivingPersonNIC;
                fldOrderReceiveingReferenceTool._Value = m_SupplierAccount.OrderReceivingReferenceTool;

                // The walk-in supplier is matched by key, ignoring case, and cannot be saved from
                // this form.
                if (String.Compare(m_SupplierAccount.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, true) == 0)
                {
                    btnSave.Enabled = false;
                }
            }

            // Runs for both modes, so a user who lacks the permissions checked here never gets
            // Ledger enabled, even when editing.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new UInt16[] { 0, 46 }) != enReturnCode.Success)
            {
                btnLedger.Enabled = false;
            }

            // Initial focus goes to the supplier name, since the account number is either
            // generated or read-only.
            ActiveControl = fldSupplierName;
        }

        /// <summary>
        /// On the first tab change only, copies the stored payment receiving method into its combo
        /// again, with the same non-negative check as Load. In add mode the new model has no value,
        /// so nothing changes.
        /// </summary>
        private void ctrlDetailsWrapper_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( !bPaymentTabVisited )
            {
                bPaymentTabVisited = true;

                if (m_SupplierAccount.PaymentReceivingMethod.HasValue)
                {
                    if (m_SupplierAccount.PaymentReceivingMethod.Value >= 0)
                    {
                        cboPaymentRecevingMethod._SelectedValue = m_SupplierAccount.PaymentReceivingMethod.Value;
                    }
                }
            }
            
        }

        /// <summary>
        /// The permission is checked again at click time, so the dialog is refused even if the
        /// button was reached while enabled.
        /// </summary>
        private void btnLedger_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new UInt16[] { 0, 46 }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.InvalidPermissions.ToString(), Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InvalidPermissions]), null);
                return;
            }

            using ( SupplierLedgerDialog dlg = new SupplierLedgerDialog() )
            {
                // Passes the held account's key, number and name to the ledger dialog. When no
                // account is held it passes the empty GUID string and blank texts.
                dlg.SupplierAccountPK = m_SupplierAccount != null ? m_SupplierAccount.AccountIdPK : Guid.Empty.ToString();
                dlg.SupplierAccountNumber = m_SupplierAccount != null ? m_SupplierAccount.AccountNumber : "";
                dlg.SupplierName = m_SupplierAccount != null ? m_SupplierAccount.AccountName : "";

                dlg.ShowDialog( this );
            }
        }

        /// <summary>
        /// Prints the held view model, which changes only on load and save. Edits not yet saved are
        /// therefore not in the report.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (m_SupplierAccount != null)
            {
                CReportManagerEx.SupplierProfile(m_SupplierAccount, FindForm());
            }
        }

        /// <summary>
        /// The checks run in a fixed order and the first failure shows a message and returns.
        /// Nothing is copied into the model and nothing is saved until every check passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldSupplierAccountNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldSupplierAccountNumber._LabelDisplayText), null);
                fldSupplierAccountNumber.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldSupplierName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldSupplierName._LabelDisplayText), null);
                fldSupplierName.Focus();
                return;
            }

            // At least one of phone and email is required. Either one alone is enough.
            if (string.IsNullOrWhiteSpace(fldPhone._Value) && string.IsNullOrWhiteSpace(fldEmail._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldPhone._LabelDisplayText + " AND " + fldEmail._LabelDisplayText), null);
                fldPhone.Focus();
                return;
            }

            // The length is counted after Trim. For example, " 12345 " has 5 characters and is
            // rejected, while "1234567" passes.
            if (!string.IsNullOrWhiteSpace(fldPhone._Value) && fldPhone._Value.Trim().Length < 7)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_LENGTH_MUST_BE_GT_N_CHARS", "{0} length must be greater than {1} or more characters."), fldPhone._LabelDisplayText, 7), null);
                fldPhone.Focus();
                return;
            }

            // The email is validated only when filled. The ordering email below follows the same
            // rule, and the contact mobile gets the same 7-character trimmed check as the phone.
            if (!string.IsNullOrWhiteSpace(fldEmail._Value) && CValidator.IsValidEmail(fldEmail._Value) != enReturnCode.Success)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), fldEmail._LabelDisplayText), null);
                fldEmail.Focus();
                return;
            }            

            if (!string.IsNullOrWhiteSpace(fldEmail2._Value) && CValidator.IsValidEmail(fldEmail2._Value) != enReturnCode.Success)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), fldEmail2._LabelDisplayText), null);
                fldEmail2.Focus();
                return;
            }

            if (!string.IsNullOrWhiteSpace(fldContactPersonMobile._Value) && fldContactPersonMobile._Value.Trim().Length < 7)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_LENGTH_MUST_BE_GT_N_CHARS", "{0} length must be greater than {1} or more characters."), fldContactPersonMobile._LabelDisplayText, 7), null);
                fldContactPersonMobile.Focus();
                return;
            }

            // A negative value means nothing is selected, matching the designer default of
            // int.MinValue. The status and country errors do not move focus.
            if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboStatus._LabelDisplayText), null);
                return;
            }

            if (string.IsNullOrWhiteSpace(cboCountry._SelectedValue))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboCountry._LabelDisplayText), null);
                return;
            }

            List<Int32> arrOfficeList = null;

            // With more than one office the user picks the targets, and cancelling that dialog
            // aborts the save before any field is written. With one office or none, the user's own
            // office list is passed.
            if ( CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1 )
            {
                using (SelectOfficesDialog dlg = new SelectOfficesDialog())
                {
                    if ( dlg.ShowDialog( this ) != DialogResult.OK )
                    {
                        return;
                    }

                    arrOfficeList = new List<Int32>(dlg.SelectedOffices);
                }
                        
            }
            else
            {
                arrOfficeList = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
            }

            // From here every control is copied into the held model, including the Action that
            // Load set to Add or Update.
            m_SupplierAccount.AccountNumber = fldSupplierAccountNumber._Value;
            m_SupplierAccount.AccountName = fldSupplierName._Value;
            m_SupplierAccount.IdentityNumber = fldIdentityDocumentnNumber._Value;
            m_SupplierAccount.Phone = fldPhone._Value;
            m_SupplierAccount.Fax = fldFax._Value;
            m_SupplierAccount.ContactPersonName = fldContactPersonName._Value;
            m_SupplierAccount.Email = fldEmail._Value;
            m_SupplierAccount.Email2 = fldEmail2._Value;
            m_SupplierAccount.CreditLimit = fldCreditLimit._Value;

            m_SupplierAccount.AccountStatusIdFK = cboStatus._SelectedValue;
            
            
            m_SupplierAccount.PostalAddress = fldAddress._Value;
            m_SupplierAccount.City = fldCity._Value;
            m_SupplierAccount.District = fldDistrict._Value;
            m_SupplierAccount.StateOrProvince = fldStatesOrProvince._Value;
            m_SupplierAccount.CountryISOFK = cboCountry._SelectedValue;
            m_SupplierAccount.AccountStatusIdFK = cboStatus._SelectedValue;
            m_SupplierAccount.ZipCode = fldZipCode._Value;
            // The account type comes from the AccountType property, not from the Supplier value
            // set in Load.
            m_SupplierAccount.AccountTypeIdFK = (Int32)m_AccountType;

            m_SupplierAccount.ContactPersonMobile = fldContactPersonMobile._Value;
            m_SupplierAccount.OfficeNumber = fldOfficeNumber._Value;
            m_SupplierAccount.TINNumber = fldNTN._Value;
            m_SupplierAccount.SaleTaxNumber = fldSTRN._Value;
            m_SupplierAccount.WithHoldingTax = fldWithholdingTax._Value;
            
            // Both combos store their current selected value as-is, so an unselected combo passes
            // its initial value of int.MinValue.
            m_SupplierAccount.TaxStatus = cboTaxStatus._SelectedValue;

            m_SupplierAccount.BankAccountTitle = fldBankAccountTitle._Value;
            m_SupplierAccount.BankAccountNumber = fldBankAccountNumber._Value;
            m_SupplierAccount.IBAN = fldIBAN._Value;
            m_SupplierAccount.BankName = fldBankName._Value;
            m_SupplierAccount.BranchCode = fldBranchCode._Value;
            m_SupplierAccount.BranchAddress = fldBranchAddress._Value;
            m_SupplierAccount.PaymentPeriod = fldPaymentPeriod._Value;
            m_SupplierAccount.PaymentReceivingMethod = cboPaymentRecevingMethod._SelectedValue;
            m_SupplierAccount.PaymentReceivingPersonName = fldPaymentReceivingPersonName._Value;
            m_SupplierAccount.PaymentReceivingPersonNIC = fldPaymentReceivingPersonCNIC._Value;
            m_SupplierAccount.OrderReceivingReferenceTool = fldOrderReceiveingReferenceTool._Value;

            // The owning office is always the user's current office, whatever the office list
            // passed to the save call contains.
            m_SupplierAccount.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;


            // With no image loaded, the bundled blank image is stored instead of the previous
            // photo.
            if ( fldPicture._HasImage)
            {
                m_SupplierAccount.Photograph = fldPicture._ImageData;
            }
            else
            {
                m_SupplierAccount.Photograph = CTypeHelper.FromImage( Resources.blank );
            }

            m_SupplierAccount.Comments = fldComment._Value;
            m_SupplierAccount.LangauageISO = CClientContext.Current.CurrentLanguage.LanguageISO2;

            // One call serves both add and update. Its return code alone decides what happens
            // next.
            enReturnCode nsrRetCode = CClientContext.Current.LinkedPOS.SaveUpdateSupplier( m_SupplierAccount, arrOfficeList );

            String strErrorMessage = "";
            
            switch (nsrRetCode)
            {
                // For duplicate number or data, the text comes from MsgMap for the current
                // language. If MsgMap returns its generic "Unknown error occurred." text, the
                // message is looked up by the code name alone; otherwise that text is the lookup
                // default. Focus goes to the account number.
                case enReturnCode.SupplierAccountDuplicateData:
                case enReturnCode.SupplierAccountDuplicateNumber:
                    strErrorMessage = Exceptions.MsgMap.INST[ CClientContext.Current.CurrentLanguage.LanguageISO2, nsrRetCode ];

                    if (String.Compare(strErrorMessage, "Unknown error occurred.", true) == 0)
                        Msg.Err( CLocale.GetTextByName( nsrRetCode.ToString() ) );
                    else
                        Msg.Err( CLocale.GetTextByName( nsrRetCode.ToString(), strErrorMessage ) );

                    fldSupplierAccountNumber.Focus();
                    break;
                // A duplicate phone or email moves focus to the email field in both cases.
                case enReturnCode.SupplierAccountPhoneDuplicate:
                case enReturnCode.SupplierAccountEmailDuplicate:
                    strErrorMessage = Exceptions.MsgMap.INST[ CClientContext.Current.CurrentLanguage.LanguageISO2, nsrRetCode ];

                    if (String.Compare(strErrorMessage, "Unknown error occurred.", true) == 0)
                        Msg.Err(CLocale.GetTextByName(nsrRetCode.ToString()));
                    else
                        Msg.Err(CLocale.GetTextByName(nsrRetCode.ToString(), strErrorMessage));
                    
                    fldEmail.Focus();
                    break;
                // A duplicate name uses the same message lookup and focuses the supplier name.
                case enReturnCode.SupplierNameDuplicate:
                    strErrorMessage = Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, nsrRetCode];

                    if (String.Compare(strErrorMessage, "Unknown error occurred.", true) == 0)
                        Msg.Err(CLocale.GetTextByName(nsrRetCode.ToString()));
                    else
                        Msg.Err(CLocale.GetTextByName(nsrRetCode.ToString(), strErrorMessage));

                    fldSupplierName.Focus();
                    break;
                // Only on success is the caller notified and the form closed. Every other result
                // leaves the form open with the entered values for correction.
                case enReturnCode.Success:
                    if (OnOKDialog != null)
                        OnOKDialog();
                    Close();
                    break;
                // Any other return code shows a generic localized save error naming the supplier.
                default:
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("SUPPLIER", "Supplier")), null);
                    break;
            }
            
        }
     
        /// <summary>
        /// Raises OnCancelDialog, then closes without checking for unsaved edits.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if( OnCancelDialog != null ) OnCancelDialog();
            Close();
        }
    }
}
