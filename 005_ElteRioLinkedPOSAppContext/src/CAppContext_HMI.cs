namespace ElteRio.LinkedPOS.AppContext
{
    using ElteRio.Common;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.DbContext;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio, IDisposable
    {
        #region "Implements HMI ILinkedPos Interface."

        #region ILinkedPOS Members

        /// <summary>
        /// Records an advance paid to a supplier. The ledger rows and one audit row are saved
        /// together in a single SaveUpdateTransaction call. Any exception is logged and reported as
        /// TransactionException instead of being thrown to the caller.
        /// </summary>
        public enReturnCode SaveOffsetAdvanceToSupplierLedgerEntry(VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt)
        {
            enReturnCode rc = enReturnCode.Success;

            try
            {

                DbEntityList LedgerEntries = new DbEntityList();
                // The accounting manager fills LedgerEntries with the offsetting ledger rows
                // first, so the audit row below is added to the same list and saved with them.
                CAccountingManager.CreateOffsetAdvanceToSupplierPaymentLedgerEntries(_PaymentInfo, _PaymentOrReceipt, LedgerEntries);

                // The audit row goes into the same entity list, so it is written by the same
                // SaveUpdateTransaction call as the ledger rows.
                LedgerEntries.Insert(new AuditHistory()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "ADVANCE_PAID_TO_SUPPLIER",
                    Description = String.Format("{0} = {1} ({2})", ((enPaymentMode)_PaymentInfo.PaymentMode).ToString(), _PaymentInfo.SettledAmount, _PaymentInfo.PaidToOrReceiptFromName ?? _PaymentInfo.PaidToOrReceiptFromAccountNumber ?? _PaymentInfo.PaidToOrReceiptFromId)
                });

                // rc takes whatever the transaction returns, so a failed save that does not throw
                // comes back as its own return code rather than TransactionException.
                rc = m_DbContext.SaveUpdateTransaction(LedgerEntries);
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                rc = enReturnCode.TransactionException;
            }

            return rc;
        }

        /// <summary>
        /// Reads the statement for the given account ids and maps it to the view model. Exceptions
        /// are logged and turned into TransactionException.
        /// </summary>
        public enReturnCode GetAccountStatement(string[] _AccountId, ref VMAccountStatement _AccountStatement)
        {
            enReturnCode rc = enReturnCode.Success;

            try
            {
                AccountStatement w_AccountStatement = new AccountStatement();

                // A null request context is passed here, unlike the other calls in this class,
                // which pass m_RequestContext.
                rc = m_DbContext.GetAccountStatement(null, _AccountId, ref w_AccountStatement);
                // The caller's _AccountStatement is replaced only when the call returns 0. On any
                // other code the caller keeps the object it passed in.
                if (rc == 0)
                {
                    _AccountStatement = CValueIjector.InjectFrom<VMAccountStatement>(new VMAccountStatement(), w_AccountStatement);
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                rc = enReturnCode.TransactionException;
            }

            return rc;
        }

        /// <summary>
        /// This method has no try/catch, so exceptions from the db context reach the caller.
        /// </summary>
        public enReturnCode GetLedgerEntryDetails(string LedgerEntryId, ref VMLedgerGeneral LedgerEntry)
        {
            LedgerGeneral w_LedgerEntry = null;
            enReturnCode rc = m_DbContext.GetLedgerEntryDetails(m_RequestContext, LedgerEntryId, ref w_LedgerEntry);
            // The output is filled whenever an entity comes back, whatever rc says. When nothing
            // is found, the caller's LedgerEntry is left untouched.
            if (w_LedgerEntry != null)
            {
                LedgerEntry = CValueIjector.InjectFrom<VMLedgerGeneral>(new VMLedgerGeneral(), w_LedgerEntry);
            }
            return rc;
        }

        /// <summary>
        /// Only the Comments field of an existing ledger entry can be changed through this method.
        /// The other fields are taken from the stored row, not from the view model.
        /// </summary>
        public enReturnCode SaveUpdateLedgerEntry(VMLedgerGeneral _LedgerEntry)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_LedgerEntry == null)
            {
                // A null entry is rejected before any database access.
                return rc = enReturnCode.EntityNullOrUnAssigned;
            }

            LedgerGeneral w_ExLedgerEntry = null;
            rc = m_DbContext.GetLedgerEntryDetails(m_RequestContext, _LedgerEntry.LedgerIdPK, ref w_ExLedgerEntry);
            // When no stored entry matches LedgerIdPK, nothing is written and the lookup's return
            // code is returned.
            if (w_ExLedgerEntry != null)
            {
                // Only Comments is copied onto the loaded entity, so amounts and accounts cannot
                // be altered here even if the view model carries different values.
                w_ExLedgerEntry.Comments = _LedgerEntry.Comments;
                DbEntityList lstEntries = new DbEntityList();
                lstEntries.Update(w_ExLedgerEntry);
                rc = m_DbContext.SaveUpdateTransaction(lstEntries);
            }

            return rc;
        }


        /// <summary>
        /// The Function used to get Items List Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FiltersList">As LIST of Filters as Extra filter option provided for Items Stock List</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode GetItemsListReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Success;
            // An empty office list is rejected. A null list is not checked and throws on .Count.
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }
            if (rc == 0)
            {
                // Offices is set on the shared request context and stays set after the call. Every
                // report method here overwrites it before querying.
                m_RequestContext.Offices = _OfficesList;
                // The item type is fixed to SELLABLE_ITEM whatever filters are passed.
                rc = m_DbContext.GetItemsListReportData(m_RequestContext, (int)enItemType.SELLABLE_ITEM, _FiltersList, ref _DataTable);
            }
            return rc;
        }

        /// <summary>
        /// The Function used to get Non Stock Items Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FiltersList">As LIST of Filters as Extra filter option provided for Items Non Stock List</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode GetItemsNonStockListReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }
            if (rc == 0)
            {
                m_RequestContext.Offices = _OfficesList;
                rc = m_DbContext.GetItemsNonStockListReportData(m_RequestContext, (int)enItemType.SELLABLE_ITEM, _FiltersList, ref _DataTable);
            }
            return rc;
        }

        /// <summary>
        /// The Function used to get Production Items Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FiltersList">As LIST of Filters as Extra filter option provided for Items Stock List</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode GetProductsListReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }
            if (rc == 0)
            {
                m_RequestContext.Offices = _OfficesList;
                rc = m_DbContext.GetProductsListReportData(m_RequestContext, (int)enItemType.SELLABLE_ITEM, _FiltersList, ref _DataTable);
            }
            return rc;
        }

        /// <summary>
        /// The Function used to get Items Stock Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FiltersList">As LIST of Filters as Extra filter option provided for Items Stock List</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode GetItemsStockReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }
            if (rc == 0)
            {
                m_RequestContext.Offices = _OfficesList;
                rc = m_DbContext.GetItemsStockReportData(m_RequestContext, (int)enItemType.SELLABLE_ITEM, _FiltersList, ref _DataTable);

                // Discounts and taxes are applied in memory to the rows the query returned.
                // Nothing is written back to the database.
                if (_DataTable?.Rows.Count > 0)
                {
                    // When there are no discount definitions, this pass is skipped and
                    // NetSellingPricePerUnit keeps the value the query returned, which the tax
                    // pass then uses.
                    if (Cache.ItemDiscountDefinations.Count > 0)
                    {
                        string w_ItemId;
                        decimal w_Sel, w_Net;
                        foreach (DataRow w_adr in _DataTable.Rows)
                        {
                            w_ItemId = CTypeHelper.ToStr(w_adr["ItemIdPK"], string.Empty);

                            // Both values start from the same selling price. w_Sel stays fixed
                            // while w_Net is reduced by each discount in turn.
                            w_Sel = w_adr["SellingPricePerUnit"].ToDecimal(0).Value;
                            w_Net = w_adr["SellingPricePerUnit"].ToDecimal(0).Value;

                            // The cache refresh runs once per row, before that row's definitions
                            // are enumerated.
                            CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);
                            foreach (VMDiscountDefinitions w_Discount in Cache.ItemDiscountDefinations)
                            {
                                //Filter the date. Expired definations should not be there anyway, just a second filter before applying discounts
                                if (!(w_Discount.EndedAt < CDT.GetCurrentDateTime()))
                                {
                                    // Discounts compound: each one is applied to the price left by
                                    // the previous one. For example, 100 with 10% and then 5%
                                    // gives 90 and then 85.5.
                                    w_Net = CAppHelper.ApplyItemDiscount(w_ItemId, w_Net, w_Discount);
                                }
                            }
                            // Discount is the total reduction from all definitions. In the example
                            // above, 100 - 85.5 = 14.5.
                            w_adr["Discount"] = w_Sel - w_Net;
                            w_adr["NetSellingPricePerUnit"] = w_Net;
                        }
                        // AcceptChanges marks the edited rows as unchanged, so the computed
                        // columns do not show as pending modifications.
                        _DataTable.AcceptChanges();
                    }

                    //Tax should be calculated on discounted price
                    if (Cache.ItemSaleTaxDefinations.Count > 0)
                    {
                        string w_ItemId;
                        decimal w_Net, w_WithTax;
                        foreach (DataRow w_Item in _DataTable.Rows)
                        {
                            w_ItemId = CTypeHelper.ToStr(w_Item["ItemIdPK"], string.Empty);

                            // This reads the discounted price written by the loop above, which is
                            // why the discount pass must run first.
                            w_Net = w_Item["NetSellingPricePerUnit"].ToDecimal(0).Value;
                            // Both values start from the discounted price. w_WithTax is changed by
                            // each tax definition in turn.
                            w_WithTax = w_Item["NetSellingPricePerUnit"].ToDecimal(0).Value;
                            foreach (VMTaxDefinitions w_SaleTax in Cache.ItemSaleTaxDefinations)
                            {
                                //Filter the date. Expired definations should not be there anyway, just a second filter before applying taxes
                                if (!(w_SaleTax.EndedAt < CDT.GetCurrentDateTime()))
                                {
                                    // Taxes chain like the discounts do: each one is applied to
                                    // the amount produced by the previous one.
                                    w_WithTax = CAppHelper.ApplyItemTax(w_ItemId, w_WithTax, w_SaleTax);
                                }
                            }
                            // The stored value is taxed price minus net. For example, net 90 taxed
                            // to 99 stores 9 in Tax.
                            w_Item["Tax"] = w_WithTax-w_Net;
                            // After this, NetSellingPricePerUnit includes tax, so the column means
                            // the discounted and taxed price.
                            w_Item["NetSellingPricePerUnit"] = w_WithTax;
                        }

                        _DataTable.AcceptChanges();
                    }
                }
            }
            return rc;
        }


        /// <summary>
        /// The Function used to get Items Under Stock Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FiltersList">As LIST of Filters as Extra filter option provided for Items Under Stock List</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode GetItemsUnderStockReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }
            if (rc == 0)
            {
                m_RequestContext.Offices = _OfficesList;
                rc = m_DbContext.GetItemsUnderStockReportData(m_RequestContext, (int)enItemType.SELLABLE_ITEM, _FiltersList, ref _DataTable);
            }
            return rc;
        }


        /// <summary>
        /// The Function used to get Items Expirty Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FiltersList">As LIST of Filters as Extra filter option provided for Items LIST</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode GetItemsExpiryReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            DataTable w_DataTable = null;
            // The query is given the current user's office as well as the office list set on the
            // request context.
            rc = m_DbContext.ItemsExpiryValidationData(m_RequestContext, CurrentUser.CurrentOffice, _FiltersList, ref w_DataTable);
            if (rc == enReturnCode.Success)
            {
                //Clone the structure of the query table and fill it with the rows that are due to expire
                _DataTable = w_DataTable.Clone();
                // The result keeps the query's columns but is renamed, and contains only the rows
                // selected below.
                _DataTable.TableName = "ItemsExpiryList";
                _DataTable.AcceptChanges();
                // The result holds only rows that pass the filter below. When the query returns
                // nothing, an empty table with the same columns is returned.
                if (w_DataTable != null && w_DataTable.Rows.Count > 0)
                {
                    string w_ItemId = null;
                    int w_ExpiryCheckDays = 0;
                    DateTime w_ExpiryDate = CDT.GetCurrentDateTime();

                    //STRQ - Query Table Columns
                    string STRQ_Column_ItemIdPK = "ItemIdPK";
                    string STRQ_Column_ExpiryDate = "ExpiryDate";
                    string STRQ_Column_ExpiryCheckDays = "ExpiryCheckDays";
                    string STRQ_Column_StockAvailable = "StockAvailable";

                    ConcurrentDictionary<string, VMItem> w_CacheSellableItems = CAppCache.INSTANCE.SellableItemsById;

                    foreach (DataRow w_Row in w_DataTable.Rows)
                    {
                        w_ItemId = CTypeHelper.ToStr(w_Row[STRQ_Column_ItemIdPK], null);
                        w_ExpiryCheckDays = w_Row[STRQ_Column_ExpiryCheckDays].ToInt32(0).Value;
                        w_ExpiryDate = CTypeHelper.ToDateTime(w_Row[STRQ_Column_ExpiryDate], DateTime.MinValue).Value;
                        decimal w_StockAvailable = w_Row[STRQ_Column_StockAvailable].ToDecimal(0).Value;
                        // A row is skipped when its item id is blank, its check days are zero or
                        // missing, its expiry date is missing (read as MinValue), or the item is
                        // not in the sellable-items cache.
                        if (!string.IsNullOrWhiteSpace(w_ItemId) && w_ExpiryCheckDays > 0 && w_ExpiryDate> DateTime.MinValue && w_CacheSellableItems.ContainsKey(w_ItemId))
                        {
                            VMItem w_ItemData = w_CacheSellableItems[w_ItemId];

                            // A row is included when its expiry date falls within ExpiryCheckDays
                            // of today. For example, with today at the 1st and 30 check days, any
                            // expiry up to the 31st is included, and so is an expiry date that has
                            // already passed.
                            if (DateTime.Today.AddDays(w_ExpiryCheckDays) >= w_ExpiryDate)
                            {
                                // ImportRow copies the query row's values into the result table,
                                // which has the same schema.
                                _DataTable.ImportRow(w_Row);
                            }
                        }
                    }
                    _DataTable.AcceptChanges();
                }
            }
            return rc;
        }

        /// <summary>
        /// The Function used to get Item Movement
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_FiltersList">As LIST of Filters as Extra filter option provided for Items LIST</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode GetItemsMovementReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }
            if (rc == 0)
            {
                m_RequestContext.Offices = _OfficesList;
                rc = m_DbContext.GetItemsMovementReportData(m_RequestContext, (int)enItemType.SELLABLE_ITEM, _FromDate, _ToDate, _FiltersList, ref _DataTable);
            }
            return rc;
        }

        /// <summary>
        /// This overload builds its rows from the sellable-items cache. Only ItemCode, ItemName,
        /// UnitOfMeasureName, StockAvailable and ExpiryDate are set, and the other cloned columns
        /// keep their defaults.
        /// </summary>
        public enReturnCode GetItemsExpiryReportData(List<int> _OfficesList, DateTime _Date, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }
            if (rc == 0)
            {
                m_RequestContext.Offices = _OfficesList;
                DataTable w_DataTable = null;
                // The date, not a per-item check-days window, selects the rows. No further date
                // filtering is done here.
                rc = m_DbContext.GetItemsExpiryReportData(m_RequestContext, _Date, _FiltersList, ref w_DataTable);
                if (rc == enReturnCode.Success)
                {
                    //Clone the structure of the query table and fill it with the item details from the cache
                    _DataTable = w_DataTable.Clone();
                    _DataTable.TableName = "ItemsExpiryList";
                    _DataTable.AcceptChanges();
                    if (w_DataTable != null && w_DataTable.Rows.Count > 0)
                    {
                        string w_ItemId = null;
                        decimal w_StockAvailable = 0.0M;
                        DateTime w_ExpiryDate = CDT.GetCurrentDateTime();

                        //STRQ - Query Table Columns
                        string STRQ_Column_ItemIdPK = "ItemIdPK";
                        string STRQ_Column_ExpiryDate = "ExpiryDate";
                        string STRQ_Column_StockAvailable = "StockAvailable";

                        ConcurrentDictionary<string, VMItem> w_CacheSellableItems = CAppCache.INSTANCE.SellableItemsById;
                        foreach (DataRow w_Row in w_DataTable.Rows)
                        {
                            w_ItemId = CTypeHelper.ToStr(w_Row[STRQ_Column_ItemIdPK], null);
                            w_ExpiryDate = CTypeHelper.ToDateTime(w_Row[STRQ_Column_ExpiryDate], DateTime.MinValue).Value;
                            w_StockAvailable = w_Row[STRQ_Column_StockAvailable].ToDecimal(0).Value;
                            // Rows for items missing from the sellable-items cache, or with a
                            // blank id, are dropped from the report.
                            if (!string.IsNullOrWhiteSpace(w_ItemId) && w_CacheSellableItems.ContainsKey(w_ItemId))
                            {
                                VMItem w_ItemData = w_CacheSellableItems[w_ItemId];
                                if (w_ItemData != null)
                                {
                                    // The item name and code come from the cache, not from the
                                    // query row, so they follow what the cache currently holds.
                                    DataRow w_Row2 = _DataTable.NewRow();
                                    w_Row2["ItemCode"] = w_ItemData.ItemCode;
                                    w_Row2["ItemName"] = w_ItemData.ItemName;
                                    w_Row2["UnitOfMeasureName"] = w_ItemData.UnitOfMeasureName;
                                    w_Row2["StockAvailable"] = w_StockAvailable;
                                    w_Row2["ExpiryDate"] = w_ExpiryDate;
                                    _DataTable.Rows.Add(w_Row2);
                                }
                            }
                        }
                        _DataTable.AcceptChanges();
                    }
                }
            }
            return rc;
        }


        #region "To get Purchase Order List"

        /// <summary>
        /// The Function used to get Purchase Order List Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_OrderTypes">As Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode PurchaseOrderListReportData(List<int> _OfficesList, int _OrderTypes, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            // The current UI language is set so category names come back in that language.
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.PurchaseOrderListReport(m_RequestContext, _OrderTypes, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// The Function used to get Return Purchase Order List Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode PurchaseOrdersReturnedListReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.PurchaseOrderReturnedListReport(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }

        public enReturnCode ItemsPurchasesSummaryReportData(List<int> _OfficesList,
                                                DateTime _FromDate,
                                                DateTime _ToDate,
                                                List<string> _ItemIdList,
                                                enItemSalesReportType _ItemSalesReportType,
                                                List<CDFilter> _FiltersList,
                                                ref DataTable _DataTable)
        {
            // Unlike the other reports, the purchase summary and detail methods do not reject an
            // empty office list. The list is passed through as given.
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.ItemsPurchasesSummaryReportData(m_RequestContext,
                                                                _FromDate,
                                                                _ToDate,
                                                                _ItemIdList,
                                                                _ItemSalesReportType,
                                                                _FiltersList,
                                                                ref _DataTable);
        }

        public enReturnCode ItemsPurchasesDetailReportData(List<int> _OfficesList,
                                               DateTime _FromDate,
                                               DateTime _ToDate,
                                               List<string> _ItemIdList,
                                               enItemSalesReportType _ItemSalesReportType,
                                               List<CDFilter> _FiltersList,
                                               ref DataTable _DataTable)
        {
            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.ItemsPurchasesDetailReportData(m_RequestContext,
                                                                _FromDate,
                                                                _ToDate,
                                                                _ItemIdList,
                                                                _ItemSalesReportType,
                                                                _FiltersList,
                                                                ref _DataTable);
        }


        #region "Supller Relative funtions"

        /// <summary>
        /// The Function used to get a single Purchase Order Report
        /// </summary>
        /// <param name="_OrderId">As String</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode SinglePurchaseOrdersListReport(string _OrderId, ref DataTable _DataTable)
        {
            // Only null is rejected here. An empty string is passed through to the query. The
            // returned code is LoginIdRequired.
            if (_OrderId == null)
            {
                return enReturnCode.LoginIdRequired;      //18
            }
            return m_DbContext.SinglePurchaseOrderReport(m_RequestContext, _OrderId, ref _DataTable);
        }


        /// <summary>
        /// The Function used to get Purchase Order List For Selected Supplier Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_SupplierId">As String</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode SupplierPurchaseOrder(List<int> _OfficesList, string _SupplierId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.SupplierPurchaseOrderReport(m_RequestContext, _SupplierId, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// The Function used to get Supplier Statement Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_SupplierId">As String</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode SupplierStatementReport(List<int> _OfficesList, string _SupplierId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.SupplierStatementReport(m_RequestContext, _SupplierId, _FromDate, _ToDate, ref _DataTable);
        }

        public enReturnCode SuppliersCreditReport(List<int> _OfficesList, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            return m_DbContext.SuppliersCreditReport(m_RequestContext, ref _DataTable);
        }

        public enReturnCode SupplierDetailedStatementReport(List<int> _OfficesList, string _SupplierId, DateTime _FromDate, DateTime _ToDate, ref DataTable _MasterDataTable, ref DataTable _DetailsDataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2;
            rc = m_DbContext.SupplierDetailedStatementReport(m_RequestContext, _SupplierId, _FromDate, _ToDate, ref _MasterDataTable, ref _DetailsDataTable);

            // The numbering below runs whenever the master table has rows, even if rc is not
            // Success.
            if (_MasterDataTable?.Rows.Count>0)
            {
                int RowCount = _MasterDataTable.Rows.Count;
                DataRowCollection Rows = _MasterDataTable.Rows;
                //To Update SerNo with the row index; the stored procedure provides it as 0
                int SerNo = _MasterDataTable.Columns["SerNo"].Ordinal;

                // SerNo becomes a 1-based row position. For example, three rows get 1, 2 and 3 in
                // their current table order.
                for (int i = 0; i < RowCount; i++)
                {
                    Rows[i][SerNo] = i + 1;
                }
            }

            return rc;
            }

        #endregion

        #endregion


        #region "To get Sale Order List"

        /// <summary>
        /// The Function used to get Sales Order List Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_OrderTypes">As Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode SaleOrdersListReportData(List<int> _OfficesList,
                                                     int _OrderTypes,
                                                     int _SaleDeskId,
                                                     int _UserId,
                                                     DateTime _FromDate,
                                                     DateTime _ToDate,
                                                     ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.SalesOrdersListReport(m_RequestContext, _OrderTypes, _SaleDeskId, _UserId, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// Same inputs as SaleOrdersListReportData, but the query is always restricted to orders
        /// with status SALE_COMPLETE.
        /// </summary>
        public enReturnCode RestuSaleOrdersListReportData(List<int> _OfficesList,
                                                     int _OrderTypes,
                                                     int _SaleDeskId,
                                                     int _UserId,
                                                     DateTime _FromDate,
                                                     DateTime _ToDate,
                                                     ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.RestuSalesOrdersListReport(m_RequestContext, _OrderTypes, _SaleDeskId, _UserId, _FromDate, _ToDate, ref _DataTable, enRestuOrderStatus.SALE_COMPLETE);
        }

        /// <summary>
        /// The Function used to get Return Sale Order List Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode SaleOrdersReturnedListReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.SalesOrdersReturnedListReport(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }


        /// <summary>
        /// The Function used to get Sales and Sales Return List Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode SalesAndSaleOrdersReturnedListReportData(List<int> _OfficesList,
                                                                        int _OrderTypes,
                                                                        int _SaleDeskId,
                                                                        int _UserId,
                                                                        DateTime _FromDate,
                                                                        DateTime _ToDate,
                                                                        ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language

            // Calls the "2" variant of the combined sales and returns query.
            return m_DbContext.SalesAndSaleOrdersReturnedListReportData2(m_RequestContext, _OrderTypes, _SaleDeskId, _UserId, _FromDate, _ToDate, ref _DataTable);
        }


        /// <summary>
        /// The Function used to get Properties Order List Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_OrderTypes">As Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode PropertyOrdersListReportData(List<int> _OfficesList,
                                                         int _OrderTypes,
                                                         int _SaleDeskId,
                                                         int _UserId,
                                                         DateTime _FromDate,
                                                         DateTime _ToDate,
                                                         ref DataTable _DataTable,
                                                         ref DataTable _DataTablePayments)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }

            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            // Two tables are filled: the orders and their payments. Both are passed by ref so the
            // query can replace them.
            return m_DbContext.PropertyOrdersListReport(m_RequestContext, _OrderTypes, _SaleDeskId, _UserId, _FromDate, _ToDate, ref _DataTable, ref _DataTablePayments);
        }
        #endregion

        #region "Tax - Only in GCC Mode"

        /// <summary>
        /// The Function used to get Sale Tax On Purchase Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode SaleTaxOnPurchaseListReport(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            // The tax reports use the same office check and language setup as the other reports.
            // Filtering by date range is left to the query.
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }
            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.SaleTaxOnPurchasesListReport(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }

        /// <summary>
        /// The Function used to get Sale Tax On Sales Report
        /// </summary>
        /// <param name="_OfficesList">As List Of Offices Int</param>
        /// <param name="_FromDate">As Date</param>
        /// <param name="_ToDate">As Date Time</param>
        /// <param name="_DataTable">As ref datatable</param>
        /// <returns>Return the rerult of Function as enReturnCode</returns>
        /// <remarks></remarks>
        public enReturnCode SaleTaxOnSalesListReport(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.GeneralArgumentException;
            }
            m_RequestContext.Offices = _OfficesList;
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2; //To get categories in selected language
            return m_DbContext.SaleTaxOnSalesListReport(m_RequestContext, _FromDate, _ToDate, ref _DataTable);
        }
        #endregion

        #endregion

        #endregion
    }
}
