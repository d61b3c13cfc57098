/*
 * Forwards sale order lookups and branch report requests to m_DbContext and returns its
 * enReturnCode. Most methods take an office list, return the store-location code at once when it
 * is empty, and otherwise build a CRequestContext from those offices and
 * CurrentLanguage.LanguageISO2. The list methods either copy each SaleOrders entity into a
 * VMSaleOrder through CValueIjector.InjectFrom or hand back the DataTable the data layer fills.
 * The inventory summary then derives a CommonCode column and re-sorts the table. The two summary
 * methods use office -1, merge sale and returned rows into one table with returned amounts
 * negated, and localize each SummaryName. GetSaleOrderOnly uses the shared m_RequestContext and
 * looks up one order by id or by invoice number.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        #region Sale Order

        /// <summary>
        /// Adds the mapped view models to the caller's _VMSO without clearing it first, so a list
        /// passed in with items keeps them and gains more; totalPages passes through by ref to the
        /// data layer.
        /// </summary>
        public enReturnCode GetRetailSaleOrdersList(List<int> _OfficesList, ref List<VMSaleOrder> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode _RetVal = enReturnCode.Success;
            List<SaleOrders> _SaleOrders = null;
            // The database is queried only when at least one office id is given; otherwise this
            // code returns and _VMSO and totalPages are left as they were.
            if (_OfficesList.Count < 1) return _RetVal = enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            _RetVal = m_DbContext.GetSaleOrderList(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref _SaleOrders, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            // Mapping runs only on success with a non-null entity list, so a failed call returns
            // its status with nothing added to _VMSO.
            if (_RetVal == enReturnCode.Success && (_SaleOrders != null))
            {
                foreach (SaleOrders _SO in _SaleOrders)
                {
                    // Each entity is copied into a new VMSaleOrder, keeping the order in which the
                    // data layer returned the rows.
                    _VMSO.Add(CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), _SO));
                }
            }
            return _RetVal;
        }

        /// <summary>
        /// DataTable overload of the same query: same office check and request context, but the
        /// rows stay in the table the data layer fills and no view-model mapping takes place.
        /// </summary>
        public enReturnCode GetRetailSaleOrdersList(List<int> _OfficesList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages, ref DataTable _SaleOrdersList)
        {
            if (_OfficesList.Count < 1) return  enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetSaleOrderList(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages, ref _SaleOrdersList);
        }
        #endregion Sale Order

        #region Reports 

        /// <summary>
        /// Unlike GetRetailSaleOrdersList, this replaces _VMSO with a new list before any check, so
        /// the caller always gets a fresh list, which is empty when the office list is empty or the
        /// query fails.
        /// </summary>
        public enReturnCode GetBranchRetailSaleOrdersList(List<int> _OfficesList, ref List<VMSaleOrder> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode _RetVal = enReturnCode.Success;

            _VMSO = new List<VMSaleOrder>();

            if (_OfficesList.Count < 1) return _RetVal = enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;

            List<SaleOrders> _SaleOrders = null;

            // Same paging and image arguments as the retail list, but routed to the branch sale
            // order query.
            _RetVal = m_DbContext.GetBranchSaleOrderList(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref _SaleOrders, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            // As in the retail version, a failure status or a null entity list returns with _VMSO
            // still empty.
            if (_RetVal == enReturnCode.Success && (_SaleOrders != null))
            {
                foreach (SaleOrders _SO in _SaleOrders)
                {
                    _VMSO.Add(CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), _SO));
                }
            }
            return _RetVal;
        }

        /// <summary>
        /// Pass-through: after the office check, the filters and the caller's table go straight to
        /// GetBranchSalesData and its status is returned unchanged.
        /// </summary>
        public enReturnCode GetBranchRetailSalesData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchSalesData(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }
        /// <summary>
        /// Same shape as GetBranchRetailSalesData, but routed to the data layer's
        /// GetBranchRestuSalesData.
        /// </summary>
        public enReturnCode GetBranchRestuSalesData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchRestuSalesData(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }

        /// <summary>
        /// Here dataTable comes before the paging arguments, unlike the sale order list overloads;
        /// totalPages is passed through by ref.
        /// </summary>
        public enReturnCode GetBranchItemsSalesList(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchItemsSalesList(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
        }

        /// <summary>
        /// Pass-through of the branch sale order list report; no paging here, so the table holds
        /// whatever the data layer returns for the filters.
        /// </summary>
        public enReturnCode GetBranchSaleOrdersListReportData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchSaleOrdersListReportData(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }

        /// <summary>
        /// Routed to GetBranchSaleDayWiseList; the method name and the data-layer name differ,
        /// which matters when searching for the query.
        /// </summary>
        public enReturnCode GetBranchSaleDayWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchSaleDayWiseList(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }

        /// <summary>
        /// Restu counterpart of GetBranchSaleDayWiseData, routed to GetBranchRestuSaleDayWiseList.
        /// </summary>
        public enReturnCode GetBranchRestuSaleDayWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchRestuSaleDayWiseList(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }
        /// <summary>
        /// _OfficeId is passed to the data layer apart from the office list; after the fetch, every
        /// row with an ItemCode gets a CommonCode equal to the part before its first hyphen, and
        /// the caller receives a copy of the table sorted by that column.
        /// </summary>
        public enReturnCode GetBranchInventorySummaryData(List<int> _OfficesList, int _OfficeId, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode _RetVal = enReturnCode.Success;
            if (_OfficesList.Count < 1) return _RetVal = enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;

            _RetVal = m_DbContext.GetBranchInventorySummaryData(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _OfficeId, _FilterList, ref dataTable);
            // Post-processing runs whenever rows came back, whatever _RetVal holds; a null table
            // or an empty one skips it and is returned as is. The table must have ItemCode and
            // CommonCode columns.
            if (dataTable?.Rows?.Count > 0)
            {
                int _strIndex = 0;
                string _strItemCat = "";
                foreach (DataRow dr in dataTable.Rows)
                {
                    // The as cast gives null for DBNull or a non-string value, so such rows keep
                    // their existing CommonCode.
                    _strItemCat = dr["ItemCode"] as string;
                    if (!string.IsNullOrWhiteSpace(_strItemCat))
                    {
                        // Example: "AB12-RED-L" has its first hyphen at index 4, so CommonCode
                        // becomes "AB12"; a code with no hyphen (index -1) or one that starts with
                        // a hyphen (index 0) is copied whole.
                        _strIndex = _strItemCat.IndexOf("-");
                        if (_strIndex > 0)
                            _strItemCat = _strItemCat.Substring(0, _strIndex);
                        dr["CommonCode"] = _strItemCat;
                    }
                }
                // Commits the CommonCode edits so the rows no longer show as modified before the
                // sorted copy is made.
                dataTable.AcceptChanges();
                DataView dv = new DataView(dataTable);
                dv.Sort = "CommonCode";
                // ToTable builds a new table in CommonCode order and the ref parameter now points
                // to it, so the caller gets the sorted copy rather than the table the data layer
                // filled. The sort compares strings, so "AB10" comes before "AB9".
                dataTable = dv.ToTable();
            }
            return _RetVal;
        }

        /// <summary>
        /// Pass-through of the item-wise sales report for the given offices and filters.
        /// </summary>
        public enReturnCode GetBranchSaleItemWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchSaleItemWiseData(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }
        /// <summary>
        /// Restu counterpart of GetBranchSaleItemWiseData, routed to
        /// GetBranchRestuSaleItemWiseData.
        /// </summary>
        public enReturnCode GetBranchRestuSaleItemWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchRestuSaleItemWiseData(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }
        /// <summary>
        /// _Categories goes to the data layer unchanged; only the office list is checked, so an
        /// empty category list still reaches the query.
        /// </summary>
        public enReturnCode GetBranchSaleItemCategoryWiseData(List<int> _OfficesList, List<int> _Categories, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchSaleItemCategoryWiseData(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _Categories, _FilterList, ref dataTable);
        }
        /// <summary>
        /// Restu counterpart of the category-wise report, with the same unchecked category list.
        /// </summary>
        public enReturnCode GetBranchRestuSaleItemCategoryWiseData(List<int> _OfficesList, List<int> _Categories, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchRestuSaleItemCategoryWiseData(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _Categories, _FilterList, ref dataTable);
        }

        /// <summary>
        /// Routed to GetBranchSaleAndReturnsDayWiseList; how sales and returns are combined here is
        /// left to the data layer, unlike the summary methods below.
        /// </summary>
        public enReturnCode GetBranchSaleAndReturnsDayWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchSaleAndReturnsDayWiseList(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }

        /// <summary>
        /// Restu counterpart, routed to GetBranchRestuSaleAndReturnsDayWiseList.
        /// </summary>
        public enReturnCode GetBranchRestuSaleAndReturnsDayWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) return enReturnCode.PlzLetUsKnowWherYourStoreIsLocatedInOrderToSearchStoreOrder;
            return m_DbContext.GetBranchRestuSaleAndReturnsDayWiseList(new CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref dataTable);
        }

        /// <summary>
        /// Takes no office list: both queries get a request context with a single office id of -1.
        /// The result is the sale summary rows followed by the returned summary rows, with the
        /// returned amounts negated and SummaryName localized.
        /// </summary>
        public enReturnCode GetBranchSaleOrdersSummary(List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode _RetVal = enReturnCode.Success;
            DataTable saleOrderSummary = null;
            _RetVal = m_DbContext.GetBranchSaleOrdersSummary(new CRequestContext { Offices = new List<int>() { -1 }, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref saleOrderSummary);
            // When the sale summary fails, its status is returned at once and the caller's
            // dataTable is left untouched.
            if (_RetVal != enReturnCode.Success) return _RetVal;
            DataTable saleReturnedSummary = null;
            // The sale summary call has succeeded here, so the returned-summary status is what
            // reaches the caller.
            _RetVal = m_DbContext.GetBranchSaleOrdersReturnedSummary(new CRequestContext { Offices = new List<int>() { -1 }, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref saleReturnedSummary);
            // The result takes the sale summary's columns, even when returned rows exist.
            dataTable = saleOrderSummary.Clone();
            // ImportRow copies each row's values into the cloned schema, so the sale rows come
            // first in the result.
            if (saleOrderSummary?.Rows?.Count > 0)
            {
                foreach (DataRow dr in saleOrderSummary.Rows)
                {
                    dataTable.ImportRow(dr);
                }
            }
            // Returned rows are changed in place in saleReturnedSummary before import. Each amount
            // column must exist and hold decimal values, because the cast below accepts only
            // decimal or DBNull.
            if (saleReturnedSummary?.Rows?.Count > 0)
            {
                string strColumn = "";
                foreach (DataRow dr in saleReturnedSummary.Rows)
                {
                    strColumn = "GrandSubTotal";
                    // Example: a GrandSubTotal of 150.00m becomes -150.0000000m, since decimal
                    // multiplication adds the scales (2 + 5); a DBNull amount is set to 0 rather
                    // than left empty.
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "GrandDiscountAmount";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "GrandTaxableSubTotal";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "GrandTaxAmount";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "GrandTotal";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "PaidSettled";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "UnpaidUnsettled";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;
                }

                // Imported only after every amount is negated, so returned rows follow the sale
                // rows and carry the negative values.
                foreach (DataRow dr in saleReturnedSummary.Rows)
                {
                    dataTable.ImportRow(dr);
                }
            }
            // SummaryName holds a name key that is replaced by CLocale text for each row, sale and
            // returned alike; a DBNull key is passed as null.
            foreach (DataRow dr in dataTable.Rows)
            {
                dr["SummaryName"] = CLocale.GetTextByName(dr["SummaryName"] as string);
            }

            // Leaves every merged and localized row unchanged in state, so the caller sees no
            // pending edits.
            dataTable.AcceptChanges();
            return _RetVal;
        }

        /// <summary>
        /// Same merge as GetBranchSaleOrdersSummary, but built from the Restu summary and
        /// returned-summary queries; the same seven amount columns are negated and SummaryName is
        /// localized the same way.
        /// </summary>
        public enReturnCode GetBranchRestuSaleOrdersSummary(List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode _RetVal = enReturnCode.Success;
            DataTable saleOrderSummary = null;
            _RetVal = m_DbContext.GetBranchRestuSaleOrdersSummary(new CRequestContext { Offices = new List<int>() { -1 }, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref saleOrderSummary);
            // A failed first query returns here with dataTable untouched.
            if (_RetVal != enReturnCode.Success) return _RetVal;
            DataTable saleReturnedSummary = null;
            // A failure in the first call is returned above; otherwise this second status is
            // returned.
            _RetVal = m_DbContext.GetBranchRestuSaleOrdersReturnedSummary(new CRequestContext { Offices = new List<int>() { -1 }, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, ref saleReturnedSummary);
            // The result takes the sale summary's columns before any returned rows are added.
            dataTable = saleOrderSummary.Clone();
            if (saleOrderSummary?.Rows?.Count > 0)
            {
                foreach (DataRow dr in saleOrderSummary.Rows)
                {
                    dataTable.ImportRow(dr);
                }
            }
            // Returned amounts are negated in place before import; DBNull becomes 0, and any
            // non-decimal value would fail the cast.
            if (saleReturnedSummary?.Rows?.Count > 0)
            {
                string strColumn = "";
                foreach (DataRow dr in saleReturnedSummary.Rows)
                {
                    strColumn = "GrandSubTotal";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "GrandDiscountAmount";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "GrandTaxableSubTotal";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "GrandTaxAmount";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "GrandTotal";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "PaidSettled";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;

                    strColumn = "UnpaidUnsettled";
                    if (dr[strColumn] != DBNull.Value) dr[strColumn] = (decimal)dr[strColumn] * -1.00000m;
                    else dr[strColumn] = 0;
                }

                foreach (DataRow dr in saleReturnedSummary.Rows)
                {
                    dataTable.ImportRow(dr);
                }
            }
            // Localizes the key in SummaryName on every merged row.
            foreach (DataRow dr in dataTable.Rows)
            {
                dr["SummaryName"] = CLocale.GetTextByName(dr["SummaryName"] as string);
            }

            dataTable.AcceptChanges();
            return _RetVal;
        }
        #endregion Reports

        /// <summary>
        /// Looks up one order using the shared m_RequestContext rather than an office list;
        /// _OrderId takes precedence over _InvoiceNumber.
        /// </summary>
        public enReturnCode GetSaleOrderOnly(ref VMSaleOrder _SaleOrder, string _OrderId = null, string _InvoiceNumber = null)
        {
            enReturnCode _RetVal = enReturnCode.Success;
            // Both being null or blank is rejected before any lookup.
            if (string.IsNullOrWhiteSpace(_OrderId) && string.IsNullOrWhiteSpace(_InvoiceNumber)) return _RetVal = enReturnCode.RequiredFieldsAreMissing;
            // Starts as an empty instance and is passed by ref, so the data layer can fill or
            // replace it.
            SaleOrders _SO = new SaleOrders();

            if (!string.IsNullOrWhiteSpace(_OrderId))
            {
                // When both values are given, only _OrderId is sent and the invoice number is
                // ignored.
                _RetVal = m_DbContext.GetSaleOrderById(m_RequestContext, ref _SO, _OrderId, null);
            }
            else if(!string.IsNullOrWhiteSpace(_InvoiceNumber))
            {
                _RetVal = m_DbContext.GetSaleOrderById(m_RequestContext, ref _SO, null, _InvoiceNumber);
            }

            // _SaleOrder is replaced only on success with a non-null entity; otherwise the
            // caller's value stays and only the status reports the failure.
            if (_RetVal == enReturnCode.Success && (_SO != null))
            {
                _SaleOrder = CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), _SO);
            }
            return _RetVal;
        }

    }
}
