/*
 * Lets a user create or edit one customer account record held in a VMAccounts object. On Load the
 * form fills its combo boxes from the client cache. It then prepares the account: for a new one it
 * is either prefilled from a supplied account or created fresh with a generated account number,
 * and for an existing one it is reloaded by its key and copied into the controls. Save checks the
 * fields in a fixed order, asks which offices to save for when the user has more than one, and
 * writes the control values back into the same account object before calling SaveUpdateCustomer.
 * Callers set ObjectMode and CustomersAccount before the form loads, because Load reads both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using CValidator = ElteRio.LinkedPOS.Common.CValidator;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Modal customer editor. It raises OnOKDialog only after a successful save and OnCancelDialog
    /// only from the Close button.
    /// </summary>
    public class CustomerEditor : ThemedForm
    {
        /// <summary>
        /// Raised just before the form closes, and only when SaveUpdateCustomer returns SUCCESS.
        /// </summary>
        public event OKDialog OnOKDialog;
        /// <summary>
        /// Raised only by btnClose_Click, never by a failed or aborted save.
        /// </summary>
        public event CancelDialog OnCancelDialog;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode = enObjectMode.ADD;
        /// <summary>
        /// Load treats ADD as the new-customer path and every other value as the modify path.
        /// </summary>
        public enObjectMode ObjectMode { get { return m_ObjectMode; } set { m_ObjectMode = value; } }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CustomerAccountId = "";
        /// <summary>
        /// In the modify path Load overwrites this with the reloaded account's key. The ledger form
        /// receives it as CustomerAccountPK.
        /// </summary>
        public string CustomerAccountId { get { return m_CustomerAccountId; } set { m_CustomerAccountId = value; } }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private VMAccounts m_CustomerAccount = null;
        /// <summary>
        /// In ADD mode a non-null value prefills the fields, and this same object is stamped and
        /// later saved. In modify mode its AccountIdPK is read to reload the record, so it must be
        /// set before Load runs.
        /// </summary>
        public VMAccounts CustomersAccount { get { return m_CustomerAccount; } set { m_CustomerAccount = value; } }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enAccountType m_AccountType = enAccountType.CUSTOMER;

        /// <summary>
        /// Written into AccountTypeIdFK on every save. It is never read from the loaded account.
        /// </summary>
        public enAccountType AccountType { get { return m_AccountType; } set { m_AccountType = value; } }

        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.TextBoxField fldCustomerAccountNumber;
        private ElteRio.Windows.TextBoxField fldCustomerName;
        private ElteRio.Windows.PanelEx pnlPicture;
        private ElteRio.Windows.ImageControl fldPicture;
        private ElteRio.Windows.TextBoxField fldIdentityDocumentnNumber;
        private ElteRio.Windows.ComboBoxInt32ValueField cboIdentityDocumentType;
        private ElteRio.Windows.MultilineField fldAddress;
        private ElteRio.Windows.TextBoxField fldCity;
        private ElteRio.Windows.TextBoxField fldStatesOrProvince;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnLedger;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.TextBoxField fldZipCode;
        private ElteRio.Windows.ComboBoxStringValueField cboCountry;
        private ElteRio.Windows.ComboBoxInt32ValueField cboGender;
        private ElteRio.Windows.ComboBoxInt32ValueField cboBadge;
        private ElteRio.Windows.ComboBoxInt32ValueField cboStatus;
        private ElteRio.Windows.MultilineField fldComment;
        private ElteRio.Windows.PanelEx pnlLeft;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.Separator separator15;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblClientArea;
        private ElteRio.Windows.TableLayoutPanelEx tblRight;
        private ElteRio.Windows.ButtonEx btnPrintCard;
        private ElteRio.Windows.TextBoxField fldNTN;
        private ElteRio.Windows.TextBoxField fldSTRN;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabAddress;
        private System.Windows.Forms.TabPage tabComments;
        private ElteRio.Windows.TableLayoutPanelEx tblTabAddress;
        private ElteRio.Windows.PanelEx pnlTabAddressLeft;
        private ElteRio.Windows.PanelEx pnlTabAddressRight;
        private System.Windows.Forms.TabPage tabGeneral;
        private ElteRio.Windows.TableLayoutPanelEx tblTabGeneral;
        private ElteRio.Windows.PanelEx pnlTabGeneralRight;
        private ElteRio.Windows.PanelEx pnlRight;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.PanelEx pnlTabGeneralLeft;
        private ElteRio.Windows.TextBoxField fldEmail;
        private ElteRio.Windows.Separator separator10;
        private ElteRio.Windows.TextBoxField fldMobile;
        private ElteRio.Windows.Separator separator9;
        private ElteRio.Windows.TextBoxField fldPhone;
        private ElteRio.Windows.Separator separator11;
        private ElteRio.Windows.NumericField fldCreditLimit;
        private ElteRio.Windows.Separator separator12;
        private ElteRio.Windows.NumericField fldRewardPoints;
        private ElteRio.Windows.Separator separator13;
        private ElteRio.Windows.NumericField fldRewardAmount;

        public CustomerEditor()
        {
            // The form's layout is set through CLocale before InitializeComponent creates the
            // controls.
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        /// <summary>
        /// Populates the lookups first so the _SelectedValue assignments below can match cached
        /// values. It then branches on ObjectMode and finally applies the permission check to the
        /// ledger button.
        /// </summary>
        private void CustomerEditor_Load(object sender, EventArgs e)
        {
            // Returns at design time, so the designer never reaches CClientContext or its cache.
            if (this.DesignMode == true)
            {
                return;
            }

            foreach (VMCacheIntItem oItem in CClientContext.Current.LinkedPOS.Cache.Genders)
            {
                cboGender.AddItem(new CListBoxInt32Item() { Text = oItem.Txt, Value = oItem.Val, Tag = oItem });
            }

            // This is only a provisional default. Both branches below assign gender again.
            cboGender._SelectedValue = 1;

            foreach (VMCacheIntItem oItem in CClientContext.Current.LinkedPOS.Cache.AccountStatuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item() { Text = oItem.Txt, Value = oItem.Val, Tag = oItem });
            }

            foreach (VMCacheStrItem oItem in CClientContext.Current.LinkedPOS.Cache.Countries)
            {
                cboCountry.AddItem(new CListBoxStringItem() { Text = oItem.Txt, Value = oItem.Val, Tag = oItem });
            }

            foreach (VMCacheIntItem oItem in CClientContext.Current.LinkedPOS.Cache.Badges)
            {
                cboBadge.AddItem(new CListBoxInt32Item() { Text = oItem.Txt, Value = oItem.Val, Tag = oItem });
            }

            foreach (VMCacheIntItem oItem in CClientContext.Current.LinkedPOS.Cache.IdentityTypes)
            {
                cboIdentityDocumentType.AddItem(new CListBoxInt32Item() { Text = oItem.Txt, Value = oItem.Val, Tag = oItem });
            }
            

            if (this.ObjectMode == enObjectMode.ADD)
            {
                this.Text = CLocale.GetTextByName("NEW_CUSTOMER", "New Customer");
                lblHeading.Text = CLocale.GetTextByName("NEW_CUSTOMER", "New Customer");
                btnLedger.Enabled = false;

                // Badge 0 is the default for any new customer. A prefilled account can replace it
                // a few lines down.
                cboBadge._SelectedValue = 0;

                // Setting Default Country
                cboCountry._SelectedValue = CLicenseInfo.INSTANCE.CountryISO;

                // Prefilling keeps the ADD path, so btnLedger stays disabled and the account
                // number remains editable. The supplied object is also stamped with the current
                // office, user and time.
                if (m_CustomerAccount != null)
                {
                    fldCustomerAccountNumber._Value = m_CustomerAccount.AccountNumber;
                    fldCreditLimit._Value = m_CustomerAccount.CreditLimit != null ? m_CustomerAccount.CreditLimit.Value : 0.0M;
                    fldCustomerName._Value = m_CustomerAccount.AccountName;
                    cboGender._SelectedValue = m_CustomerAccount.GenderIdFK;
                    cboIdentityDocumentType._SelectedValue = m_CustomerAccount.IdentityTypeIdFK;
                    fldIdentityDocumentnNumber._Value = m_CustomerAccount.IdentityNumber;
                    fldPhone._Value = m_CustomerAccount.Phone;
                    fldMobile._Value = m_CustomerAccount.Mobile;
                    fldEmail._Value = m_CustomerAccount.Email;
                    cboStatus._SelectedValue = m_CustomerAccount.AccountStatusIdFK;
                    fldAddress._Value = m_CustomerAccount.PostalAddress;
                    fldCity._Value = m_CustomerAccount.City;
                    fldStatesOrProvince._Value = m_CustomerAccount.StateOrProvince;
                    cboCountry._SelectedValue = m_CustomerAccount.CountryISOFK;
                    cboBadge._SelectedValue = m_CustomerAccount.BadgeIdFK;
                    fldZipCode._Value = m_CustomerAccount.ZipCode;
                    fldNTN._Value = m_CustomerAccount.TINNumber;
                    fldSTRN._Value = m_CustomerAccount.SaleTaxNumber;

                    decimal dtRewardPoints = m_CustomerAccount.BalanceLoyaltyPoints != null ? m_CustomerAccount.BalanceLoyaltyPoints.Value : 0.0M;

                    fldRewardPoints._Value = dtRewardPoints;
                    // Reward amount is points divided by ConvertRewardNumberOfPoints, times
                    // ConvertRewardPointsToAmount. For example, 250 points with settings 100 and 5
                    // gives 250 / 100 * 5 = 12.5. A zero divisor setting raises
                    // DivideByZeroException for decimal division.
                    fldRewardAmount._Value = dtRewardPoints / CRuntimeSettings.ConvertRewardNumberOfPoints * CRuntimeSettings.ConvertRewardPointsToAmount;
                    fldPicture._ImageData = m_CustomerAccount.Photograph;
                    fldComment._Value = m_CustomerAccount.Comments;
                    m_CustomerAccount.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    m_CustomerAccount.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    m_CustomerAccount.ModifiedDate = CDT.GetCurrentDateTime();
                }
                else
                {
                    // A fresh account is marked ADD so SaveUpdateCustomer inserts rather than
                    // updates.
                    m_CustomerAccount = new VMAccounts();
                    m_CustomerAccount.Action = enAction.ADD;
                    
                    cboGender._SelectedValue = 1;
                    cboStatus._SelectedValue = 1;
                    cboIdentityDocumentType._SelectedValue = 0;

                    if (CLicenseInfo.INSTANCE.Edition == enEdition.ONLINE)
                    {
                        // Online edition number is "C", then OfficeId padded to 3 digits, then the
                        // Stopwatch timestamp padded to 15 digits. For example, office 7 and
                        // timestamp 123456789 give "C007000000123456789". Longer values are not
                        // truncated, only padded.
                        fldCustomerAccountNumber._Value = String.Format("C{0:000}{1:000000000000000}", CAppConfig.OfficeId, Stopwatch.GetTimestamp());
                    }
                    else
                    {
						int iCounter = 0;

                        // Other editions take the current max registration counter plus one,
                        // padded to 8 digits. For example, a max of 41 gives "C00000042". Nothing
                        // is stored here. If the lookup fails, the field stays empty and Save
                        // rejects it.
                        if (CClientContext.Current.LinkedPOS.GetMaxCounter((int)ElteRio.LinkedPOS.AppContext.enCounter.AccountRegistrationNo, ref iCounter) == enReturnCode.SUCCESS)
                        {
							iCounter++;
							fldCustomerAccountNumber._Value = String.Format("C{0}", iCounter.ToString().PadLeft(8, '0'));
                        }
                    }
                }
            }
            else
            {
                // Modify path. The account number is locked and the ledger is offered, subject to
                // the permission check at the end of Load.
                lblHeading.Text = CLocale.GetTextByName("MODIFY_CUSTOMER", "Modify Customer");
                this.Text = CLocale.GetTextByName("MODIFY_CUSTOMER", "Modify Customer");
                fldCustomerAccountNumber._ReadOnly = true;

                btnLedger.Enabled = true;

                // Replaces m_CustomerAccount with the stored record looked up by the
                // caller-supplied key. A null result falls through to disabling Save.
                CClientContext.Current.LinkedPOS.GetAccount(m_CustomerAccount.AccountIdPK, ref m_CustomerAccount);

                if (m_CustomerAccount != null)
                {
                    // Marks the reloaded object so the later SaveUpdateCustomer call updates
                    // instead of inserting.
                    m_CustomerAccount.Action = enAction.MODIFY;

                    m_CustomerAccountId = m_CustomerAccount.AccountIdPK;
                    fldCustomerAccountNumber._Value = m_CustomerAccount.AccountNumber;
                    fldCreditLimit._Value = m_CustomerAccount.CreditLimit != null ? m_CustomerAccount.CreditLimit.Value : 0.0M;
                    fldCustomerName._Value = m_CustomerAccount.AccountName;
                    cboGender._SelectedValue = m_CustomerAccount.GenderIdFK;
                    cboIdentityDocumentType._SelectedValue = m_CustomerAccount.IdentityTypeIdFK;
                    fldIdentityDocumentnNumber._Value = m_CustomerAccount.IdentityNumber;
                    fldPhone._Value = m_CustomerAccount.Phone;
                    fldMobile._Value = m_CustomerAccount.Mobile;
                    fldEmail._Value = m_CustomerAccount.Email;
                    cboStatus._SelectedValue = m_CustomerAccount.AccountStatusIdFK;
                    fldAddress._Value = m_CustomerAccount.PostalAddress;
                    fldCity._Value = m_CustomerAccount.City;
                    fldStatesOrProvince._Value = m_CustomerAccount.StateOrProvince;
                    cboCountry._SelectedValue = m_CustomerAccount.CountryISOFK;
                    fldZipCode._Value = m_CustomerAccount.ZipCode;
                    fldNTN._Value = m_CustomerAccount.TINNumber;
                    fldSTRN._Value = m_CustomerAccount.SaleTaxNumber;
                    fldPicture._ImageData = m_CustomerAccount.Photograph;
                    fldComment._Value = m_CustomerAccount.Comments;
                    cboBadge._SelectedValue = m_CustomerAccount.BadgeIdFK;
                    fldRewardPoints._Value = m_CustomerAccount.BalanceLoyaltyPoints != null ? m_CustomerAccount.BalanceLoyaltyPoints.Value : 0.0M;
                    // Unlike the ADD prefill, the amount here is the stored BalanceLoyaltyAmount
                    // rather than being recomputed from points.
                    fldRewardAmount._Value = m_CustomerAccount.BalanceLoyaltyAmount != null ? m_CustomerAccount.BalanceLoyaltyAmount.Value : 0.0M;

                    // The built-in walk-in customer can be viewed but not saved. The key
                    // comparison ignores case.
                    if (String.Compare(m_CustomerAccount.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
                    {
                        btnSave.Enabled = false;
                    }
                }
                else
                {
                    // Without a loaded account there is nothing to update, so Save is disabled.
                    btnSave.Enabled = false;
                }
            }
            
            // Runs after both branches, so it can override the btnLedger.Enabled = true above. The
            // user needs at least one of the two permissions.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_CUSTOMER_PROFILE.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_CUSTOMER_LEDGER.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                btnLedger.Enabled = false;
            }

            this.ActiveControl = fldCustomerName;
        }

        /// <summary>
        /// Checks the permission again at click time. It then opens the ledger modally with the
        /// current key, number and name, and the using block disposes it on return.
        /// </summary>
        private void btnLedger_Click(object sender, EventArgs e)
        {
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_CUSTOMER_PROFILE.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_CUSTOMER_LEDGER.PermissionIdPK)
					!= enReturnCode.SUCCESS)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ACCESS_DENIED]));
				return;
			}

            using (CustomerLedger oForm = new CustomerLedger())
            {
                oForm.CustomerAccountPK = m_CustomerAccountId;
                oForm.CustomerAccountNumber = fldCustomerAccountNumber._Value;
                oForm.CustomerName = fldCustomerName._Value;
                oForm.ShowDialog(this);
            }
        }

        private void btnPrintCard_Click(object sender, EventArgs e)
        {
            // Prints with whatever badge, name and number the fields show now, even if they have
            // not been saved.
            CReportManagerEx.PrintMembershipCard(cboBadge._SelectedValue, fldCustomerName._Value, fldCustomerAccountNumber._Value);
        }

        /// <summary>
        /// Checks run in a fixed order. The first failure shows a localized message, focuses its
        /// field and returns before anything is written to the account.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
			if (String.IsNullOrWhiteSpace(fldCustomerAccountNumber._Value))
			{
				Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCustomerAccountNumber._LabelDisplayText));
				fldCustomerAccountNumber.Focus();
				return;
			}
            if (String.IsNullOrWhiteSpace(fldCustomerName._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCustomerName._LabelDisplayText));
                fldCustomerName.Focus();
                return;
            }
            // The combo boxes start at int.MinValue, so any negative value counts as nothing
            // selected.
            if (cboGender._SelectedValue < 0)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboGender._LabelDisplayText));
                cboGender.Focus();
                return;
            }

            // At least one of mobile or email is required. Either one alone is enough.
            if (String.IsNullOrWhiteSpace(fldMobile._Value) && String.IsNullOrWhiteSpace(fldEmail._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), 
                    fldMobile._LabelDisplayText + " AND " + fldEmail._LabelDisplayText));
                fldEmail.Focus();
                return;
            }

            if (!String.IsNullOrWhiteSpace(fldMobile._Value))
            {
                // The length is measured after trimming. For example, " 123456 " trims to 6
                // characters and is rejected, while "1234567" passes.
                if (fldMobile._Value.Trim().Length < 7)
                {
                    Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_LENGTH_MUST_BE_GT_N_CHARS", "{0} length must be greater than {1} or more characters."), fldMobile._LabelDisplayText, 7));
                    fldMobile.Focus();
                    return;
                }
            }

            if (!String.IsNullOrWhiteSpace(fldEmail._Value))
            {
                if (CValidator.IsValidEmail(fldEmail._Value) != enReturnCode.SUCCESS)
                {
                    Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), fldEmail._LabelDisplayText));
                    fldEmail.Focus();
                    return;
                }
            }

            if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboStatus._LabelDisplayText));
                cboStatus.Focus();
                return;
            }
            if (String.IsNullOrWhiteSpace(cboCountry._SelectedValue))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboCountry._LabelDisplayText));
                cboCountry.Focus();
                return;
            }

            // With more than one office the user picks the targets, and cancelling the dialog
            // aborts the save with no change to the account. With one office or fewer, the user's
            // own Offices list is passed.
            List<int> oSelectedOffices = null;
            

            if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
            {
                using (SelectOfficesDialog oDlg = new SelectOfficesDialog())
                {
                    if (oDlg.ShowDialog(this) == DialogResult.OK)
                        oSelectedOffices = new List<int>(oDlg.SelectedOffices);
                    else
                        return;
                }
            }
            else
            {
                oSelectedOffices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
            }
            

            // Writes into the object loaded or created in Load. In the ADD prefill case that is
            // the caller's own object.
            m_CustomerAccount.AccountNumber = fldCustomerAccountNumber._Value;
            m_CustomerAccount.AccountName = fldCustomerName._Value;
            // Convert.ToByte throws OverflowException for values above 255. The earlier check only
            // rejects negative values.
            m_CustomerAccount.GenderIdFK = (int)Convert.ToByte(cboGender._SelectedValue);
            m_CustomerAccount.IdentityTypeIdFK = cboIdentityDocumentType._SelectedValue;
            m_CustomerAccount.IdentityNumber = fldIdentityDocumentnNumber._Value;
            m_CustomerAccount.Phone = fldPhone._Value;
            m_CustomerAccount.Mobile = fldMobile._Value;
            m_CustomerAccount.Email = fldEmail._Value;
            m_CustomerAccount.AccountStatusIdFK = cboStatus._SelectedValue;
            m_CustomerAccount.PostalAddress = fldAddress._Value;
            m_CustomerAccount.City = fldCity._Value;
            m_CustomerAccount.StateOrProvince = fldStatesOrProvince._Value;
            m_CustomerAccount.CountryISOFK = cboCountry._SelectedValue;
            m_CustomerAccount.AccountStatusIdFK = cboStatus._SelectedValue;
            m_CustomerAccount.ZipCode = fldZipCode._Value;
            m_CustomerAccount.TINNumber = fldNTN._Value;
            m_CustomerAccount.SaleTaxNumber = fldSTRN._Value;
            m_CustomerAccount.BadgeIdFK = (byte)cboBadge._SelectedValue;
            m_CustomerAccount.AccountTypeIdFK = (int)AccountType;
            m_CustomerAccount.CreditLimit = fldCreditLimit._Value;
            m_CustomerAccount.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

            // Without a picture, a blank resource image is stored instead of leaving Photograph
            // unset.
            if (fldPicture._HasImage == true)
            {
                m_CustomerAccount.Photograph = fldPicture._ImageData;
            }
            else
            {
                m_CustomerAccount.Photograph = Properties.Resources.blank.FromImage();
            }

            m_CustomerAccount.Comments = fldComment._Value;
			m_CustomerAccount.LangauageISO = CClientContext.Current.CurrentLanguage.LanguageISO2;

			// The first attempt disallows duplicate emails. On ERR_DUPLICATE_EMAIL_ADDRESS the
			// user may confirm a second call that allows them. If the user declines, the duplicate
			// code reaches the email case below.
			enReturnCode iReturn = CClientContext.Current.LinkedPOS.SaveUpdateCustomer(m_CustomerAccount, oSelectedOffices, false);

			if (iReturn == enReturnCode.ERR_DUPLICATE_EMAIL_ADDRESS)
			{
				if (Msg.Question(CLocale.GetTextByName("QSTN_EMAIL_EXISTS_ALLOW_DUPLICATE", "Email address already exists. Do you want to continue?")) == DialogResult.Yes)
				{
					iReturn = CClientContext.Current.LinkedPOS.SaveUpdateCustomer(m_CustomerAccount, oSelectedOffices, true);
				}
			}

			// Each error case gets text from MsgMap. When the map yields its generic unknown-error
			// text, the localization key is looked up with no fallback. The field tied to the
			// error is then focused and the form stays open.
			switch (iReturn)
			{
				case enReturnCode.ERR_DUPLICATE_ACCOUNT_NUMBER:
				case enReturnCode.ERR_NULL_OR_EMPTY_ACCOUNT_NUMBER:
					{
						String sMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, iReturn];

						if (String.Compare(sMessage, "Unknown error occurred.", true) == 0)
						{
							Msg.Err(CLocale.GetTextByName(iReturn.ToString()));
						}
						else
						{
							Msg.Err(CLocale.GetTextByName(iReturn.ToString(), sMessage));
						}
						fldCustomerAccountNumber.Focus();
						return;
					}
				case enReturnCode.ERR_DUPLICATE_EMAIL_ADDRESS:
				case enReturnCode.ERR_INVALID_EMAIL_ADDRESS:
					{
						String sMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, iReturn];

						if (String.Compare(sMessage, "Unknown error occurred.", true) == 0)
						{
							Msg.Err(CLocale.GetTextByName(iReturn.ToString()));
						}
						else
						{
							Msg.Err(CLocale.GetTextByName(iReturn.ToString(), sMessage));
						}
						fldEmail.Focus();
						return;
					}
				case enReturnCode.ERR_NULL_OR_EMPTY_NAME:
					{
						String sMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, iReturn];

						if (String.Compare(sMessage, "Unknown error occurred.", true) == 0)
						{
							Msg.Err(CLocale.GetTextByName(iReturn.ToString()));
						}
						else
						{
							Msg.Err(CLocale.GetTextByName(iReturn.ToString(), sMessage));
						}
						fldCustomerName.Focus();
						return;
					}
				// The only path that closes the form after a save.
				case enReturnCode.SUCCESS:
					{
						if (OnOKDialog != null)
						{
							OnOKDialog();
						}

						this.Close();

						return;
					}
			}

			// Any return code not handled above gets a generic save-failed message, and the form
			// stays open for another attempt.
			Msg.Err(String.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("CUSTOMER", "Customer")));
        }

        /// <summary>
        /// Fires OnCancelDialog before closing. Edits already copied into the account object are
        /// not undone.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (OnCancelDialog != null)
            {
                OnCancelDialog();
            }

            this.Close();
        }

        /// <summary>
        /// Disposes the designer container, which owns the TableLayoutPanelEx instances built with
        /// this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. tblMain stacks the heading (28 px), the two-column client area,
        /// the three-page tab control (265 px) and the button row (40 px). Fields docked Top are
        /// added in reverse order, so the last one added sits at the top. The Load handler and
        /// button Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fldComment = new ElteRio.Windows.MultilineField();
            this.fldZipCode = new ElteRio.Windows.TextBoxField();
            this.cboCountry = new ElteRio.Windows.ComboBoxStringValueField();
            this.fldStatesOrProvince = new ElteRio.Windows.TextBoxField();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.fldIdentityDocumentnNumber = new ElteRio.Windows.TextBoxField();
            this.cboIdentityDocumentType = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.pnlPicture = new ElteRio.Windows.PanelEx();
            this.fldPicture = new ElteRio.Windows.ImageControl();
            this.cboBadge = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.cboGender = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.fldCustomerName = new ElteRio.Windows.TextBoxField();
            this.fldCustomerAccountNumber = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnPrintCard = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnLedger = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblClientArea = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.separator5 = new ElteRio.Windows.Separator();
            this.separator7 = new ElteRio.Windows.Separator();
            this.separator3 = new ElteRio.Windows.Separator();
            this.separator1 = new ElteRio.Windows.Separator();
            this.tblRight = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.separator4 = new ElteRio.Windows.Separator();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tblTabGeneral = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTabGeneralLeft = new ElteRio.Windows.PanelEx();
            this.fldCreditLimit = new ElteRio.Windows.NumericField();
            this.separator12 = new ElteRio.Windows.Separator();
            this.fldEmail = new ElteRio.Windows.TextBoxField();
            this.separator10 = new ElteRio.Windows.Separator();
            this.fldMobile = new ElteRio.Windows.TextBoxField();
            this.separator9 = new ElteRio.Windows.Separator();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.pnlTabGeneralRight = new ElteRio.Windows.PanelEx();
            this.fldRewardAmount = new ElteRio.Windows.NumericField();
            this.separator13 = new ElteRio.Windows.Separator();
            this.fldRewardPoints = new ElteRio.Windows.NumericField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.fldSTRN = new ElteRio.Windows.TextBoxField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldNTN = new ElteRio.Windows.TextBoxField();
            this.tabAddress = new System.Windows.Forms.TabPage();
            this.tblTabAddress = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTabAddressLeft = new ElteRio.Windows.PanelEx();
            this.separator15 = new ElteRio.Windows.Separator();
            this.pnlTabAddressRight = new ElteRio.Windows.PanelEx();
            this.separator6 = new ElteRio.Windows.Separator();
            this.separator2 = new ElteRio.Windows.Separator();
            this.tabComments = new System.Windows.Forms.TabPage();
            this.pnlPicture.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tblClientArea.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.tblRight.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tblTabGeneral.SuspendLayout();
            this.pnlTabGeneralLeft.SuspendLayout();
            this.pnlTabGeneralRight.SuspendLayout();
            this.tabAddress.SuspendLayout();
            this.tblTabAddress.SuspendLayout();
            this.pnlTabAddressLeft.SuspendLayout();
            this.pnlTabAddressRight.SuspendLayout();
            this.tabComments.SuspendLayout();
            this.SuspendLayout();
            // 
            // fldComment
            // 
            this.fldComment._AllowedCahracters = "";
            this.fldComment._LabelText = "COMMENTS";
            this.fldComment._LineCount = 7;
            this.fldComment._Mandatory = false;
            this.fldComment._NotAllowedCahracters = "";
            this.fldComment._ReadOnly = false;
            this.fldComment._Value = "";
            this.fldComment._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldComment._ValueMaxLength = 255;
            this.fldComment._ValueMinLength = 0;
            this.fldComment._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldComment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldComment.Location = new System.Drawing.Point(3, 3);
            this.fldComment.Margin = new System.Windows.Forms.Padding(0);
            this.fldComment.Name = "fldComment";
            this.fldComment.Size = new System.Drawing.Size(638, 194);
            this.fldComment.TabIndex = 0;
            this.fldComment.TextAfterChange = "";
            // 
            // fldZipCode
            // 
            this.fldZipCode._AllowedCahracters = "";
            this.fldZipCode._BorderBottom = false;
            this.fldZipCode._LabelText = "ZIP_POSTAL_CODE";
            this.fldZipCode._Mandatory = false;
            this.fldZipCode._NotAllowedCahracters = "";
            this.fldZipCode._ReadOnly = false;
            this.fldZipCode._Value = "";
            this.fldZipCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldZipCode._ValueMaxLength = 50;
            this.fldZipCode._ValueMinLength = 0;
            this.fldZipCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldZipCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldZipCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldZipCode.IsInputTranslateable = true;
            this.fldZipCode.Location = new System.Drawing.Point(6, 6);
            this.fldZipCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldZipCode.Name = "fldZipCode";
            this.fldZipCode.Size = new System.Drawing.Size(301, 46);
            this.fldZipCode.TabIndex = 3;
            // 
            // cboCountry
            // 
            this.cboCountry._AllowNewValues = false;
            this.cboCountry._LabelText = "COUNTRY";
            this.cboCountry._Mandatory = true;
            this.cboCountry._ReadOnly = false;
            this.cboCountry._SelectedIndex = -1;
            this.cboCountry._SelectedText = "";
            this.cboCountry._SelectedValue = "";
            this.cboCountry._Sorted = true;
            this.cboCountry._ValueMaxLength = 100;
            this.cboCountry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboCountry.Location = new System.Drawing.Point(6, 106);
            this.cboCountry.Margin = new System.Windows.Forms.Padding(0);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(301, 47);
            this.cboCountry.TabIndex = 4;
            // 
            // fldStatesOrProvince
            // 
            this.fldStatesOrProvince._AllowedCahracters = "";
            this.fldStatesOrProvince._BorderBottom = false;
            this.fldStatesOrProvince._LabelText = "STATE_OR_PROVINCE";
            this.fldStatesOrProvince._Mandatory = false;
            this.fldStatesOrProvince._NotAllowedCahracters = "";
            this.fldStatesOrProvince._ReadOnly = false;
            this.fldStatesOrProvince._Value = "";
            this.fldStatesOrProvince._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStatesOrProvince._ValueMaxLength = 255;
            this.fldStatesOrProvince._ValueMinLength = 0;
            this.fldStatesOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldStatesOrProvince.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStatesOrProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStatesOrProvince.IsInputTranslateable = true;
            this.fldStatesOrProvince.Location = new System.Drawing.Point(6, 56);
            this.fldStatesOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStatesOrProvince.Name = "fldStatesOrProvince";
            this.fldStatesOrProvince.Size = new System.Drawing.Size(301, 46);
            this.fldStatesOrProvince.TabIndex = 2;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = int.MinValue;
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cboStatus.Location = new System.Drawing.Point(6, 53);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(311, 47);
            this.cboStatus.TabIndex = 10;
            // 
            // fldCity
            // 
            this.fldCity._AllowedCahracters = "";
            this.fldCity._BorderBottom = false;
            this.fldCity._LabelText = "CITY";
            this.fldCity._Mandatory = false;
            this.fldCity._NotAllowedCahracters = "";
            this.fldCity._ReadOnly = false;
            this.fldCity._Value = "";
            this.fldCity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100255;
            this.fldCity._ValueMinLength = 0;
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(6, 104);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(301, 46);
            this.fldCity.TabIndex = 1;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 3;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = false;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 255;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAddress.Location = new System.Drawing.Point(6, 6);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(301, 94);
            this.fldAddress.TabIndex = 0;
            this.fldAddress.TextAfterChange = "";
            // 
            // fldIdentityDocumentnNumber
            // 
            this.fldIdentityDocumentnNumber._AllowedCahracters = "";
            this.fldIdentityDocumentnNumber._BorderBottom = false;
            this.fldIdentityDocumentnNumber._LabelText = "IDENTITY_DOCUMENT_NUMBER";
            this.fldIdentityDocumentnNumber._Mandatory = false;
            this.fldIdentityDocumentnNumber._NotAllowedCahracters = "";
            this.fldIdentityDocumentnNumber._ReadOnly = false;
            this.fldIdentityDocumentnNumber._Value = "";
            this.fldIdentityDocumentnNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldIdentityDocumentnNumber._ValueMaxLength = 50;
            this.fldIdentityDocumentnNumber._ValueMinLength = 0;
            this.fldIdentityDocumentnNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldIdentityDocumentnNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldIdentityDocumentnNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldIdentityDocumentnNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.fldIdentityDocumentnNumber.IsInputTranslateable = true;
            this.fldIdentityDocumentnNumber.Location = new System.Drawing.Point(6, 221);
            this.fldIdentityDocumentnNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldIdentityDocumentnNumber.Name = "fldIdentityDocumentnNumber";
            this.fldIdentityDocumentnNumber.Size = new System.Drawing.Size(311, 46);
            this.fldIdentityDocumentnNumber.TabIndex = 5;
            // 
            // cboIdentityDocumentType
            // 
            this.cboIdentityDocumentType._AllowNewValues = false;
            this.cboIdentityDocumentType._LabelText = "IDENTITY_DOCUMENT_TYPE";
            this.cboIdentityDocumentType._Mandatory = false;
            this.cboIdentityDocumentType._ReadOnly = false;
            this.cboIdentityDocumentType._SelectedIndex = -1;
            this.cboIdentityDocumentType._SelectedText = "";
            this.cboIdentityDocumentType._SelectedValue = int.MinValue;
            this.cboIdentityDocumentType._Sorted = true;
            this.cboIdentityDocumentType._ValueMaxLength = 100;
            this.cboIdentityDocumentType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboIdentityDocumentType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboIdentityDocumentType.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cboIdentityDocumentType.Location = new System.Drawing.Point(6, 166);
            this.cboIdentityDocumentType.Margin = new System.Windows.Forms.Padding(0);
            this.cboIdentityDocumentType.Name = "cboIdentityDocumentType";
            this.cboIdentityDocumentType.Size = new System.Drawing.Size(311, 47);
            this.cboIdentityDocumentType.TabIndex = 4;
            // 
            // pnlPicture
            // 
            this.pnlPicture.Controls.Add(this.fldPicture);
            this.pnlPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicture.Location = new System.Drawing.Point(3, 3);
            this.pnlPicture.Name = "pnlPicture";
            this.pnlPicture.Size = new System.Drawing.Size(323, 172);
            this.pnlPicture.TabIndex = 1;
            // 
            // fldPicture
            // 
            this.fldPicture._EnableDownloadButton = false;
            this.fldPicture._EnableGallaryButton = true;
            this.fldPicture._EnableScanButton = true;
            this.fldPicture._EnableWebcamButton = true;
            this.fldPicture._HasImage = false;
            this.fldPicture._ImageData = null;
            this.fldPicture._ImagePath = "";
            this.fldPicture._PhotographFrameSize = new System.Drawing.Size(150, 114);
            this.fldPicture._ShowDownloadButton = true;
            this.fldPicture._ShowGallaryButton = true;
            this.fldPicture._ShowScanButton = true;
            this.fldPicture._ShowToolbar = true;
            this.fldPicture._ShowWebcamButton = true;
            this.fldPicture.BackColor = System.Drawing.Color.White;
            this.fldPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPicture.Location = new System.Drawing.Point(6, 6);
            this.fldPicture.Margin = new System.Windows.Forms.Padding(0);
            this.fldPicture.MinimumSize = new System.Drawing.Size(160, 160);
            this.fldPicture.Name = "fldPicture";
            this.fldPicture.Size = new System.Drawing.Size(311, 160);
            this.fldPicture.TabIndex = 0;
            this.fldPicture.TabStop = false;
            // 
            // cboBadge
            // 
            this.cboBadge._AllowNewValues = false;
            this.cboBadge._LabelText = "BADGE";
            this.cboBadge._Mandatory = false;
            this.cboBadge._ReadOnly = false;
            this.cboBadge._SelectedIndex = -1;
            this.cboBadge._SelectedText = "";
            this.cboBadge._SelectedValue = int.MinValue;
            this.cboBadge._Sorted = true;
            this.cboBadge._ValueMaxLength = 100;
            this.cboBadge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboBadge.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboBadge.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cboBadge.Location = new System.Drawing.Point(6, 3);
            this.cboBadge.Margin = new System.Windows.Forms.Padding(0);
            this.cboBadge.Name = "cboBadge";
            this.cboBadge.Size = new System.Drawing.Size(311, 47);
            this.cboBadge.TabIndex = 3;
            // 
            // cboGender
            // 
            this.cboGender._AllowNewValues = false;
            this.cboGender._LabelText = "GENDER";
            this.cboGender._Mandatory = false;
            this.cboGender._ReadOnly = false;
            this.cboGender._SelectedIndex = -1;
            this.cboGender._SelectedText = "";
            this.cboGender._SelectedValue = int.MinValue;
            this.cboGender._Sorted = false;
            this.cboGender._ValueMaxLength = 100;
            this.cboGender.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboGender.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboGender.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cboGender.Location = new System.Drawing.Point(6, 111);
            this.cboGender.Margin = new System.Windows.Forms.Padding(0);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(311, 47);
            this.cboGender.TabIndex = 2;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.6F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(658, 28);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "CUSTOMER";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fldCustomerName
            // 
            this.fldCustomerName._AllowedCahracters = "";
            this.fldCustomerName._BorderBottom = false;
            this.fldCustomerName._LabelText = "NAME";
            this.fldCustomerName._Mandatory = true;
            this.fldCustomerName._NotAllowedCahracters = "";
            this.fldCustomerName._ReadOnly = false;
            this.fldCustomerName._Value = "";
            this.fldCustomerName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomerName._ValueMaxLength = 255;
            this.fldCustomerName._ValueMinLength = 1;
            this.fldCustomerName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCustomerName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomerName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.fldCustomerName.IsInputTranslateable = true;
            this.fldCustomerName.Location = new System.Drawing.Point(6, 57);
            this.fldCustomerName.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerName.Name = "fldCustomerName";
            this.fldCustomerName.Size = new System.Drawing.Size(311, 46);
            this.fldCustomerName.TabIndex = 1;
            // 
            // fldCustomerAccountNumber
            // 
            this.fldCustomerAccountNumber._AllowedCahracters = "";
            this.fldCustomerAccountNumber._BorderBottom = false;
            this.fldCustomerAccountNumber._LabelText = "ACCOUNT_NO";
            this.fldCustomerAccountNumber._Mandatory = true;
            this.fldCustomerAccountNumber._NotAllowedCahracters = "";
            this.fldCustomerAccountNumber._ReadOnly = false;
            this.fldCustomerAccountNumber._Value = "";
            this.fldCustomerAccountNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomerAccountNumber._ValueMaxLength = 50;
            this.fldCustomerAccountNumber._ValueMinLength = 1;
            this.fldCustomerAccountNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCustomerAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomerAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomerAccountNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.fldCustomerAccountNumber.IsInputTranslateable = true;
            this.fldCustomerAccountNumber.Location = new System.Drawing.Point(6, 3);
            this.fldCustomerAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerAccountNumber.Name = "fldCustomerAccountNumber";
            this.fldCustomerAccountNumber.Size = new System.Drawing.Size(311, 46);
            this.fldCustomerAccountNumber.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 7;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnPrintCard, 2, 0);
            this.tblButtons.Controls.Add(this.btnSave, 4, 0);
            this.tblButtons.Controls.Add(this.btnLedger, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 5, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 585);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(658, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnPrintCard
            // 
            this.btnPrintCard.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintCard.DisplayText = "";
            this.btnPrintCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintCard.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrintCard.Location = new System.Drawing.Point(137, 2);
            this.btnPrintCard.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrintCard.Name = "btnPrintCard";
            this.btnPrintCard.Size = new System.Drawing.Size(146, 36);
            this.btnPrintCard.TabIndex = 3;
            this.btnPrintCard.Text = "PRINT_CARD";
            this.btnPrintCard.UseVisualStyleBackColor = false;
            this.btnPrintCard.Click += new System.EventHandler(this.btnPrintCard_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(400, 2);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(121, 36);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLedger
            // 
            this.btnLedger.BackColor = System.Drawing.Color.Transparent;
            this.btnLedger.DisplayText = "";
            this.btnLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLedger.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnLedger.Location = new System.Drawing.Point(12, 2);
            this.btnLedger.Margin = new System.Windows.Forms.Padding(2);
            this.btnLedger.Name = "btnLedger";
            this.btnLedger.Size = new System.Drawing.Size(121, 36);
            this.btnLedger.TabIndex = 2;
            this.btnLedger.Text = "LEDGER";
            this.btnLedger.UseVisualStyleBackColor = false;
            this.btnLedger.Click += new System.EventHandler(this.btnLedger_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(525, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.tblClientArea, 0, 1);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 265F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(658, 625);
            this.tblMain.TabIndex = 1;
            // 
            // tblClientArea
            // 
            this.tblClientArea.ColumnCount = 2;
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClientArea.Controls.Add(this.pnlLeft, 0, 0);
            this.tblClientArea.Controls.Add(this.tblRight, 1, 0);
            this.tblClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClientArea.Location = new System.Drawing.Point(0, 28);
            this.tblClientArea.Margin = new System.Windows.Forms.Padding(0);
            this.tblClientArea.Name = "tblClientArea";
            this.tblClientArea.RowCount = 1;
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClientArea.Size = new System.Drawing.Size(658, 292);
            this.tblClientArea.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldIdentityDocumentnNumber);
            this.pnlLeft.Controls.Add(this.separator5);
            this.pnlLeft.Controls.Add(this.cboIdentityDocumentType);
            this.pnlLeft.Controls.Add(this.separator7);
            this.pnlLeft.Controls.Add(this.cboGender);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldCustomerName);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldCustomerAccountNumber);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlLeft.Size = new System.Drawing.Size(323, 286);
            this.pnlLeft.TabIndex = 0;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 213);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(311, 8);
            this.separator5.TabIndex = 9;
            this.separator5.TabStop = false;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 158);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(311, 8);
            this.separator7.TabIndex = 8;
            this.separator7.TabStop = false;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 5;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 103);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator3.Size = new System.Drawing.Size(311, 8);
            this.separator3.TabIndex = 4;
            this.separator3.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 49);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(311, 8);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // tblRight
            // 
            this.tblRight.ColumnCount = 1;
            this.tblRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRight.Controls.Add(this.pnlPicture, 0, 0);
            this.tblRight.Controls.Add(this.pnlRight, 0, 1);
            this.tblRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRight.Location = new System.Drawing.Point(329, 0);
            this.tblRight.Margin = new System.Windows.Forms.Padding(0);
            this.tblRight.Name = "tblRight";
            this.tblRight.RowCount = 2;
            this.tblRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tblRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRight.Size = new System.Drawing.Size(329, 292);
            this.tblRight.TabIndex = 1;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.cboStatus);
            this.pnlRight.Controls.Add(this.separator4);
            this.pnlRight.Controls.Add(this.cboBadge);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(3, 181);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlRight.Size = new System.Drawing.Size(323, 108);
            this.pnlRight.TabIndex = 2;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 50);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(311, 3);
            this.separator4.TabIndex = 4;
            this.separator4.TabStop = false;
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabGeneral);
            this.ctrlTab.Controls.Add(this.tabAddress);
            this.ctrlTab.Controls.Add(this.tabComments);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(150, 40);
            this.ctrlTab.Location = new System.Drawing.Point(3, 323);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(652, 259);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 3;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tblTabGeneral);
            this.tabGeneral.Location = new System.Drawing.Point(4, 44);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(644, 211);
            this.tabGeneral.TabIndex = 2;
            this.tabGeneral.Text = "GENERAL";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tblTabGeneral
            // 
            this.tblTabGeneral.ColumnCount = 2;
            this.tblTabGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTabGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTabGeneral.Controls.Add(this.pnlTabGeneralLeft, 0, 0);
            this.tblTabGeneral.Controls.Add(this.pnlTabGeneralRight, 1, 0);
            this.tblTabGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTabGeneral.Location = new System.Drawing.Point(0, 0);
            this.tblTabGeneral.Name = "tblTabGeneral";
            this.tblTabGeneral.RowCount = 1;
            this.tblTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTabGeneral.Size = new System.Drawing.Size(644, 211);
            this.tblTabGeneral.TabIndex = 0;
            // 
            // pnlTabGeneralLeft
            // 
            this.pnlTabGeneralLeft.Controls.Add(this.fldCreditLimit);
            this.pnlTabGeneralLeft.Controls.Add(this.separator12);
            this.pnlTabGeneralLeft.Controls.Add(this.fldEmail);
            this.pnlTabGeneralLeft.Controls.Add(this.separator10);
            this.pnlTabGeneralLeft.Controls.Add(this.fldMobile);
            this.pnlTabGeneralLeft.Controls.Add(this.separator9);
            this.pnlTabGeneralLeft.Controls.Add(this.fldPhone);
            this.pnlTabGeneralLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabGeneralLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlTabGeneralLeft.Name = "pnlTabGeneralLeft";
            this.pnlTabGeneralLeft.Size = new System.Drawing.Size(316, 205);
            this.pnlTabGeneralLeft.TabIndex = 2;
            // 
            // fldCreditLimit
            // 
            this.fldCreditLimit._DecimalPlaces = 2;
            this.fldCreditLimit._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldCreditLimit._LabelText = "CREDIT_LIMIT";
            this.fldCreditLimit._Mandatory = false;
            this.fldCreditLimit._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldCreditLimit._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldCreditLimit._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldCreditLimit._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldCreditLimit._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCreditLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCreditLimit.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCreditLimit.Location = new System.Drawing.Point(6, 154);
            this.fldCreditLimit.Margin = new System.Windows.Forms.Padding(0);
            this.fldCreditLimit.Name = "fldCreditLimit";
            this.fldCreditLimit.Size = new System.Drawing.Size(304, 46);
            this.fldCreditLimit.TabIndex = 25;
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 3;
            this.separator12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new System.Drawing.Point(6, 151);
            this.separator12.Margin = new System.Windows.Forms.Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator12.Size = new System.Drawing.Size(304, 3);
            this.separator12.TabIndex = 25;
            this.separator12.TabStop = false;
            // 
            // fldEmail
            // 
            this.fldEmail._AllowedCahracters = "";
            this.fldEmail._BorderBottom = false;
            this.fldEmail._LabelText = "EMAIL";
            this.fldEmail._Mandatory = true;
            this.fldEmail._NotAllowedCahracters = "";
            this.fldEmail._ReadOnly = false;
            this.fldEmail._Value = "";
            this.fldEmail._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldEmail._ValueMaxLength = 255;
            this.fldEmail._ValueMinLength = 1;
            this.fldEmail._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEmail.IsInputTranslateable = true;
            this.fldEmail.Location = new System.Drawing.Point(6, 105);
            this.fldEmail.Margin = new System.Windows.Forms.Padding(0);
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(304, 46);
            this.fldEmail.TabIndex = 8;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 3;
            this.separator10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Location = new System.Drawing.Point(6, 102);
            this.separator10.Margin = new System.Windows.Forms.Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator10.Size = new System.Drawing.Size(304, 3);
            this.separator10.TabIndex = 16;
            this.separator10.TabStop = false;
            // 
            // fldMobile
            // 
            this.fldMobile._AllowedCahracters = "";
            this.fldMobile._BorderBottom = false;
            this.fldMobile._LabelText = "MOBILE";
            this.fldMobile._Mandatory = true;
            this.fldMobile._NotAllowedCahracters = "";
            this.fldMobile._ReadOnly = false;
            this.fldMobile._Value = "";
            this.fldMobile._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMobile._ValueMaxLength = 100;
            this.fldMobile._ValueMinLength = 1;
            this.fldMobile._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMobile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobile.IsInputTranslateable = true;
            this.fldMobile.Location = new System.Drawing.Point(6, 56);
            this.fldMobile.Margin = new System.Windows.Forms.Padding(0);
            this.fldMobile.Name = "fldMobile";
            this.fldMobile.Size = new System.Drawing.Size(304, 46);
            this.fldMobile.TabIndex = 7;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 5;
            this.separator9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new System.Drawing.Point(6, 52);
            this.separator9.Margin = new System.Windows.Forms.Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator9.Size = new System.Drawing.Size(304, 4);
            this.separator9.TabIndex = 24;
            this.separator9.TabStop = false;
            // 
            // fldPhone
            // 
            this.fldPhone._AllowedCahracters = "";
            this.fldPhone._BorderBottom = false;
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._Mandatory = false;
            this.fldPhone._NotAllowedCahracters = "";
            this.fldPhone._ReadOnly = false;
            this.fldPhone._Value = "";
            this.fldPhone._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPhone._ValueMaxLength = 255;
            this.fldPhone._ValueMinLength = 0;
            this.fldPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.IsInputTranslateable = true;
            this.fldPhone.Location = new System.Drawing.Point(6, 6);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(304, 46);
            this.fldPhone.TabIndex = 6;
            // 
            // pnlTabGeneralRight
            // 
            this.pnlTabGeneralRight.Controls.Add(this.fldRewardAmount);
            this.pnlTabGeneralRight.Controls.Add(this.separator13);
            this.pnlTabGeneralRight.Controls.Add(this.fldRewardPoints);
            this.pnlTabGeneralRight.Controls.Add(this.separator11);
            this.pnlTabGeneralRight.Controls.Add(this.fldSTRN);
            this.pnlTabGeneralRight.Controls.Add(this.separator8);
            this.pnlTabGeneralRight.Controls.Add(this.fldNTN);
            this.pnlTabGeneralRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabGeneralRight.Location = new System.Drawing.Point(325, 3);
            this.pnlTabGeneralRight.Name = "pnlTabGeneralRight";
            this.pnlTabGeneralRight.Size = new System.Drawing.Size(316, 205);
            this.pnlTabGeneralRight.TabIndex = 1;
            // 
            // fldRewardAmount
            // 
            this.fldRewardAmount._DecimalPlaces = 2;
            this.fldRewardAmount._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldRewardAmount._LabelText = "REWARD_AMOUNT";
            this.fldRewardAmount._Mandatory = false;
            this.fldRewardAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldRewardAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldRewardAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldRewardAmount._ReadOnly = true;
            this.fldRewardAmount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldRewardAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRewardAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldRewardAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRewardAmount.Location = new System.Drawing.Point(6, 154);
            this.fldRewardAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldRewardAmount.Name = "fldRewardAmount";
            this.fldRewardAmount.Size = new System.Drawing.Size(304, 46);
            this.fldRewardAmount.TabIndex = 27;
            this.fldRewardAmount.TabStop = false;
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 3;
            this.separator13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new System.Drawing.Point(6, 151);
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator13.Size = new System.Drawing.Size(304, 3);
            this.separator13.TabIndex = 26;
            this.separator13.TabStop = false;
            // 
            // fldRewardPoints
            // 
            this.fldRewardPoints._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldRewardPoints._LabelText = "REWARD_POINTS";
            this.fldRewardPoints._Mandatory = false;
            this.fldRewardPoints._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldRewardPoints._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldRewardPoints._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldRewardPoints._ReadOnly = true;
            this.fldRewardPoints._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldRewardPoints._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRewardPoints.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldRewardPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRewardPoints.Location = new System.Drawing.Point(6, 105);
            this.fldRewardPoints.Margin = new System.Windows.Forms.Padding(0);
            this.fldRewardPoints.Name = "fldRewardPoints";
            this.fldRewardPoints.Size = new System.Drawing.Size(304, 46);
            this.fldRewardPoints.TabIndex = 25;
            this.fldRewardPoints.TabStop = false;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new System.Drawing.Point(6, 102);
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator11.Size = new System.Drawing.Size(304, 3);
            this.separator11.TabIndex = 24;
            this.separator11.TabStop = false;
            // 
            // fldSTRN
            // 
            this.fldSTRN._AllowedCahracters = "";
            this.fldSTRN._BorderBottom = false;
            this.fldSTRN._LabelText = "STRN";
            this.fldSTRN._Mandatory = false;
            this.fldSTRN._NotAllowedCahracters = "";
            this.fldSTRN._ReadOnly = false;
            this.fldSTRN._Value = "";
            this.fldSTRN._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSTRN._ValueMaxLength = 50;
            this.fldSTRN._ValueMinLength = 0;
            this.fldSTRN._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSTRN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSTRN.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSTRN.IsInputTranslateable = true;
            this.fldSTRN.Location = new System.Drawing.Point(6, 56);
            this.fldSTRN.Margin = new System.Windows.Forms.Padding(0);
            this.fldSTRN.Name = "fldSTRN";
            this.fldSTRN.Size = new System.Drawing.Size(304, 46);
            this.fldSTRN.TabIndex = 19;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 52);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(304, 4);
            this.separator8.TabIndex = 23;
            this.separator8.TabStop = false;
            // 
            // fldNTN
            // 
            this.fldNTN._AllowedCahracters = "";
            this.fldNTN._BorderBottom = false;
            this.fldNTN._LabelText = "NTN";
            this.fldNTN._Mandatory = false;
            this.fldNTN._NotAllowedCahracters = "";
            this.fldNTN._ReadOnly = false;
            this.fldNTN._Value = "";
            this.fldNTN._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldNTN._ValueMaxLength = 50;
            this.fldNTN._ValueMinLength = 0;
            this.fldNTN._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldNTN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldNTN.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldNTN.IsInputTranslateable = true;
            this.fldNTN.Location = new System.Drawing.Point(6, 6);
            this.fldNTN.Margin = new System.Windows.Forms.Padding(0);
            this.fldNTN.Name = "fldNTN";
            this.fldNTN.Size = new System.Drawing.Size(304, 46);
            this.fldNTN.TabIndex = 17;
            // 
            // tabAddress
            // 
            this.tabAddress.Controls.Add(this.tblTabAddress);
            this.tabAddress.Location = new System.Drawing.Point(4, 44);
            this.tabAddress.Name = "tabAddress";
            this.tabAddress.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddress.Size = new System.Drawing.Size(644, 211);
            this.tabAddress.TabIndex = 0;
            this.tabAddress.Text = "ADDRESS";
            this.tabAddress.UseVisualStyleBackColor = true;
            // 
            // tblTabAddress
            // 
            this.tblTabAddress.ColumnCount = 2;
            this.tblTabAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTabAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTabAddress.Controls.Add(this.pnlTabAddressLeft, 0, 0);
            this.tblTabAddress.Controls.Add(this.pnlTabAddressRight, 1, 0);
            this.tblTabAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTabAddress.Location = new System.Drawing.Point(3, 3);
            this.tblTabAddress.Name = "tblTabAddress";
            this.tblTabAddress.RowCount = 1;
            this.tblTabAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTabAddress.Size = new System.Drawing.Size(638, 205);
            this.tblTabAddress.TabIndex = 0;
            // 
            // pnlTabAddressLeft
            // 
            this.pnlTabAddressLeft.Controls.Add(this.fldCity);
            this.pnlTabAddressLeft.Controls.Add(this.separator15);
            this.pnlTabAddressLeft.Controls.Add(this.fldAddress);
            this.pnlTabAddressLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabAddressLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlTabAddressLeft.Name = "pnlTabAddressLeft";
            this.pnlTabAddressLeft.Size = new System.Drawing.Size(313, 199);
            this.pnlTabAddressLeft.TabIndex = 0;
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 5;
            this.separator15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator15.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Location = new System.Drawing.Point(6, 100);
            this.separator15.Margin = new System.Windows.Forms.Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator15.Size = new System.Drawing.Size(301, 4);
            this.separator15.TabIndex = 11;
            this.separator15.TabStop = false;
            // 
            // pnlTabAddressRight
            // 
            this.pnlTabAddressRight.Controls.Add(this.cboCountry);
            this.pnlTabAddressRight.Controls.Add(this.separator6);
            this.pnlTabAddressRight.Controls.Add(this.fldStatesOrProvince);
            this.pnlTabAddressRight.Controls.Add(this.separator2);
            this.pnlTabAddressRight.Controls.Add(this.fldZipCode);
            this.pnlTabAddressRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabAddressRight.Location = new System.Drawing.Point(322, 3);
            this.pnlTabAddressRight.Name = "pnlTabAddressRight";
            this.pnlTabAddressRight.Size = new System.Drawing.Size(313, 199);
            this.pnlTabAddressRight.TabIndex = 1;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 5;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 102);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator6.Size = new System.Drawing.Size(301, 4);
            this.separator6.TabIndex = 9;
            this.separator6.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 52);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(301, 4);
            this.separator2.TabIndex = 22;
            this.separator2.TabStop = false;
            // 
            // tabComments
            // 
            this.tabComments.Controls.Add(this.fldComment);
            this.tabComments.Location = new System.Drawing.Point(4, 44);
            this.tabComments.Name = "tabComments";
            this.tabComments.Padding = new System.Windows.Forms.Padding(3);
            this.tabComments.Size = new System.Drawing.Size(644, 211);
            this.tabComments.TabIndex = 1;
            this.tabComments.Text = "COMMENTS";
            this.tabComments.UseVisualStyleBackColor = true;
            // 
            // CustomerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 650);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(300, 39);
            this.Name = "CustomerEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CUSTOMER";
            this.Load += new System.EventHandler(this.CustomerEditor_Load);
            this.pnlPicture.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblClientArea.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.tblRight.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tblTabGeneral.ResumeLayout(false);
            this.pnlTabGeneralLeft.ResumeLayout(false);
            this.pnlTabGeneralRight.ResumeLayout(false);
            this.tabAddress.ResumeLayout(false);
            this.tblTabAddress.ResumeLayout(false);
            this.pnlTabAddressLeft.ResumeLayout(false);
            this.pnlTabAddressRight.ResumeLayout(false);
            this.tabComments.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
