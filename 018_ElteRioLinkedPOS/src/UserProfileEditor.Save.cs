/*
 * Validates the user profile form and, once every check passes, copies the field values into the
 * m_UserProfile object and hands it to SaveUpdateUser. Checks run in a fixed order, and the first
 * failure shows a localized message, switches to the tab that holds the field, focuses it and
 * returns, so m_UserProfile is not touched. After the save call, the return code either sets
 * DialogResult to OK or shows a localized error and moves the user to the tab and field to
 * correct. For every other code, and for exceptions, the form stays open and the user can save
 * again. The close button and Dispose finish the form's lifecycle.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;


namespace ElteRio.LinkedPOS
{
    public partial class UserProfileEditor : ThemedForm
    {
        /// <summary>
        /// Save handler. Validation is client-side and ordered: name, sign-in id, password, email,
        /// mobile, country, roles, offices, then pin code. Only the first failing check is
        /// reported.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // IsNullOrWhiteSpace rejects null, empty and blank input alike, so a name of only
            // spaces fails here.
            if (string.IsNullOrWhiteSpace(this.fldName._Value))
            {
                // The same message key and format are used for every required text field. The
                // field's display label fills both {0} slots.
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldName._LabelDisplayText));
                this.ctrlTab.SelectedTab = this.tabPersonal;
                this.fldName.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(this.fldSignInID._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldSignInID._LabelDisplayText));
                this.ctrlTab.SelectedTab = this.tabPersonal;
                this.fldSignInID.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(this.fldPassword._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldPassword._LabelDisplayText));
                this.ctrlTab.SelectedTab = this.tabPersonal;
                this.fldPassword.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(this.fldEmail._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldEmail._LabelDisplayText));
                this.ctrlTab.SelectedTab = this.tabPersonal;
                this.fldEmail.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(this.fldMobileNumber._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldMobileNumber._LabelDisplayText));
                this.ctrlTab.SelectedTab = this.tabPersonal;
                this.fldMobileNumber.Focus();
                return;
            }
            // The null test is already covered by IsNullOrWhiteSpace. Either way, an unselected
            // country fails with the "not selected" message rather than the "empty" one.
            if (this.fldCountry._SelectedValue == null || string.IsNullOrWhiteSpace(this.fldCountry._SelectedValue))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), this.fldCountry._LabelDisplayText));
                this.ctrlTab.SelectedTab = this.tabPersonal;
                this.fldCountry.Focus();
                return;
            }
            // validation test for no role assigned
            if (this.lbAssignedRoles.Items == null || this.lbAssignedRoles.Items.Count == 0)
            {
                // The format string shown has no placeholder, so the country label passed here
                // does not appear in the default text. The tab switch sends the user to the role
                // list.
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_NO_ROLE_ASSIGNED", "At least one Role must be assigned to user."), this.fldCountry._LabelDisplayText));
                this.ctrlTab.SelectedTab = this.tabUserRoles;
                return;
            }

            // validation test for no office assigned
            if (this.lbAssignedOffices.Items == null || this.lbAssignedOffices.Items.Count == 0)
            {
                // This check applies in every edition, even though in the single-office case
                // further down the listbox contents are not used for saving.
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_NO_OFFICE_ASSIGNED", "At least one Office must be assigned to user."), this.fldCountry._LabelDisplayText));
                this.ctrlTab.SelectedTab = this.tabUserOffices;
                return;
            }

            // validation test for Pin Code
            var strPinCode = this.fldPinCode._Value ?? "";
            // A null pin becomes "" and surrounding spaces are removed. The trimmed value is what
            // gets validated and later stored, so "  1234 " is saved as "1234".
            strPinCode = strPinCode.Trim();
            // An empty or blank pin skips all pin checks and is saved as an empty string.
            if (!string.IsNullOrWhiteSpace(strPinCode))
            {
                // The length must match CRuntimeSettings.PinCodeLength exactly. With a length of
                // 4, "123" and "12345" are both rejected here.
                if (strPinCode.Length != CRuntimeSettings.PinCodeLength)
                {
                    Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_LENGTH_MUST_BE_EQUAL_TO", "{0} value length must be equal to {1}."), this.fldPinCode._LabelDisplayText, CRuntimeSettings.PinCodeLength));
                    this.ctrlTab.SelectedTab = this.tabPersonal;
                    this.fldPinCode.Focus();
                    return;
                }
                // A pin made entirely of asterisks of the required length, such as "****" when the
                // length is 4, bypasses the digit check and is saved as typed. Any other value
                // goes on to the per-character test.
                if (String.Compare(strPinCode, "".PadLeft(CRuntimeSettings.PinCodeLength, '*')) != 0)
                {
                    var chars = strPinCode.ToArray();
                    for (int i = 0; i < chars.Length; ++i)
                    {
                        var ch = chars[i];
                        // Each character must be one of the ASCII digits 0 to 9. With a length of
                        // 4, "12a4" passes the length check but stops at 'a'.
                        if ("0123456789".IndexOf(ch) < 0)
                        {
                            Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_DIGITS", "{0} value must be numeric digits only."), this.fldPinCode._LabelDisplayText));
                            this.ctrlTab.SelectedTab = this.tabPersonal;
                            this.fldPinCode.Focus();
                            return;
                        }
                    }
                }
            }


            // Everything from here to the end of the switch runs inside one try, so a failure
            // while building the profile or saving it ends up in the catch below.
            try
            {
                // One timestamp is read once so that CreatedDate and ModifiedDate get the same
                // value.
                DateTime dtNow = CUtility.GetCurrentDateTime();

                m_UserProfile.FullName = this.fldName._Value;
                m_UserProfile.SignInId = this.fldSignInID._Value;
                m_UserProfile.UsrPasword = this.fldPassword._Value;
                m_UserProfile.Email = this.fldEmail._Value;
                m_UserProfile.Mobile = this.fldMobileNumber._Value;
                m_UserProfile.Phone = this.fldFixedLineNumber._Value;
                m_UserProfile.Gender = this.cboGender._SelectedValue;
                m_UserProfile.ReferredBy = this.fldReferredBy._Value;
                m_UserProfile.PostalAddress = this.fldAddress._Value;
                m_UserProfile.City = this.fldCity._Value;
                m_UserProfile.StateOrProvince = this.fldStateOrProvince._Value;
                m_UserProfile.CountryISO = this.fldCountry._SelectedValue;
                m_UserProfile.ZipCode = this.fldZipCode._Value;
                m_UserProfile.DateOfEmplyment = this.fldEmploymentDate._Value;
                m_UserProfile.PinCode = strPinCode;
                // The checkbox state is stored as the integer 1 or 0.
                m_UserProfile.PinCodeLoginAllowed = cbPinCodeLoginAllowed.Checked ? 1 : 0;
                // The photograph is cleared first and only set again if the picture control holds
                // an image. Saving with the picture removed therefore stores null rather than
                // keeping an older image.
                m_UserProfile.Photograph = (byte[])null;
                if (this.fldPicture._HasImage)
                {
                    m_UserProfile.Photograph = this.fldPicture._ImageData;
                }
                m_UserProfile.EmplymentNo = this.fldEmployeeID._Value;
                m_UserProfile.DesignationIdFK = this.cboDesignation._SelectedValue;
                m_UserProfile.Comments = this.fldComments.Text;
                m_UserProfile.UserStatusIdFK = this.cboStatus._SelectedValue;
                // CreatedDate and CreatedBy are assigned on every save, together with
                // ModifiedDate.
                m_UserProfile.CreatedDate = dtNow;
                m_UserProfile.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                m_UserProfile.ModifiedDate = dtNow;

                // m_UserProfile is a field that survives a failed save, so the collections are
                // cleared before refilling. Without this, pressing Save again after an error would
                // add the roles a second time.
                m_UserProfile.Roles.Clear();

                if (this.lbAssignedRoles.Items.Count > 0)
                {
                    // Each listbox entry is expected to be a CListBoxInt32Item. The foreach casts
                    // every item, so any other item type would throw and reach the catch.
                    foreach (CListBoxInt32Item item in this.lbAssignedRoles.Items)
                    {
                        m_UserProfile.Roles.Add(item.Value);
                    }
                }

                // MSRCode is only replaced when the biometric tab has been visited. Otherwise
                // whatever value m_UserProfile already holds is sent unchanged.
                if(IsBiometricTabVisited)
                {
                    m_UserProfile.MSRCode = fldMagneticCardInfo._Value;
                }

                // Offices are rebuilt from scratch for the same reason as roles.
                m_UserProfile.Offices.Clear();

                // Only the multi-office edition uses the assigned-offices list. Other editions
                // always save exactly one office, the signed-in user's current office.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.MULTI_OFFICE)
                {
                    if (this.lbAssignedOffices.Items.Count > 0)
                    {
                        foreach (CListBoxInt32Item item in this.lbAssignedOffices.Items)
                        {
                            m_UserProfile.Offices.Add(item.Value);
                        }
                    }
                }
                else
                {
                    m_UserProfile.Offices.Add(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice);
                }
                // The payment list is rebuilt on every save as ten entries. Ids 1 to 6 hold the
                // pay items and ids 100 to 103 hold the tax items. Each entry takes its amount
                // from its own field, with frequency 0 and enabled set to 1.
                m_UserProfile.PaymentDefinitions.Clear();
                // ProfileIdFK copies whatever ProfileIdPK holds at this moment, before the save
                // call.
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 1, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "BASIC_SALARY", 			 PaymentAmount = fldBasicSalary._Value, 			 PaymentFrequency = 0,          IsEnabled             = 1 });
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 2, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "HOUSE_RENT", 			    PaymentAmount = fldHouseRent._Value, 				 PaymentFrequency = 0,          IsEnabled             = 1 });
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 3, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "MEDICAL_ALLOWANCE",    PaymentAmount = fldMedicalAllowance._Value, 		 PaymentFrequency = 0,          IsEnabled             = 1 });
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 4, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "COVEYANCE_ALLOWANCE", PaymentAmount = fldConveyanceAllowance._Value,    PaymentFrequency = 0,          IsEnabled             = 1 });
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 5, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "SPECIAL_ALLOWANCE",  PaymentAmount = fldSpecialAllowance._Value,       PaymentFrequency = 0,          IsEnabled             = 1 });
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 6, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "MISCELLANEOUS_ALLOWANCE",  PaymentAmount = fldMiscAllowance._Value,          PaymentFrequency = 0,          IsEnabled             = 1 });

                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 100, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "FED_TAX", PaymentAmount = fldFedTax._Value, PaymentFrequency = 0, IsEnabled = 1 });
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 101, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "STATE_TAX", PaymentAmount = fldStateTax._Value, PaymentFrequency = 0, IsEnabled = 1 });
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 102, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "LOCAL_TAX", PaymentAmount = fldLocalTax._Value, PaymentFrequency = 0, IsEnabled = 1 });
                m_UserProfile.PaymentDefinitions.Add(new VMUserPaymentDefinitions { UserPaymentDefinitionIdPK = 103, ProfileIdFK = m_UserProfile.ProfileIdPK, PaymentTypeName = "OTHER_TAX", PaymentAmount = fldOtherTax._Value, PaymentFrequency = 0, IsEnabled = 1 });

                // The save call reports its outcome as an enReturnCode instead of throwing, and
                // the switch below maps each code to a UI reaction.
                var ret = CClientContext.Current.LinkedPOS.SaveUpdateUser(m_UserProfile);
                var strRet = "";
                switch (ret)
                {
                    // Only SUCCESS sets DialogResult, which closes a modal form. Every other
                    // branch leaves the dialog open for correction.
                    case enReturnCode.SUCCESS:
                        this.DialogResult = DialogResult.OK;
                        break;
                    case enReturnCode.ERR_INVALID_INPUT_USER_NAME_EMPTY:
                        // The message map is looked up by the current language's two-letter code
                        // and the return code.
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        // The comparison ignores case. If the map returns its generic
                        // unknown-error text, the localized text is looked up by the code name
                        // alone. Otherwise the map's text is passed to the lookup along with the
                        // name.
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        // After the message, the first tab is selected and the offending field is
                        // focused. The cases below repeat this pattern with other tab indexes and
                        // fields.
                        this.ctrlTab.SelectedIndex = 0;
                        this.fldName.Focus();
                        break;
                    case enReturnCode.ERR_INVALID_INPUT_USER_SIGNIN_ID_EMPTY:
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        this.ctrlTab.SelectedIndex = 0;
                        this.fldSignInID.Focus();
                        break;
                    case enReturnCode.ERR_INVALID_INPUT_USER_PASSWORD_EMPTY:
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        this.ctrlTab.SelectedIndex = 0;
                        this.fldPassword.Focus();
                        break;
                    // Two return codes share this branch, so an invalid address and an empty one
                    // lead to the same handling on the email field.
                    case enReturnCode.INVALID_EMAIL_ADDRESS:
                    case enReturnCode.ERR_INVALID_INPUT_USER_EMAIL_EMPTY:
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        this.ctrlTab.SelectedIndex = 0;
                        this.fldEmail.Focus();
                        break;
                    case enReturnCode.INVALID_MOBILE_NUMBER:
                    case enReturnCode.ERR_INVALID_INPUT_USER_MOBILE_EMPTY:
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        this.ctrlTab.SelectedIndex = 0;
                        this.fldMobileNumber.Focus();
                        break;
                    case enReturnCode.ERR_INVALID_INPUT_USER_EMP_NO_EMPTY:
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        // The employee-number error moves to the second tab, unlike the
                        // personal-field errors above.
                        this.ctrlTab.SelectedIndex = 1;
                        this.fldEmployeeID.Focus();
                        break;
                    case enReturnCode.ERR_INVALID_INPUT_USER_ROLE_EMPTY:
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        // Role and office errors only switch tabs, because there is no single
                        // field to focus.
                        this.ctrlTab.SelectedIndex = 2;
                        break;
                    case enReturnCode.ERR_INVALID_INPUT_USER_OFFICE_EMPTY:
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        this.ctrlTab.SelectedIndex = 3;
                        break;                
                    // Duplicate pin and duplicate card errors do not consult the message map. They
                    // pass a fixed English sentence to the lookup together with the code name.
                    case enReturnCode.ERR_PIN_CODE_ALREADY_EXISTS:
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), "Pin Code already exists. Please enter different pin code."));
                        this.ctrlTab.SelectedIndex = 0;
                        this.fldPinCode.Focus();
                        break;
                    case enReturnCode.ERR_MSR_ALREADY_EXISTS:
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), "Card information already exists. Please enter different card information."));
                        // The card error moves to the fifth tab and focuses the magnetic card
                        // field.
                        this.ctrlTab.SelectedIndex = 4;
                        this.fldMagneticCardInfo.Focus();
                        break;
                    // Any other code, including ones not listed above, only shows a message. No
                    // tab or focus changes, and the form stays open.
                    default:
                        strRet = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (String.Compare(strRet, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), strRet));
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                // The exception is logged first. The user then sees the generic save-failed
                // message for SAVE_FAILED_TRANSACTION_EXCEPTION rather than the exception text.
                CLoggingHelper.INSTANCE.Write(exp);
                enReturnCode ret = enReturnCode.SAVE_FAILED_TRANSACTION_EXCEPTION;
                Msg.Err(CLocale.GetTextByName(ret.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]));
            }
        }

        /// <summary>
        /// Setting Cancel closes a modal form without saving. Any values already copied into
        /// m_UserProfile by an earlier failed save are left as they are.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        
        /// <summary>
        /// Disposes the components container when called from Dispose rather than from the
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
