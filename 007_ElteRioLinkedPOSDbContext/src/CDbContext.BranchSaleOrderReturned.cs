/*
 * Reads returned sale orders, their item lines, banks, item brands, properties and equipment, and
 * currencies from the primary database. Each method builds its SELECT as text with CCmdBldr and
 * runs it through a CDbClient that is created and disposed within the call. Filtered reads wrap
 * the base query as a subquery named tempTable and append the WHERE clause built from the CDFilter
 * list, so filter field names refer to the subquery's output columns, including joined aliases.
 * Results come back through ref parameters, and the outcome is an enReturnCode. Exceptions inside
 * each try go to HandleException with a fallback failure code. The single-record lookups build a
 * one-value EqualTo filter, call the matching list method and take its first row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System.Data.SqlTypes;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region SaleOrdersReturned

        /// <summary>
        /// Pages all returned sale orders with the account, payment mode, office, sales desk and
        /// creator names joined in. The array passed to GetColumnsList names the five columns that
        /// are then supplied by the joined tables. No office restriction from _RequestContext is
        /// applied here, unlike GetBranchSaleOrderReturnedList.
        /// </summary>
        public enReturnCode GetSaleOrderReturnedList(CRequestContext _RequestContext, ref List<SaleOrdersReturned> _SaleOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retValue = enReturnCode.Success;
            CDbSettings dbSettings = null;
            dbSettings = PrimaryDbSettings;
            // The client is created outside the try, so an exception from its constructor reaches
            // the caller instead of becoming a return code.
            using (CDbClient dbClient = new CDbClient(dbSettings))
            {
                try
                {
                    using (CCmdBldr sbCmd = new CCmdBldr())
                    {
                        sbCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ElteRio.LinkedPOS.DbContext.SaleOrdersReturned), new string[] { "AccountName", "PaymentModeName", "OfficeName", "SalesDeskName", "CreatedByName" }));
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "LSTPaymentModes", "PaymentModeName", "PaymentModeName");
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");
                        // The creator's display name is UserProfile.FullName, aliased to
                        // CreatedByName and matched on the order's CreatedBy column.
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "UserProfile", "FullName", "CreatedByName");
                        sbCmd.AppendFormat(" FROM {0}", "SaleOrdersReturned");
                        // LEFT JOINs keep returned orders whose foreign keys have no match; the
                        // joined name for such a row comes back as NULL.
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Accounts", "AccountIdPK", "SaleOrdersReturned", "AccountIdFK");
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTPaymentModes", "PaymentModeIdPK", "SaleOrdersReturned", "PaymentModeIdFK");
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOffices", "OfficeIdPK", "SaleOrdersReturned", "OfficeIdFK");
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOfficeSalesDesks", "SalesDeskIdPK", "SaleOrdersReturned", "SalesDeskIdFK");
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "UserProfile", "ProfileIdPK", "SaleOrdersReturned", "CreatedBy");
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            #region
                            // With filters, the base query becomes a subquery named tempTable so
                            // the filter's WHERE can use aliased joined columns such as
                            // AccountName. The same wrapped text feeds both the page count and the
                            // page query.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sbCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                            using (CCmdBldr sbTemp = new CCmdBldr())
                            {
                                // ORDER BY goes after the outer WHERE, outside the subquery, so it
                                // names tempTable.CreatedDate rather than the base table.
                                sbTemp.AppendFormat(" ORDER BY tempTable.{0} ASC ", "CreatedDate");
                                // totalPages is passed by ref, so QueryPage can overwrite the
                                // count computed just above.
                                _SaleOrders = dbClient.QueryPage<ElteRio.LinkedPOS.DbContext.SaleOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", sbCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), sbTemp)).ToList();
                            }
                            #endregion
                        }
                        else
                        {
                            // The count is taken before ORDER BY is appended, so GetPageCount
                            // receives the unordered query text.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, sbCmd.Text);
                            // Without a subquery the ordering names the base table column
                            // SaleOrdersReturned.CreatedDate directly.
                            sbCmd.AppendFormat(" ORDER BY {0}.{1} ASC ", "SaleOrdersReturned", "CreatedDate");
                            _SaleOrders = dbClient.QueryPage<ElteRio.LinkedPOS.DbContext.SaleOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, sbCmd.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If GetPageCount had already run, totalPages keeps its new value even though
                    // the page query failed.
                    retValue = HandleException(ex, enReturnCode.GetSaleOrderReturnedListFailed);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Looks up one returned order by id through GetBranchSaleOrderReturnedList, so the
        /// caller's office restriction also applies to this lookup. A null, empty or whitespace id
        /// adds no filter and skips the query. The method then returns Success with
        /// SaleOrderReturned unchanged.
        /// </summary>
        public enReturnCode GetBranchSaleOrderReturned(CRequestContext _RequestContext, string _SaleOrderReturnedId, ref SaleOrdersReturned SaleOrderReturned)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return retValue = enReturnCode.GetMasterDbFailed;
            }

            try
            {
                int totalPages = 0;
                List<SaleOrdersReturned> saleOrdersReturnedets = new List<SaleOrdersReturned>();

                List<CDFilter> filter = new List<CDFilter>();

                if (!string.IsNullOrWhiteSpace(_SaleOrderReturnedId))
                {
                    // EqualTo on SaleOrderIdPK with a string value. The filter is applied to
                    // tempTable, so the field must be one of the list query's output columns.
                    filter.Add(new CDFilter
                    {
                        FieldName = "SaleOrderIdPK",
                        ContentType = enContentType.SaleOrderId,
                        CLRDataType = typeof(string).ToString(), 
                        Operator = "EqualTo"
                    });
                    filter[0].Values.Add(_SaleOrderReturnedId);
                }

                if (filter.Count > 0)
                {
                    // The return code of the list call is returned. If the order is not found, or
                    // lies outside the caller's offices, SaleOrderReturned keeps its incoming
                    // value and Success is returned.
                    retValue = GetBranchSaleOrderReturnedList(_RequestContext, ref saleOrdersReturnedets, filter, 1, 1, false, ref totalPages);
                    // The list call asked for page 1 at one record per page, so at most one row is
                    // expected here.
                    if (saleOrdersReturnedets != null && saleOrdersReturnedets.Count > 0)
                    {
                        SaleOrderReturned = saleOrdersReturnedets[0];
                    }
                }
            }
            catch (Exception excp)
            {
                retValue = HandleException(excp, enReturnCode.GetSaleOrderReturnedListFailed);
            }

            return retValue;
        }

        public enReturnCode GetBranchSaleOrderReturnedItems(CRequestContext _RequestContext, String _SaleOrderReturnedId, ref List<SaleOrdersReturnedItems> _OrdersReturnedItemsList)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return retValue = enReturnCode.GetMasterDbFailed;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr sbCmd = new CCmdBldr())
                    {
                        sbCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrdersReturnedItems)));
                        // ItemCode and ItemName are added unqualified; with no other table joined,
                        // they resolve against SaleOrdersReturnedItems.
                        sbCmd.AppendFormat(",{0}", "ItemCode");
                        sbCmd.AppendFormat(",{0}", "ItemName");
                        sbCmd.AppendFormat(" FROM {0}", "SaleOrdersReturnedItems");
                        // Renders as WHERE SaleOrdersReturnedItems.SaleOrderIdFK=@SaleOrderIdFK.
                        // Reusing {1} keeps the parameter name equal to the anonymous object's
                        // property name.
                        sbCmd.AppendFormat(" WHERE {0}.{1}=@{1}", "SaleOrdersReturnedItems", "SaleOrderIdFK");

                        _OrdersReturnedItemsList = dbClient.QueryList<SaleOrdersReturnedItems>(sbCmd.Text, new
                        {
                            SaleOrderIdFK = _SaleOrderReturnedId
                        });
                    }
                }
            }
            catch (Exception excp)
            {
                retValue = HandleException(excp, enReturnCode.GetSaleOrderReturnedListFailed);
            }

            return retValue;
        }

        /// <summary>
        /// Pages returned orders like GetSaleOrderReturnedList but joins only office and payment
        /// mode, adds OfficeCode, and restricts rows to the offices in _RequestContext. A null
        /// _RequestContext throws at Offices.Count inside the try, and that exception goes to
        /// HandleException.
        /// </summary>
        public enReturnCode GetBranchSaleOrderReturnedList(CRequestContext _RequestContext, ref List<SaleOrdersReturned> _SaleOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retValue = enReturnCode.Success;
            CDbSettings dbSettings = null;
            dbSettings = PrimaryDbSettings;
            using (CDbClient dbClient = new CDbClient(dbSettings))
            {
                try
                {
                    using (CCmdBldr sbCmd = new CCmdBldr())
                    {
                        sbCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ElteRio.LinkedPOS.DbContext.SaleOrdersReturned), new string[] { "PaymentModeName", "OfficeName" }));
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeCode", "OfficeCode");
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "LSTPaymentModes", "PaymentModeName", "PaymentModeName");
                        sbCmd.AppendFormat(" FROM {0}", "SaleOrdersReturned");
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOffices", "OfficeIdPK", "SaleOrdersReturned", "OfficeIdFK");
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTPaymentModes", "PaymentModeIdPK", "SaleOrdersReturned", "PaymentModeIdFK");

                        // An empty Offices collection adds no office restriction, so rows from
                        // every office are read.
                        if (_RequestContext.Offices.Count > 0)
                        {
                            List<int> doffices = new List<int>();

                            foreach (int officeid in _RequestContext.Offices)
                            {
                                if (officeid >= 0)
                                {
                                    doffices.Add(officeid);
                                }
                            }

                            // Non-negative ids only decide whether the office WHERE is added; the
                            // IN list is joined from the full Offices collection. For example,
                            // Offices {-1} adds no WHERE. Offices {3, -1} yields WHERE
                            // SaleOrdersReturned.OfficeIdFK IN (3,-1).
                            if (doffices.Count > 0)
                            {
                                sbCmd.AppendFormat(" WHERE {0}.{1} IN ({2}) ", "SaleOrdersReturned", "OfficeIdFK", String.Join(",", _RequestContext.Offices));
                            }
                        }

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            #region
                            // The office WHERE sits inside the tempTable subquery and the filter
                            // WHERE outside it, so a row must satisfy both to be counted or
                            // returned.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sbCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                            using (CCmdBldr sbTemp = new CCmdBldr())
                            {
                                sbTemp.AppendFormat(" ORDER BY tempTable.{0} ASC ", "CreatedDate");
                                _SaleOrders = dbClient.QueryPage<ElteRio.LinkedPOS.DbContext.SaleOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", sbCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), sbTemp)).ToList();
                            }
                            #endregion
                        }
                        else
                        {
                            // Here any office WHERE is followed directly by ORDER BY; the count is
                            // taken first on the unordered text.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, sbCmd.Text);
                            sbCmd.AppendFormat(" ORDER BY {0}.{1} ASC ", "SaleOrdersReturned", "CreatedDate");
                            _SaleOrders = dbClient.QueryPage<ElteRio.LinkedPOS.DbContext.SaleOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, sbCmd.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    retValue = HandleException(ex, enReturnCode.GetSaleOrderReturnedListFailed);
                }
            }

            return retValue;
        }
        #endregion

        #region Banks
        /// <summary>
        /// Fetches one bank by id through GetBanksList with an EqualTo filter on BankIdPK. _Bank is
        /// set only when that call returns Success and at least one row; otherwise it keeps its
        /// incoming value.
        /// </summary>
        public enReturnCode GetBank(string _LanguageISO, int _BankId, ref LSTBanks _Bank)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return retValue = enReturnCode.GetMasterDbFailed;
            }

            try
            {
                List<LSTBanks> banksList = null;
                List<CDFilter> filter = new List<CDFilter>();

                filter.Add(new CDFilter()
                {
                    FieldName = "BankIdPK",
                    ContentType = enContentType.Int,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                });
                filter[0].Values.Add(_BankId.ToString());
                filter[0].Values.Add(_BankId.ToString());

                retValue = GetBanksList(_LanguageISO, filter, ref banksList);

                if (retValue == enReturnCode.Success && banksList != null && banksList.Count > 0)
                {
                    _Bank = banksList[0];
                }
            }
            catch (Exception ex)
            {
                // GetBanksList turns its own query errors into a return code. This catch therefore
                // sees exceptions from the filter setup or from constructing that method's
                // CDbClient, which sits outside its try.
                retValue = HandleException(ex, enReturnCode.GetSaleOrderReturnedFailed);
            }

            return retValue;
        }

        /// <summary>
        /// Returns all matching banks with their status name from LSTStatus, unpaged and in no
        /// stated order. A null filter list reads every bank, because _FilterList?.Count &gt; 0 is
        /// false when the list is null.
        /// </summary>
        public enReturnCode GetBanksList(string _LanguageISO, List<CDFilter> _FilterList, ref List<LSTBanks> _BanksList)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return retValue = enReturnCode.GetMasterDbFailed;
            }

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr sbCmd = new CCmdBldr())
                    {
                        sbCmd.Append("SELECT");
                        sbCmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTBanks)));
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "StatusName");
                        sbCmd.AppendFormat(" FROM {0}", "LSTBanks");
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTStatus", "StatusIdPK", "LSTBanks", "StatusIdFK");

                        if (_FilterList?.Count > 0)
                        {
                            // Filters apply to the tempTable subquery, so StatusName can be
                            // filtered on. The null second argument means no parameters are sent.
                            _BanksList = dbClient.QueryList<LSTBanks>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                sbCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))), null);
                        }
                        else
                            _BanksList = dbClient.QueryList<LSTBanks>(sbCmd.Text, null);
                    }
                }
                catch (Exception ex)
                {
                    retValue = HandleException(ex, enReturnCode.GetSaleOrderReturnedFailed);
                }
            }

            return retValue;
        }
        #endregion

        #region PropertiesAndEquipments
        /// <summary>
        /// Pages the properties and equipment. The office restriction from requestContext is
        /// applied in both branches, and any filters further restrict rows.
        /// requestContext must be non-null in the unfiltered branch.
        /// </summary>
        public enReturnCode GetPropertiesAndEquipmentsList(CRequestContext requestContext,ref List<PropertiesAndEquipment>  _PropertiesAndEquipmentsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return enReturnCode.GetMasterDbFailed;
            }

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr sbCmd = new CCmdBldr())
                    {
                        // No tables are joined, and unlike the sale order queries, neither branch
                        // appends an ORDER BY.
                        sbCmd.AppendFormat("SELECT {0} ", CDbCmdBldr.GetColumnsList(typeof(ElteRio.LinkedPOS.DbContext.PropertiesAndEquipment)));
                        sbCmd.AppendFormat(" FROM {0}", "PropertiesAndEquipment");

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // When the empty format string is chosen, AppendFormat appends nothing
                            // and ignores the remaining arguments. Offices are not screened for
                            // negative ids here; any non-empty collection is joined as it stands.
                            sbCmd.AppendFormat(requestContext == null || requestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", "PropertiesAndEquipment", "OfficeIdFK", requestContext == null ? "" : String.Join(",", requestContext.Offices));
                            // The office WHERE stays inside the subquery and the filters apply to
                            // tempTable outside it, so both restrict the count and the page alike.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sbCmd.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                            _PropertiesAndEquipmentsList = dbClient.QueryPage<ElteRio.LinkedPOS.DbContext.PropertiesAndEquipment>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sbCmd.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null))).ToList();
                        }
                        else
                        {
                            // With no filters, requestContext.Offices is read without a null
                            // guard. A null requestContext therefore throws here and the exception
                            // goes to HandleException.
                            sbCmd.AppendFormat(requestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", "PropertiesAndEquipment", "OfficeIdFK", String.Join(",", requestContext.Offices));
                            // The count and the page use the same text, so totalPages is computed
                            // over the same rows QueryPage draws from.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, sbCmd.Text);
                            _PropertiesAndEquipmentsList = dbClient.QueryPage<ElteRio.LinkedPOS.DbContext.PropertiesAndEquipment>(_PageNumber, _RecordsPerPage, ref totalPages, sbCmd.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    retValue = HandleException(ex, enReturnCode.GetSaleOrderReturnedListFailed);
                }
            }

            return retValue;
        }
        #endregion

        #region
        /// <summary>
        /// Fetches one item brand by id the same way GetBank fetches a bank: a BrandIdPK EqualTo
        /// filter is passed to GetItemBrandsList. _ItemBrand is set only on Success with a
        /// non-empty result.
        /// </summary>
        public enReturnCode GetItemBrand(string _LanguageISO, int _BrandId, ref ItemBrands _ItemBrand)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return retValue = enReturnCode.GetMasterDbFailed;
            }

            try
            {
                List<ItemBrands> itemBrands = null;
                List<CDFilter> filter = new List<CDFilter>();

                filter.Add(new CDFilter()
                {
                    FieldName = "BrandIdPK",
                    ContentType = enContentType.Int,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                });
                filter[0].Values.Add(_BrandId.ToString());
                filter[0].Values.Add(_BrandId.ToString());

                retValue = GetItemBrandsList(_LanguageISO, filter, ref itemBrands);

                if (retValue == enReturnCode.Success && itemBrands != null && itemBrands.Count > 0)
                {
                    _ItemBrand = itemBrands[0];
                }
            }
            catch (Exception ex)
            {
                retValue = HandleException(ex, enReturnCode.GetSaleOrderReturnedFailed);
            }

            return retValue;
        }

        /// <summary>
        /// Returns item brands with their status name, unpaged and unordered. A null or empty
        /// filter list returns every brand.
        /// </summary>
        public enReturnCode GetItemBrandsList(string _LanguageISO, List<CDFilter> _FilterList, ref List<ItemBrands> _ItemBrandsList)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return retValue = enReturnCode.GetMasterDbFailed;
            }

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr sbCmd = new CCmdBldr())
                    {
                        sbCmd.Append("SELECT");
                        sbCmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(ItemBrands)));
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "StatusName");
                        sbCmd.AppendFormat(" FROM {0}", "ItemBrands");
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTStatus", "StatusIdPK", "ItemBrands", "StatusIdFK");

                        if (_FilterList?.Count > 0)
                        {
                            // As with banks, filtering on the subquery lets joined StatusName be
                            // used as a filter field.
                            _ItemBrandsList = dbClient.QueryList<ItemBrands>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                sbCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))), null);
                        }
                        else
                            _ItemBrandsList = dbClient.QueryList<ItemBrands>(sbCmd.Text, null);
                    }
                }
                catch (Exception ex)
                {
                    retValue = HandleException(ex, enReturnCode.GetSaleOrderReturnedFailed);
                }
            }

            return retValue;
        }
        #endregion

        #region Currency
        /// <summary>
        /// Returns currencies with their status name and the linked account's code, number and
        /// name, ordered by DisplayOrder in both branches. The list is unpaged, and a null or empty
        /// _FilterList reads every currency.
        /// </summary>
        public enReturnCode GetCurrencyList(ref List<LSTCurrency> vmCurrencyList, List<CDFilter> _FilterList)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (PrimaryDbSettings == null) { return retValue = enReturnCode.GetMasterDbFailed; }

            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var commandBuilder = new CCmdBldr())
                    {
                        commandBuilder.Append("SELECT");
                        commandBuilder.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LSTCurrency)));

                        commandBuilder.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountCode", "AccountCode");
                        commandBuilder.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountNumber");
                        commandBuilder.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        commandBuilder.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "StatusName");

                        commandBuilder.AppendFormat(" FROM {0}", "LSTCurrency");
                        commandBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTStatus", "StatusIdPK", "LSTCurrency", "StatusIdFK");
                        // Both LEFT JOINs keep currencies that have no matching status or account;
                        // the joined fields are then NULL.
                        commandBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Accounts", "AccountIdPK", "LSTCurrency", "AccountIdFK");

                        if (_FilterList?.Count > 0)
                        {
                            // ORDER BY sits outside the subquery, so the unqualified DisplayOrder
                            // must resolve against tempTable's columns. This call passes no
                            // parameter object.
                            vmCurrencyList = dbClient.QueryList<LSTCurrency>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                commandBuilder.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), "DisplayOrder"));
                        }
                        else
                            vmCurrencyList = dbClient.QueryList<LSTCurrency>(string.Format("{0} ORDER BY {1}", commandBuilder.Text, "DisplayOrder"));
                    }
                }
                catch (Exception ex)
                {
                    // An exception leaves vmCurrencyList as passed in, because the assignment is
                    // the last step inside the try.
                    retValue = HandleException(ex, enReturnCode.GetSaleOrderReturnedFailed);
                }
            }

            return retValue;
        }
        #endregion
    }
}
