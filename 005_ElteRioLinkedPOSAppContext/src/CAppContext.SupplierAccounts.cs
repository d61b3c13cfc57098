/*
 * Creates, edits and lists supplier accounts for the back office through m_DbContext. Both save
 * methods follow one path: validate the view model, collect pending inserts and updates in a
 * DbEntityList, and pass the whole list to SaveUpdateTransaction in one call. Only when that
 * succeeds is CAccountingManager.AccountNamesMap refreshed. Adding a supplier also queues a
 * companion advance account under the prepaid-expenses sub-head and an AuditHistory row for each
 * office. Both add paths draw registration numbers from the Supplier_Account_Registration_Number
 * counter, and the list method reads back accounts of the offline supplier type as VMAccounts.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using ShopifySharp.Filters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using File = System.IO.File;


namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region Backoffice Methods


        #region Supplier Management - Don't remove this comment line





        #region Functions For Save/Update Offline

        #region Save And Update Supplier - External methods
        /// <summary>
        /// Save & Update Offline Supplier of some offices
        /// </summary>
        /// <param name="_SupplierAccount">View model object for Save and Update</param>
        /// <param name="_Offices">List of OfficeIdFK to create the account in respetive office</param>
        /// <returns>enReturnCode based on the result of save&insert</returns>
        public enReturnCode SaveUpdateSupplier(VMAccounts _SupplierAccount, List<int> _Offices)
        {
            // Every failed check below returns at once, so when control reaches the commit step
            // this value is still Success.
            enReturnCode l_enReturnCode = enReturnCode.Success;

            // An empty office list is rejected before any field check, because on the add path
            // each office in the list gets its own supplier row.
            if (_Offices.Count <= 0)
            {
                return l_enReturnCode = enReturnCode.Office_id_not_found; 
            }
            if (CCheck.IsNullOrWhiteSpace(_SupplierAccount.AccountNumber))
            {
                return l_enReturnCode = enReturnCode.Supplier_acc_number_required; 
            }
            if (CCheck.IsNullOrWhiteSpace(_SupplierAccount.AccountName))
            {
                return l_enReturnCode = enReturnCode.Supplier_acc_name_required;
            }
            // A supplier must have a phone or an email; either one alone is enough.
            if (CCheck.IsNullOrWhiteSpace(_SupplierAccount.Phone) && CCheck.IsNullOrWhiteSpace(_SupplierAccount.Email))
            {
                return l_enReturnCode = enReturnCode.Supplier_email_or_phone_required; 
            }
            // Email format is checked by building a MailAddress, whose constructor throws on a
            // malformed address; any exception is turned into Supplier_acc_invalid_email.
            if (!CCheck.IsNullOrWhiteSpace(_SupplierAccount.Email))
            {
                try
                {
                    new System.Net.Mail.MailAddress(_SupplierAccount.Email);
                }
                catch
                {
                    return l_enReturnCode = enReturnCode.Supplier_acc_invalid_email; 
                }
            }

            // One timestamp is taken here so that every row queued in this call carries the same
            // created and modified time.
            DateTime l_CurrentDateTime = CDT.GetCurrentDateTime();
            // Rows are only queued in this list; nothing reaches the database until
            // SaveUpdateTransaction runs at the end.
            DbEntityList l_lstDbEntities = new DbEntityList();

            // An Action other than Add or Edit queues nothing, but the commit and the name-map
            // update below still run.
            if (_SupplierAccount.Action == enAction.Add)
            {
                Accounts l_objAccount = new Accounts { Email = _SupplierAccount.Email, AccountNumber = _SupplierAccount.AccountNumber, SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Payables.SubHeadIdPK };
                // The probe account carries only Email, AccountNumber and the payables sub-head,
                // so the two uniqueness checks are made within supplier accounts. The email check
                // is skipped when no email was given.
                if (!String.IsNullOrEmpty(_SupplierAccount.Email) && m_DbContext.Exists(l_objAccount, enLogicalOperators.AND, "Email", "SubHeadIdFK"))
                {
                    return l_enReturnCode = enReturnCode.Supplier_acc_email_already_exists;
                }
                // Both duplicate checks run once, before the office loop, not once per office.
                if (m_DbContext.Exists(l_objAccount, enLogicalOperators.AND, "AccountNumber", "SubHeadIdFK"))
                {
                    return l_enReturnCode = enReturnCode.Supplier_acc_number_duplicate;
                }
                // Each office in the list gets its own supplier row, its own advance account and
                // its own audit row, all queued in the same list.
                foreach (int l_OfficeId in _Offices)
                {
                    // The id is generated only when blank, so the id set on the first pass is
                    // reused for every later office in the list.
                    if (string.IsNullOrWhiteSpace(_SupplierAccount.AccountIdPK))
                        _SupplierAccount.AccountIdPK = Guid.NewGuid().ToString();

                    Int32 l_intRegistrationNumber = 0;
                    // A new counter value is drawn for every office. The return code of this call
                    // isn't checked.
                    m_DbContext.GetNextCounter((int)enCounter.Supplier_Account_Registration_Number, ref l_intRegistrationNumber);

                    // The registration number is the text "203" followed by the counter value; for
                    // counter 45 the string is "20345".
                    _SupplierAccount.RegistrationNumber = (Int64)CTypeHelper.ToInt32("203" + l_intRegistrationNumber, l_intRegistrationNumber);
                    // If the registration number is 20345, it is zero-padded to 12 digits and the
                    // code becomes "2000.1000.1000.1000.000000020345".
                    _SupplierAccount.AccountCode = "2000.1000.1000.1000." + _SupplierAccount.RegistrationNumber.ToString().PadLeft(12, '0');
                    _SupplierAccount.SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Payables.SubHeadIdPK;
                    _SupplierAccount.CreatedDate = l_CurrentDateTime;
                    _SupplierAccount.CreatedBy = CurrentUser.UserId;
                    _SupplierAccount.ModifiedDate = l_CurrentDateTime;
                    _SupplierAccount.ModifiedBy = CurrentUser.UserId;
                    _SupplierAccount.OfficeIdFK = l_OfficeId;

                    // The entity is copied from the view model after all the fields above are set,
                    // so each queued row carries this office's OfficeIdFK.
                    Accounts l_ObjAccount = CValueIjector.InjectFrom<Accounts>(new Accounts(), _SupplierAccount);
                    // Identity expiry isn't taken from the input; it is always set ten years from
                    // today.
                    l_ObjAccount.IdentityExpiry = DateTime.Today.AddYears(10);
                    l_lstDbEntities.Insert(l_ObjAccount);

                    #region Adding Advance Payment for the same supplier for late sues
                    // The advance account reuses this iteration's counter value behind the text
                    // "132"; counter 45 gives 13245. The Value property of the nullable result is
                    // read directly.
                    Int64 l_intAdvAccountNo = CTypeHelper.ToInt64("132" + l_intRegistrationNumber, l_intRegistrationNumber).Value;

                    // The first four code groups come from PadRight on 1 and 4, giving
                    // "1000.1000.4000.1000."; with 13245 the code is
                    // "1000.1000.4000.1000.000000013245". The account number is the supplier
                    // number with the advance number appended. OfficeIdFK is fixed at 1 rather
                    // than the loop office, and Visible and Editable are 0.
                    Accounts l_ObjAdvAccount = new Accounts
                    {
                        AccountIdPK = Guid.NewGuid().ToString(),
                        RegistrationNumber = l_intAdvAccountNo,
                        AccountNumber = _SupplierAccount.AccountNumber + l_intAdvAccountNo,
                        AccountCode = string.Format("{0}.{1}.{2}.{3}.{4}", 1.ToString().PadRight(4, '0'), 1.ToString().PadRight(4, '0'), 4.ToString().PadRight(4, '0'), 1.ToString().PadRight(4, '0'), l_intAdvAccountNo.ToString().PadLeft(12, '0')),
                        SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Prepaid_Expenses_and_Deposits.SubHeadIdPK,
                        AccountName = "Advance To " + _SupplierAccount.AccountName,
                        Comments = "Advance To " + _SupplierAccount.AccountName,
                        GenderIdFK = 2,
                        OfficeIdFK = 1,
                        CountryISOFK = "GB", // Default to UK
                        AccountStatusIdFK = 1,
                        OpeningCR = 0.0M,
                        OpeningDR = 0.0M,
                        CreatedDate = CUtility.GetCurrentDateTime(),
                        ModifiedDate = CUtility.GetCurrentDateTime(),
                        AccountTypeIdFK = 0,
                        RowVersion = 1,
                        Visible = (byte)0,
                        Editable = (byte)0
                    };

                    l_lstDbEntities.Insert(l_ObjAdvAccount);
                    #endregion

                    // The audit row records the user's current office and sale desk, not the
                    // office being looped over.
                    l_lstDbEntities.Insert(new AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "SUPPLIER_ADDED",
                        Description = String.Format("{0}, {1}", l_ObjAccount.AccountNumber, l_ObjAccount.AccountName)
                    });
                }
            }
            else if (_SupplierAccount.Action == enAction.Edit)
            {
                Accounts l_objAccount = null;
                // The stored record is loaded first; on this path it is the base of the update,
                // and the view model supplies only the fields copied below.
                m_DbContext.GetAccountById(m_RequestContext, _SupplierAccount.AccountIdPK, false, ref l_objAccount);
                if (l_objAccount == null)
                {
                    return l_enReturnCode = enReturnCode.Supplier_Account_NotFound;
                }
                // This probe carries the account's own AccountIdPK. Unlike the add path, the
                // Exists overload here also gets "AccountIdPK" in a second field list.
                Accounts l_ObjAccount = new Accounts { AccountIdPK = _SupplierAccount.AccountIdPK, Email = _SupplierAccount.Email, AccountNumber = _SupplierAccount.AccountNumber, SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Payables.SubHeadIdPK };
                if (!String.IsNullOrWhiteSpace(l_ObjAccount.Email) && m_DbContext.Exists(l_ObjAccount, enLogicalOperators.AND, new string[] { "Email", "SubHeadIdFK" }, new string[] { "AccountIdPK" }))
                {
                    return l_enReturnCode = enReturnCode.Supplier_acc_email_already_exists;
                }
                if (m_DbContext.Exists(l_ObjAccount, enLogicalOperators.AND, new string[] { "AccountNumber", "SubHeadIdFK" }, new string[] { "AccountIdPK" }))
                {
                    return l_enReturnCode = enReturnCode.Supplier_acc_number_duplicate;
                }
                // The view model's sub-head is forced to payables as well, alongside the stored
                // record's sub-head set below.
                _SupplierAccount.SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Payables.SubHeadIdPK;
                #region Update Common Accounts Properties
                // Only the fields listed here are copied onto the stored record. AccountNumber,
                // AccountCode, RegistrationNumber, OfficeIdFK and the creation data keep their
                // stored values, and IdentityExpiry is reset to ten years from today.
                l_objAccount.AccountName = _SupplierAccount.AccountName;
                l_objAccount.SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Payables.SubHeadIdPK;
                l_objAccount.GenderIdFK = _SupplierAccount.GenderIdFK;
                l_objAccount.IdentityTypeIdFK = _SupplierAccount.IdentityTypeIdFK;
                l_objAccount.IdentityNumber = _SupplierAccount.IdentityNumber;
                l_objAccount.IdentityExpiry = DateTime.Today.AddYears(10);
                l_objAccount.Phone = _SupplierAccount.Phone;
                l_objAccount.Mobile = _SupplierAccount.Mobile;
                l_objAccount.Email = _SupplierAccount.Email;
                l_objAccount.PostalAddress = _SupplierAccount.PostalAddress;
                l_objAccount.City = _SupplierAccount.City;
                l_objAccount.StateOrProvince = _SupplierAccount.StateOrProvince;
                l_objAccount.CountryISOFK = _SupplierAccount.CountryISOFK;
                l_objAccount.ZipCode = _SupplierAccount.ZipCode;
                l_objAccount.BadgeIdFK = _SupplierAccount.BadgeIdFK;
                l_objAccount.LangauageISO = _SupplierAccount.LangauageISO;
                l_objAccount.Comments = _SupplierAccount.Comments;
                l_objAccount.BusinessName = _SupplierAccount.BusinessName;
                l_objAccount.Photograph = _SupplierAccount.Photograph;
                l_objAccount.AccountStatusIdFK = _SupplierAccount.AccountStatusIdFK;
                l_objAccount.ModifiedBy = CurrentUser.UserId;
                l_objAccount.ModifiedDate = l_CurrentDateTime;
                #endregion
                // A fresh copy of the merged record is queued for update together with the audit
                // row, so both are committed in the same transaction.
                l_lstDbEntities.Update(CValueIjector.InjectFrom<Accounts>(new Accounts(), (object)l_objAccount));
                l_lstDbEntities.Insert(new AuditHistory()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "SUPPLIER_MODIFIED",
                    Description = String.Format("{0}, {1}", _SupplierAccount.AccountNumber, _SupplierAccount.AccountName)
                });
            }
            // On this path the check always passes, since every failure has already returned.
            if (l_enReturnCode == enReturnCode.Success)
            {
                // Every queued insert and update is committed in one call, and its return code
                // becomes the method's result.
                l_enReturnCode = m_DbContext.SaveUpdateTransaction(l_lstDbEntities);

                //Update the name map
                if (l_enReturnCode == enReturnCode.Success)
                {
                    // The name cache is keyed by AccountIdPK and only changes after a successful
                    // commit. With several offices every row shares this id, so there is a single
                    // map entry.
                    CAccountingManager.AccountNamesMap[_SupplierAccount.AccountIdPK] = _SupplierAccount.AccountName;
                }
            }
            return l_enReturnCode;
        }
        #endregion

        #region Save And Update Online Supplier - External methods
        /// <summary>
        /// Save & Update Online Supplier of some offices
        /// </summary>
        /// <param name="_SupplierAccount">View model object for Save and Update</param>
        /// <param name="_Offices">List of OfficeIdFK to create the account in respetive office</param>
        /// <returns>enReturnCode based on the result of save&insert</returns>
        public enReturnCode SaveUpdateOnlineSupplier(VMAccounts _SupplierAccount, List<int> _Offices)
        {
            enReturnCode l_enReturnCode = enReturnCode.Success;

            // No record is built and no field is validated when the office list is empty.
            if (_Offices.Count <= 0)
            {
                return enReturnCode.Office_id_not_found;
            }
            DateTime l_CurrentDateTime = CDT.GetCurrentDateTime();
            DbEntityList l_lstDbEntities = new DbEntityList();

            #region Field Validation
            // Each validator gets a minimum and maximum: name length 1 to 255, email 8 to 150,
            // country code exactly 2, status value 0 to 10. The first failure's code is returned
            // as it is.
            if ((l_enReturnCode = CValidator.ValidateString(_SupplierAccount.AccountName, 1, 255)) != enReturnCode.Success)
            { return l_enReturnCode; }

            if ((l_enReturnCode = CValidator.ValidateString(_SupplierAccount.Email, 8, 150)) != enReturnCode.Success)
            { return l_enReturnCode; }

            if ((l_enReturnCode = CValidator.ValidateString(_SupplierAccount.CountryISOFK, 2, 2)) != enReturnCode.Success)
            { return l_enReturnCode; }

            if ((l_enReturnCode = CValidator.ValidateInt(_SupplierAccount.AccountStatusIdFK, 0, 10)) != enReturnCode.Success)
            { return l_enReturnCode; }
            #endregion

            // On the online add path the account number is generated, so any number in the view
            // model is replaced.
            if (_SupplierAccount.Action == enAction.Add)
            {
                foreach (int l_OfficeId in _Offices)
                {
                    Int32 l_intLastAccPK = 0;
                    // Unlike the offline path, a failing counter call ends the method at once with
                    // that code.
                    l_enReturnCode = m_DbContext.GetNextCounter((int)enCounter.Supplier_Account_Registration_Number, ref l_intLastAccPK);
                    if (l_enReturnCode != enReturnCode.Success)
                        return l_enReturnCode;

                    // The counter is zero-padded to five digits after "S"; counter 42 gives
                    // "S00042".
                    string l_strAccountNumber = string.Format("S{0}", l_intLastAccPK.ToString().PadLeft(5, '0'));
                    // With a prefix the padding width shrinks by the prefix length, so prefix "AB"
                    // and counter 42 give "SAB042". A prefix of more than five characters gives a
                    // negative width, for which String.PadLeft throws.
                    if (!string.IsNullOrWhiteSpace(CRuntimeSettings.SupplierAccountNumberPrefix))
                    {
                        l_strAccountNumber = string.Format("S{0}{1}", CRuntimeSettings.SupplierAccountNumberPrefix,
                            l_intLastAccPK.ToString().PadLeft(5 - CRuntimeSettings.SupplierAccountNumberPrefix.Length, '0'));
                    }
                    _SupplierAccount.AccountIdPK = _SupplierAccount.AccountIdPK;

                    // The registration number is built as on the offline path: the text "203"
                    // followed by the counter value.
                    _SupplierAccount.RegistrationNumber = (Int64)CTypeHelper.ToInt32("203" + l_intLastAccPK, l_intLastAccPK);
                    _SupplierAccount.AccountNumber = l_strAccountNumber;
                    _SupplierAccount.AccountCode = string.Format("2000.1000.1000.1000.{0}", _SupplierAccount.RegistrationNumber.ToString().PadLeft(12, '0'));
                    _SupplierAccount.SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Payables.SubHeadIdPK;
                    _SupplierAccount.CreatedDate = l_CurrentDateTime;
                    _SupplierAccount.CreatedBy = CurrentUser.UserId;
                    _SupplierAccount.ModifiedDate = l_CurrentDateTime;
                    _SupplierAccount.ModifiedBy = CurrentUser.UserId;
                    _SupplierAccount.OfficeIdFK = l_OfficeId;

                    // The probe entity copies the whole view model, so both checks below compare
                    // this office's generated number and the supplied id within the payables
                    // sub-head.
                    Accounts l_objAccount = CValueIjector.InjectFrom<Accounts>(new Accounts(), _SupplierAccount);
                    // A clash sets UNIQUE_KEY_VIOLATION and leaves the loop. Rows already queued
                    // for earlier offices are then dropped, because the commit below only runs on
                    // Success.
                    if (!string.IsNullOrWhiteSpace(_SupplierAccount.AccountNumber) && m_DbContext.Exists(l_objAccount, enLogicalOperators.AND, "AccountNumber", "SubHeadIdFK"))
                    {
                        l_enReturnCode = enReturnCode.UNIQUE_KEY_VIOLATION;
                        break;
                    }
                    else
                    {
                        // The AccountIdPK is used as supplied and is not generated here, so an id
                        // already stored under payables stops the whole add.
                        if (m_DbContext.Exists(l_objAccount, enLogicalOperators.AND, "AccountIdPK", "SubHeadIdFK"))
                        {
                            l_enReturnCode = enReturnCode.UNIQUE_KEY_VIOLATION;
                            break;
                        }

                        #region Adding Advance Payment for the same supplier for late sues
                        l_intLastAccPK = 0;
                        // A second counter value is drawn for the advance account, so one online
                        // add uses two consecutive numbers; its return code isn't checked.
                        m_DbContext.GetNextCounter((int)enCounter.Supplier_Account_Registration_Number, ref l_intLastAccPK);

                        // If the supplier used counter 42, this draw gives 43 and the advance
                        // number is built from "132" followed by "43", i.e. 13243.
                        Int64 l_intAdvAccountNo = CTypeHelper.ToInt64("132" + l_intLastAccPK, l_intLastAccPK).Value;

                        // This mirrors the offline advance account. The account number
                        // concatenates the generated supplier number and the advance number, e.g.
                        // "S00042" followed by "13243" gives "S0004213243".
                        Accounts l_ObjAdvAccount = new Accounts
                        {
                            AccountIdPK = Guid.NewGuid().ToString(),
                            RegistrationNumber = l_intAdvAccountNo,
                            AccountNumber = _SupplierAccount.AccountNumber + l_intAdvAccountNo,
                            AccountCode = string.Format("{0}.{1}.{2}.{3}.{4}", 1.ToString().PadRight(4, '0'), 1.ToString().PadRight(4, '0'), 4.ToString().PadRight(4, '0'), 1.ToString().PadRight(4, '0'), l_intAdvAccountNo.ToString().PadLeft(12, '0')),
                            SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Prepaid_Expenses_and_Deposits.SubHeadIdPK,
                            AccountName = "Advance To " + _SupplierAccount.AccountName,
                            Comments = "Advance To " + _SupplierAccount.AccountName,
                            GenderIdFK = 2,
                            OfficeIdFK = 1,
                            CountryISOFK = "GB", // GB is default value
                            AccountStatusIdFK = 1,
                            OpeningCR = 0.0M,
                            OpeningDR = 0.0M,
                            CreatedDate = CUtility.GetCurrentDateTime(),
                            ModifiedDate = CUtility.GetCurrentDateTime(),
                            AccountTypeIdFK = 0,
                            RowVersion = 1,
                            Visible = (byte)0,
                            Editable = (byte)0
                        };

                        l_lstDbEntities.Insert(l_ObjAdvAccount);
                        #endregion

                        // Both failing checks leave the loop with break, so this condition holds
                        // whenever this point is reached.
                        if (l_enReturnCode == enReturnCode.Success)
                        {
                            // The supplier row is queued with Add and the view model's Action,
                            // while the advance and audit rows use Insert.
                            l_lstDbEntities.Add(CValueIjector.InjectFrom<Accounts>(new Accounts(), _SupplierAccount), _SupplierAccount.Action);
                            l_lstDbEntities.Insert(new AuditHistory()
                            {
                                AuditIdPK = Guid.NewGuid().ToString(),
                                ActionDate = CDT.GetCurrentDateTime(),
                                OfficeIdFK = CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                                AuditEntity = "BACKOFFICE",
                                Actions = "ONLINE_SUPPLIER_ADDED",
                                Description = String.Format("{0}, {1}", _SupplierAccount.AccountNumber, _SupplierAccount.AccountName)
                            });
                        }
                    }
                }
            }
            else if (_SupplierAccount.Action == enAction.Edit)
            {
                // On edit each office queues its own update of the same AccountIdPK, differing in
                // OfficeIdFK.
                foreach (int l_OfficeId in _Offices)
                {
                    // Creation fields are first set to now and the current user; they are replaced
                    // by the stored values when the record is found.
                    _SupplierAccount.SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Payables.SubHeadIdPK;
                    _SupplierAccount.CreatedDate = l_CurrentDateTime;
                    _SupplierAccount.CreatedBy = CurrentUser.UserId;
                    _SupplierAccount.ModifiedDate = l_CurrentDateTime;
                    _SupplierAccount.ModifiedBy = CurrentUser.UserId;
                    _SupplierAccount.OfficeIdFK = l_OfficeId;

                    Accounts l_objAccountExisting = null;
                    // The probe entity is copied before the creation fields are restored, so it
                    // keeps the current timestamp; it is only used for the duplicate check.
                    Accounts l_objAccount = CValueIjector.InjectFrom<Accounts>(new Accounts(), _SupplierAccount);
                    m_DbContext.GetAccountById(m_RequestContext, _SupplierAccount.AccountIdPK, false, ref l_objAccountExisting);
                    if (l_objAccountExisting != null)
                    {
                        _SupplierAccount.CreatedDate = l_objAccountExisting.CreatedDate;
                        _SupplierAccount.CreatedBy = l_objAccountExisting.CreatedBy;
                    }
                    // The duplicate check runs only when a stored record exists, the submitted
                    // number is not null and it differs from the stored number. When no record is
                    // found the row is still queued.
                    if (l_objAccountExisting != null && l_objAccount.AccountNumber != null && l_objAccountExisting.AccountNumber != l_objAccount.AccountNumber && m_DbContext.Exists(l_objAccount, enLogicalOperators.AND, "AccountNumber", "SubHeadIdFK"))
                    {
                        l_enReturnCode = enReturnCode.UNIQUE_KEY_VIOLATION;
                        break;
                    }
                    else
                    {
                        if (l_enReturnCode == enReturnCode.Success)
                        {
                            // On the online edit path the whole view model is queued, not a merge
                            // with the stored record. Apart from the creation date and creator,
                            // every field is taken from what was submitted.
                            l_lstDbEntities.Add(CValueIjector.InjectFrom<Accounts>(new Accounts(), _SupplierAccount), _SupplierAccount.Action);
                            l_lstDbEntities.Insert(new AuditHistory()
                            {
                                AuditIdPK = Guid.NewGuid().ToString(),
                                ActionDate = CDT.GetCurrentDateTime(),
                                OfficeIdFK = CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                                AuditEntity = "BACKOFFICE",
                                Actions = "ONLINE_SUPPLIER_MODIFIED",
                                Description = String.Format("{0}, {1}", _SupplierAccount.AccountNumber, _SupplierAccount.AccountName)
                            });
                        }
                    }
                }

            }
            // Any UNIQUE_KEY_VIOLATION set in the loops skips the commit, so nothing queued in
            // this call is written.
            if (l_enReturnCode == enReturnCode.Success)
            {
                l_enReturnCode = m_DbContext.SaveUpdateTransaction(l_lstDbEntities);

                //Update the name map
                if (l_enReturnCode == enReturnCode.Success)
                {
                    // As on the offline path, the cached name changes only after a successful
                    // commit.
                    CAccountingManager.AccountNamesMap[_SupplierAccount.AccountIdPK] = _SupplierAccount.AccountName;
                }
            }
            return l_enReturnCode;
        }
        #endregion



        #region Get Offline Supplier List for a given criteria [CURRENTLY USED]

        /// <summary>
        /// Get Offline Supplier List based on the passed offices list and filter list
        /// </summary>
        /// <param name="_OfficesList">List of offices to fetch the account list from respetive office</param>
        /// <param name="_VMAccBasic">Returns the result of account list</param>
        /// <param name="_FilterList">list of filters applied</param>
        /// <param name="_PageNumber">Current page number</param>
        /// <param name="_RecordsPerPage">Records per page</param>
        /// <param name="includeImages">Enable or Disable blob retrieval for Account's photograph column</param>
        /// <returns>enReturnCode based on the result of the query</returns>
        public enReturnCode GetOfflineSupplierList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, Int32 _PageNumber, Int32 _RecordsPerPage, bool includeImages, ref Int32 totalPages)
        {
            enReturnCode l_enReturnCode = enReturnCode.Success;
            // An empty office list is rejected. Otherwise the rows returned are limited only by
            // the filters and paging passed to GetAccountsList.
            if (_OfficesList.Count < 1)
            {
                return l_enReturnCode = enReturnCode.Office_id_not_found;
            }
            List<Accounts> l_list = null;
            // A null filter list is replaced with an empty one so the type filter below can be
            // appended.
            if (_FilterList == null)
            {
                _FilterList = new List<CDFilter>();
            }
            // This filter limits results to accounts whose AccountTypeIdFK is in the
            // offline-supplier type.
            CDFilter l_filter = new CDFilter
            {
                FieldName = "AccountTypeIdFK",
                ContentType = enContentType.Numeric,
                CLRDataType = typeof(int).ToString(),
                Operator = "In"
            };
            l_filter.Values.Add(((int)enAccountType.OFFLINESUPPLIER).ToString());
            // The filter is added to the caller's own list when one is passed, so reusing that
            // list across calls adds one more copy of this filter each time.
            _FilterList.Add(l_filter);

            // Paging and photograph loading are passed through unchanged, and totalPages is filled
            // by the same call.
            l_enReturnCode = m_DbContext.GetAccountsList(m_RequestContext, ref l_list, _FilterList, _PageNumber, _RecordsPerPage
                , includeImages, ref  totalPages);

            // The output list is always replaced, so a failed query leaves the caller with an
            // empty list, not null.
            _VMAccBasic = new List<VMAccounts>();
            if (l_enReturnCode == enReturnCode.Success)
            {
                // Each stored account is copied into a new VMAccounts, keeping the order returned
                // by the query.
                foreach (Accounts l_object in l_list)
                {
                    _VMAccBasic.Add(CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), l_object));
                }
            }

            return l_enReturnCode;
        }

        #endregion


        #endregion


        #endregion

        #endregion
    }
}
