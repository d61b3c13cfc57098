/*
 * Serves report and chart requests on the application context. Most methods check their inputs,
 * copy the chosen offices onto the shared m_RequestContext, hand off to m_DbContext and return its
 * enReturnCode. A few reshape the result before returning: serial numbers and added
 * delivery-charge lines for the detailed customer statement, signed balances for balance-sheet
 * rows, and a name-to-total map for item-sales charts. m_RequestContext is a field that each call
 * overwrites rather than resets. A method that skips setting Offices therefore queries with
 * whatever the context last held. Input problems come back as return codes, not exceptions, except
 * that a null office list throws on the Count check.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {

        /// <summary>
        /// Also sets the request language to the current language's ISO2 code before querying; no
        /// other method here touches LanguageISO2.
        /// </summary>
        public enReturnCode DiscountReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            // An empty office list is rejected before the shared context is changed, so
            // m_RequestContext keeps its previous Offices; a null list throws
            // NullReferenceException on Count.
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            // The offices stay on the shared context after this call returns, so later calls that
            // do not assign Offices run against them.
            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = this.CurrentLanguage.LanguageISO2;
            return m_DbContext.DiscountReportData(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }

        public enReturnCode CustomerSaleOrdersReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.CustomerSaleOrdersReport(m_RequestContext, _CustomerId, _FromDate, _ToDate, ref _DataTable);

        }

        /// <summary>
        /// Same checks and hand-off as CustomerSaleOrdersReport, routed to the Restu variant of the
        /// query.
        /// </summary>
        public enReturnCode RestuCustomerSaleOrdersReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.RestuCustomerSaleOrdersReport(m_RequestContext, _CustomerId, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// Selects one order by sale order id; the invoice-number argument of the shared query is
        /// null, so only the id picks the order.
        /// </summary>
        public enReturnCode SaleInvoiceReport(string _SaleOrderId, ref DataTable _DataTable)
        {
            // Null, empty and whitespace-only ids are all rejected here.
            if (string.IsNullOrWhiteSpace(_SaleOrderId))
            {
                return enReturnCode.InvalidSaleOrderId;
            }
            return m_DbContext.SingleSaleOrderReport(m_RequestContext, ref _DataTable, _SaleOrderId, null);
        }


        /// <summary>
        /// Same query as SaleInvoiceReport but selects by invoice number with the id argument null;
        /// only null is rejected, so an empty or blank number reaches the query.
        /// </summary>
        public enReturnCode SingleSaleOrderReport(string _InvoiceNumber, ref DataTable _DataTable)
        {
            if (_InvoiceNumber == null)
            {
                return enReturnCode.InvalidSaleOrderId;
            }
            return m_DbContext.SingleSaleOrderReport(m_RequestContext, ref _DataTable, null, _InvoiceNumber);

        }

        public enReturnCode CustomerStatementReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.CustomerStatementReport(m_RequestContext, _CustomerId, _FromDate, _ToDate, ref _DataTable);
        }

        public enReturnCode AccountStatementReport(List<int> _OfficesList, string _AccountId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.AccountStatementReport(m_RequestContext, _AccountId, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// Runs the master/detail statement query, then rewrites the master SerNo column and
        /// appends one delivery-charge line per invoice to the detail table.
        /// </summary>
        public enReturnCode CustomerDetailedStatementReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _MasterDataTable, ref DataTable _DetailDataTable)
        {

            enReturnCode _enReturnCode = enReturnCode.Success;

            if (_OfficesList.Count < 1)
            {
                return _enReturnCode = enReturnCode.OfficesNotFound;
            }

            m_RequestContext.Offices = _OfficesList;

            // The return code is kept, but the reshaping below runs whatever it is, on any rows
            // the tables hold.
            _enReturnCode = m_DbContext.CustomerDetailedStatementReport(m_RequestContext, _CustomerId, _FromDate, _ToDate, ref _MasterDataTable, ref _DetailDataTable);

            // SerNo is renumbered 1..n in current row order, overwriting query values; three rows
            // get 1, 2, 3. A table with rows but no SerNo column makes Columns["SerNo"] null, and
            // Ordinal then throws.
            if (_MasterDataTable?.Rows.Count > 0)
            {
                int RowCount = _MasterDataTable.Rows.Count;
                var Rows = _MasterDataTable.Rows;
                var SerNoColumnOrdinal = _MasterDataTable.Columns["SerNo"].Ordinal;
                for (int i = 0; i < RowCount; i++)
                {
                    Rows[i][SerNoColumnOrdinal] = i + 1;
                }
                // AcceptChanges marks the rewritten rows Unchanged, so the table shows no pending
                // edits to whoever reads it next.
                _MasterDataTable.AcceptChanges();
            }

            if (_DetailDataTable?.Rows.Count > 0)
            {
                var InvoiceNumberColumnOrdinal = _DetailDataTable.Columns["InvoiceNumber"].Ordinal;
                // -1 marks the column as absent; then no delivery lines are added, but
                // AcceptChanges below still runs.
                int DeliveryChargesColumnOrdinal = -1;
                if(_DetailDataTable.Columns.Contains("DeliveryCharges"))
                {
                    DeliveryChargesColumnOrdinal = _DetailDataTable.Columns["DeliveryCharges"].Ordinal;
                }
                if (DeliveryChargesColumnOrdinal >= 0)
                {
                    // Keys record invoices that already got a delivery line, so each invoice gets
                    // at most one, however many of its rows carry the charge.
                    var ExistingInvoices = new Dictionary<string, string>();
                    // New rows are collected here and added after the loop, because adding to Rows
                    // while foreach enumerates it would throw InvalidOperationException.
                    var NewEntries = new List<DataRow>();
                    foreach (DataRow row in _DetailDataTable.Rows)
                    {
                        string SINo = CTypeHelper.ToStr(row[InvoiceNumberColumnOrdinal], string.Empty);
                        decimal? DeliveryCharges = CTypeHelper.ToDecimal(row[DeliveryChargesColumnOrdinal], (decimal?)null);
                        // A row qualifies only with a positive charge and a non-blank invoice
                        // number. Rows with a null, zero or negative charge do not claim the
                        // invoice, so a later row of that invoice can still qualify. For rows of
                        // one invoice with charges 0, 50, 50, one line is built from the second
                        // row.
                        if (DeliveryCharges.HasValue && DeliveryCharges.Value > 0 && !string.IsNullOrWhiteSpace(SINo) && !ExistingInvoices.ContainsKey(SINo))
                        {
                            ExistingInvoices.Add(SINo, SINo);
                            DataRow newRow = _DetailDataTable.NewRow();
                            // The new row starts as a copy of the source row, so columns not
                            // overwritten below, such as InvoiceNumber, match the invoice it
                            // belongs to.
                            CValueIjector.InjectFrom(newRow, row);
                            // Fresh GUID strings keep the added line from sharing the copied row's
                            // SaleOrderItemIdPK and ItemIdFK values.
                            newRow["SaleOrderItemIdPK"] = Guid.NewGuid().ToString();
                            newRow["ItemIdFK"] = Guid.NewGuid().ToString();
                            // The name is looked up by the locale key DELIVERY_CHARGES, with
                            // "Delivery Charges" passed as the default text.
                            newRow["ItemName"] = CLocale.GetTextByName("DELIVERY_CHARGES", "Delivery Charges");
                            // The line is one undiscounted, untaxed unit, so price, net price,
                            // subtotal, taxable subtotal and total all equal the charge. A charge
                            // of 50 gives PricePerUnit 50, QuantitySold 1 and ItemTotal 50, with
                            // every discount and tax field 0.
                            newRow["PricePerUnit"] = DeliveryCharges;
                            newRow["PriceDiscountAmount"] = 0.0M;
                            newRow["PriceTaxableAmount"] = 0.0M;
                            newRow["PriceTaxAmount"] = 0.0M;
                            newRow["PriceNetPerUnit"] = DeliveryCharges;
                            newRow["QuantitySold"] = 1.0M;
                            newRow["ItemSubTotal"] = DeliveryCharges;
                            newRow["ItemTotalDiscount"] = 0.0M;
                            newRow["ItemTaxableSubTotal"] = DeliveryCharges;
                            newRow["ItemTotalTax"] = 0.0M;
                            newRow["ItemTotal"] = DeliveryCharges;
                            NewEntries.Add(newRow);
                        }
                    }
                    if (NewEntries.Count > 0)
                    {
                        foreach (DataRow item in NewEntries)
                        {
                            _DetailDataTable.Rows.Add(item);
                        }
                    }
                }
                // Added rows become Unchanged; this runs even when no line was added or the
                // DeliveryCharges column is missing.
                _DetailDataTable.AcceptChanges();
            }

            // Returns the database call's code; nothing in the reshaping above changes it.
            return _enReturnCode;
        }

        public enReturnCode CustomersCreditReport(List<int> _OfficesList, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.CustomersCreditReport(m_RequestContext, ref _DataTable);
        }

        /// <summary>
        /// The five flags pass through untouched; how they combine is decided by the database
        /// layer.
        /// </summary>
        public enReturnCode PropertyPlantAndEquipmentReport(List<int> _OfficesList, bool _ShowAll, bool _ShowInHand, bool _ShowSold, bool _ShowPurchasePrice, bool _ShowSalePrice, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.PropertyPlantAndEquipmentReport(m_RequestContext, _ShowAll, _ShowInHand, _ShowSold, _ShowPurchasePrice, _ShowSalePrice, ref _DataTable);
        }

        /// <summary>
        /// Maps each result row to a BalanceSheetMainHeadItem and then signs Balance for the
        /// assets, liabilities and equity heads.
        /// </summary>
        public enReturnCode BalanceSheetMainHeadWiseReportData(List<int> _OfficesList, DateTime _EndingDate, ref List<BalanceSheetMainHeadItem> _BalanceSheetMainHeadItemList)
        {
            enReturnCode RetVal = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                // On this early return the ref list is left as the caller passed it.
                return RetVal = enReturnCode.OfficesNotFound;
            }

            m_RequestContext.Offices = _OfficesList;
            // A new list replaces the caller's before the query, so a failed query yields an empty
            // list rather than null or stale items.
            _BalanceSheetMainHeadItemList = new List<BalanceSheetMainHeadItem>();
            DataTable ReportData = null;
            RetVal = m_DbContext.BalanceSheetMainHeadWiseReportData(m_RequestContext, _EndingDate, ref ReportData);
            if (RetVal == enReturnCode.Success)
            {
                if (ReportData != null)
                {
                    foreach (DataRow row in ReportData.Rows)
                    {
                        // Each row's matching columns are copied onto a fresh item.
                        _BalanceSheetMainHeadItemList.Add(CValueIjector.InjectFrom<BalanceSheetMainHeadItem>(new BalanceSheetMainHeadItem(), row));
                    }
                }
                // Only the first item with the Assets main-head id is adjusted. Assets are
                // debit-side: Balance = Debit - Credit, so Debit 1000 and Credit 400 give 600.
                // With no rows the lookups return null and nothing is set.
                var AssetsItem = _BalanceSheetMainHeadItemList.FirstOrDefault(acc => acc.MainHeadIdPK == POSConstants.ACCOUNT_MAIN_HEAD_Assets.MainHeadIdPK);
                if (AssetsItem != null)
                {
                    AssetsItem.Balance = (AssetsItem.Debit - AssetsItem.Credit);
                }
                // Liabilities and equity are credit-side: Balance = Credit - Debit, so the same
                // 1000 and 400 give -600. Heads outside these three keep whatever Balance the row
                // mapping set.
                var LiabilitiesItem = _BalanceSheetMainHeadItemList.FirstOrDefault(acc => acc.MainHeadIdPK == POSConstants.ACCOUNT_MAIN_HEAD_Liabilities.MainHeadIdPK);
                if (LiabilitiesItem != null)
                {
                    LiabilitiesItem.Balance = (LiabilitiesItem.Credit - LiabilitiesItem.Debit);
                }
                var EquityItem = _BalanceSheetMainHeadItemList.FirstOrDefault(acc => acc.MainHeadIdPK == POSConstants.ACCOUNT_MAIN_HEAD_Equity.MainHeadIdPK);
                if (EquityItem != null)
                {
                    EquityItem.Balance = (EquityItem.Credit - EquityItem.Debit);
                }

            }
            return RetVal;

        }

        /// <summary>
        /// Same flow as the main-head version, but for sub-head rows grouped by their MainHeadIdPK.
        /// </summary>
        public enReturnCode BalanceSheetSubHeadWiseReportData(List<int> _OfficesList, DateTime _EndingDate, ref List<BalanceSheetSubHeadItem> _BalanceSheetSubHeadItemList)
        {
            enReturnCode RetVal = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return RetVal = enReturnCode.OfficesNotFound;
            }

            m_RequestContext.Offices = _OfficesList;
            _BalanceSheetSubHeadItemList = new List<BalanceSheetSubHeadItem>();
            DataTable ReportData = null;
            RetVal = m_DbContext.BalanceSheetSubHeadWiseReportData(m_RequestContext, _EndingDate, ref ReportData);
            if (RetVal == enReturnCode.Success)
            {
                if (ReportData != null)
                {
                    foreach (DataRow row in ReportData.Rows)
                    {
                        _BalanceSheetSubHeadItemList.Add(CValueIjector.InjectFrom<BalanceSheetSubHeadItem>(new BalanceSheetSubHeadItem(), row));
                    }
                }
                // FindAll returns every sub head under Assets, or an empty list when none match.
                // So unlike the main-head version, every matching item gets Balance = Debit -
                // Credit.
                var DataItemList = _BalanceSheetSubHeadItemList.FindAll(acc => acc.MainHeadIdPK == POSConstants.ACCOUNT_MAIN_HEAD_Assets.MainHeadIdPK);
                if (DataItemList != null)
                {
                    foreach (var item in DataItemList)
                    {
                        item.Balance = (item.Debit - item.Credit);
                    }
                }
                // Sub heads under Liabilities and Equity get the credit-side sign, Balance =
                // Credit - Debit.
                DataItemList = _BalanceSheetSubHeadItemList.FindAll(acc => acc.MainHeadIdPK == POSConstants.ACCOUNT_MAIN_HEAD_Liabilities.MainHeadIdPK);
                if (DataItemList != null)
                {
                    foreach (var item in DataItemList)
                    {
                        item.Balance = (item.Credit - item.Debit);
                    }
                }
                DataItemList = _BalanceSheetSubHeadItemList.FindAll(acc => acc.MainHeadIdPK == POSConstants.ACCOUNT_MAIN_HEAD_Equity.MainHeadIdPK);
                if (DataItemList != null)
                {
                    foreach (var item in DataItemList)
                    {
                        item.Balance = (item.Credit - item.Debit);
                    }
                }

            }
            return RetVal;

        }

        /// <summary>
        /// Maps account rows to BalanceSheetAccountItem objects, choosing the balance sign from
        /// each row's main-head id.
        /// </summary>
        public enReturnCode BalanceSheetAccountWiseReportData(List<int> _OfficesList, DateTime? _StartingDate, DateTime _EndingDate, ref List<BalanceSheetAccountItem> _BalanceSheetAccountItemList)
        {
            enReturnCode RetVal = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return RetVal = enReturnCode.OfficesNotFound;
            }
            // With no start date, the range begins fifty years before the current date from
            // CDT.GetCurrentDateTime, so in effect it covers all earlier postings.
            if (_StartingDate.HasValue == false)
            {
                _StartingDate = ElteRio.LinkedPOS.Common.CDT.GetCurrentDateTime().AddYears(-50);
            }

            m_RequestContext.Offices = _OfficesList;
            _BalanceSheetAccountItemList = new List<BalanceSheetAccountItem>();
            DataTable ReportData = null;
            // _StartingDate always holds a value at this point, so .Value does not throw.
            RetVal = m_DbContext.BalanceSheetAccountWiseReportData(m_RequestContext, _StartingDate.Value, _EndingDate, ref ReportData);
            if (RetVal == enReturnCode.Success && ReportData != null)
            {
                BalanceSheetAccountItem item = null;
                foreach (DataRow row in ReportData.Rows)
                {
                    item = CValueIjector.InjectFrom<BalanceSheetAccountItem>(new BalanceSheetAccountItem(), row);
                    _BalanceSheetAccountItemList.Add(item);
                    // Rows whose MainHeadIdPK is 1, 6 or 5 get Balance = Debit - Credit, and every
                    // other head gets Credit - Debit. Debit 300 and Credit 100 give 200 for head 5
                    // but -200 for head 2.
                    if (item.MainHeadIdPK == 1
                        || item.MainHeadIdPK == 6
                        || item.MainHeadIdPK == 5)
                    {
                        item.Balance = (item.Debit - item.Credit);
                    }
                    else
                    {
                        item.Balance = (item.Credit - item.Debit);
                    }
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Hands off to CAccountingManager without touching the request context or offices. This
        /// method always returns Success, so the outcome is seen only through _FinancialStatements.
        /// </summary>
        public enReturnCode PrepareFinancialStatements(
            DateTime? _CurrentPeriodStartingFrom, DateTime? _CurrentPeriodEndingAt
            , DateTime? _PreviousPeriodStartingFrom, DateTime? _PreviousPeriodEndingAt
            , ref VMFinancialStatements _FinancialStatements)
        {
            enReturnCode RetVal = enReturnCode.Success;
            CAccountingManager.PrepareFinancialStatement(_CurrentPeriodStartingFrom, _CurrentPeriodEndingAt, _PreviousPeriodStartingFrom, _PreviousPeriodEndingAt, ref _FinancialStatements);
            return RetVal;
        }

        public enReturnCode ExpensesReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.ExpensesReport(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }

        public enReturnCode ProfitLossReport(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.ProfitLossReport(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }

        public enReturnCode DailySaleReport(List<int> _OfficesList,  DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.DailySaleReport(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// The customer check runs first, so a null customer with an empty office list returns
        /// InvalidCustomerId. An empty-string customer id is not rejected.
        /// </summary>
        public enReturnCode CustomerProfitLossReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_CustomerId == null)
            {
                return enReturnCode.InvalidCustomerId;
            }
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.OfficesNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.CustomerProfitLossReport(m_RequestContext, _CustomerId, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// Only a null id is rejected; the second selector of the query is passed as null.
        /// </summary>
        public enReturnCode GiftVoucherReport(string _SaleOrderId, ref DataTable _DataTable)
        {
            if (_SaleOrderId == null)
            {
                return enReturnCode.InvalidSaleOrderId;
            }
            return m_DbContext.GiftVoucherReport(m_RequestContext, ref _DataTable, _SaleOrderId, null);

        }


        /// <summary>
        /// Only the account array is checked. Offices are assigned as given, even null or empty,
        /// with no OfficesNotFound check.
        /// </summary>
        public enReturnCode GetLedgerGeneralReportData(string[] _AccountId, List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable reportData)
        {
            if (_AccountId == null || _AccountId.Length == 0)
            {
                return enReturnCode.AccountNotFound;
            }
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.GetLedgerGeneralReportData(m_RequestContext, _AccountId, _FilterList, ref reportData);
        }


        /// <summary>
        /// No office check here. The list is both stored on the shared context and passed to the
        /// query as its own argument.
        /// </summary>
        public enReturnCode ItemsSalesSummaryReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.ItemsSalesSummaryReportData(m_RequestContext, _OfficesList, _FromDate, _ToDate, _ItemIdList, _ItemSalesReportType, _FiltersList, ref _DataTable);
        }


        /// <summary>
        /// Same pass-through as the summary report, routed to the detailed query.
        /// </summary>
        public enReturnCode ItemsSalesDetailsReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.ItemsSalesDetailsReportData(m_RequestContext, _OfficesList, _FromDate, _ToDate, _ItemIdList, _ItemSalesReportType, _FiltersList, ref _DataTable);
        }


        public enReturnCode ItemsSalesAndReturnsReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.ItemsSalesAndReturnsReportData(m_RequestContext, _OfficesList, _FromDate, _ToDate, _ItemIdList, _ItemSalesReportType, _FiltersList, ref _DataTable);
        }

        /// <summary>
        /// Same pass-through, routed to the Restu variant of the item-sales query.
        /// </summary>
        public enReturnCode RestuItemsSalesReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.RestuItemsSalesReportData(m_RequestContext, _OfficesList, _FromDate, _ToDate, _ItemIdList, _ItemSalesReportType, _FiltersList, ref _DataTable);
        }


        public enReturnCode RestuItemsSalesAndReturnsReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.RestuItemsSalesAndReturnsReportData(m_RequestContext, _OfficesList, _FromDate, _ToDate, _ItemIdList, _ItemSalesReportType, _FiltersList, ref _DataTable);
        }


        /// <summary>
        /// Offices is not set here, so the query uses whatever the shared context holds, for
        /// example the list from the most recent report call.
        /// </summary>
        public enReturnCode GetActivityReportData(DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            return m_DbContext.GetActivityReportData(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// Chart totals skip the request context entirely; only the date range and the ref total
        /// are passed to the database layer.
        /// </summary>
        public enReturnCode GetSalesChartData(DateTime _StartDate, DateTime _EndDate, ref decimal _TotalOfSales)
        {
            return m_DbContext.GetSalesChartData(_StartDate, _EndDate, ref _TotalOfSales);
        }

        public enReturnCode GetPurchasesChartData(DateTime _StartDate, DateTime _EndDate, ref decimal _TotalOfPurchases)
        {
            return m_DbContext.GetPurchasesChartData(_StartDate, _EndDate, ref _TotalOfPurchases);
        }

        /// <summary>
        /// Turns per-item sale rows into a map from item name to ItemTotal for charting.
        /// </summary>
        public enReturnCode GetItemSalesChartData(DateTime _StartDate, DateTime _EndDate, ref Dictionary<string, decimal> _ItemSales)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            // A new dictionary replaces the caller's first, so a failed query or no rows yields an
            // empty map rather than null.
            _ItemSales = new Dictionary<string, decimal>();
            List<SaleOrderItems> ItemSaleValues = null;
            enReturnCode = m_DbContext.GetItemSalesChartData(_StartDate, _EndDate, ref ItemSaleValues);
            if (enReturnCode == enReturnCode.Success && ItemSaleValues?.Count > 0)
            {
                int rowsCount = ItemSaleValues.Count;
                for (int i = 0; i < rowsCount; i++)
                {
                    // Items with a null or blank name are left out of the map.
                    if (string.IsNullOrWhiteSpace(ItemSaleValues[i].ItemName) == false)
                    {
                        // The indexer overwrites instead of throwing on a repeated key, so
                        // duplicate names keep the last total: "Tea" 30 then "Tea" 20 leaves 20,
                        // not 50.
                        _ItemSales[ItemSaleValues[i].ItemName] = ItemSaleValues[i].ItemTotal;
                    }
                }
            }
            return enReturnCode;
        }

        /// <summary>
        /// Copies the view model onto an LSTLanguageText entity and saves it with the given entity
        /// state.
        /// </summary>
        public enReturnCode SaveUpdateLanguageText(VMLSTLanguageText _LanguageText, enEntityState _enEntityState)
        {
            enReturnCode RetVal = enReturnCode.Success;
            try
            {
                LSTLanguageText LanguageText = new LSTLanguageText();
                LanguageText = CValueIjector.InjectFrom<LSTLanguageText>(new LSTLanguageText(), _LanguageText);

                // Codes returned by SaveUpdate, including failures, pass straight back to the
                // caller.
                RetVal = m_DbContext.SaveUpdate(LanguageText, _enEntityState);
            }
            catch (Exception ex)
            {
                // Any exception from the mapping or the save is logged and reported as
                // UnableToSaveUpdateLanguageText instead of propagating.
                CLoggingHelper.INSTANCE.Write(ex);
                RetVal = enReturnCode.UnableToSaveUpdateLanguageText;
            }
            return RetVal;
        }

    }
}
