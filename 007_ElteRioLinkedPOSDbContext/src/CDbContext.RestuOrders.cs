/*
 * Reads restaurant menu and order data from the primary database for point-of-sale and kitchen
 * display screens. Each public method builds its SQL text, runs it through a client created from
 * the shared static PrimaryDbSettings, and hands the rows back through a ref parameter. Each
 * method returns an enReturnCode that starts as Success; if an exception is thrown inside its try
 * block, the code becomes whatever HandleException returns, so callers must check the code before
 * trusting the ref output. The menu methods filter by category, subcategory and active flag. The
 * kitchen methods pick out the orders relevant to one department. The two GetRestuOrdersList
 * overloads rename caller filters through GetRestuOrdersListColMap, join lookup tables to add
 * readable names, and return either typed rows or one paged DataTable with a page count.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Loads the menu rows of one category sorted by OrderId, each with its system item name
        /// and a menu name that falls back to 'Default'.
        /// </summary>
        public enReturnCode GetRestuMenuItems(CRequestContext _RequestContext, int _CategoryId, ref List<RestuMenu> _RestuManuList, byte _IsActive = 1)
        {
            enReturnCode lnRetVal = enReturnCode.Success;
            // The missing-settings code is only a starting value: the try block still runs, and if
            // it throws, the code is replaced by the HandleException result.
            if (CDbContext.PrimaryDbSettings == null)
                lnRetVal = enReturnCode.General_WarehouseNotFound;
            try
            {
                // Both the client and the builder are disposed when the block ends, including when
                // the query throws.
                using (CDbClient dbClient = new(CDbContext.PrimaryDbSettings))
                using (CCmdBldr cmdBldr = new(CConstants.DefaultCmdBldrCapacity))
                {
                    // The select is wrapped as a derived table named tmpTable, so the outer WHERE
                    // and ORDER BY can use bare column names, including the MenuName produced by
                    // the CASE below.
                    cmdBldr.Append("SELECT * FROM ");
                    cmdBldr.Append("(");
                    cmdBldr.Append("SELECT");
                    // The column list is taken from the RestuMenu type passed in, and the extra
                    // ItemName column from the system menu table is appended after it.
                    cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(RestuMenu)));
                    cmdBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuSystemMenu, CDbColNames.RestuSystemMenu_ItemName);
                    // Null and empty menu names both come out as 'Default'. For example, a row
                    // with MenuName NULL and one with '' each read 'Default', while 'Lunch' passes
                    // through unchanged.
                    cmdBldr.AppendFormat(",CASE ");
                    cmdBldr.AppendFormat("WHEN {0} IS NULL THEN 'Default' ", CDbColNames.RestuMenu_MenuName);
                    cmdBldr.AppendFormat("WHEN {0}='' THEN 'Default' ", CDbColNames.RestuMenu_MenuName);
                    cmdBldr.AppendFormat("ELSE {0} END AS {0} ", CDbColNames.RestuMenu_MenuName);
                    cmdBldr.AppendFormat(" FROM {0}", CDbTableNames.TableName_RestuMenu);
                    // LEFT JOIN keeps menu rows whose item has no system menu entry; ItemName is
                    // then NULL for those rows.
                    cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuSystemMenu, CDbColNames.RestuSystemMenu_ItemIdPK, CDbTableNames.TableName_RestuMenu, CDbColNames.RestuMenu_ItemIdFK);
                    // INNER JOIN drops any menu row whose category id has no matching row in the
                    // category table.
                    cmdBldr.AppendFormat(" INNER JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuSystemMenuCategory, CDbColNames.RestuSystemMenuCategory_MenuCategoryIdPK, CDbTableNames.TableName_RestuMenu, CDbColNames.RestuMenu_MenuCategoryIdFK);
                    // Only exactly 1 turns on the active filter; 0 or any other byte value returns
                    // active and inactive rows alike.
                    if (_IsActive == 1)
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=1", CDbTableNames.TableName_RestuMenu, CDbColNames.RestuMenu_IsActive);
                    cmdBldr.Append(") tmpTable ");
                    // The category filter is a bound parameter. The property name MenuCategoryIdFK
                    // in the anonymous object below has to match the parameter name this line
                    // produces.
                    cmdBldr.AppendFormat(" WHERE {0}=@{0}", CDbColNames.RestuMenu_MenuCategoryIdFK);
                    cmdBldr.AppendFormat(" ORDER BY {0}", CDbColNames.RestuMenu_OrderId);
                    // The caller's list is replaced by the query result, not appended to.
                    _RestuManuList = dbClient.QueryList<RestuMenu>(cmdBldr.Text, new { MenuCategoryIdFK = _CategoryId });
                }
            }
            catch (Exception excp)
            {
                // Any failure in building or running the query ends up here, and the caller gets
                // the returned code instead of an exception.
                lnRetVal = HandleException(excp, enReturnCode.General_Exception);
            }
            return lnRetVal;
        }

        /// <summary>
        /// Loads the items of one subcategory within one menu category, each joined to its system
        /// item name and sorted by OrderId. The _IsActive flag works as in GetRestuMenuItems: only
        /// 1 restricts the result to active rows.
        /// </summary>
        public enReturnCode GetRestuMenuSubCategoryItems(CRequestContext _RequestContext, int _MenuCategoryId, int _MenuSubCategoryId, ref List<RestuMenuSubCategoryItems> _RestuManuSubCatetoryItemsList, byte _IsActive = 1)
        {
            enReturnCode lnRetVal = enReturnCode.Success;
            if (CDbContext.PrimaryDbSettings == null)
                lnRetVal = enReturnCode.General_WarehouseNotFound;
            try
            {
                using (CDbClient dbClient = new(CDbContext.PrimaryDbSettings))
                using (CCmdBldr cmdBldr = new(CConstants.DefaultCmdBldrCapacity))
                {
                    // The column list is taken from the RestuMenuSubCategoryItems type, and
                    // ItemName from the system menu table is appended after it.
                    cmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(RestuMenuSubCategoryItems)));
                    cmdBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuSystemMenu, CDbColNames.RestuSystemMenu_ItemName);
                    cmdBldr.AppendFormat(" FROM {0}", CDbTableNames.TableName_RestuMenuSubCategoryItems);
                    // LEFT JOIN keeps items that have no system menu row; their ItemName is NULL.
                    cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuSystemMenu, CDbColNames.RestuSystemMenu_ItemIdPK, CDbTableNames.TableName_RestuMenuSubCategoryItems, CDbColNames.RestuMenuSubCategoryItems_ItemIdFK);
                    // Both branches filter on the same category and subcategory ids, written
                    // straight into the SQL text as integers. They differ only in the leading
                    // IsActive=1 condition.
                    if (_IsActive == 1)
                    {
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=1", CDbTableNames.TableName_RestuMenuSubCategoryItems, CDbColNames.RestuMenuSubCategoryItems_IsActive);
                        cmdBldr.AppendFormat(" AND {0}.{1}={2}", CDbTableNames.TableName_RestuMenuSubCategoryItems, CDbColNames.RestuMenuSubCategoryItems_MenuCategoryIdFK, _MenuCategoryId);
                        cmdBldr.AppendFormat(" AND {0}.{1}={2}", CDbTableNames.TableName_RestuMenuSubCategoryItems, CDbColNames.RestuMenuSubCategoryItems_MenuSubCategoryIdFK, _MenuSubCategoryId);
                    }
                    else
                    {
                        cmdBldr.AppendFormat(" WHERE {0}.{1}={2}", CDbTableNames.TableName_RestuMenuSubCategoryItems, CDbColNames.RestuMenuSubCategoryItems_MenuCategoryIdFK, _MenuCategoryId);
                        cmdBldr.AppendFormat(" AND {0}.{1}={2}", CDbTableNames.TableName_RestuMenuSubCategoryItems, CDbColNames.RestuMenuSubCategoryItems_MenuSubCategoryIdFK, _MenuSubCategoryId);
                    }
                    cmdBldr.AppendFormat(" ORDER BY {0}", CDbColNames.RestuMenuSubCategoryItems_OrderId);
                    // No parameter object is passed, because every value is already part of the
                    // text.
                    _RestuManuSubCatetoryItemsList = dbClient.QueryList<RestuMenuSubCategoryItems>(cmdBldr.Text);
                }
            }
            catch (Exception excp)
            {
                lnRetVal = HandleException(excp, enReturnCode.General_Exception);
            }
            return lnRetVal;
        }

        /// <summary>
        /// Finds the highest order number whose business day falls between the start of
        /// startDateTime's day and the end of endDateTime's day, and writes it to
        /// _RestuSaleOrderNumber. For example, orders numbered 3, 7 and 12 in the range give 12.
        /// </summary>
        public enReturnCode GetNextRestuOrderNumber(DateTime startDateTime, DateTime endDateTime, ref int _RestuSaleOrderNumber)
        {
            enReturnCode lnRetVal = enReturnCode.Success;
            // A BETWEEN filter over the table-qualified BusinessDay column, typed as DateTime; its
            // two bounds are added next, lower bound first.
            CDFilter dateDFilter = new()
            {
                FieldName = CDbTableNames.TableName_RestuOrders + "." + CDbColNames.RestuOrders_BusinessDay,
                ContentType = enContentType.DateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = CDbFilter.OPERATOR_BETWEEN,
            };
            // These bound calculations run outside the try, so an exception from the CTypeHelper
            // calls or from .Value on a nullable without a value reaches the caller directly.
            dateDFilter.Values.Add(CTypeHelper.ToStartOfDay(startDateTime).Value);
            dateDFilter.Values.Add(CTypeHelper.ToEndOfDay(endDateTime).Value);
            // Unlike the other methods, this one opens the client outside the try, so a failure
            // creating it is not routed through HandleException.
            using (CDbClient dbClient = new(PrimaryDbSettings))
            {
                try
                {
                    using CDbClient dbCli = new(PrimaryDbSettings);
                    // COALESCE turns the NULL that MAX gives over zero rows into 0, so an empty
                    // range reads as 0. The WHERE text comes from dbCli, a second client used only
                    // to build the clause, while dbClient runs the query.
                    _RestuSaleOrderNumber = dbClient.QueryFirstOrDefault<int>
                        ($"SELECT COALESCE(MAX({CDbColNames.RestuOrders_OrderNumber}), 0) FROM {CDbTableNames.TableName_RestuOrders} WHERE {dbCli.BuildWhereClause(CDbContextUtility.ToDbFilter(dateDFilter))}");
                }
                catch (Exception excp)
                {
                    // On failure _RestuSaleOrderNumber keeps whatever value the caller passed in.
                    lnRetVal = HandleException(excp, enReturnCode.General_Exception);
                }
            }

            return lnRetVal;
        }


        /// <summary>
        /// Lists the orders a kitchen display for one department should show: orders containing at
        /// least one item mapped to that department, limited by stage and departmental status, with
        /// the least recently modified order first.
        /// </summary>
        public enReturnCode GetKDSOrdersList(int _DepartmentId, ref List<RestuOrders> _RestuOrdersList)
        {
            enReturnCode lnRetVal = enReturnCode.Success;

            if (CDbContext.PrimaryDbSettings == null)
                lnRetVal = enReturnCode.General_WarehouseNotFound;
            try
            {
                using (CDbClient dbClient = new(CDbContext.PrimaryDbSettings))
                using (CCmdBldr cmdBldr = new(CConstants.DefaultCmdBldrCapacity))
                {
                    // SELECT * over the LEFT JOIN returns the columns of both tables, and an order
                    // appears once for each departmental status row it has.
                    cmdBldr.AppendFormat("SELECT * FROM {0} ", CDbTableNames.TableName_RestuOrders);
                    cmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CDbTableNames.TableName_RestuOrderStatusDepartmentWise, CDbColNames.RestuOrderStatusDepartmentWise_RestuOrderIdFK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderIdPK);
                    // Only the second format argument is used, so the order id column is written
                    // without its table prefix.
                    cmdBldr.AppendFormat("WHERE {1} ", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderIdPK);
                    cmdBldr.Append("IN");
                    {
                        // Outer subquery: ids of the orders that have at least one order item
                        // whose item id is in the item set built inside it.
                        cmdBldr.Append("(");
                        cmdBldr.AppendFormat("SELECT DISTINCT {1} FROM {0} WHERE {2} ", CDbTableNames.TableName_RestuOrderItems, CDbColNames.RestuOrderItems_RestuOrderIdFK, CDbColNames.RestuOrderItems_ItemIdFK);
                        cmdBldr.Append("IN");
                        {
                            cmdBldr.Append("(");
                            // Inner subquery: the item ids assigned to _DepartmentId in the
                            // department menu table, with the id written into the text as an
                            // integer.
                            cmdBldr.AppendFormat("SELECT DISTINCT {1} FROM {0} WHERE {2}={3}", CDbTableNames.TableName_RestuDepartmentMenu, CDbColNames.RestuDepartmentMenu_ItemIdFK, CDbColNames.RestuDepartmentMenu_RestuDepartmentIdFK, _DepartmentId);
                            // For the default restaurant department, system menu items not
                            // assigned to any department are added through UNION. For example, an
                            // item listed only for department 2 reaches department 2, while an
                            // item listed for no department reaches only the default department.
                            if (_DepartmentId == POSConstants.DefaultRestaurantDepartment.RestuDepartmentIdPK)
                                cmdBldr.AppendFormat(" UNION SELECT DISTINCT {1} AS {2} FROM {0} WHERE {1} NOT IN(SELECT DISTINCT {2} FROM RestuDepartmentMenu)", CDbTableNames.TableName_RestuSystemMenu, CDbColNames.RestuSystemMenu_ItemIdPK, CDbColNames.RestuMenu_ItemIdFK, CDbTableNames.TableName_RestuDepartmentMenu);
                            cmdBldr.Append(")");
                        }
                        cmdBldr.Append(")");
                    }
                    // An order passes if its own stage id is 1 or its departmental status id is 1.
                    // The parentheses keep the OR from absorbing the neighbouring AND conditions.
                    cmdBldr.AppendFormat(" AND ({0}.{1}={4} OR {2}.{3}={4}) ", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderStageIdFK, CDbTableNames.TableName_RestuOrderStatusDepartmentWise, CDbColNames.RestuOrderStatusDepartmentWise_DepartmentalStatusIdFK, 1);
                    // Also requires the departmental RestuOrderStatusIdFK to equal 0, written
                    // without a table prefix. If that column comes from the LEFT JOINed table,
                    // orders with no departmental row carry NULL there and do not match.
                    cmdBldr.AppendFormat(" AND {0}={1} ", CDbColNames.RestuOrderStatusDepartmentWise_RestuOrderStatusIdFK, 0, CDbColNames.RestuOrders_ModifiedDate);
                    // Ascending ModifiedDate puts the order that has gone longest without a change
                    // at the top.
                    cmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_ModifiedDate);
                    // The caller's list is replaced by the result.
                    _RestuOrdersList = dbClient.QueryList<RestuOrders>(cmdBldr.Text);
                }
            }
            catch (Exception excp)
            {
                lnRetVal = HandleException(excp, enReturnCode.General_Exception);
            }
            return lnRetVal;
        }

        /// <summary>
        /// Reads one order by id together with its departmental status columns. Only the first
        /// returned row is kept, although the LEFT JOIN can return one row per departmental status
        /// row.
        /// </summary>
        public enReturnCode GetKDSOrder(int _DepartmentId, string _RestuOrderId, ref RestuOrders _RestuOrder)
        {
            enReturnCode lnRetVal = enReturnCode.Success;

            if (CDbContext.PrimaryDbSettings == null)
                lnRetVal = enReturnCode.General_WarehouseNotFound;
            try
            {
                using (CDbClient dbClient = new(CDbContext.PrimaryDbSettings))
                using (CCmdBldr cmdBldr = new(CConstants.DefaultCmdBldrCapacity))
                {
                    cmdBldr.AppendFormat("SELECT * FROM {0} ", CDbTableNames.TableName_RestuOrders);
                    cmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CDbTableNames.TableName_RestuOrderStatusDepartmentWise, CDbColNames.RestuOrderStatusDepartmentWise_RestuOrderIdFK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderIdPK);
                    // The id is bound as a parameter. The anonymous property RestuOrderIdPK has to
                    // match the parameter name produced from the column constant.
                    cmdBldr.AppendFormat("WHERE {1}=@{1} ", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderIdPK);
                    _RestuOrder = dbClient.QueryFirstOrDefault<RestuOrders>(cmdBldr.Text, new { RestuOrderIdPK = _RestuOrderId });
                }
            }
            catch (Exception excp)
            {
                // When the query fails, _RestuOrder keeps the value the caller passed in.
                lnRetVal = HandleException(excp, enReturnCode.General_Exception);
            }
            return lnRetVal;
        }

        /// <summary>
        /// Loads every KOT item row stored for one order id. There is no ORDER BY, so the rows come
        /// back in whatever order the database returns them.
        /// </summary>
        public enReturnCode GetRestuOrderKOT(string _RestuOrderId, ref List<RestuOrderKOTItems> _RestuOrderKOTList)
        {
            enReturnCode lnRetVal = enReturnCode.Success;
            if (CDbContext.PrimaryDbSettings == null)
                lnRetVal = enReturnCode.General_WarehouseNotFound;
            try
            {
                // The parameter is named @_RestuOrderId to match the anonymous object's property,
                // which takes its name from the argument. Renaming the argument renames that
                // property and breaks the match.
                using (CDbClient dbClient = new(CDbContext.PrimaryDbSettings))
                using (CCmdBldr cmdBldr = new(CConstants.DefaultCmdBldrCapacity))
                    _RestuOrderKOTList = dbClient.QueryList<RestuOrderKOTItems>($"SELECT * FROM {CDbTableNames.TableName_RestuOrderKOTItems} WHERE {CDbColNames.RestuOrderKOTItems_RestuOrderIdFK}=@_RestuOrderId", new { _RestuOrderId });
            }
            catch (Exception excp)
            {
                lnRetVal = HandleException(excp, enReturnCode.General_Exception);
            }
            return lnRetVal;
        }

        /// <summary>
        /// Returns orders newest first, with readable names for account, sales desk, creator,
        /// modifier, status, source type and stage, plus delivery phone, mobile and deliverer
        /// fields. Unless _AllOrderTypes is true, an extra status filter is added before the WHERE
        /// clause is built.
        /// </summary>
        public enReturnCode GetRestuOrdersList(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref List<RestuOrders> _RestuOrdersList, bool _AllOrderTypes = false, int _FetchRecordCount = -1)
        {
            enReturnCode lnRetVal = enReturnCode.Success;

            if (CDbContext.PrimaryDbSettings == null)
                lnRetVal = enReturnCode.General_WarehouseNotFound;
            // Field names found in GetRestuOrdersListColMap are rewritten on the caller's CDFilter
            // objects, so the caller's list keeps the mapped names after the call. Names not in
            // the map are left as given.
            if (_FilterList?.Count > 0)
            {
                foreach (var filter in _FilterList)
                {
                    if (GetRestuOrdersListColMap.ContainsKey(filter.FieldName))
                        filter.FieldName = GetRestuOrdersListColMap[filter.FieldName];
                }
            }
            try
            {
                using (CDbClient dbClient = new(CDbContext.PrimaryDbSettings))
                using (CCmdBldr fieldListBldr = new(CConstants.DefaultCmdBldrCapacity))
                using (CCmdBldr tableListBldr = new(CConstants.DefaultCmdBldrCapacity))
                {
                    // The select list and the FROM/JOIN part are kept in separate builders, so
                    // they can be combined below with or without a WHERE clause.
                    fieldListBldr.AppendFormat("{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderIdPK);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_OrderNumber);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_FloorId);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_FloorName);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_TableOrRoomId);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_TableOrRoomName);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_CreatedDate);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_CreatedBy);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_ModifiedDate);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_ModifiedBy);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_AccountIdFK);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_SalesDeskIdFK);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_OrderSourceTypeIdFK);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderStatusIdFK);
                    fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderStageIdFK);
                    // Lookup columns are aliased to the RestuOrders__ names, so each result column
                    // carries that name rather than the lookup table's own column name.
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_RestuOrderSourceType, CDbColNames.RestuOrderSourceType_OrderSourceTypeName, CDbColNames.RestuOrders__OrderSourceTypeName);
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_Accounts, CDbColNames.Accounts_AccountName, CDbColNames.RestuOrders__AccountName);
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_UserProfile, CDbColNames.UserProfile_FullName, CDbColNames.RestuOrders__CreatedByName);
                    // The '2' suffix refers to the second UserProfile join, which matches
                    // ModifiedBy; the unsuffixed join gives the creator's name.
                    fieldListBldr.AppendFormat(",{0}2.{1} AS {2}", CDbTableNames.TableName_UserProfile, CDbColNames.UserProfile_FullName, CDbColNames.RestuOrders__ModifiedByName);
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_OrgOfficeSalesDesks, CDbColNames.OrgOfficeSalesDesks_SalesDeskName, CDbColNames.RestuOrders__SalesDeskName);
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_RestuOrderStatus, CDbColNames.RestuOrderStatus_RestuOrderStatusName, CDbColNames.RestuOrders__RestuOrderStatusName);
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_RestuOrderStage, CDbColNames.RestuOrderStage_RestuOrderStageName, CDbColNames.RestuOrders__RestuOrderStageName);
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_OrderDeliveryAddress, CDbColNames.OrderDeliveryAddress_Phone, CDbColNames.RestuOrders_Phone);
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_OrderDeliveryAddress, CDbColNames.OrderDeliveryAddress_Mobile, CDbColNames.RestuOrders_Mobile);
                    fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_OrderDeliveryDetails, CDbColNames.OrderDeliveryDetails_DeliveredByFullName, CDbColNames.RestuOrders_DeliveredByFullName);
                    // Every join is a LEFT JOIN, so an order with a missing account, desk, user,
                    // status, source, stage or delivery record still appears, with NULL in those
                    // names.
                    tableListBldr.AppendFormat(" FROM {0}", CDbTableNames.TableName_RestuOrders);
                    tableListBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_Accounts, CDbColNames.Accounts_AccountIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_AccountIdFK);
                    tableListBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_OrgOfficeSalesDesks, CDbColNames.OrgOfficeSalesDesks_SalesDeskIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_SalesDeskIdFK);
                    tableListBldr.AppendFormat(" LEFT JOIN {2} ON {2}.{3}={0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_CreatedBy, CDbTableNames.TableName_UserProfile, CDbColNames.UserProfile_ProfileIdPK);
                    tableListBldr.AppendFormat(" LEFT JOIN {2} AS {2}2 ON {2}2.{3}={0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_ModifiedBy, CDbTableNames.TableName_UserProfile, CDbColNames.UserProfile_ProfileIdPK);
                    tableListBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuOrderStatus, CDbColNames.RestuOrderStatus_RestuOrderStatusIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderStatusIdFK);
                    tableListBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuOrderSourceType, CDbColNames.RestuOrderSourceType_OrderSourceTypeIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_OrderSourceTypeIdFK);
                    tableListBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuOrderStage, CDbColNames.RestuOrderStage_RestuOrderStageIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderStageIdFK);
                    // The delivery address is reached through the delivery details row, so the
                    // address join can only match when a details row exists for the order.
                    tableListBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_OrderDeliveryDetails, CDbColNames.OrderDeliveryDetails_OrderIdFK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderIdPK);
                    tableListBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_OrderDeliveryAddress, CDbColNames.OrderDeliveryAddress_OrderDeliveryAddressIdPK, CDbTableNames.TableName_OrderDeliveryDetails, CDbColNames.OrderDeliveryDetails_OrderDeliveryAddressIdFK);
                    // If the list is null, a new one is created locally. If the caller passed a
                    // list, the status filter is added to it and stays there after the call
                    // returns.
                    if (!_AllOrderTypes)
                    {
                        if (_FilterList == null)
                            _FilterList = new();
                        {
                            // An equal-to numeric filter on the order status column, rendered
                            // together with the caller's filters by BuildWhereClause.
                            CDFilter statusFilter = new()
                            {
                                FieldName = CDbColNames.RestuOrders_RestuOrderStatusIdPK,
                                ContentType = enContentType.Numeric,
                                CLRDataType = typeof(int).ToString(),
                                Operator = CDbFilter.OPERATOR_EQUALTO,
                            };
                            statusFilter.Values.Add(0);
                            statusFilter.Values.Add(0);
                            _FilterList.Add(statusFilter);
                        }
                    }
                    // After the branch above has run, the list always has at least one entry. The
                    // unfiltered query is therefore reached only when _AllOrderTypes is true and
                    // no filters were given.
                    if (_FilterList?.Count > 0)
                        _RestuOrdersList = dbClient.QueryList<RestuOrders>($"SELECT {fieldListBldr.Text} {tableListBldr.Text} WHERE {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))} ORDER BY {CDbTableNames.TableName_RestuOrders}.{CDbColNames.RestuOrders_CreatedDate} DESC");
                    else
                        _RestuOrdersList = dbClient.QueryList<RestuOrders>($"SELECT {fieldListBldr.Text} {tableListBldr.Text} ORDER BY {CDbTableNames.TableName_RestuOrders}.{CDbColNames.RestuOrders_CreatedDate} DESC");
                }
            }
            catch (Exception excp)
            {
                // On failure _RestuOrdersList is left as the caller passed it.
                lnRetVal = HandleException(excp, enReturnCode.General_Exception);
            }
            return lnRetVal;
        }

        /// <summary>
        /// Paged variant. Returns one page of orders as a DataTable, with amounts and with payment
        /// mode, desk, user, order type, status and source names. totalPages is set from a count
        /// computed in the same query.
        /// </summary>
        public enReturnCode GetRestuOrdersList(CRequestContext _RequestContext, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages, ref DataTable _RestuSaleOrdersList)
        {
            enReturnCode lnRetVal = enReturnCode.Success;
            // As in the other overload, matched field names are rewritten on the caller's filter
            // objects.
            if (_FilterList?.Count > 0)
            {
                foreach (var filter in _FilterList)
                {
                    if (GetRestuOrdersListColMap.ContainsKey(filter.FieldName))
                        filter.FieldName = GetRestuOrdersListColMap[filter.FieldName];
                }
            }
            // The client is created before the try, so anything thrown while constructing it
            // reaches the caller without passing through HandleException.
            using (CDbClient dbClient = new(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr fieldListBldr = new(CConstants.DefaultCmdBldrCapacity))
                    {
                        // These are plain column names with no aliases except the two user names,
                        // so the DataTable columns take the database column names.
                        fieldListBldr.AppendFormat("{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderIdPK);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_InvoiceNumber);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_CreatedDate);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_GrandSubTotal);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_GrandDiscountAmount);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_GrandTaxAmount);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_DeliveryCharges);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_Tip);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_GrandTotal);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_PaidSettled);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_UnpaidUnsettled);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_Accounts, CDbColNames.Accounts_AccountName);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_LSTPaymentModes, CDbColNames.LSTPaymentModes_PaymentModeName);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_OrgOfficeSalesDesks, CDbColNames.OrgOfficeSalesDesks_SalesDeskName);
                        fieldListBldr.AppendFormat(",{0}.{1} AS {2}", CDbTableNames.TableName_UserProfile, CDbColNames.UserProfile_FullName, CDbColNames.RestuOrders__CreatedByName);
                        // This UserProfile copy is joined on ModifiedBy, so the value exposed as
                        // CompletedByName is the full name of the last modifier.
                        fieldListBldr.AppendFormat(",{0}2.{1} AS {2}", CDbTableNames.TableName_UserProfile, CDbColNames.UserProfile_FullName, CDbColNames.RestuOrders__CompletedByName);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_LSTOrderTypes, CDbColNames.LSTOrderTypes_OrderTypeName);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrderStatus, CDbColNames.RestuOrderStatus_RestuOrderStatusName);
                        fieldListBldr.AppendFormat(",{0}.{1}", CDbTableNames.TableName_RestuOrderSourceType, CDbColNames.RestuOrderSourceType_OrderSourceTypeName);

                        using CCmdBldr tableListBldrmerge = new(CConstants.DefaultCmdBldrCapacity);
                        tableListBldrmerge.AppendFormat(" FROM {0}", CDbTableNames.TableName_RestuOrders);
                        tableListBldrmerge.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_Accounts, CDbColNames.Accounts_AccountIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_AccountIdFK);
                        tableListBldrmerge.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_LSTPaymentModes, CDbColNames.LSTPaymentModes_PaymentModeIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_PaymentModeIdFK);
                        tableListBldrmerge.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_OrgOfficeSalesDesks, CDbColNames.OrgOfficeSalesDesks_SalesDeskIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_SalesDeskIdFK);
                        tableListBldrmerge.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_LSTOrderTypes, CDbColNames.LSTOrderTypes_OrderTypeIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_OrderTypeIdFK);
                        // This unaliased UserProfile join matches CreatedBy and supplies
                        // CreatedByName.
                        tableListBldrmerge.AppendFormat(" LEFT JOIN {2} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_CreatedBy, CDbTableNames.TableName_UserProfile, CDbColNames.UserProfile_ProfileIdPK);
                        tableListBldrmerge.AppendFormat(" LEFT JOIN {2} AS {2}2 ON {0}.{1}={2}2.{3}", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_ModifiedBy, CDbTableNames.TableName_UserProfile, CDbColNames.UserProfile_ProfileIdPK);
                        tableListBldrmerge.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuOrderStatus, CDbColNames.RestuOrderStatus_RestuOrderStatusIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_RestuOrderStatusIdFK);
                        tableListBldrmerge.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CDbTableNames.TableName_RestuOrderSourceType, CDbColNames.RestuOrderSourceType_OrderSourceTypeIdPK, CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_OrderSourceTypeIdFK);

                        // The WHERE clause is appended to the shared FROM text, so the count
                        // subquery and the outer select filter exactly the same rows.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            tableListBldrmerge.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)));
                            using (CCmdBldr queryBldr = new(CConstants.DefaultCmdBldrCapacity))
                            {
                                // The count subquery repeats the full FROM/JOIN/WHERE text, so
                                // every returned row carries in TotalRecords the total number of
                                // matching orders, not the size of the page.
                                queryBldr.AppendFormat("SELECT {0},(SELECT Count(1) {1}) AS TotalRecords {1}", fieldListBldr.Text, tableListBldrmerge.Text);
                                // ORDER BY has to precede the page clause added next, which limits
                                // the result to _PageNumber at _RecordsPerPage rows.
                                queryBldr.AppendFormat(" ORDER BY {0}.{1} DESC ", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_CreatedDate);
                                CDbContext.PrimaryDbSettings.AppendFetchPageClause(queryBldr, _PageNumber, _RecordsPerPage);
                                _RestuSaleOrdersList = dbClient.Query(queryBldr.Text);
                                // totalPages is the ceiling of TotalRecords divided by
                                // _RecordsPerPage: 45 matches at 10 per page gives 4.5, which
                                // rounds up to 5. If the page comes back empty, for example a page
                                // number past the end, totalPages keeps the caller's value.
                                if (_RestuSaleOrdersList?.Rows.Count > 0)
                                    totalPages = (int)Math.Ceiling(Convert.ToInt64(_RestuSaleOrdersList.Rows[0][CDbCommonColNames.TOTALRECORDS]) / (double)_RecordsPerPage);
                            }
                        }
                        else
                        {
                            using CCmdBldr queryBldr = new(CConstants.DefaultCmdBldrCapacity);
                            // Same query with no WHERE clause, so the count and the page cover
                            // every order.
                            queryBldr.AppendFormat("SELECT {0},(SELECT Count(1) {1}) AS TotalRecords {1}", fieldListBldr.Text, tableListBldrmerge.Text);
                            queryBldr.AppendFormat(" ORDER BY {0}.{1} DESC ", CDbTableNames.TableName_RestuOrders, CDbColNames.RestuOrders_CreatedDate);
                            CDbContext.PrimaryDbSettings.AppendFetchPageClause(queryBldr, _PageNumber, _RecordsPerPage);
                            _RestuSaleOrdersList = dbClient.Query(queryBldr.Text);
                            // Paging and the page-count calculation work exactly as in the
                            // filtered branch.
                            if (_RestuSaleOrdersList?.Rows.Count > 0)
                                totalPages = (int)Math.Ceiling(Convert.ToInt64(_RestuSaleOrdersList.Rows[0][CDbCommonColNames.TOTALRECORDS]) / (double)_RecordsPerPage);
                        }
                    }
                }
                catch (Exception excp)
                {
                    // The DataTable and totalPages keep whatever values were set before the
                    // failure.
                    lnRetVal = HandleException(excp, enReturnCode.General_Exception);
                }
            }
            return lnRetVal;
        }
    }
}
