/*
 * Reads restaurant menu, department and ledger rows from the database that PrimaryDbSettings
 * points to, and hands them back through ref parameters while the return value carries an
 * enReturnCode. Each method opens its own CDbClient and disposes it before returning. The SQL text
 * is either built with CCmdBldr or left to QueryListEx, which receives an anonymous object of
 * column values. Most methods start at Success_0 and replace it with the code from HandleException
 * when the query throws, so callers must check the return code before trusting the ref output.
 * Calls share no state beyond PrimaryDbSettings.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;




namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Returns general ledger lines dated from _StartDate to _EndDate that were posted against
        /// accounts in the cash and cash equivalent sub-head. Each line is joined to its account,
        /// payment mode, creating user and sales desk. The two optional ids use -1 as "no filter":
        /// any negative value leaves that condition out, while 0 or more adds an equality test.
        /// </summary>
        public enReturnCode GetAccountingTransactionsList(CRequestContext _RequestContext, ref DataTable _LedgerEntries, DateTime _StartDate, DateTime _EndDate, int _CreatedByUserId = -1, int _SaleDeskId = -1)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            try
            {
                // The client and the command builder sit inside the try, so a failure while
                // opening the connection is also turned into DbException_33 instead of escaping to
                // the caller.
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr SqlCmdBldrTr = new CCmdBldr(255))
                    {
                        SqlCmdBldrTr.Append("SELECT ");

                        
                        // Columns are qualified with their table names because LedgerGeneral and
                        // the joined tables could share column names. A bare name would make the
                        // SELECT list ambiguous.
                        SqlCmdBldrTr.AppendFormat("{0}.{1}", CN.LedgerGeneral, "AccountIdFK"); 
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.Accounts,"AccountCode");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.Accounts, "AccountNumber");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.Accounts, "AccountName");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.LedgerGeneral, "LedgerGeneralSourceSourceIdFK");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.LedgerGeneral, "CreatedDate");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.LedgerGeneral, "EntryDescription");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.LedgerGeneral, "Debit");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.LedgerGeneral, "Credit");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1}", CN.LSTPaymentModes, "PaymentModeName");

                      


                        //users
                        SqlCmdBldrTr.AppendFormat(",{0}.{1} AS {2}", CN.UserProfile, "FullName", "CreatedByName");
                        SqlCmdBldrTr.AppendFormat(",{0}.{1} AS {2}", CN.OrgOfficeSalesDesks, "SalesDeskName", "SalesDeskName");


                        SqlCmdBldrTr.AppendFormat(" FROM {0} ", CN.LedgerGeneral);
                        // All four joins are LEFT JOINs, so a ledger line whose account, payment
                        // mode, user or desk row is missing is still returned, with NULL in those
                        // columns.
                        SqlCmdBldrTr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CN.Accounts, "AccountIdPK", CN.LedgerGeneral, "AccountIdFK");
                        SqlCmdBldrTr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CN.LSTPaymentModes, "PaymentModeIdPK", CN.LedgerGeneral, "PaymentMode");
                        SqlCmdBldrTr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CN.UserProfile, "ProfileIdPK", CN.LedgerGeneral, "CreatedBy");
                        SqlCmdBldrTr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CN.OrgOfficeSalesDesks, "SalesDeskIdPK", CN.LedgerGeneral, "SalesDeskIdFK");

                        // BETWEEN includes both ends. If _EndDate carries a time of midnight,
                        // entries later on that day fall outside the range. Both dates are sent as
                        // parameters, not pasted into the text.
                        SqlCmdBldrTr.AppendFormat("WHERE {0}.{1} BETWEEN @StartDate AND @EndDate ", CN.LedgerGeneral, "CreatedDate");
                        SqlCmdBldrTr.AppendFormat("AND {0}.{1} IN", CN.LedgerGeneral, "AccountIdFK");
                        SqlCmdBldrTr.Append("(");
                        // The sub-select limits rows to accounts whose SubHeadIdFK equals the cash
                        // and cash equivalent sub-head id from POSConstants. That id is written
                        // into the SQL text as a literal rather than passed as a parameter.
                        SqlCmdBldrTr.AppendFormat("SELECT {1} FROM {0} WHERE {2}={3}", CN.Accounts, "AccountIdPK", "SubHeadIdFK",POSConstants.ACCOUNT_SUB_HEAD_Cash_and_Cash_Equivalent.SubHeadIdPK);
                        SqlCmdBldrTr.Append(") ");

                        // The user and desk ids are ints formatted straight into the SQL text.
                        // Example: _CreatedByUserId = 7 appends "AND LedgerGeneral.CreatedBy=7",
                        // while the default -1 appends nothing.
                        if (_CreatedByUserId >= 0) { SqlCmdBldrTr.AppendFormat("AND {0}.{1}={2}", CN.LedgerGeneral, "CreatedBy", _CreatedByUserId); }
                        if (_SaleDeskId >= 0) { SqlCmdBldrTr.AppendFormat("AND {0}.{1}={2}", CN.LedgerGeneral, "SalesDeskIdFK", _SaleDeskId); }

                       // Rows come back in ascending CreatedDate order, so the caller receives the
                       // transactions in the order they were recorded.
                       SqlCmdBldrTr.AppendFormat(" ORDER BY {0}.{1} ASC", CN.LedgerGeneral, "CreatedDate");

                        // The anonymous object supplies @StartDate and @EndDate. The result
                        // replaces whatever DataTable the caller passed in.
                        _LedgerEntries = DbClient.Query(SqlCmdBldrTr.Text, new { StartDate = _StartDate, EndDate = _EndDate });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failure in the SQL built above, is mapped through
                // HandleException to DbException_33. In that case _LedgerEntries keeps the value
                // it had on entry.
                RetCode = HandleException(ex, enReturnCode.DbException_33);
            }
            return RetCode;
        }

        /// <summary>
        /// Loads only the PaymentMode and Debit columns of the ledger lines that share one
        /// LedgerGeneralSourceSourceIdFK, so the other LedgerGeneral properties are not filled from
        /// the row.
        /// </summary>
        public enReturnCode GetPaymentEntries(ref List<LedgerGeneral> doLedgerGeneralList, string _LedgerGeneralSourceSourceIdFK)
        {
            // There is no catch in this method, so a query failure reaches the caller as an
            // exception. The Success_0 set here is the only code it ever returns.
            enReturnCode RetCode = enReturnCode.Success_0;
            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                doLedgerGeneralList = DbClient.QueryList<LedgerGeneral>("SELECT PaymentMode,Debit FROM LedgerGeneral WHERE LedgerGeneralSourceSourceIdFK=@LedgerGeneralSourceSourceIdFK", new { LedgerGeneralSourceSourceIdFK = _LedgerGeneralSourceSourceIdFK });
            }
            return RetCode;
        }

        /// <summary>
        /// Lists the distinct menu names found in RestuMenuCategory, sorted by name.
        /// </summary>
        public enReturnCode GetMenuList(ref List<string> menuList)
        {
            // A missing PrimaryDbSettings sets need_VendorProfileId_34 but does not return early.
            // The query is still attempted, and if it throws, the catch overwrites that code.
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr SqlCmdBldrTr = new CCmdBldr())
                    {
                        SqlCmdBldrTr.AppendFormat("SELECT DISTINCT ");
                        // NULL and empty MenuName values both map to 'Default' before DISTINCT is
                        // applied. Example: rows named NULL, '' and 'Lunch' produce two entries,
                        // 'Default' and 'Lunch'.
                        SqlCmdBldrTr.AppendFormat("CASE ");
                        SqlCmdBldrTr.AppendFormat("WHEN {0} IS NULL THEN 'Default' ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("WHEN {0}='' THEN 'Default' ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("ELSE {0} END AS {0} ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("FROM {0} ", CN.RestuMenuCategory);
                        // ORDER BY uses the MenuName alias, so the sort runs on the normalised
                        // names and 'Default' sorts among them alphabetically.
                        SqlCmdBldrTr.AppendFormat("ORDER BY {0}", "MenuName");

                        menuList = DbClient.QueryList<string>(SqlCmdBldrTr.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                RetCode = HandleException(ex, enReturnCode.Exception_32);
            }
            return RetCode;

        }

        /// <summary>
        /// Fetches the RestuMenuSecurity rows that QueryListEx finds for the anonymous object
        /// holding MenuName. This overload is chosen when the caller passes the menu name as a
        /// string.
        /// </summary>
        public enReturnCode GetRestuMenuSecurity(CRequestContext _RequestContext, string _MenuName, ref List<RestuMenuSecurity> _RestuManuSecurity)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    _RestuManuSecurity = DbClient.QueryListEx<RestuMenuSecurity>(new { MenuName = _MenuName });
                }
            }
            catch (Exception ex)
            {
                RetCode = HandleException(ex, enReturnCode.Exception_32);
            }
            return RetCode;

        }

        /// <summary>
        /// Overload chosen by an int argument. It differs from the string version only in the
        /// anonymous object handed to QueryListEx, which carries ProfileIdFK instead of MenuName.
        /// </summary>
        public enReturnCode GetRestuMenuSecurity(CRequestContext _RequestContext, int _ProfileId, ref List<RestuMenuSecurity> _RestuManuSecurity)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    _RestuManuSecurity = DbClient.QueryListEx<RestuMenuSecurity>(new { ProfileIdFK = _ProfileId });
                }
            }
            catch (Exception ex)
            {
                RetCode = HandleException(ex, enReturnCode.Exception_32);
            }
            return RetCode;

        }

        /// <summary>
        /// Returns the categories of one menu, ordered by OrderId. By default only active
        /// categories are included, and any _IsActive value other than 1 includes inactive ones as
        /// well.
        /// </summary>
        public enReturnCode GetRestuMenuCategories(CRequestContext _RequestContext, string _MenuName, ref List<RestuMenuCategory> _RestuManuCategoryList, byte _IsActive = 1)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {

                    
                    using (CCmdBldr SqlCmdBldrTr = new CCmdBldr())
                    {
                        // The query is wrapped in a derived table so the outer WHERE can compare
                        // against the normalised MenuName alias. A WHERE clause in the same SELECT
                        // could not see that alias.
                        SqlCmdBldrTr.Append("SELECT * FROM ");
                        SqlCmdBldrTr.Append("(");
                        SqlCmdBldrTr.Append("SELECT ");
                        // MenuName is left out of the generated column list and added back through
                        // the CASE below. Listing it in both places would return two MenuName
                        // columns.
                        SqlCmdBldrTr.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(RestuMenuCategory), new string[] { "MenuName" }));
                        SqlCmdBldrTr.AppendFormat(",CASE ");
                        SqlCmdBldrTr.AppendFormat("WHEN {0} IS NULL THEN 'Default' ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("WHEN {0}='' THEN 'Default' ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("ELSE {0} END AS {0} ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("FROM {0} ", CN.RestuMenuCategory);
                        // The active filter sits inside the derived table, so it is applied before
                        // the menu name is matched.
                        if (_IsActive == 1)
                        {
                            SqlCmdBldrTr.AppendFormat("WHERE {0}=1 ", "IsActive");
                        }
                        SqlCmdBldrTr.Append(") tmpTable ");
                        // Because of the CASE mapping, passing "Default" returns the categories
                        // whose stored MenuName is NULL or empty.
                        SqlCmdBldrTr.AppendFormat(" WHERE {0}=@{0} ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("ORDER BY {0}", "OrderId");
                        _RestuManuCategoryList = DbClient.QueryList<RestuMenuCategory>(SqlCmdBldrTr.Text, new { MenuName = _MenuName });

                    }

                }
            }
            catch (Exception ex)
            {
                RetCode = HandleException(ex, enReturnCode.Exception_32);
            }
            return RetCode;

        }

        /// <summary>
        /// Returns the sub-categories of one category. QueryListEx receives an IsActive = 1 member
        /// only when _IsActive is 1; otherwise the object holds just MenuCategoryIdFK.
        /// </summary>
        public enReturnCode GetRestuMenuSubCategories(CRequestContext _RequestContext, int _MenuCategoryId, ref List<RestuMenuSubCategory> _RestuManuSubCategoryList, byte _IsActive = 1)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    if (_IsActive == 1)
                    {
                        _RestuManuSubCategoryList = DbClient.QueryListEx<RestuMenuSubCategory>(new { MenuCategoryIdFK = _MenuCategoryId, IsActive = 1 });
                    }
                    else
                    {
                        _RestuManuSubCategoryList = DbClient.QueryListEx<RestuMenuSubCategory>(new { MenuCategoryIdFK = _MenuCategoryId });
                    }
                }
            }
            catch (Exception ex)
            {
                RetCode = HandleException(ex, enReturnCode.Exception_32);
            }
            return RetCode;

        }
        /// <summary>
        /// Returns departments ordered by OrderId. With the default _IsActive = 1 only active rows
        /// are returned, and any other value returns all of them.
        /// </summary>
        public enReturnCode GetRestuDepartments(CRequestContext _RequestContext, ref List<RestuDepartments> _RestuDepartmentsList, byte _IsActive = 1)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr SqlCmdBldrTr = new CCmdBldr())
                    {
                        // The column list is generated from the RestuDepartments type, so the
                        // SELECT follows that class's properties.
                        SqlCmdBldrTr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(RestuDepartments)), CN.RestuDepartments);
                        if (_IsActive == 1) { SqlCmdBldrTr.AppendFormat(" WHERE {0}.{1}=1", CN.RestuDepartments, "IsActive"); }
                        SqlCmdBldrTr.AppendFormat(" ORDER BY {0}.{1}", CN.RestuDepartments, "OrderId");

                        _RestuDepartmentsList = DbClient.QueryList<RestuDepartments>(SqlCmdBldrTr.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                RetCode = HandleException(ex, enReturnCode.Exception_32);
            }
            return RetCode;

        }

        /// <summary>
        /// Returns every RestuDepartmentMenu row, since QueryListEx gets no filter object here.
        /// </summary>
        public enReturnCode GetRestuDepartmentItems(ref List<RestuDepartmentMenu> _RestuDepartmentItemsList)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            // The client is created outside the try, so an exception thrown by its constructor is
            // not passed through HandleException. Only the query itself is covered.
            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    _RestuDepartmentItemsList = DbClient.QueryListEx<RestuDepartmentMenu>();
                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.Exception_32);
                }
            }
            return RetCode;
        }

        /// <summary>
        /// Builds an item-to-department map for every item: the explicit RestuDepartmentMenu
        /// assignments, plus each item that has no assignment listed under department id 1.
        /// </summary>
        public enReturnCode GetKDSDepartmentItems(ref List<RestuDepartmentMenu> _RestuDepartmentItemsList)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr SqlCmdBldr = new CCmdBldr())
                    {
                        SqlCmdBldr.Append("SELECT ");
                        SqlCmdBldr.AppendFormat("{0}", "RestuDepartmentIdFK");
                        SqlCmdBldr.AppendFormat(",{0} ", "ItemIdFK");
                        SqlCmdBldr.AppendFormat("FROM {0} ", "RestuDepartmentMenu");
                        // UNION ALL keeps duplicate rows, so an item assigned to two departments
                        // appears twice. The NOT IN below makes sure no item appears in both
                        // halves of the union.
                        SqlCmdBldr.Append("UNION ALL ");
                        SqlCmdBldr.Append("SELECT ");
                        // The second half renames ItemIdPK to ItemIdFK and adds the constant
                        // RestuDepartmentIdFK so its columns line up with the first half and map
                        // onto RestuDepartmentMenu. Example: an Items row 42 with no assignment
                        // yields (1, 42).
                        SqlCmdBldr.AppendFormat("1 AS {0}", "RestuDepartmentIdFK");
                        SqlCmdBldr.AppendFormat(",{0} AS {1} ", "ItemIdPK", "ItemIdFK");
                        SqlCmdBldr.AppendFormat("FROM {0} ", "Items");
                        SqlCmdBldr.AppendFormat("WHERE {0} NOT IN", "ItemIdPK");//exclusive items
                        SqlCmdBldr.Append("(");
                            // Any item that has at least one RestuDepartmentMenu row is excluded
                            // from the fallback half.
                            SqlCmdBldr.AppendFormat("SELECT {1} FROM {0}", "RestuDepartmentMenu", "ItemIdFK");
                        SqlCmdBldr.Append(")");
                        _RestuDepartmentItemsList = DbClient.QueryList<RestuDepartmentMenu>(SqlCmdBldr.Text);


                    }
                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.Exception_32);
                }
            }
            return RetCode;
        }

        /// <summary>
        /// Returns full item rows for one department, with display names from the lookup tables. It
        /// can optionally carry an image, be limited to the request's offices and be narrowed by
        /// caller filters.
        /// </summary>
        public enReturnCode GetRestuDepartmentItems(CRequestContext _RequestContext, int _RestuDepartmentId,  bool includeImages, List<CDFilter> _FilterList, ref List<Items> _RestuDepartmentItemsList)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr SqlCmdBldr = new CCmdBldr())
                    {
                        SqlCmdBldr.AppendFormat("SELECT ");

                        // DefaultImage is left out of the Items column list. The next step
                        // supplies it from ItemImages only when images are requested, otherwise
                        // the column is absent from the result.
                        SqlCmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Items), new string[] {"DefaultImage" }));
                        if (includeImages)
                        {
                            // This alias and the ItemImages join further down must both depend on
                            // includeImages. Without the join, ItemImages.ItemImage would name a
                            // table that is not in the FROM clause.
                            SqlCmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'", "ItemImages", "ItemImage", "DefaultImage");
                        }

                        SqlCmdBldr.AppendFormat(",{0}.{1} AS {2}", CN.Items, "ItemName", "ItemName");
                        SqlCmdBldr.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "StatusName");
                        SqlCmdBldr.AppendFormat(",{0}.{1} AS {2}", CN.ItemManufacturers, "ManufacturerName", "ManufacturerName");
                        SqlCmdBldr.AppendFormat(",{0}.{1} AS {2}", CN.ItemCategories, "CategoryName", "CategoryName");
                        SqlCmdBldr.AppendFormat(",{0}.{1} AS {2}", CN.ItemSubCategories, "SubCategoryName", "SubCategoryName");
                        SqlCmdBldr.AppendFormat(",{0}.{1} AS {2}", CN.ItemBrands, "BrandName", "BrandName");
                        SqlCmdBldr.AppendFormat(",{0}.{1} AS {2}", "LSTUnitOfMeasure", "UnitOfMeasureName", "UnitOfMeasureName");

                        // PriceInclusiveTaxes values are read in pairs: 1 or 3 mean the sale price
                        // includes taxes, and 2 or 3 mean the purchase price does. Example: a
                        // value of 3 gives Yes for both columns, 1 gives Yes only for sale, and 0
                        // gives No for both.
                        SqlCmdBldr.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' WHEN {0}.{1}=3 THEN 'Yes' ELSE 'No' END AS {2}", "Items", "PriceInclusiveTaxes", "IsPriceInclusiveSaleTaxes");
                        SqlCmdBldr.AppendFormat(",CASE WHEN {0}.{1}=2 THEN 'Yes' WHEN {0}.{1}=3 THEN 'Yes' ELSE 'No' END AS {2}", "Items", "PriceInclusiveTaxes", "IsPriceInclusivePurchaseTaxes");


                        SqlCmdBldr.AppendFormat(" FROM {0}", CN.Items);
                        // The INNER JOIN keeps only items that have a RestuDepartmentMenu row. The
                        // other joins are LEFT JOINs, so a missing status, manufacturer, category,
                        // brand or unit yields NULL names instead of dropping the item.
                        SqlCmdBldr.AppendFormat(" INNER JOIN {0} ON {0}.{1}={2}.{3}", CN.RestuDepartmentMenu, "ItemIdFK", CN.Items, "ItemIdPK");
                        SqlCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTStatus", "StatusIdPK", "Items", "StatusIdFK");
                        SqlCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CN.ItemManufacturers, "ManufacturerIdPK", "Items", "ManufacturerIdFK");
                        SqlCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CN.ItemCategories, "CategoryIdPK", "Items", "CategoryIdFK");
                        SqlCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CN.ItemSubCategories, "SubCategoryIdPK", "Items", "SubCategoryIdFK");
                        SqlCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CN.ItemBrands, "BrandIdPK", "Items", "BrandIdFK");
                        SqlCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTUnitOfMeasure", "UnitOfMeasureIdPK", "Items", "UnitOfMeasureIdFK");
                        if (includeImages)
                        {
                            // A LEFT JOIN on ItemImages returns one row per image, so an item with
                            // several images appears that many times.
                            SqlCmdBldr.AppendFormat(" LEFT JOIN {0} ON {1}.{2} = {3}.{4} ", "ItemImages", "Items", "ItemIdPK", "ItemImages", "ItemIdFK");
                        }
                        SqlCmdBldr.AppendFormat(" WHERE {0}.{1}={2} ", "RestuDepartmentMenu", "RestuDepartmentIdFK", _RestuDepartmentId);
                        // When the request has no offices, the format string is empty and no
                        // office condition is added. Otherwise the office values are joined with
                        // commas into an IN list, for example offices 3 and 5 give "AND
                        // Items.OfficeIdFK IN (3,5)".
                        SqlCmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", "Items", "OfficeIdFK", string.Join(",", _RequestContext.Offices));


                        if (_FilterList?.Count > 0) // for filter
                        {
                            // The whole query becomes the derived table tmpTbl, so filter columns
                            // refer to the output aliases such as CategoryName or StatusName.
                            // BuildWhereClause receives the filters after
                            // CDbContextUtility.ToDbFilter converts them.
                            _RestuDepartmentItemsList = DbClient.QueryList<Items>(string.Format("SELECT * FROM({0}) tmpTbl WHERE {1}", SqlCmdBldr.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                        }
                        else
                        {
                            // With a null or empty filter list the query runs as built. The
                            // null-conditional Count check treats null the same as an empty list.
                            _RestuDepartmentItemsList = DbClient.QueryList<Items>(SqlCmdBldr.Text);
                        }

                    }
                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.Exception_32);
                }
            }
            return RetCode;
        }


        /// <summary>
        /// Lists the departments one item is assigned to. Each RestuDepartmentMenu row is returned
        /// together with the columns of its RestuDepartments row.
        /// </summary>
        public enReturnCode GetItemRestuDepartments(CRequestContext _RequestContext, string _ItemId,  ref List<RestuDepartmentMenu> _RestuDepartment)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr SqlCmdBldr = new CCmdBldr())
                    {
                        SqlCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(RestuDepartmentMenu)));
                        SqlCmdBldr.AppendFormat(",{0} ", CDbCmdBldr.GetColumnsList(typeof(RestuDepartments)));

                        SqlCmdBldr.AppendFormat("FROM {0} ", CN.RestuDepartmentMenu);

                        // The INNER JOIN drops any assignment whose department row no longer
                        // exists.
                        SqlCmdBldr.AppendFormat("INNER JOIN {0} ON {0}.{1}={2}.{3} ", CN.RestuDepartments, "RestuDepartmentIdPK", CN.RestuDepartmentMenu, "RestuDepartmentIdFK");
                        // The item id is passed as the @ItemIdFK parameter, whose name matches the
                        // column name that {1} inserts into the text.
                        SqlCmdBldr.AppendFormat("WHERE {0}.{1}=@{1} ", CN.RestuDepartmentMenu, "ItemIdFK");

                        _RestuDepartment = DbClient.QueryList<RestuDepartmentMenu>(SqlCmdBldr.Text, new { ItemIdFK = _ItemId });
                    }
                }
            }
            catch (Exception ex)
            {
                RetCode = HandleException(ex, enReturnCode.Exception_32);
            }
            return RetCode;

        }
        /// <summary>
        /// Returns the menu rows of one named menu with each item's name, ordered by OrderId. By
        /// default only active menu rows are included.
        /// </summary>
        public enReturnCode GetRestuMenuItems(CRequestContext _RequestContext, string _MenuName, ref List<RestuMenu> _RestuManuList, byte _IsActive = 1)
        {
            enReturnCode RetCode = enReturnCode.Success_0;
            if (PrimaryDbSettings == null) { RetCode = enReturnCode.need_VendorProfileId_34; }
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr SqlCmdBldrTr = new CCmdBldr())
                    {
                        SqlCmdBldrTr.Append("SELECT * FROM ");
                        SqlCmdBldrTr.Append("(");
                       
                        // The inner SELECT normalises MenuName to 'Default' when it is NULL or
                        // empty, so the outer WHERE can match on it. A request for "Default"
                        // therefore returns the rows that have no menu name.
                        SqlCmdBldrTr.Append("SELECT");
                        SqlCmdBldrTr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(RestuMenu)));
                        SqlCmdBldrTr.AppendFormat(",{0}.{1} AS {2}", CN.Items, "ItemName", "ItemName");
                        SqlCmdBldrTr.AppendFormat(",CASE ");
                        SqlCmdBldrTr.AppendFormat("WHEN {0} IS NULL THEN 'Default' ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("WHEN {0}='' THEN 'Default' ", "MenuName");
                        SqlCmdBldrTr.AppendFormat("ELSE {0} END AS {0} ", "MenuName");
                        SqlCmdBldrTr.AppendFormat(" FROM {0}", CN.RestuMenu);
                        // The item join is LEFT, so a menu row whose item is missing still
                        // appears, with a NULL ItemName. The category join is INNER, so a row
                        // without a matching category is dropped.
                        SqlCmdBldrTr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CN.Items, "ItemIdPK", CN.RestuMenu, "ItemIdFK");
                        SqlCmdBldrTr.AppendFormat(" INNER JOIN {0} ON {0}.{1}={2}.{3}", CN.RestuMenuCategory, "MenuCategoryIdPK", CN.RestuMenu, "MenuCategoryIdFK");
                        // Only RestuMenu.IsActive is tested, so an active menu row under an
                        // inactive category is still returned.
                        if (_IsActive == 1)
                        {
                            SqlCmdBldrTr.AppendFormat(" WHERE {0}.{1}=1", CN.RestuMenu, "IsActive");
                        }
                        SqlCmdBldrTr.Append(") tmpTable ");
                        SqlCmdBldrTr.AppendFormat(" WHERE {0}=@{0}", "MenuName");
                        SqlCmdBldrTr.AppendFormat(" ORDER BY {0}", "OrderId");
                        // OrderId is taken from the derived table's columns, and the rows map onto
                        // RestuMenu with MenuName holding the normalised value.
                        _RestuManuList = DbClient.QueryList<RestuMenu>(SqlCmdBldrTr.Text, new { MenuName = _MenuName });

                    }
                   
                }
            }
            catch (Exception ex)
            {
                RetCode = HandleException(ex, enReturnCode.Exception_32);
            }
            return RetCode;

        }
    }

}
