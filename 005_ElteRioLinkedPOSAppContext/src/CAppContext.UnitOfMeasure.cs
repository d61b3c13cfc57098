/*
 * Adds create/update operations for units of measure, expense-type accounts and item code
 * templates to the app context, plus owner and bank cash postings. Each operation checks its input
 * and looks for duplicates through m_DbContext, returning an enReturnCode early before anything is
 * written. Most of them collect their rows in a DbEntityList and commit them with a single
 * SaveUpdateTransaction call. After a successful commit, the unit-of-measure and expense-type
 * saves refresh their CAppCache list for the current language. In a back-office edition running in
 * console client mode, each unit-of-measure change also queues one SyncTracking row per office.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region // Public Methods ...

        /// <summary>
        /// Picks the add or update branch from _UnitOfMeasure.Action. Each branch validates the
        /// input and queues rows in entityList, and one commit at the end writes them all. If
        /// Action is neither Add nor Update, no row is queued before the commit call, yet the cache
        /// refresh still runs when that call succeeds.
        /// </summary>
        public enReturnCode SaveUpdateUnitOfMeasure(VMLSTUnitOfMeasure _UnitOfMeasure)
        {
            enReturnCode retCode = enReturnCode.Success;

            DbEntityList entityList = new DbEntityList();

            if (_UnitOfMeasure == null)
            {
                return retCode = enReturnCode.NullObject;
            }
            if (string.IsNullOrWhiteSpace(_UnitOfMeasure.UnitOfMeasureName))
            {
                return retCode = enReturnCode.UnitOfMeasureCantBeEmpty;
            }

            DateTime currentTime = CUtility.GetCurrentDateTime();
            // The language number is passed as the string "1" to ExtractTextId in both branches,
            // together with the name, the id and the length argument 50.
            int nLanguage = 1;

            LSTUnitOfMeasure unitOfMeasure = null;

            if (_UnitOfMeasure.Action == enAction.Add)
            {
                // Looks up a unit with the same name to catch duplicates. A failed lookup returns
                // its own code, and a found row returns UnitOfMeasureAlreadyExists, so nothing is
                // queued in either case.
                retCode = m_DbContext.GetFirstOrDefault(ref unitOfMeasure, new { UnitOfMeasureName = _UnitOfMeasure.UnitOfMeasureName });
                if (retCode != enReturnCode.Success)
                {
                    return retCode;
                }
                else if (unitOfMeasure != null)
                {
                    return retCode = enReturnCode.UnitOfMeasureAlreadyExists;
                }

                //save
                int maxId = 0;
                // Gets the next key for UnitOfMeasureIdPK in LSTUnitOfMeasure. The same maxId
                // becomes the primary key, part of the text id, and RECID1INT in every sync row
                // queued below.
                retCode = m_DbContext.GetNextMaxId("LSTUnitOfMeasure", "UnitOfMeasureIdPK", ref maxId, 0);
                if (retCode != enReturnCode.Success)
                {
                    return retCode;
                }

                // A new unit always starts Active, belongs to the current user's office and has
                // RowVersion 1. The created and modified fields share one timestamp.
                LSTUnitOfMeasure unitOfMeasureParam = new LSTUnitOfMeasure
                {
                    UnitOfMeasureIdPK = maxId,
                    UnitOfMeasureTextId = CUtility.ExtractTextId(nLanguage.ToString(), _UnitOfMeasure.UnitOfMeasureName, maxId.ToString(), 50),
                    UnitOfMeasureName = _UnitOfMeasure.UnitOfMeasureName,
                    OfficeIdFK = this.CurrentUser.CurrentOffice,
                    StatusIdFK = (int)enStatus.Active,
                    CreatedBy = this.CurrentUser.UserId,
                    CreatedDate = currentTime,
                    ModifiedBy = this.CurrentUser.UserId,
                    ModifiedDate = currentTime,
                    RowVersion = 1
                };

                entityList.Insert(unitOfMeasureParam);

                // Sync rows are queued only in the BackOffice edition with the Console client
                // mode. Each office returned with an id of zero or more gets one DataEntry row. If
                // the office list comes back empty or null, the unit is saved without sync rows.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.BackOffice && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Console)
                {
                    List<VMOrgOffices> offices = new List<VMOrgOffices>();
                    GetOfficesList(ref offices, null);
                    if (offices?.Count > 0)
                    {
                        foreach (VMOrgOffices office in offices)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                entityList.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Insert,
                                    SyncEntityId = (int)enSyncEntity.LSTUnitOfMeasure,
                                    SyncFlag = (int)enSyncFlag.DataEntry,
                                    RECID1INT = unitOfMeasureParam.UnitOfMeasureIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = currentTime,
                                    TICKCOUNT = currentTime.Ticks
                                });
                            }
                        }
                    }
                }
            }
            else if (_UnitOfMeasure.Action == enAction.Update)
            {

                // The stored row is fetched by primary key. It supplies the audit fields and the
                // previous RowVersion, so a missing row stops the update with RecordNotFound.
                retCode = m_DbContext.GetFirstOrDefault(ref unitOfMeasure, new { UnitOfMeasureIdPK = _UnitOfMeasure.UnitOfMeasureIdPK });
                if (unitOfMeasure == null)
                {
                    return retCode = enReturnCode.RecordNotFound;
                }

                LSTUnitOfMeasure dbLstUnitOfMeasure = null;
                // A unit may keep its own name. Only a row with the same name and a different
                // primary key counts as a duplicate.
                retCode = m_DbContext.GetFirstOrDefault(ref dbLstUnitOfMeasure, new { UnitOfMeasureName = _UnitOfMeasure.UnitOfMeasureName });
                if (retCode != enReturnCode.Success)
                {
                    return retCode;
                }
                else if ((dbLstUnitOfMeasure != null) && dbLstUnitOfMeasure.UnitOfMeasureIdPK != unitOfMeasure.UnitOfMeasureIdPK)
                {
                    return retCode = enReturnCode.UnitOfMeasureAlreadyExists;
                }

                //Update
                LSTUnitOfMeasure unitOfMeasureParam = new LSTUnitOfMeasure
                {
                    UnitOfMeasureIdPK = _UnitOfMeasure.UnitOfMeasureIdPK
                };

                //update
                unitOfMeasureParam.UnitOfMeasureTextId = CUtility.ExtractTextId(nLanguage.ToString(), _UnitOfMeasure.UnitOfMeasureName, _UnitOfMeasure.UnitOfMeasureIdPK.ToString(), 50);
                unitOfMeasureParam.UnitOfMeasureName = _UnitOfMeasure.UnitOfMeasureName;
                // Unlike the add branch, office and status come from the caller's view model
                // instead of the current user's office and Active.
                unitOfMeasureParam.OfficeIdFK = _UnitOfMeasure.OfficeIdFK;
                unitOfMeasureParam.StatusIdFK = _UnitOfMeasure.StatusIdFK;
                // Creator and creation date are copied from the stored row, so the update keeps
                // them and only the modified fields change.
                unitOfMeasureParam.CreatedBy = unitOfMeasure.CreatedBy;
                unitOfMeasureParam.CreatedDate = unitOfMeasure.CreatedDate;
                unitOfMeasureParam.ModifiedBy = CurrentUser.UserId;
                unitOfMeasureParam.ModifiedDate = currentTime;
                // A stored null RowVersion counts as 1, giving 2, and a stored 3 becomes 4. The
                // byte cast means a stored 255 gives 256, which wraps to 0 in the default
                // unchecked context.
                unitOfMeasureParam.RowVersion = (byte)((unitOfMeasure.RowVersion ?? 1) + 1);
                entityList.Update(unitOfMeasureParam);

                if (CLicenseInfo.INSTANCE.Edition == enEdition.BackOffice && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Console)
                {
                    List<VMOrgOffices> offices = new List<VMOrgOffices>();
                    GetOfficesList(ref offices, null);
                    if (offices?.Count > 0)
                    {
                        foreach (VMOrgOffices office in offices)
                        {
                            if (office.OfficeIdPK >= 0)
                            {
                                // The tracking row is itself inserted, so EntityState is Insert
                                // here too. The DataRectify flag is what sets it apart from the
                                // DataEntry rows of the add branch.
                                entityList.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.Insert,
                                    SyncEntityId = (int)enSyncEntity.LSTUnitOfMeasure,
                                    SyncFlag = (int)enSyncFlag.DataRectify,
                                    RECID1INT = unitOfMeasureParam.UnitOfMeasureIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = currentTime,
                                    TICKCOUNT = currentTime.Ticks
                                });
                            }
                        }
                    }
                }
            }
            // The unit row and all its sync rows go to the database in one transaction call. The
            // unit-of-measure cache is refreshed only when that call reports success.
            retCode = m_DbContext.SaveUpdateTransaction(entityList);
            if (retCode == enReturnCode.Success)
            {
                CAppCache.INSTANCE.RefreshUnitOfMeasuresCache(CurrentLanguage.LanguageISO2);
            }
            return retCode;
        }

        /// <summary>
        /// Fetches expense accounts for the given offices and maps each one into a VMAccounts
        /// through CValueIjector. An empty office list is rejected with InvalidParameters before
        /// any query runs.
        /// </summary>
        public enReturnCode GetExpenseTypesList(
            List<int> _OfficesList,
            ref List<VMAccounts> _VMAccBasic,
            List<CDFilter> _FilterList
            )
        {
            enReturnCode retCode = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return retCode = enReturnCode.InvalidParameters;
            }

            try
            {
                List<Accounts> accounts = null;

                retCode = m_DbContext.GetExpensesList(new CRequestContext()
                {
                    Offices = _OfficesList,
                    LanguageISO2 = CurrentLanguage.LanguageISO2
                }, ref accounts, _FilterList);

                // The output list is replaced before retCode is checked, so a fetch that reports
                // failure hands the caller an empty list.
                _VMAccBasic = new List<VMAccounts>();
                if (retCode == enReturnCode.Success)
                {
                    foreach (Accounts account in accounts)
                    {
                        _VMAccBasic.Add(CValueIjector.InjectFrom(new VMAccounts(), account));
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from the fetch or the mapping is logged and turned into
                // FailedToFetch instead of being rethrown.
                CLoggingHelper.INSTANCE.Write(e);
                retCode = enReturnCode.FailedToFetch;
            }

            return retCode;
        }

        /// <summary>
        /// On Add, one account is created for each office in _Offices, and each takes its own value
        /// from the Expenses counter. On Update, the one stored account found by AccountIdPK is
        /// changed. Either way, all rows go to the database in a single transaction.
        /// </summary>
        public enReturnCode SaveUpdateExpenseType(
            VMAccounts _ExpenseType,
            List<int> _Offices
             )
        {
            if (_ExpenseType == null)
            {
                return enReturnCode.NullObject;
            }

            if (string.IsNullOrWhiteSpace(_ExpenseType.AccountName))
            {
                return enReturnCode.ExpenseTypeCantBeEmpty;
            }
            DateTime currentTime = CDT.GetCurrentDateTime();
            DbEntityList entityList = new DbEntityList();

            if (_ExpenseType.Action == enAction.Add)
            {
                foreach (int OfficeId in _Offices)
                {
                    int maxId = 0;
                    //save
                    m_DbContext.GetNextCounter((int)enCounter.Expenses, ref maxId);

                    // Each new expense account has a new GUID as its key and sits under the Other
                    // Expenses sub-head. Its opening balances are zero, and it is Active, visible,
                    // editable and counted in the balance sheet.
                    Accounts accParam = new Accounts
                    {
                        AccountIdPK = Guid.NewGuid().ToString(),
                        RegistrationNumber = CTypeHelper.ToInt32(string.Format("500{0}", maxId), maxId).Value,
                        AccountCode = string.Format("5000.1000.2000.3{0}", maxId.ToString().PadLeft(3, '0')),
                        AccountName = _ExpenseType.AccountName,
                        AccountNumber = string.Format("E{0}", maxId.ToString().PadLeft(8, '0')),
                        Comments = _ExpenseType.Comments,
                        SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Other_Expenses.SubHeadIdPK,
                        OfficeIdFK = OfficeId,
                        CountryISOFK = CLicenseInfo.INSTANCE.CountryISO,
                        CreatedBy = this.CurrentUser.UserId,
                        CreatedDate = currentTime,
                        ModifiedBy = CurrentUser.UserId,
                        ModifiedDate = currentTime,
                        GenderIdFK = (int)enGender.Neutral,
                        AccountTypeIdFK = 0,
                        OpeningCR = 0.0M,
                        OpeningDR = 0.0M,
                        AccountStatusIdFK = (int)enStatus.Active,
                        EffectsBalanceSheet = (byte)enYesNo.Yes,
                        Visible = (byte)enYesNo.Yes,
                        Editable = (byte)enYesNo.Yes
                    };

                    // A duplicate is an existing account matching on all of name, sub-head and
                    // office. Returning on the first duplicate office also drops the rows already
                    // queued for earlier offices, because nothing has been committed yet.
                    if ((m_DbContext.Exists(accParam, enLogicalOperators.And, new string[] { "AccountName", "SubHeadIdFK", "OfficeIdFK" })))
                    {
                        return enReturnCode.ExpenseTypeAlreadyExists;
                    }
                    entityList.Insert(accParam);
                }

            }
            else if (_ExpenseType.Action == enAction.Update)
            {
                Accounts account = new Accounts();
                // The update path checks for a duplicate name under the sub-head in the same
                // office, excluding this account itself.
                m_DbContext.GetAccountById(m_RequestContext, _ExpenseType.AccountIdPK, false, ref account);
                // An id that matches no account ends the update with UnableToFindTheRecord, before
                // any change is queued.
                if (account == null)
                {
                    return enReturnCode.UnableToFindTheRecord;
                }
                // Only the name, the comments and the status are taken from the input. Every other
                // field keeps its stored value, and the status is always reset to Active.
                account.AccountName = _ExpenseType.AccountName;
                account.Comments = _ExpenseType.Comments;
                account.AccountStatusIdFK = (int)enStatus.Active; //default

                if ((m_DbContext.Exists(account, enLogicalOperators.And, new string[] { "AccountName", "SubHeadIdFK", "OfficeIdFK" }, new string[] { "AccountIdPK" })))
                {
                    return enReturnCode.ExpenseTypeAlreadyExists;
                }
                entityList.Update(account);
            }
            // Any duplicate or missing-record check has already returned by this point. The
            // expense-type cache is refreshed only after a successful commit.
            enReturnCode retCode = m_DbContext.SaveUpdateTransaction(entityList);

            if (retCode == enReturnCode.Success)
            {
                CAppCache.INSTANCE.RefreshExpenseTypesCache(CurrentLanguage.LanguageISO2);
            }

            return retCode;
        }


        /// <summary>
        /// CAccountingManager fills entityList with the accounting rows for the payment, and those
        /// rows are then committed together. The office list parameter is not read here.
        /// </summary>
        public enReturnCode SaveOwnerInvestment(List<int> _OfficesList, VMPaymentInfo _PaymentInfo)
        {
            DbEntityList entityList = new DbEntityList();
            CAccountingManager.CreateOwnerInvestmentEntries(_PaymentInfo, entityList);
            return m_DbContext.SaveUpdateTransaction(entityList);
        }

        /// <summary>
        /// Works like SaveOwnerInvestment, but the entry rows are built by
        /// CreateOwnerWithdrawalEntries.
        /// </summary>
        public enReturnCode SaveOwnerWithdrawal(List<int> _OfficesList, VMPaymentInfo _PaymentInfo)
        {
            DbEntityList entityList = new DbEntityList();
            CAccountingManager.CreateOwnerWithdrawalEntries(_PaymentInfo, entityList);
            return m_DbContext.SaveUpdateTransaction(entityList);
        }

        /// <summary>
        /// A null payment returns NullObject before any entries are built, and the same holds for
        /// SaveDepositIntoBank below.
        /// </summary>
        public enReturnCode SaveWithdrawalFromBank(VMPaymentInfo _PaymentInfo)
        {
            if (_PaymentInfo == null)
            {
                return enReturnCode.NullObject;
            }

            DbEntityList entityList = new DbEntityList();
            CAccountingManager.CreateWithdrawalFromBankEntries(_PaymentInfo, entityList);
            return m_DbContext.SaveUpdateTransaction(entityList);
        }
        public enReturnCode SaveDepositIntoBank(VMPaymentInfo _PaymentInfo)
        {
            if (_PaymentInfo == null)
            {
                return enReturnCode.NullObject;
            }

            DbEntityList entityList = new DbEntityList();
            CAccountingManager.CreateDepositIntoBankEntries(_PaymentInfo, entityList);
            return m_DbContext.SaveUpdateTransaction(entityList);
        }

        /// <summary>
        /// The output list is always replaced with a new list. It is filled only when the fetch
        /// succeeds and returns rows, each mapped into a VMItemCodeTemplates.
        /// </summary>
        public enReturnCode GetItemCodeTemplates(List<CDFilter> _FilterList, ref List<VMItemCodeTemplates> _ItemCodeTemplateList)
        {
            enReturnCode retCode = enReturnCode.Success;
            _ItemCodeTemplateList = new List<VMItemCodeTemplates>();
            List<ItemCodeTemplates> itemCodeTemplatList = new List<ItemCodeTemplates>();
            retCode = m_DbContext.GetItemCodeTemplateList(this.m_RequestContext, _FilterList, ref itemCodeTemplatList);
            if (retCode == enReturnCode.Success && itemCodeTemplatList?.Count > 0)
            {
                for (int i = 0; i < itemCodeTemplatList.Count; i++)
                {
                    _ItemCodeTemplateList.Add(CValueIjector.InjectFrom(new VMItemCodeTemplates(), itemCodeTemplatList[i]));
                }
            }

            return retCode;
        }

        /// <summary>
        /// Looks up a template by name once, and both branches use that result for their duplicate
        /// check. A failed lookup skips both branches and returns that code. Any Action other than
        /// Add is handled as an update. Each branch writes with a single SaveUpdate call and does
        /// not refresh a cache.
        /// </summary>
        public enReturnCode SaveUpdateItemCodeTemplate(VMItemCodeTemplates _ItemCodeTemplate)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (_ItemCodeTemplate == null)
            {
                return retCode = enReturnCode.ItemLevelNull;
            }

            ItemCodeTemplates itemCodeTemplatDb = null;
            retCode = m_DbContext.GetFirstOrDefault(ref itemCodeTemplatDb, new { ItemCodeTemplateName = _ItemCodeTemplate.ItemCodeTemplateName });

            if (retCode == enReturnCode.Success)
            {
                if (_ItemCodeTemplate.Action == enAction.Add)
                {
                    if (itemCodeTemplatDb != null)
                    {
                        return retCode = enReturnCode.ItemCodeTemplateAlreadyExist;
                    }

                    int newId = 0;
                    // The new id is the current maximum plus one; for example, a maximum of 12
                    // gives 13. It is written back onto the caller's view model before the insert,
                    // so the caller can read the assigned id.
                    m_DbContext.GetMaxId("ItemCodeTemplates", "ItemCodeTemplateId", ref newId, 0);
                    newId++;
                    _ItemCodeTemplate.ItemCodeTemplateId = newId;
                    //save
                    retCode = m_DbContext.SaveUpdate(CValueIjector.InjectFrom(new ItemCodeTemplates(), _ItemCodeTemplate), enEntityState.Insert);
                }
                else
                {
                    ItemCodeTemplates itemCodeTemplateOld = null; ;
                    // The stored template is fetched by id. If it does not exist the method
                    // returns TaxTypeNotFound, and if the earlier name lookup found a different id
                    // it returns ItemCodeTemplateAlreadyExist.
                    retCode = m_DbContext.GetFirstOrDefault(ref itemCodeTemplateOld, new { ItemCodeTemplateId = _ItemCodeTemplate.ItemCodeTemplateId });
                    if (retCode == enReturnCode.Success)
                    {
                        if (itemCodeTemplateOld == null)
                        {
                            return retCode = enReturnCode.TaxTypeNotFound;
                        }
                        if (itemCodeTemplatDb != null && itemCodeTemplatDb.ItemCodeTemplateId != itemCodeTemplateOld.ItemCodeTemplateId)
                        {
                            return retCode = enReturnCode.ItemCodeTemplateAlreadyExist;
                        }
                    }

                    itemCodeTemplatDb = null;
                    // A second uniqueness check runs on the ItemCodeTemplate value itself. Another
                    // row with the same template under a different id blocks the update, even when
                    // the names differ.
                    retCode = m_DbContext.GetFirstOrDefault(ref itemCodeTemplatDb, new { ItemCodeTemplate = _ItemCodeTemplate.ItemCodeTemplate });
                    if (retCode == enReturnCode.Success && itemCodeTemplateOld != null && itemCodeTemplatDb != null
                        && itemCodeTemplateOld.ItemCodeTemplateId != itemCodeTemplatDb.ItemCodeTemplateId)
                    {
                        return retCode = enReturnCode.ItemCodeTemplateAlreadyExist;
                    }

                    //Update
                    retCode = m_DbContext.SaveUpdate(CValueIjector.InjectFrom(new ItemCodeTemplates(), _ItemCodeTemplate), enEntityState.Update);
                }
            }

            return retCode;
        }
    }
}
#endregion
