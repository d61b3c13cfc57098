/*
 * Loads and saves foreign-currency accounting and restaurant-menu data for CAppContext by
 * converting between database entities and view models with CValueIjector.InjectFrom. Save methods
 * queue Create, Update and Delete actions in a DbEntityList and commit them through a single
 * m_DbContext.SaveUpdateTransaction call, so the queued changes are handed over together. Read
 * methods call an m_DbContext getter (most of them passing m_RequestContext) and copy each
 * returned entity into a view model. Several getters key results by a stored ordering value in a
 * SortedList, so callers receive them sorted by that value.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using ElteRio.LinkedPOS.DbContext;
using System.Data;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using System.Collections.Generic;
using PosKernel = ElteRio.LinkedPOS.IntegrationKit.POSConstants;
using licInfo = ElteRio.LinkedPOS.Common.CLicenseInfo;
using Drawing = System.Drawing;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region POS Accounting
        /// <summary>
        /// Reconciles stored AccountingFX rows with the given list, matching by CurrencyISOFK
        /// without regard to case. Stored rows with no match are queued for deletion and matched
        /// entries are flagged as updates. Each entry in the list then gets a cash account and an
        /// owners' capital account if they do not exist yet, its AccountingFX row and a history
        /// row.
        /// </summary>
        public enReturnCode SaveForeignCurrencies(SortedList<Int32, VMAccountingFX> vmForeignCurrencies)
        {
            DbEntityList dbEntityList = new DbEntityList();
            List<AccountingFX> _FX = null;
            // The null argument is passed through as is; whatever rows come back in _FX are the
            // stored set compared against the input below.
            m_DbContext.GetList(ref _FX, null);
            if (_FX?.Count > 0)
            {
                foreach (AccountingFX fx in _FX)
                {
                    Boolean isStillListed = false;
                    foreach (Int32 id in vmForeignCurrencies.Keys)
                    {
                        if (String.Compare(vmForeignCurrencies[id].CurrencyISOFK, fx.CurrencyISOFK, true) == 0)
                        {
                            isStillListed = true;
                            // This flag is the only thing that sends an entry down the Update
                            // branch further on; any other Action value on an entry, including one
                            // set by the caller, ends up in the Create branch.
                            vmForeignCurrencies[id].Action = enAction.Update;
                            break;
                        }
                    }
                    if (!isStillListed)
                    {
                        dbEntityList.Add(fx, enAction.Delete);
                    }
                }
            }

            if ((vmForeignCurrencies != null) && (vmForeignCurrencies.Count > 0))
            {
                foreach (Int32 id in vmForeignCurrencies.Keys)
                {
                    // The currency's account id is split on '-', and its last segment numbers both
                    // derived accounts. For example, the segment "5" becomes "005", giving
                    // registration 102005. Convert.ToInt32 throws FormatException if that segment
                    // is not numeric, and PadLeft only fills up to three digits, so 1234 gives
                    // 1021234.
                    String[] FXspliter = vmForeignCurrencies[id].AccountIdFK.Split('-');
                    Int32 fxCurreny2 = Convert.ToInt32("102" + Convert.ToInt32(FXspliter[FXspliter.Length - 1]).ToString().PadLeft(3, '0'));
                    VMAccounts _vmfx = null;
                    // GetAccount leaves _vmfx null when no account with this id is found, and only
                    // then is a new account queued.
                    CClientContext.Current.LinkedPOS.GetAccount(vmForeignCurrencies[id].AccountIdFK, ref _vmfx);
                    if (_vmfx == null)
                    {
                        Accounts _acctfx = new Accounts();
                        _acctfx.AccountIdPK = vmForeignCurrencies[id].AccountIdFK;
                        _acctfx.AccountNumber = fxCurreny2.ToString();
                        _acctfx.RegistrationNumber = fxCurreny2;
                        // The code is derived from the account id by shortening the "10000000-"
                        // prefix and turning dashes into dots. For example,
                        // "10000000-1000-1000-1000-5" becomes "1000.1000.1000.1000.5".
                        _acctfx.AccountCode = vmForeignCurrencies[id].AccountIdFK.Replace("10000000-", "1000-").Replace("-", ".");
                        _acctfx.SubHeadIdFK = PosKernel.ACCOUNT_SUB_HEAD_Cash_and_Cash_Equivalent.SubHeadIdPK;
                        _acctfx.AccountName = vmForeignCurrencies[id].CurrencyName;
                        _acctfx.Comments = vmForeignCurrencies[id].CurrencyName;
                        _acctfx.GenderIdFK = 2;
                        _acctfx.OfficeIdFK = CurrentUser.CurrentOffice;
                        _acctfx.CountryISOFK = licInfo.INSTANCE.CountryISO;
                        _acctfx.AccountStatusIdFK = 1;
                        _acctfx.OpeningCR = 0.0m;
                        _acctfx.OpeningDR = 0.0m;
                        _acctfx.CreatedDate = CUtility.GetCurrentDateTime();
                        _acctfx.ModifiedDate = CUtility.GetCurrentDateTime();
                        _acctfx.AccountTypeIdFK = 0;
                        _acctfx.RowVersion = 1;
                        _acctfx.Visible = 0;
                        _acctfx.Editable = 0;
                        dbEntityList.Add(_acctfx, enAction.Create);

                    }

                    VMAccounts _vmfx_stock = null;
                    // The matching owners' capital account reuses the currency id's last segment
                    // under a fixed prefix. For segment "5" this gives id
                    // "30000000-1000-1000-1000-5" and registration number 3001005.
                    String fxCurrencyStock = "30000000-" + "1000-1000-1000-" + FXspliter[FXspliter.Length - 1];
                    Int32 fxCurreny2_stock = Convert.ToInt32("3001" + Convert.ToInt32(FXspliter[FXspliter.Length - 1]).ToString().PadLeft(3, '0'));
                    CClientContext.Current.LinkedPOS.GetAccount(fxCurrencyStock, ref _vmfx_stock);
                    if (_vmfx_stock == null)
                    {
                        Accounts _acctfx_stock = new Accounts();
                        _acctfx_stock.AccountIdPK = fxCurrencyStock;
                        _acctfx_stock.AccountNumber = fxCurreny2_stock.ToString();
                        _acctfx_stock.RegistrationNumber = fxCurreny2_stock;
                        // Follows the id above with dots in place of dashes, for example
                        // "3000.1000.1000.1000.5".
                        _acctfx_stock.AccountCode = "3000.1000.1000.1000." + FXspliter[FXspliter.Length - 1];
                        _acctfx_stock.SubHeadIdFK = PosKernel.ACCOUNT_SUB_HEAD_Owners_Partners_Stockholders_Capital.SubHeadIdPK;
                        _acctfx_stock.AccountName = "Owners' Capital " + vmForeignCurrencies[id].CurrencyName;
                        _acctfx_stock.Comments = "Owners' Capital " + vmForeignCurrencies[id].CurrencyName;
                        _acctfx_stock.GenderIdFK = 2;
                        _acctfx_stock.OfficeIdFK = CurrentUser.CurrentOffice;
                        _acctfx_stock.CountryISOFK = licInfo.INSTANCE.CountryISO;
                        _acctfx_stock.AccountStatusIdFK = 1;
                        _acctfx_stock.OpeningCR = 0.0m;
                        _acctfx_stock.OpeningDR = 0.0m;
                        _acctfx_stock.CreatedDate = CUtility.GetCurrentDateTime();
                        _acctfx_stock.ModifiedDate = CUtility.GetCurrentDateTime();
                        _acctfx_stock.AccountTypeIdFK = 0;
                        _acctfx_stock.RowVersion = 1;
                        _acctfx_stock.Visible = 0;
                        _acctfx_stock.Editable = 0;
                        dbEntityList.Add(_acctfx_stock, enAction.Create);
                    }

                    // An update refreshes ModifiedDate and CreatedBy/CreatedByName. A new row gets
                    // all three created and modified stamps. The stamps are written onto the
                    // caller's view model before it is copied, so the caller sees them afterwards.
                    if (vmForeignCurrencies[id].Action == enAction.Update)
                    {
                        vmForeignCurrencies[id].ModifiedDate = CUtility.GetCurrentDateTime();
                        vmForeignCurrencies[id].CreatedBy = this.CurrentUser.UserId;
                        vmForeignCurrencies[id].CreatedByName = this.CurrentUser.FullName;
                        dbEntityList.Add(CValueIjector.InjectFrom<AccountingFX>(new AccountingFX(), vmForeignCurrencies[id]), enAction.Update);
                    }
                    else
                    {
                        vmForeignCurrencies[id].CreatedDate = CUtility.GetCurrentDateTime();
                        vmForeignCurrencies[id].CreatedBy = this.CurrentUser.UserId;
                        vmForeignCurrencies[id].CreatedByName = this.CurrentUser.FullName;
                        vmForeignCurrencies[id].ModifiedDate = CUtility.GetCurrentDateTime();
                        vmForeignCurrencies[id].ModifiedBy = this.CurrentUser.UserId;
                        vmForeignCurrencies[id].ModifiedByName = this.CurrentUser.FullName;
                        dbEntityList.Add(CValueIjector.InjectFrom<AccountingFX>(new AccountingFX(), vmForeignCurrencies[id]), enAction.Create);
                    }
                    // Every saved currency, whether updated or new, also adds a history row copied
                    // from the already stamped view model, so the history carries the same values
                    // as the row just queued.
                    dbEntityList.Add(CValueIjector.InjectFrom<AccountingFXHistory>(new AccountingFXHistory(), vmForeignCurrencies[id]), enAction.Create);
                }
            }
            // Deletions, account creations, currency rows and history rows are committed in the
            // order they were queued, and the result of this call is what the method returns.
            return m_DbContext.SaveUpdateTransaction(dbEntityList);
        }

        /// <summary>
        /// Forwards directly to the database context with the current request context. The -1
        /// defaults for user and sale desk are passed on unchanged.
        /// </summary>
        public enReturnCode GetAccountingTransactionsList(ref DataTable _LedgerEntries, DateTime _StartDate, DateTime _EndDate, Int32 _CreatedByUserId = -1, Int32 _SaleDeskId = -1)
        {
            return m_DbContext.GetAccountingTransactionsList(m_RequestContext, ref _LedgerEntries, _StartDate, _EndDate, _CreatedByUserId, _SaleDeskId);
        }

        /// <summary>
        /// CAccountingManager fills the entity list with the withdrawal entries for the current
        /// user. The list is only saved when that step reports Success; otherwise its code is
        /// returned and nothing is written.
        /// </summary>
        public enReturnCode PostForeignCurrencyWithdrawal(String _StartEndOfDayId, String _CurrencyISO, Decimal _Amount, Decimal _ExchangeRate, Decimal _ExchangedAmount)
        {
            enReturnCode retVal = enReturnCode.Success;
            DbEntityList dbEntityList = new DbEntityList();


            retVal = CAccountingManager.CreateForeignCurrencyWithdrawalEntries(_StartEndOfDayId, _CurrencyISO, _Amount, _ExchangeRate, _ExchangedAmount,
                CurrentUser, dbEntityList);

            if (retVal == enReturnCode.Success)
            {
                retVal = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }
            return retVal;
        }

        #endregion

        #region POS Restaurant Menu

        /// <summary>
        /// The output is replaced with a new list before loading, so on failure or when there are
        /// no rows the caller gets an empty list. For example, DisplayOrder values 1, 1, 2 end up
        /// under keys 1, 2 and 3.
        /// </summary>
        public enReturnCode GetPaymentTypes(ref SortedList<Int32, VMAccountingPaymentTypes> vmPaymentTypes)
        {
            enReturnCode retVal = enReturnCode.Success;
            vmPaymentTypes = new SortedList<Int32, VMAccountingPaymentTypes>();
            List<AccountingPaymentTypes> _payments = new List<AccountingPaymentTypes>();
            retVal = m_DbContext.GetPaymentTypes(ref _payments);
            if (retVal == enReturnCode.Success && _payments?.Count > 0)
            {
                foreach (AccountingPaymentTypes pt in _payments)
                {
                    // Payment types are keyed by DisplayOrder. A type sharing a DisplayOrder with
                    // an earlier one gets the next free key.
                    int displayOrder = pt.DisplayOrder;
                    while (vmPaymentTypes.ContainsKey(displayOrder)) { displayOrder++; }
                    vmPaymentTypes.Add(displayOrder, CValueIjector.InjectFrom<VMAccountingPaymentTypes>(new VMAccountingPaymentTypes(), pt));
                }
            }
            return retVal;
        }
        /// <summary>
        /// Replaces the whole set of payment types: every stored type is queued for deletion and
        /// each given one is queued for creation, all in one transaction. A null or empty input
        /// therefore leaves no payment types.
        /// </summary>
        public enReturnCode SaveUpdatePaymentTypes(List<VMAccountingPaymentTypes> vmPaymentTypes)
        {
            DbEntityList dbEntityList = new DbEntityList();
            List<AccountingPaymentTypes> _payments = null;
            // The return code of this load is not checked; if it yields no list, no deletions are
            // queued and only the creations are saved.
            m_DbContext.GetPaymentTypes(ref _payments);
            if (_payments?.Count > 0)
            {
                foreach (AccountingPaymentTypes pt in _payments)
                {
                    dbEntityList.Add(pt, enAction.Delete);
                }
            }
            if (vmPaymentTypes?.Count > 0)
            {
                foreach (VMAccountingPaymentTypes pt in vmPaymentTypes)
                {
                    dbEntityList.Add(CValueIjector.InjectFrom<AccountingPaymentTypes>(new AccountingPaymentTypes(), pt), enAction.Create);
                }
            }
            return this.m_DbContext.SaveUpdateTransaction(dbEntityList);
        }
        /// <summary>
        /// Builds one entry per menu name and attaches a photo when a Settings row exists whose
        /// SettingName matches the menu name (ignoring case) and whose SettingValueEx holds Base64
        /// image data. retVal is overwritten for each menu, so the code returned comes from the
        /// last settings lookup.
        /// </summary>
        public enReturnCode GetMenuList(ref List<VMRestuMenuName> _RestuMenuNameList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuMenuNameList = new List<VMRestuMenuName>();
            List<String> _MenuNameList = new List<string>();
            retVal = m_DbContext.GetMenuList(ref _MenuNameList);
            if (retVal == enReturnCode.Success && _MenuNameList != null && _MenuNameList.Count > 0)
            {
                Settings _Settings = null;
                VMRestuMenuName vmMenuName = null;
                Int32 _Count = _MenuNameList.Count;
                for (Int32 i = 0; i < _Count; i++)
                {
                    vmMenuName = new VMRestuMenuName { MenuName = _MenuNameList[i], };
                    _RestuMenuNameList.Add(vmMenuName);

                    // Reset for each menu so a value loaded for the previous menu can never be
                    // applied to this one.
                    _Settings = null;
                    retVal = m_DbContext.GetSettings(this.m_RequestContext, vmMenuName.MenuName, ref _Settings);
                    if (retVal == enReturnCode.Success && _Settings != null && !String.IsNullOrWhiteSpace(_Settings.SettingName) &&
                        String.Compare(vmMenuName.MenuName, _Settings.SettingName, true) == 0 &&
                        !String.IsNullOrWhiteSpace(_Settings.SettingValueEx))
                    {
                        // A bad Base64 string or an image conversion failure is logged and the
                        // menu stays in the list without a photo, and the loop moves on to the
                        // next menu.
                        try
                        {
                            vmMenuName.MenuPhoto = CTypeHelper.ToImage(Convert.FromBase64String(_Settings.SettingValueEx));
                        }
                        catch (Exception ex)
                        {
                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to convert Base64String to Menu Image.");
                            CLoggingHelper.INSTANCE.Write(ex);
                        }
                    }

                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns the distinct profile ids allowed for one menu, in order of first appearance. The
        /// list is filled from whatever rows come back, whatever code the lookup returns, and that
        /// code is what the method returns.
        /// </summary>
        public enReturnCode GetRestuMenuSecurity(String _MenuName, ref List<Int32> _RestuManuSecurity)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuManuSecurity = new List<Int32>();
            List<RestuMenuSecurity> _RestuManuSecuritist = new List<RestuMenuSecurity>();
            retVal = m_DbContext.GetRestuMenuSecurity(m_RequestContext, _MenuName, ref _RestuManuSecuritist);
            if (_RestuManuSecuritist != null && _RestuManuSecuritist.Count > 0)
            {
                foreach (RestuMenuSecurity _item in _RestuManuSecuritist)
                {
                    if (!_RestuManuSecurity.Contains(_item.ProfileIdFK))
                    {
                        _RestuManuSecurity.Add(_item.ProfileIdFK);
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Looks up the same security rows from the profile side, using the Int32 overload, and
        /// returns the distinct menu names for one profile in order of first appearance.
        /// </summary>
        public enReturnCode GetUserRestuMenu(Int32 _ProfileId, ref List<String> _RestuManuList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuManuList = new List<String>();
            List<RestuMenuSecurity> _RestuManuSecuritist = new List<RestuMenuSecurity>();
            retVal = m_DbContext.GetRestuMenuSecurity(m_RequestContext, _ProfileId, ref _RestuManuSecuritist);
            if (_RestuManuSecuritist != null && _RestuManuSecuritist.Count > 0)
            {
                foreach (RestuMenuSecurity _item in _RestuManuSecuritist)
                {
                    if (!_RestuManuList.Contains(_item.MenuName))
                    {
                        _RestuManuList.Add(_item.MenuName);
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Loads a menu's categories keyed by OrderId, then makes one subcategory query per
        /// category and appends its rows to that category. SortedList.Add throws ArgumentException
        /// if two categories share an OrderId. retVal is overwritten by each subcategory query, so
        /// the final code comes from the last one.
        /// </summary>
        public enReturnCode GetRestuMenuCategories(String _MenuName, ref SortedList<Int32, VMRestuMenuCategory> _RestuManuCategoryList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuManuCategoryList = new SortedList<int, VMRestuMenuCategory>();
            List<RestuMenuCategory> _RestuManuCategoryist = null;
            retVal = m_DbContext.GetRestuMenuCategories(this.m_RequestContext, _MenuName, ref _RestuManuCategoryist);
            if (retVal == enReturnCode.Success && _RestuManuCategoryist != null)
            {
                VMRestuMenuCategory vmItem = null;
                VMRestuMenuSubCategory vmSubItem = null;
                foreach (RestuMenuCategory item in _RestuManuCategoryist)
                {
                    vmItem = CValueIjector.InjectFrom<VMRestuMenuCategory>(new VMRestuMenuCategory(), item);
                    // The category is added before its subcategories are loaded; if that query
                    // fails, the category stays in the result with whatever subcategories it
                    // already holds.
                    _RestuManuCategoryList.Add(item.OrderId, vmItem);
                    List<RestuMenuSubCategory> _RestuManuSubCategoryist = null;
                    retVal = m_DbContext.GetRestuMenuSubCategories(this.m_RequestContext, item.MenuCategoryIdPK, ref _RestuManuSubCategoryist);
                    if (retVal == enReturnCode.Success && _RestuManuSubCategoryist != null)
                    {
                        foreach (RestuMenuSubCategory subItem in _RestuManuSubCategoryist)
                        {
                            vmSubItem = CValueIjector.InjectFrom<VMRestuMenuSubCategory>(new VMRestuMenuSubCategory(), subItem);
                            vmItem.MenuSubCategories.Add(vmSubItem);
                        }
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns a category's subcategories keyed and sorted by OrderId; a duplicate OrderId
        /// makes SortedList.Add throw.
        /// </summary>
        public enReturnCode GetRestuMenuSubCategories(Int32 _MenuCategoryId, ref SortedList<Int32, VMRestuMenuSubCategory> _RestuManuSubCategoryList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuManuSubCategoryList = new SortedList<int, VMRestuMenuSubCategory>();
            List<RestuMenuSubCategory> _RestuManuSubCategoryist = null;
            retVal = m_DbContext.GetRestuMenuSubCategories(this.m_RequestContext, _MenuCategoryId, ref _RestuManuSubCategoryist);
            if (retVal == enReturnCode.Success && _RestuManuSubCategoryist != null)
            {
                foreach (RestuMenuSubCategory item in _RestuManuSubCategoryist)
                {
                    _RestuManuSubCategoryList.Add(item.OrderId, CValueIjector.InjectFrom<VMRestuMenuSubCategory>(new VMRestuMenuSubCategory(), item));
                }
            }
            return retVal;
        }
        /// <summary>
        /// Departments are keyed by OrderId, so two departments with the same OrderId make
        /// SortedList.Add throw ArgumentException.
        /// </summary>
        public enReturnCode GetRestuDepartments(List<Int32> _OfficesList, ref SortedList<Int32, VMRestuDepartments> _RestuDepartmentsList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuDepartmentsList = new SortedList<int, VMRestuDepartments>();
            List<RestuDepartments> _RestuDepartmentst = null;
            retVal = m_DbContext.GetRestuDepartments(this.m_RequestContext, ref _RestuDepartmentst);
            if (retVal == enReturnCode.Success && _RestuDepartmentst != null)
            {
                foreach (RestuDepartments item in _RestuDepartmentst)
                {
                    _RestuDepartmentsList.Add(item.OrderId, CValueIjector.InjectFrom<VMRestuDepartments>(new VMRestuDepartments(), item));
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns department-to-menu rows as a flat list in database order. Because nothing is
        /// keyed here, duplicate rows are kept.
        /// </summary>
        public enReturnCode GetRestuDepartmentItems(ref List<VMRestuDepartmentMenu> _RestuDepartmentItemsList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuDepartmentItemsList = new List<VMRestuDepartmentMenu>();
            List<RestuDepartmentMenu> _RestuDepartmentItemst = null;
            retVal = m_DbContext.GetRestuDepartmentItems(ref _RestuDepartmentItemst);
            if (retVal == enReturnCode.Success && _RestuDepartmentItemst != null)
            {
                foreach (RestuDepartmentMenu item in _RestuDepartmentItemst)
                {
                    _RestuDepartmentItemsList.Add(CValueIjector.InjectFrom<VMRestuDepartmentMenu>(new VMRestuDepartmentMenu(), item));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same conversion as the method above, but the rows come from the KDS department query.
        /// </summary>
        public enReturnCode GetKDSDepartmentItems(ref List<VMRestuDepartmentMenu> _RestuDepartmentItemsList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuDepartmentItemsList = new List<VMRestuDepartmentMenu>();
            List<RestuDepartmentMenu> _RestuDepartmentItemst = null;
            retVal = m_DbContext.GetKDSDepartmentItems(ref _RestuDepartmentItemst);
            if (retVal == enReturnCode.Success && _RestuDepartmentItemst != null)
            {
                foreach (RestuDepartmentMenu item in _RestuDepartmentItemst)
                {
                    _RestuDepartmentItemsList.Add(CValueIjector.InjectFrom<VMRestuDepartmentMenu>(new VMRestuDepartmentMenu(), item));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Loads the items of a single department, passing the image flag and filters straight to
        /// the database context. The output is an empty list unless the query succeeds with at
        /// least one row.
        /// </summary>
        public enReturnCode GetRestuDepartmentItems(Int32 _RestuDepartmentId, Boolean includeImages, List<CDFilter> _FilterList, ref List<VMItem> _RestuDepartmentItemsList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _RestuDepartmentItemsList = new List<VMItem>();
            List<Items> _RestuDepartmentItemst = null;
            retVal = m_DbContext.GetRestuDepartmentItems(this.m_RequestContext, _RestuDepartmentId, includeImages, _FilterList, ref _RestuDepartmentItemst);
            if (retVal == enReturnCode.Success && _RestuDepartmentItemst?.Count > 0)
            {
                foreach (Items item in _RestuDepartmentItemst)
                {
                    _RestuDepartmentItemsList.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), item));
                }
            }
            return retVal;
        }
        /// <summary>
        /// Only the first department row found for the item is copied into the output. Unlike the
        /// other getters, the output is not reset first, so when nothing is found the caller's
        /// value is left as it was.
        /// </summary>
        public enReturnCode GetItemRestuDepartments(String _ItemId, ref VMRestuDepartments vmRestuDepartment)
        {
            List<RestuDepartmentMenu> _RestuDepartmentItemst = null;
            enReturnCode retVal = m_DbContext.GetItemRestuDepartments(this.m_RequestContext, _ItemId, ref _RestuDepartmentItemst);
            if (retVal == enReturnCode.Success && _RestuDepartmentItemst?.Count > 0)
            {
                vmRestuDepartment = CValueIjector.InjectFrom<VMRestuDepartments>(new VMRestuDepartments(), _RestuDepartmentItemst[0]);
            }
            return retVal;
        }
        #endregion
    }
}
