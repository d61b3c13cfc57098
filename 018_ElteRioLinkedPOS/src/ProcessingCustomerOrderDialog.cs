/*
 * Runs the processing screen for one incoming customer order. On load it fetches the order by
 * OrderGlobalUniqueId, fills the header fields, and builds a parallel sale order (m_SaleOrder)
 * whose sold items mirror the order items and carry discount, tax and matched catalogue items. A
 * DataTable built from the order items backs the items grid. Edits made through the double-click
 * and cell-change handlers are pushed into m_SaleOrder, refinalized by CalculateSubTotal, and
 * written back into the table and the summary fields. Save writes the order, its customer account
 * and its own comment online; Deliver saves first, reloads, validates quantities, matches and
 * stock, takes payment, copies the sale totals onto the order and sends both; Reject records the
 * comment and rejects the order. The table, m_Order, m_SaleOrder and m_CustomerAccount are shared
 * state that the handlers expect the load handler to have set up first.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;

#endregion

namespace ElteRio.LinkedPOS
{
    public class ProcessingCustomerOrderDialog : ThemedForm
    {
        private object SyncLocker = new object();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_OrderGlobalUniqueId = "";
        
        /// <summary>
        /// Identifier of the order to process. It must be set before the form loads: when it is
        /// blank, the load handler reports an invalid order and leaves the form empty. Later
        /// fetches, comment loading and delivery all key on it.
        /// </summary>
        public string OrderGlobalUniqueId
        {
            get { return m_OrderGlobalUniqueId; }
            set { m_OrderGlobalUniqueId = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMOrders m_Order;

        /// <summary>
        /// Replaced on load by the order fetched from the server, and again during delivery. A
        /// value the caller sets before showing the form is overwritten whenever one of those
        /// fetches runs.
        /// </summary>
        public VMOrders Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMOrderComments m_OrderComment;

        public VMOrderComments OrderComment
        {
            get { return m_OrderComment; }
            set { m_OrderComment = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMAccounts m_CustomerAccount;

        /// <summary>
        /// When already set, SaveCustomer accepts it as the order's customer and skips both the
        /// linked-account lookup and the customer editor.
        /// </summary>
        public VMAccounts CustomerAccount
        {
            get { return m_CustomerAccount; }
            set { m_CustomerAccount = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMSaleOrder m_SaleOrder;

        /// <summary>
        /// Built by the load handler as the sale counterpart of the order, keyed by the order's
        /// global id. CalculateSubTotal refinalizes it after each edit, and delivery sends it along
        /// with the order.
        /// </summary>
        public VMSaleOrder SaleOrder
        {
            get { return m_SaleOrder; }
            set { m_SaleOrder = value; }
        }

        /// <summary>
        /// Backing table of the items grid, built once on load from the order items plus a
        /// DefaultImage column. AcceptChanges after each successful change sets the baseline that
        /// RejectChanges reverts to when an edit is refused.
        /// </summary>
        DataTable m_DataTableOrderItems;
        
        #region Constructors

        /// <summary>
        /// Default constructor of the Processing Customer Order Dialog.
        /// </summary>
        public ProcessingCustomerOrderDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// The window load event handler where the initializations are done when the window is loaded first.
        /// </summary>
        private void ProcessingCustomerOrderDialog_Load(object sender, EventArgs e)
        {
            // In the designer there is no client context or order, so nothing is loaded.
            if (DesignMode)
            {
                return;
            }

            // Without an id there is nothing to fetch: the error is shown and the form stays open
            // with empty fields, a null m_SaleOrder and no grid data.
            if (string.IsNullOrWhiteSpace(OrderGlobalUniqueId))
            {
                Msg.Err(CLocale.GetTextByName("ERR_INVALID_CUSTOMER_ORDER", "Invalid Customer Order."));
                return;
            }

            // The heading label holds a text key, which is looked up to give the localized window
            // title; the tab titles are translated the same way.
            Text = CLocale.GetTextByName(lblHeading.Text);

            tabPageComments.Text = CLocale.GetTextByName(tabPageComments.Text);
            tabPageDetails.Text = CLocale.GetTextByName(tabPageDetails.Text);

            if (!string.IsNullOrWhiteSpace(OrderGlobalUniqueId))
            {
                // Fetches the order into m_Order by reference. A null result skips all population,
                // leaving the fields at their designer values.
                CClientContext.Current.LinkedPOS.GetCustomerOrder(OrderGlobalUniqueId, ref m_Order);
                if (m_Order != null)
                {
                    // Header fields show the business name, numbers and totals as received; the
                    // total fields are overwritten once CalculateSubTotal recomputes the sale
                    // order.
                    fldCustomer._Value = m_Order.OrderByBusinessName;

                    fldCustomerOrderNumber._Value = m_Order.OrderNumber;
                    fldCustomerReferenceNumber._Value = m_Order.ReferenceNumber;
                    fldSubTotal._Value = m_Order.GrandSubTotal;
                    fldTotal._Value = m_Order.GrandTotal;

                    // The status line under the items grid shows the order's current status text.
                    GridOrderItems._StatusText = m_Order.OrderStatus;

                    // An order that has never been given a delivery order number gets the next id
                    // proposed by the server. The user can still edit it, and SaveOrder checks it
                    // is unique before storing it.
                    if (string.IsNullOrWhiteSpace(m_Order.DeliveryOrderNumber))
                    {
                        int deliveryOrderNumber = 0;
                        CClientContext.Current.LinkedPOS.GetNextDeliveryOrderId(ref deliveryOrderNumber);

                        fldDeliveryOrderNumber._Value = deliveryOrderNumber.ToStr("1");
                    }
                    else
                    {
                        fldDeliveryOrderNumber._Value = m_Order.DeliveryOrderNumber;
                    }

                    // A rejected order is shown read-only: totals and delivery number are locked,
                    // the deliver, save and reject buttons are disabled, and every grid column,
                    // including the editable shipment quantity, is made read-only.
                    if (m_Order.OrderDecisionId == (int)enOrderDecision.Rejected)
                    {
                        fldSubTotal._ReadOnly = true;
                        fldDeliveryOrderNumber._ReadOnly = true;
                        fldTotal._ReadOnly = true;

                        btnDeliver.Enabled = false;
                        btnSave.Enabled = false;
                        btnReject.Enabled = false;

                        foreach (CGridColumn column in GridOrderItems._Columns)
                        {
                            column.ReadOnly = true;
                        }
                    }

                    // Among the comments, the one whose owner id equals the order id (compared
                    // ignoring case) is the order's own detail comment. Its text goes into the
                    // editable comments field, while the comments grid shows only the others.
                    if (m_Order.OrderComments?.Count > 0)
                    {
                        VMOrderComments orderDetail = m_Order.OrderComments.FirstOrDefault(
                            oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                        if (orderDetail != null)
                        {
                            fldComments._Value = orderDetail.CommentsText;
                        }
                    }

                    // The sale order starts as a new record keyed by the order's global id. It is
                    // seeded with the order's totals, payment and creation date plus the current
                    // user and office; FinalizeSaleOrder in CalculateSubTotal recomputes its
                    // totals later.
                    m_SaleOrder = new VMSaleOrder()
                    {
                        Action = enAction.AddNew,

                        SaleOrderIdPK = m_Order.OrderGlobalUniqueId,
                        
                        EntrySourceTypeId = (int)enEntrySourceType.ManualDesktop,
                        EntrySourceId = m_Order.OrderGlobalUniqueId,

                        AccountIdFK = m_Order.OrderByAccountId,

                        GrandSubTotal = m_Order.GrandSubTotal,
                        GrandDiscountAmount = m_Order.GrandDiscountAmount,
                        GrandTaxableSubTotal = m_Order.GrandTaxableSubTotal,
                        GrandTaxAmount = m_Order.GrandTaxAmount,
                        GrandTotal = m_Order.GrandTotal,

                        PaidSettled = m_Order.PaidAmount,
                        PaymentModeIdFK = m_Order.PaymentType,

                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        CreatedDate = m_Order.OrderCreatedOnDateTime,

                        DeliveredByUserProfileIdFK = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID,

                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    };

                    // Each order item gets a sold item with the same id, so the two lists can be
                    // paired later by SaleOrderItemIdPK == OrderItemGlobalUniqueId. Quantity sold
                    // is the shipment quantity, not the demanded quantity.
                    if (m_Order.OrderItems?.Count > 0)
                    {
                        // Declared outside the loop but reassigned on every branch before use, so
                        // one item's match never carries over to the next.
                        VMItem matchingItem = null;
                        
                        foreach (VMOrderItems item in m_Order.OrderItems)
                        {
                            VMSaleOrderItemSold soldItem = new VMSaleOrderItemSold()
                            {
                                SaleOrderItemIdPK = item.OrderItemGlobalUniqueId,
                                SaleOrderIdFK = m_SaleOrder.SaleOrderIdPK,

                                PricePerUnit = item.PricePerUnit,
                                QuantitySold = item.DeliveredReceivedQuantity,

                                MyLangCultureISOFK = CClientContext.Current.CurrentLanguage.LanguageISO2,
                            };

                            // With no match yet, the item is looked up in the sellable-items
                            // cache, first by its own ItemId and, failing that, by its ItemCode. A
                            // hit is recorded on the order item as its match, and both order item
                            // and sold item take the catalogue selling price instead of the price
                            // sent with the order.
                            if (string.IsNullOrWhiteSpace(item.MatchingItemId))
                            {
                                matchingItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(item.ItemId);

                                // Check for the code in that case
                                if (matchingItem == null && !string.IsNullOrWhiteSpace(item.ItemCode))
                                {
                                    CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.TryGetValue(item.ItemCode, out matchingItem);
                                }

                                // When neither lookup finds anything, soldItem.Item stays null.
                                // The cell-change handler then refuses positive quantities for
                                // this line until a match is picked by double-click.
                                if (matchingItem != null)
                                {
                                    item.MatchingItemId = matchingItem.ItemIdPK;
                                    item.MatchingItemCode = matchingItem.ItemCode;
                                    item.MatchingItemName = matchingItem.ItemName;

                                    item.PricePerUnit = matchingItem.SellingPricePerUnit;

                                    soldItem.ItemIdFK = matchingItem.ItemIdPK;
                                    soldItem.ItemCode = matchingItem.ItemCode;
                                    soldItem.ExternalItemCode = matchingItem.ExternalItemCode;
                                    soldItem.ItemName = matchingItem.ItemName;

                                    soldItem.PricePerUnit = matchingItem.SellingPricePerUnit;
                                    soldItem.QuantitySold = item.DeliveredReceivedQuantity;
                                    soldItem.Item = matchingItem;
                                }
                            }
                            else
                            {
                                // An item matched earlier is resolved by its stored
                                // MatchingItemId, and here the order's own price is kept rather
                                // than replaced by the catalogue price.
                                matchingItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(item.MatchingItemId);
                                if (matchingItem != null)
                                {
                                    soldItem.ItemIdFK = matchingItem.ItemIdPK;
                                    soldItem.ItemCode = matchingItem.ItemCode;
                                    soldItem.ExternalItemCode = matchingItem.ExternalItemCode;
                                    soldItem.ItemName = matchingItem.ItemName;

                                    soldItem.Item = matchingItem;
                                }
                            }

                            // Discount rules run before tax rules, and the discount rules receive
                            // the whole sale order. The resulting per-unit discount, taxable
                            // amount, tax and net price are copied back onto the order item so the
                            // grid table built below shows them.
                            CClientContext.Current.LinkedPOS.ApplySaleOrderItemDiscountRules(soldItem, m_SaleOrder);
                            CClientContext.Current.LinkedPOS.ApplySaleOrderItemTaxRules(soldItem);

                            m_SaleOrder.SoldItems.Add(soldItem);
                            item.PriceDiscountAmount = soldItem.PriceDiscountAmount;
                            item.PriceTaxableAmount = soldItem.PriceTaxableAmount;
                            item.PriceTaxAmount = soldItem.PriceTaxAmount;
                            item.PriceNetPerUnit = soldItem.PriceNetPerUnit;
                        }

                        // The table is built only after all items have been matched and priced, so
                        // its rows start with the values computed above. The DefaultImage column
                        // is added only when the conversion did not create it.
                        m_DataTableOrderItems = m_Order.OrderItems.ToDataTable(true);
                        if (!m_DataTableOrderItems.Columns.Contains("DefaultImage"))
                        {
                            m_DataTableOrderItems.Columns.Add("DefaultImage", typeof(byte[]));
                        }

                        foreach (DataRow dataRow in m_DataTableOrderItems.Rows)
                        {
                            // Each row is read back into an order item only to get its ItemId for
                            // the image lookup.
                            VMOrderItems itemRow = new VMOrderItems().InjectFrom<VMOrderItems>(dataRow);

                            VMItemImages vmItemImages = null;
                            CClientContext.Current.LinkedPOS.GetImage(itemRow.ItemId, ref vmItemImages);
                            // Only images longer than four bytes are stored; otherwise the
                            // DefaultImage cell is left as it is.
                            if ((vmItemImages != null) && (vmItemImages.ItemImage.Length > 4))
                            {
                                dataRow["DefaultImage"] = vmItemImages.ItemImage;
                            }
                        }

                        // Accepting here makes the loaded values, images included, the state that
                        // RejectChanges restores when a later quantity edit is refused.
                        m_DataTableOrderItems.AcceptChanges();

                        // The grid obtains its data through GridOrderItems__OnGridViewLoad, which
                        // hands it this table and recalculates totals from it.
                        GridOrderItems.RefreshCurrentPage(false);
                    }

                    // The order is marked read on the server once it has been loaded and shown,
                    // whether or not it has items.
                    CClientContext.Current.LinkedPOS.SetUnreadOrderAsRead(OrderGlobalUniqueId);
                }
            }
        }

        /// <summary>
        /// Supplies the items grid with the shared table instead of letting the grid load its own
        /// data, then refinalizes the sale order from it so the summary fields match the rows.
        /// Before the load handler has built the table, the value passed on is null, and
        /// CalculateSubTotal reads the table from the grid itself.
        /// </summary>
        private void GridOrderItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            dataSource = m_DataTableOrderItems;
            CalculateSubTotal(dataSource);
        }

        /// <summary>
        /// Lets the user choose or change the catalogue item matched to an order line. The row is
        /// copied into an order item and the lookup dialog is opened with the line's ItemId. On OK
        /// with a chosen item, the order item gets the new id, match fields and selling price, and
        /// the paired sold item gets the new identity and item.
        /// </summary>
        private void GridOrderItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            VMOrderItems orderItem = new VMOrderItems().InjectFrom<VMOrderItems>(_RowData);
            if (orderItem != null)
            {
                using (MatchingItemsLookupDialog dlg = new MatchingItemsLookupDialog() { _OrderItemGlobalUniqueId = orderItem.ItemId })
                {
                    if ((dlg.ShowDialog(this) == DialogResult.OK) && (dlg._Item != null))
                    {
                        // ItemId is overwritten with the matched id as well, so a later
                        // double-click opens the lookup with the matched item's id rather than the
                        // original one.
                        orderItem.ItemId = dlg._Item.ItemIdPK;
                        orderItem.MatchingItemId = dlg._Item.ItemIdPK;
                        orderItem.MatchingItemCode = dlg._Item.ItemCode;
                        orderItem.MatchingItemName = dlg._Item.ItemName;

                        orderItem.PricePerUnit = dlg._Item.SellingPricePerUnit;

                        // The sold item's price is not set here; CalculateSubTotal copies the new
                        // price from the row into it when it runs below.
                        VMSaleOrderItemSold soldItem = m_SaleOrder.SoldItems.FirstOrDefault(itm => itm.SaleOrderItemIdPK == orderItem.OrderItemGlobalUniqueId);
                        if (soldItem != null)
                        {
                            soldItem.ItemIdFK = dlg._Item.ItemIdPK;
                            soldItem.ItemCode = dlg._Item.ItemCode;
                            soldItem.ExternalItemCode = dlg._Item.ExternalItemCode;
                            soldItem.ItemName = dlg._Item.ItemName;

                            soldItem.Item = dlg._Item;
                        }
                    }
                }

                // The order item is written back into the row even when the dialog was cancelled,
                // in which case the row receives the values it already had.
                _RowData.InjectFrom<VMOrderItems>(orderItem);

                // Recalculating pushes the row's price and quantity into the sold items,
                // refinalizes the sale order, and refreshes per-line amounts and summary totals.
                CalculateSubTotal(m_DataTableOrderItems);
            }
        }

        /// <summary>
        /// Validates a finished cell edit; in practice this is the shipment quantity, the only
        /// editable column. A line without a matched catalogue item may not ship a positive
        /// quantity, and a positive quantity must pass the stock check unless overselling is
        /// allowed. A refused edit is rolled back with RejectChanges; an accepted one is committed
        /// and totals are recalculated.
        /// </summary>
        private void GridOrderItems__OnCellValueChangeCompleted(iGrid _Grid, iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, CGridColumn _GridColumn, DataRow _RowData)
        {
            if (_RowData.IsValid())
            {
                VMOrderItems orderItem = new VMOrderItems().InjectFrom<VMOrderItems>(_RowData);

                VMSaleOrderItemSold soldItem = m_SaleOrder.SoldItems.FirstOrDefault(itm => itm.SaleOrderItemIdPK == orderItem.OrderItemGlobalUniqueId);
                // A line whose sold item is missing or unlinked cannot be priced or stock-checked,
                // so any positive quantity is refused. The message names a missing match or a unit
                // price of 0.1 or less (0.10 is refused, 0.11 passes the price test), and the
                // table reverts to its last accepted state. A zero quantity on such a line is left
                // in place without a message.
                if ((soldItem == null) || (soldItem.Item == null))
                {
                    if (orderItem.DeliveredReceivedQuantity > 0)
                    {
                        if (string.IsNullOrWhiteSpace(orderItem.MatchingItemId))
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_MATCHING_TEM_NOT_SELECTED", "Matching item not selected. Please select suitable item."));
                        }
                        else if (orderItem.PricePerUnit <= 0.1M)
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_ITEM_UNIT_PRICE_INCORRECT", "Selling Price Per Unit is incorrect."));
                        }

                        m_DataTableOrderItems.RejectChanges();
                    }

                    return;
                }

                // A zero or negative quantity on a matched line returns without a stock check and
                // without recalculating totals.
                if (orderItem.DeliveredReceivedQuantity <= 0)
                {
                    return;
                }

                // Starts as Success so that, when overselling is allowed and no check runs, the
                // edit is accepted.
                enReturnCode rc = enReturnCode.Success;

                List<VMItemStockDetail> itemStockDetail = new List<VMItemStockDetail>();
                if (!CRuntimeSettings.AllowOverSelling)
                {
                    // The stock check uses the linked item's own item type and asks for the full
                    // shipment quantity; itemStockDetail is passed in for the call to fill.
                    rc = CClientContext.Current.LinkedPOS.CheckItemStock(soldItem.Item.ItemIdPK, (enItemType)soldItem.Item.ItemType.Value, 0,
                        orderItem.DeliveredReceivedQuantity, itemStockDetail);
                }

                if (rc != enReturnCode.Success)
                {
                    // A warning is only shown, and the edit still goes through. Any other
                    // non-success result is an error whose text comes from MsgMap for the current
                    // language. When that text is the generic "Unknown error occurred.", the
                    // message is looked up by the return code's name alone.
                    if (rc == enReturnCode.Warning)
                    {
                        Msg.Warn(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]));
                    }
                    else
                    {
                        string rcDetails = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
                        if (string.Compare(rcDetails, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(rc.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(rc.ToString(), rcDetails));
                        }

                        // Refused by the stock check, the edit is rolled back to the last accepted
                        // table state.
                        m_DataTableOrderItems.RejectChanges();
                        return;
                    }
                }

                // Finds the edited line's row by its order-item id and writes the line's values
                // into it. The amounts here are still those shown before the recalculation below.
                DataRow[] orderItemRows = m_DataTableOrderItems.Select("OrderItemGlobalUniqueId='" + orderItem.OrderItemGlobalUniqueId + "'");
                if ((orderItemRows != null) && (orderItemRows.Length > 0))
                {
                    orderItemRows[0]["PricePerUnit"] = orderItem.PricePerUnit;
                    orderItemRows[0]["PriceDiscountAmount"] = orderItem.PriceDiscountAmount;
                    orderItemRows[0]["PriceTaxableAmount"] = orderItem.PriceTaxableAmount;
                    orderItemRows[0]["PriceTaxAmount"] = orderItem.PriceTaxAmount;
                    orderItemRows[0]["PriceNetPerUnit"] = orderItem.PriceNetPerUnit;

                    orderItemRows[0]["DeliveredReceivedQuantity"] = orderItem.DeliveredReceivedQuantity;
                }

                // Commits the edit so it becomes the new baseline for later RejectChanges calls,
                // before totals are recalculated from the table.
                m_DataTableOrderItems.AcceptChanges();

                CalculateSubTotal(m_DataTableOrderItems);

                GridOrderItems.RefreshCurrentPage(false);
            }
        }

        /// <summary>
        /// Recomputes the sale order from a table of order-item rows and writes the results back to
        /// both the rows and the summary fields. First each row's unit price and shipment quantity
        /// are copied into the sold item with the same id. FinalizeSaleOrder then computes line and
        /// grand amounts, and finally each sold item's per-unit and line amounts are written into
        /// its row and the changes accepted. Rows without a sold item are skipped in the first
        /// step, and sold items without a row are not written back.
        /// </summary>
        private void CalculateSubTotal(DataTable dataTable)
        {
            // With no table given, it is read from the items grid through Invoke, and any
            // exception from ToDataTable is ignored.
            if (dataTable == null)
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            dataTable = GridOrderItems.ToDataTable();
                        }
                        catch
                        {
                        }
                    }));
                }
                else
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            dataTable = GridOrderItems.ToDataTable();
                        }
                        catch
                        {
                        }
                    }));
                }
            }

            foreach (DataRow dataRow in dataTable.Rows)
            {
                VMOrderItems orderItem = new VMOrderItems().InjectFrom<VMOrderItems>(dataRow);

                // Pairing is by id: a row with OrderItemGlobalUniqueId X updates the sold item
                // whose SaleOrderItemIdPK is X. For example, a row showing price 12.50 and
                // quantity 3 sets that sold item to 12.50 and 3 before finalizing.
                VMSaleOrderItemSold soldItem = m_SaleOrder.SoldItems.FirstOrDefault(item => item.SaleOrderItemIdPK == orderItem.OrderItemGlobalUniqueId);
                if (soldItem != null)
                {
                    soldItem.PricePerUnit = orderItem.PricePerUnit;
                    soldItem.QuantitySold = orderItem.DeliveredReceivedQuantity;
                }
            }

            // FinalizeSaleOrder recomputes the sold-item and grand amounts of m_SaleOrder that are
            // read below.
            CClientContext.Current.LinkedPOS.FinalizeSaleOrder(m_SaleOrder);

            if (dataTable?.Rows.Count > 0)
            {
                foreach (VMSaleOrderItemSold soldItem in m_SaleOrder.SoldItems)
                {
                    // Row lookup uses a filter expression on OrderItemGlobalUniqueId; only the
                    // first matching row is written.
                    DataRow[] orderItemRows = dataTable.Select(string.Format("{0}='{1}'", "OrderItemGlobalUniqueId", soldItem.SaleOrderItemIdPK));
                    if ((orderItemRows?.Length ?? 0) > 0)
                    {
                        orderItemRows[0]["PricePerUnit"] = soldItem.PricePerUnit;
                        orderItemRows[0]["PriceDiscountAmount"] = soldItem.PriceDiscountAmount;
                        orderItemRows[0]["PriceTaxableAmount"] = soldItem.PriceTaxableAmount;
                        orderItemRows[0]["PriceTaxAmount"] = soldItem.PriceTaxAmount;
                        orderItemRows[0]["PriceNetPerUnit"] = soldItem.PriceNetPerUnit;

                        orderItemRows[0]["ItemSubTotal"] = soldItem.ItemSubTotal;
                        orderItemRows[0]["ItemTotalDiscount"] = soldItem.ItemTotalDiscount;
                        orderItemRows[0]["ItemTaxableSubTotal"] = soldItem.ItemTaxableSubTotal;
                        orderItemRows[0]["ItemTotalTax"] = soldItem.ItemTotalTax;
                        orderItemRows[0]["ItemTotal"] = soldItem.ItemTotal;
                    }
                }

                // Accepting keeps these computed values from being treated as pending edits, so a
                // later RejectChanges does not undo them.
                dataTable.AcceptChanges();
            }

            // The summary fields are controls and are written on the UI thread: through Invoke
            // when called from another thread, with exceptions ignored, and directly otherwise.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        fldSubTotal._Value = m_SaleOrder.GrandSubTotal;
                        fldDiscount._Value = m_SaleOrder.GrandDiscountAmount;
                        fldTaxableSubTotal._Value = m_SaleOrder.GrandTaxableSubTotal;
                        fldTaxOrVat._Value = m_SaleOrder.GrandTaxAmount;
                        fldTotal._Value = m_SaleOrder.GrandTotal;
                    }
                    catch
                    {
                    }
                }));
            }
            else
            {
                fldSubTotal._Value = m_SaleOrder.GrandSubTotal;
                fldDiscount._Value = m_SaleOrder.GrandDiscountAmount;
                fldTaxableSubTotal._Value = m_SaleOrder.GrandTaxableSubTotal;
                fldTaxOrVat._Value = m_SaleOrder.GrandTaxAmount;
                fldTotal._Value = m_SaleOrder.GrandTotal;
            }
        }

        /// <summary>
        /// Fills the comments grid with the order's comments fetched from the server, minus the
        /// order's own detail comment (owner id equal to order id, ignoring case), which is edited
        /// in the comments field instead. With no comments the data source is left unchanged.
        /// </summary>
        private void GridOrderComments__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            List<VMOrderComments> orderCommentsList = null;
            CClientContext.Current.LinkedPOS.GetOrderComments(OrderGlobalUniqueId, ref orderCommentsList);

            if (orderCommentsList?.Count > 0)
            {
                VMOrderComments orderDetail = orderCommentsList.FirstOrDefault(
                    oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (orderDetail != null)
                {
                    orderCommentsList.Remove(orderDetail);
                }

                dataSource = orderCommentsList.ToDataTable(true);
            }
        }

        /// <summary>
        /// Makes sure the order has a customer account in m_CustomerAccount and returns whether it
        /// does. An existing value is accepted as is; otherwise the account linked to the order's
        /// license id is fetched. When none exists, a new customer account is prepared from the
        /// order's contact data and shown in the customer editor, and it is kept only if the editor
        /// closes with OK. A null order, a failed linked-account lookup or a cancelled editor
        /// returns false.
        /// </summary>
        private bool SaveCustomer(VMOrders _Order)
        {
            bool success = false;

            DateTime _CurrentDateTime = CDT.GetCurrentDateTime();

            if (_Order != null)
            {
                if (m_CustomerAccount != null)
                {
                    success = true;
                }
                else
                {
                    if (CClientContext.Current.LinkedPOS.GetLinkedAccount(_Order.OrderByLicenseId, ref m_CustomerAccount) == enReturnCode.Success)
                    {
                        if (m_CustomerAccount != null)
                        {
                            // The lookup found a linked account, which is now in
                            // m_CustomerAccount.
                            return success = true;
                        }

                        // The registration number is the next number from the server with the
                        // digits 109 written in front: 42 becomes the text 10942 and then the
                        // integer 10942.
                        int registrationNumber = 0;

                        CClientContext.Current.LinkedPOS.GetNextAccountRegistrationNumber(ref registrationNumber);
                        registrationNumber = string.Format("109{0}", registrationNumber).ToInt32(registrationNumber).Value;

                        // The account number pads the registration number to eight digits after a
                        // C, so 10942 gives C00010942. The new account is an activated customer
                        // under the receivables sub-head, with creation and modification stamped
                        // with the current user and time.
                        VMAccounts _CustomerAccount = new VMAccounts
                        {
                            Action = enAction.AddNew,
                            AccountIdPK = Guid.NewGuid().ToString(),

                            LinkedAccountIdFK = _Order.OrderByLicenseId,
                            RegistrationNumber = registrationNumber,
                            AccountNumber = string.Format("C{0}", registrationNumber.ToString().PadLeft(8, '0')),
                            ProfileId = _Order.OrderByLicenseId,

                            AccountName = _Order.OrderByBusinessName,
                            Phone = _Order.OrderByPhoneNum,
                            Email = _Order.OrderByEmail,
                            PostalAddress = _Order.OrderByPostalAddress,
                            City = _Order.OrderByCityName,
                            CountryISOFK = _Order.OrderByCountryISO,
                            LangauageISO = _Order.OrderByLanguageISO,

                            AccountTypeIdFK = (int)enAccountType.Customer,
                            GenderIdFK = (int)enGender.Male,
                            SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Receivables.SubHeadIdPK,

                            CreatedDate = _CurrentDateTime,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            ModifiedDate = _CurrentDateTime,
                            ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,

                            AccountStatusIdFK = (int)enAccountStatus.Activated,
                        };

                        // In the restaurant edition the account number is instead C, then the
                        // office id in at least three digits, then the stopwatch timestamp in at
                        // least fifteen: office 7 and timestamp 123 give C007000000000000000123.
                        if (CLicenseInfo.INSTANCE.Edition == enEdition.Restaurant)
                        {
                            _CustomerAccount.AccountNumber = string.Format("C{0:000}{1:000000000000000}", CAppConfig.OfficeId, Stopwatch.GetTimestamp());
                        }

                        // The editor gets the prepared account. m_CustomerAccount is assigned only
                        // on OK, so a cancel leaves it null and the next call prepares a new
                        // account again.
                        using (CustomerEditor parDlg = new CustomerEditor() { ObjectMode = enObjectMode.AddNew, CustomerAccountId = _CustomerAccount.AccountIdPK, CustomersAccount = _CustomerAccount, AccountType = enAccountType.Customer })
                        {
                            if (parDlg.ShowDialog(this) == DialogResult.OK)
                            {
                                success = true;
                                m_CustomerAccount = _CustomerAccount;
                            }
                        }
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Validates the header, then writes the order with its items, customer and detail comment
        /// to the server, returning whether the online save succeeded. Validation and customer
        /// failures show their own message and return false before anything on m_Order is changed.
        /// </summary>
        private bool SaveOrder()
        {
            DateTime _CurrentDateTime = CDT.GetCurrentDateTime();

            // The delivery order number is mandatory.
            if (string.IsNullOrWhiteSpace(fldDeliveryOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldDeliveryOrderNumber._LabelDisplayText));
                fldDeliveryOrderNumber.Focus();

                return false;
            }

            // Fetches every order that already uses this delivery order number. If any of them is
            // a different order (id compared ignoring case), the number is refused. No check is
            // made when this order has no id.
            if (!string.IsNullOrWhiteSpace(m_Order.OrderGlobalUniqueId))
            {
                List<VMOrders> ordersList = null;
                if ((CClientContext.Current.LinkedPOS.GetOrdersByDeliveryOrderNumber(fldDeliveryOrderNumber._Value, ref ordersList) == enReturnCode.Success) &&
                    (ordersList?.Exists(ordr => string.Compare(ordr.OrderGlobalUniqueId, m_Order.OrderGlobalUniqueId, true) != 0) == true))
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."), fldDeliveryOrderNumber._LabelDisplayText));
                    return false;
                }
            }

            // The customer must be settled before the order is changed, since OrderByAccountId is
            // taken from m_CustomerAccount below.
            if (!SaveCustomer(m_Order))
            {
                Msg.Err(CLocale.GetTextByName("ERR_SAVED_ORDER_FAILED", "Failed to save order."));
                return false;
            }

            // The header values written here come from the form fields, so they are the totals
            // last shown by CalculateSubTotal.
            m_Order.Action = enAction.Update;
            m_Order.DeliveryOrderNumber = fldDeliveryOrderNumber._Value;
            m_Order.GrandSubTotal = fldSubTotal._Value;
            m_Order.GrandTaxableSubTotal = fldTaxableSubTotal._Value;
            m_Order.GrandTaxAmount = fldTaxOrVat._Value;

            m_Order.GrandTotal = fldTotal._Value;

            m_Order.OrderByAccountId = m_CustomerAccount.AccountIdPK;

            m_Order.OrderModifiedOnCTime = _CurrentDateTime.Ticks;
            m_Order.OrderModifiedOnDateTime = _CurrentDateTime;

            // Grid rows are merged into the order's items by id. A row with an existing item id
            // overwrites that item and marks it Update; a row with an unknown id is added as
            // AddNew under this order.
            DataTable orderItemsTable = GridOrderItems.ToDataTable();
            if (orderItemsTable?.Rows.Count > 0)
            {
                foreach (DataRow itemRow in orderItemsTable.Rows)
                {
                    VMOrderItems orderItem = new VMOrderItems().InjectFrom<VMOrderItems>(itemRow);

                    VMOrderItems orderItemToAdd = m_Order.OrderItems.FirstOrDefault(itm =>
                        string.Compare(itm.OrderItemGlobalUniqueId, orderItem.OrderItemGlobalUniqueId, true) == 0);

                    if (orderItemToAdd == null)
                    {
                        orderItem.Action = enAction.AddNew;
                        orderItem.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                        m_Order.OrderItems.Add(orderItem);
                    }
                    else
                    {
                        orderItemToAdd.InjectFrom<VMOrderItems>(orderItem);
                        orderItemToAdd.Action = enAction.Update;
                    }
                }
            }

            // The order's detail comment follows the comments field. If a detail comment exists,
            // an empty field marks it Delete and text marks it Update. If none exists, text
            // creates a new comment owned by the order itself, stamped with the order's creator
            // details and creation date, and an empty field adds nothing. Delivery and rejection
            // repeat the same reconciliation.
            if (m_Order.OrderComments?.Count > 0)
            {
                VMOrderComments orderDetail = m_Order.OrderComments.FirstOrDefault(
                    oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (orderDetail != null)
                {
                    if (string.IsNullOrWhiteSpace(fldComments._Value))
                    {
                        orderDetail.Action = enAction.Delete;
                    }
                    else
                    {
                        orderDetail.Action = enAction.Update;
                        orderDetail.CommentsText = fldComments._Value;
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(fldComments._Value))
                    {
                        VMOrderComments orderComment = new VMOrderComments()
                        {
                            Action = enAction.AddNew,

                            CommentGlobalUniqueId = Guid.NewGuid().ToString(),
                            OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
                            CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,

                            CommentByLanguageISO = m_Order.OrderByLanguageISO,
                            CommentByLicenseId = m_Order.OrderByLicenseId,
                            CommentByBusinessName = m_Order.OrderByBusinessName,
                            CommentByUserId = m_Order.OrderByUserId,
                            CommentByUserName = m_Order.OrderByUserName,

                            CommentsText = fldComments._Value,

                            CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
                        };

                        m_Order.OrderComments.Add(orderComment);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(fldComments._Value))
                {
                    VMOrderComments orderComment = new VMOrderComments()
                    {
                        Action = enAction.AddNew,

                        CommentGlobalUniqueId = Guid.NewGuid().ToString(),
                        OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
                        CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,

                        CommentByLanguageISO = m_Order.OrderByLanguageISO,
                        CommentByLicenseId = m_Order.OrderByLicenseId,
                        CommentByBusinessName = m_Order.OrderByBusinessName,
                        CommentByUserId = m_Order.OrderByUserId,
                        CommentByUserName = m_Order.OrderByUserName,

                        CommentsText = fldComments._Value,

                        CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
                    };

                    m_Order.OrderComments.Add(orderComment);
                }
            }

            // Only a Success return code counts as saved; other codes are not shown here.
            return CClientContext.Current.LinkedPOS.SaveCustomerOrderOnline(m_Order) == enReturnCode.Success;
        }

        /// <summary>
        /// Delivers the order. It saves first, reloads the saved order, and checks that at least
        /// one line ships a positive quantity and that each such line has a match and a unit price
        /// above 0.1. It then runs stock checks unless overselling is allowed, collects payment,
        /// copies the sale order's totals onto the order, reconciles the detail comment, and sends
        /// order and sale order together. A failed step either shows a message or returns silently,
        /// and the form stays open.
        /// </summary>
        private void btnDeliver_Click(object sender, EventArgs e)
        {
            enReturnCode rc = enReturnCode.Success;

            if (SaveOrder())
            {
                decimal totalAllowedForDelivery = 0.0M;

                DateTime _CurrentDateTime = CDT.GetCurrentDateTime();

                // Reloading replaces m_Order with the server's saved copy, so the checks below see
                // what was actually stored.
                CClientContext.Current.LinkedPOS.GetCustomerOrder(OrderGlobalUniqueId, ref m_Order);
                if (m_Order == null)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_ENTITY_NOT_FOUND", "{0} not found."), CLocale.GetTextByName("ORDER", "Order")));
                    return;
                }

                // Quantities are summed over all lines, but only lines with a positive quantity
                // are validated. Quantities 2 and 0 sum to 2, and the zero line may stay
                // unmatched; quantities 0 and 0 sum to 0 and are refused below.
                foreach (VMOrderItems orderItem in m_Order.OrderItems)
                {
                    totalAllowedForDelivery += orderItem.DeliveredReceivedQuantity;

                    if (orderItem.DeliveredReceivedQuantity > 0)
                    {
                        if (string.IsNullOrWhiteSpace(orderItem.MatchingItemId))
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_MATCHING_TEM_NOT_SELECTED", "Matching item not selected. Please select suitable item."));
                            return;
                        }
                        else if (orderItem.PricePerUnit <= 0.1M)
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_ITEM_UNIT_PRICE_INCORRECT", "Selling Price Per Unit is incorrect."));
                            return;
                        }
                    }
                }

                if(totalAllowedForDelivery <= 0.0M)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_ALL_ITEMS_ZERO_QUANTITY", "All items have 0 Shipment Quantity."));
                    return;
                }

                // A second reload, whose return code is checked this time, supplies the order used
                // for stock checks and sending.
                rc = CClientContext.Current.LinkedPOS.GetCustomerOrder(m_Order.OrderGlobalUniqueId, ref m_Order);
                if (rc != enReturnCode.Success)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_ORDER_PROCESSING_FAILED", "Failed to process order. Please try again."));
                    return;
                }

                // rc keeps its value across lines and is overwritten only when a stock check runs,
                // so the result tested after each line is the latest check performed.
                foreach (VMOrderItems orderItem in m_Order.OrderItems)
                {
                    if (orderItem != null)
                    {
                        if (!string.IsNullOrWhiteSpace(orderItem.MatchingItemId))
                        {
                            if (orderItem.DeliveredReceivedQuantity > 0)
                            {
                                List<VMItemStockDetail> itemStockDetail = new List<VMItemStockDetail>();
                                if (!CRuntimeSettings.AllowOverSelling)
                                {
                                    // A line with a stored match is checked against that item as
                                    // goods with stock, for the full shipment quantity.
                                    rc = CClientContext.Current.LinkedPOS.CheckItemStock(orderItem.MatchingItemId, enItemType.GoodsWithStock, 0,
                                        orderItem.DeliveredReceivedQuantity, itemStockDetail);
                                }
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(orderItem.MatchingItemCode))
                        {
                            // A line matched only by code looks the code up in the cached code
                            // dictionary, trying up to ten times and stopping at the first hit. If
                            // the code is still not found, no check runs.
                            int numTries = 0;
                            VMItem itemByCode = null;
                            while (numTries++ < 10)
                            {
                                if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.TryGetValue(orderItem.MatchingItemCode, out itemByCode))
                                {
                                    break;
                                }
                            }

                            if ((itemByCode != null) && (orderItem.DeliveredReceivedQuantity > 0))
                            {
                                List<VMItemStockDetail> itemStockDetail = new List<VMItemStockDetail>();
                                if (!CRuntimeSettings.AllowOverSelling)
                                {
                                    rc = CClientContext.Current.LinkedPOS.CheckItemStock(itemByCode.ItemIdPK, enItemType.GoodsWithStock, 0,
                                        orderItem.DeliveredReceivedQuantity, itemStockDetail);
                                }
                            }
                        }
                        
                        // As in the cell-change handler, a warning is shown and processing
                        // continues, while any other failure shows the mapped message and stops
                        // delivery; the order stays saved.
                        if (rc == enReturnCode.Warning)
                        {
                            Msg.Warn(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]));
                        }
                        else if (rc != enReturnCode.Success)
                        {
                            string _ErroDesc = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
                            if (string.Compare(_ErroDesc, "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(rc.ToString()));
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(rc.ToString(), _ErroDesc));
                            }

                            return;
                        }
                    }
                }

                // The payment dialog is preset to receive the full displayed total in cash, with
                // nothing outstanding. Closing it without OK stops delivery after the order has
                // already been saved.
                using (PaymentReceiptDialog paymentDialog = new PaymentReceiptDialog() { PaymentReceiptMode = enPaymentReceiptMode.ReceivedAmount })
                {
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromId = m_CustomerAccount.AccountIdPK;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromName = m_CustomerAccount.AccountName;
                    paymentDialog.PaymentInfo.DueAmount = fldTotal._Value;

                    paymentDialog.PaymentInfo.SettledAmount = fldTotal._Value;
                    paymentDialog.PaymentInfo.BalAmount = 0.0M;
                    paymentDialog.PaymentInfo.PaymentMode = (int)ElteRio.LinkedPOS.Common.enPaymentMode.CASH;

                    if (paymentDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // The sale order carries exactly one payment entry, the one from this dialog.
                    // The unpaid part is the shown total minus the settled amount: a total of 100
                    // with 60 settled leaves 40 unpaid.
                    m_SaleOrder.PaymentInfoList.Clear();

                    m_Order.PaymentType = paymentDialog.PaymentInfo.PaymentMode;
                    m_Order.PaidAmount = paymentDialog.PaidOrReceivedAmount;

                    m_SaleOrder.PaymentInfoList.Add(paymentDialog.PaymentInfo);
                    m_SaleOrder.AccountIdFK = m_CustomerAccount.AccountIdPK;
                    m_SaleOrder.AccountName = m_CustomerAccount.AccountName;
                    m_SaleOrder.PaidSettled = paymentDialog.PaymentInfo.SettledAmount;
                    m_SaleOrder.UnpaidUnsettled = fldTotal._Value - paymentDialog.PaymentInfo.SettledAmount;

                    m_SaleOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    m_SaleOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    m_SaleOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                }

                // The order's item, order-level and grand totals are taken from m_SaleOrder, which
                // was built at load and kept current by CalculateSubTotal, rather than from the
                // reloaded order.
                m_Order.ItemsSubTotal = m_SaleOrder.ItemsSubTotal;
                m_Order.ItemsDiscountAmount = m_SaleOrder.ItemsDiscountAmount;
                m_Order.ItemsTaxableSubTotal = m_SaleOrder.ItemsTaxableSubTotal;
                m_Order.ItemsTaxAmount = m_SaleOrder.ItemsTaxAmount;
                m_Order.ItemsTotal = m_SaleOrder.ItemsTotal;

                m_Order.OrderSubTotal = m_SaleOrder.OrderSubTotal;
                m_Order.OrderCustomerDiscountAmount = m_SaleOrder.OrderCustomerDiscountAmount;
                m_Order.OrderDiscountAmount = m_SaleOrder.OrderDiscountAmount;
                m_Order.OrderTaxableSubTotal = m_SaleOrder.OrderTaxableSubTotal;
                m_Order.OrderTaxAmount = m_SaleOrder.OrderTaxAmount;
                m_Order.OrderExpensesAmount = m_SaleOrder.OrderExpensesAmount;
                m_Order.OrderTotal = m_SaleOrder.OrderTotal;

                m_Order.GrandSubTotal = m_SaleOrder.GrandSubTotal;
                m_Order.GrandDiscountAmount = m_SaleOrder.GrandDiscountAmount;
                m_Order.GrandTaxableSubTotal = m_SaleOrder.GrandTaxableSubTotal;
                m_Order.GrandTaxAmount = m_SaleOrder.GrandTaxAmount;
                m_Order.GrandExpensesAmount = m_SaleOrder.GrandExpensesAmount;
                m_Order.GrandTotal = m_SaleOrder.GrandTotal;

                // The delivered order is tied to the current user's office and sale desk and to
                // CRuntimeSettings.StartEndOfDayId, the same values set on the sale order above.
                m_Order.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                m_Order.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                m_Order.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

                // m_Order was replaced by the reloaded copy, so the detail comment is reconciled
                // again against the comments field, with the same rules as in SaveOrder.
                if (m_Order.OrderComments?.Count > 0)
                {
                    VMOrderComments orderDetail = m_Order.OrderComments.FirstOrDefault(
                        oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                    if (orderDetail != null)
                    {
                        if (string.IsNullOrWhiteSpace(fldComments._Value))
                        {
                            orderDetail.Action = enAction.Delete;
                        }
                        else
                        {
                            orderDetail.Action = enAction.Update;
                            orderDetail.CommentsText = fldComments._Value;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(fldComments._Value))
                        {
                            VMOrderComments orderComment = new VMOrderComments()
                            {
                                Action = enAction.AddNew,

                                CommentGlobalUniqueId = Guid.NewGuid().ToString(),
                                OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
                                CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,

                                CommentByLanguageISO = m_Order.OrderByLanguageISO,
                                CommentByLicenseId = m_Order.OrderByLicenseId,
                                CommentByBusinessName = m_Order.OrderByBusinessName,
                                CommentByUserId = m_Order.OrderByUserId,
                                CommentByUserName = m_Order.OrderByUserName,

                                CommentsText = fldComments._Value,

                                CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
                            };

                            m_Order.OrderComments.Add(orderComment);
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(fldComments._Value))
                    {
                        VMOrderComments orderComment = new VMOrderComments()
                        {
                            Action = enAction.AddNew,

                            CommentGlobalUniqueId = Guid.NewGuid().ToString(),
                            OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
                            CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,

                            CommentByLanguageISO = m_Order.OrderByLanguageISO,
                            CommentByLicenseId = m_Order.OrderByLicenseId,
                            CommentByBusinessName = m_Order.OrderByBusinessName,
                            CommentByUserId = m_Order.OrderByUserId,
                            CommentByUserName = m_Order.OrderByUserName,

                            CommentsText = fldComments._Value,

                            CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
                        };

                        m_Order.OrderComments.Add(orderComment);
                    }
                }

                // Success closes the dialog with OK. On failure the mapped error message is shown,
                // using the return code's name alone when the mapping gives the generic
                // unknown-error text, and the form stays open.
                rc = CClientContext.Current.LinkedPOS.SendDeliveredOnlineOrder(m_Order, m_SaleOrder);
                if (rc == enReturnCode.Success)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    string _ErroDesc = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
                    if (string.Compare(_ErroDesc, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(rc.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(rc.ToString(), _ErroDesc));
                    }
                }
            }
        }

        /// <summary>
        /// After a confirmation, reconciles the order's detail comment with the comments field
        /// using the same rules as SaveOrder, then asks the server to reject the order. On success
        /// the dialog closes with Cancel; a failed rejection leaves the form open without a
        /// message. Nothing happens when no order was loaded.
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e)
        {
            if (m_Order != null)
            {
                if (Msg.Question(CLocale.GetTextByName("QSTN_REJECT_ORDER", "Are you sure, you want to reject the order?")) == DialogResult.Yes)
                {
                    if (m_Order.OrderComments?.Count > 0)
                    {
                        VMOrderComments orderDetail = m_Order.OrderComments.FirstOrDefault(
                            oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                        if (orderDetail != null)
                        {
                            if (string.IsNullOrWhiteSpace(fldComments._Value))
                            {
                                orderDetail.Action = enAction.Delete;
                            }
                            else
                            {
                                orderDetail.Action = enAction.Update;
                                orderDetail.CommentsText = fldComments._Value;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(fldComments._Value))
                            {
                                VMOrderComments orderComment = new VMOrderComments()
                                {
                                    Action = enAction.AddNew,

                                    CommentGlobalUniqueId = Guid.NewGuid().ToString(),
                                    OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
                                    CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,

                                    CommentByLanguageISO = m_Order.OrderByLanguageISO,
                                    CommentByLicenseId = m_Order.OrderByLicenseId,
                                    CommentByBusinessName = m_Order.OrderByBusinessName,
                                    CommentByUserId = m_Order.OrderByUserId,
                                    CommentByUserName = m_Order.OrderByUserName,

                                    CommentsText = fldComments._Value,

                                    CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
                                };

                                m_Order.OrderComments.Add(orderComment);
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(fldComments._Value))
                        {
                            VMOrderComments orderComment = new VMOrderComments()
                            {
                                Action = enAction.AddNew,

                                CommentGlobalUniqueId = Guid.NewGuid().ToString(),
                                OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
                                CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,

                                CommentByLanguageISO = m_Order.OrderByLanguageISO,
                                CommentByLicenseId = m_Order.OrderByLicenseId,
                                CommentByBusinessName = m_Order.OrderByBusinessName,
                                CommentByUserId = m_Order.OrderByUserId,
                                CommentByUserName = m_Order.OrderByUserName,

                                CommentsText = fldComments._Value,

                                CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
                            };

                            m_Order.OrderComments.Add(orderComment);
                        }
                    }

                    if (CClientContext.Current.LinkedPOS.RejectOnlineOrder(m_Order) == enReturnCode.Success)
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        /// <summary>
        /// Saves without delivering and leaves the form open. Any false result, including
        /// validation failures that already showed their own message, is followed by a generic
        /// failure message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!SaveOrder())
            {
                Msg.Err(CLocale.GetTextByName("ERR_SAVED_ORDER_FAILED", "Failed to save order."));
            }
        }

        /// <summary>
        /// Closes without saving. This returns Cancel, the same result a successful rejection
        /// returns, so callers cannot tell the two apart by DialogResult.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region IDispose Interface Implementation

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container on explicit disposal, then lets the base
            // form release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn colItemCode = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colMatchingItemCode = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colMatchingItemName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colDemandedQuantity = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPricePerUnit = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPriceDiscountAmount = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPriceTaxAmount = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPriceNetPerUnit = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colDeliveredReceivedQuantity = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemSubTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemTotalDiscount = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemTaxableSubTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemTotalTax = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCommentByUserName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCommentsText = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblDetails = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlDetailsRight = new ElteRio.Windows.PanelEx();
            this.fldDeliveryOrderNumber = new ElteRio.Windows.TextBoxField();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.fldCustomerReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.pnlDetailsLeft = new ElteRio.Windows.PanelEx();
            this.fldCustomerOrderNumber = new ElteRio.Windows.TextBoxField();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.fldCustomer = new ElteRio.Windows.TextBoxField();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTaxOrVAT = new ElteRio.Windows.PanelEx();
            this.fldTaxOrVat = new ElteRio.Windows.NumericField();
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotal = new ElteRio.Windows.PanelEx();
            this.fldSubTotal = new ElteRio.Windows.NumericField();
            this.pnlDiscount = new ElteRio.Windows.PanelEx();
            this.fldDiscount = new ElteRio.Windows.NumericField();
            this.pnlTaxableSubTotal = new ElteRio.Windows.PanelEx();
            this.fldTaxableSubTotal = new ElteRio.Windows.NumericField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnDeliver = new ElteRio.Windows.ButtonEx();
            this.btnReject = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabPageDetails = new System.Windows.Forms.TabPage();
            this.tblMainDetails = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlItems = new ElteRio.Windows.PanelEx();
            this.GridOrderItems = new ElteRio.Windows.GridViewSimple();
            this.tabPageComments = new System.Windows.Forms.TabPage();
            this.tblComments = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.GridOrderComments = new ElteRio.Windows.GridViewSimple();
            this.separator1 = new ElteRio.Windows.Separator();
            this.tblMain.SuspendLayout();
            this.tblDetails.SuspendLayout();
            this.pnlDetailsRight.SuspendLayout();
            this.pnlDetailsLeft.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTaxOrVAT.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlDiscount.SuspendLayout();
            this.pnlTaxableSubTotal.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPageDetails.SuspendLayout();
            this.tblMainDetails.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.tabPageComments.SuspendLayout();
            this.tblComments.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblDetails, 0, 1);
            this.tblMain.Controls.Add(this.tblSummary, 0, 3);
            this.tblMain.Controls.Add(this.tblButtons, 0, 4);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(798, 540);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(798, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "PROCESSING_CUSTOMER_ORDER";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblDetails
            // 
            this.tblDetails.ColumnCount = 2;
            this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDetails.Controls.Add(this.pnlDetailsRight, 1, 0);
            this.tblDetails.Controls.Add(this.pnlDetailsLeft, 0, 0);
            this.tblDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDetails.Location = new System.Drawing.Point(0, 30);
            this.tblDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tblDetails.Name = "tblDetails";
            this.tblDetails.RowCount = 1;
            this.tblDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblDetails.Size = new System.Drawing.Size(798, 110);
            this.tblDetails.TabIndex = 0;
            // 
            // pnlDetailsRight
            // 
            this.pnlDetailsRight.Controls.Add(this.fldDeliveryOrderNumber);
            this.pnlDetailsRight.Controls.Add(this.spacer2);
            this.pnlDetailsRight.Controls.Add(this.fldCustomerReferenceNumber);
            this.pnlDetailsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailsRight.Location = new System.Drawing.Point(402, 3);
            this.pnlDetailsRight.Name = "pnlDetailsRight";
            this.pnlDetailsRight.Size = new System.Drawing.Size(393, 104);
            this.pnlDetailsRight.TabIndex = 3;
            // 
            // fldDeliveryOrderNumber
            // 
            this.fldDeliveryOrderNumber._AllowedCahracters = "";
            this.fldDeliveryOrderNumber._BorderBottom = false;
            this.fldDeliveryOrderNumber._LabelText = "DELIVERY_ORDER_NUMBER";
            this.fldDeliveryOrderNumber._Mandatory = true;
            this.fldDeliveryOrderNumber._NotAllowedCahracters = "";
            this.fldDeliveryOrderNumber._ReadOnly = false;
            this.fldDeliveryOrderNumber._Value = "";
            this.fldDeliveryOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryOrderNumber._ValueMaxLength = 100;
            this.fldDeliveryOrderNumber._ValueMinLength = 1;
            this.fldDeliveryOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDeliveryOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDeliveryOrderNumber.IsInputTranslateable = true;
            this.fldDeliveryOrderNumber.Location = new System.Drawing.Point(6, 54);
            this.fldDeliveryOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryOrderNumber.Name = "fldDeliveryOrderNumber";
            this.fldDeliveryOrderNumber.Size = new System.Drawing.Size(381, 40);
            this.fldDeliveryOrderNumber.TabIndex = 9;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(6, 46);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(381, 8);
            this.spacer2.TabIndex = 11;
            this.spacer2.TabStop = false;
            // 
            // fldCustomerReferenceNumber
            // 
            this.fldCustomerReferenceNumber._AllowedCahracters = "";
            this.fldCustomerReferenceNumber._BorderBottom = false;
            this.fldCustomerReferenceNumber._LabelText = "CUSTOMER_REFERENCE_NUMBER";
            this.fldCustomerReferenceNumber._Mandatory = false;
            this.fldCustomerReferenceNumber._NotAllowedCahracters = "";
            this.fldCustomerReferenceNumber._ReadOnly = true;
            this.fldCustomerReferenceNumber._Value = "";
            this.fldCustomerReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomerReferenceNumber._ValueMaxLength = 100;
            this.fldCustomerReferenceNumber._ValueMinLength = 0;
            this.fldCustomerReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCustomerReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomerReferenceNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomerReferenceNumber.IsInputTranslateable = true;
            this.fldCustomerReferenceNumber.Location = new System.Drawing.Point(6, 6);
            this.fldCustomerReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerReferenceNumber.Name = "fldCustomerReferenceNumber";
            this.fldCustomerReferenceNumber.Size = new System.Drawing.Size(381, 40);
            this.fldCustomerReferenceNumber.TabIndex = 10;
            this.fldCustomerReferenceNumber.TabStop = false;
            // 
            // pnlDetailsLeft
            // 
            this.pnlDetailsLeft.Controls.Add(this.fldCustomerOrderNumber);
            this.pnlDetailsLeft.Controls.Add(this.spacer1);
            this.pnlDetailsLeft.Controls.Add(this.fldCustomer);
            this.pnlDetailsLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailsLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlDetailsLeft.Name = "pnlDetailsLeft";
            this.pnlDetailsLeft.Size = new System.Drawing.Size(393, 104);
            this.pnlDetailsLeft.TabIndex = 2;
            // 
            // fldCustomerOrderNumber
            // 
            this.fldCustomerOrderNumber._AllowedCahracters = "";
            this.fldCustomerOrderNumber._BorderBottom = false;
            this.fldCustomerOrderNumber._LabelText = "CUSTOMER_ORDER_NUMBER";
            this.fldCustomerOrderNumber._Mandatory = false;
            this.fldCustomerOrderNumber._NotAllowedCahracters = "";
            this.fldCustomerOrderNumber._ReadOnly = true;
            this.fldCustomerOrderNumber._Value = "";
            this.fldCustomerOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomerOrderNumber._ValueMaxLength = 100;
            this.fldCustomerOrderNumber._ValueMinLength = 0;
            this.fldCustomerOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCustomerOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomerOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomerOrderNumber.IsInputTranslateable = true;
            this.fldCustomerOrderNumber.Location = new System.Drawing.Point(6, 54);
            this.fldCustomerOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerOrderNumber.Name = "fldCustomerOrderNumber";
            this.fldCustomerOrderNumber.Size = new System.Drawing.Size(381, 40);
            this.fldCustomerOrderNumber.TabIndex = 4;
            this.fldCustomerOrderNumber.TabStop = false;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(6, 46);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(381, 8);
            this.spacer1.TabIndex = 2;
            this.spacer1.TabStop = false;
            // 
            // fldCustomer
            // 
            this.fldCustomer._AllowedCahracters = "";
            this.fldCustomer._BorderBottom = false;
            this.fldCustomer._LabelText = "CUSTOMER";
            this.fldCustomer._Mandatory = false;
            this.fldCustomer._NotAllowedCahracters = "";
            this.fldCustomer._ReadOnly = true;
            this.fldCustomer._Value = "";
            this.fldCustomer._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomer._ValueMaxLength = 100;
            this.fldCustomer._ValueMinLength = 0;
            this.fldCustomer._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCustomer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomer.IsInputTranslateable = true;
            this.fldCustomer.Location = new System.Drawing.Point(6, 6);
            this.fldCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomer.Name = "fldCustomer";
            this.fldCustomer.Size = new System.Drawing.Size(381, 40);
            this.fldCustomer.TabIndex = 3;
            this.fldCustomer.TabStop = false;
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 5;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.Controls.Add(this.pnlTaxOrVAT, 3, 0);
            this.tblSummary.Controls.Add(this.pnlTotal, 4, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotal, 0, 0);
            this.tblSummary.Controls.Add(this.pnlDiscount, 1, 0);
            this.tblSummary.Controls.Add(this.pnlTaxableSubTotal, 2, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(0, 435);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(798, 65);
            this.tblSummary.TabIndex = 1;
            // 
            // pnlTaxOrVAT
            // 
            this.pnlTaxOrVAT.Controls.Add(this.fldTaxOrVat);
            this.pnlTaxOrVAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxOrVAT.Location = new System.Drawing.Point(488, 3);
            this.pnlTaxOrVAT.Name = "pnlTaxOrVAT";
            this.pnlTaxOrVAT.Size = new System.Drawing.Size(129, 59);
            this.pnlTaxOrVAT.TabIndex = 3;
            // 
            // fldTaxOrVat
            // 
            this.fldTaxOrVat._DecimalPlaces = 2;
            this.fldTaxOrVat._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTaxOrVat._LabelText = "TAX_VAT";
            this.fldTaxOrVat._Mandatory = false;
            this.fldTaxOrVat._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTaxOrVat._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldTaxOrVat._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTaxOrVat._ReadOnly = true;
            this.fldTaxOrVat._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxOrVat._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxOrVat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxOrVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxOrVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTaxOrVat.Location = new System.Drawing.Point(6, 6);
            this.fldTaxOrVat.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxOrVat.Name = "fldTaxOrVat";
            this.fldTaxOrVat.Size = new System.Drawing.Size(117, 44);
            this.fldTaxOrVat.TabIndex = 4;
            this.fldTaxOrVat.TabStop = false;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldTotal);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(623, 3);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(172, 59);
            this.pnlTotal.TabIndex = 0;
            // 
            // fldTotal
            // 
            this.fldTotal._DecimalPlaces = 2;
            this.fldTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTotal._LabelText = "TOTAL";
            this.fldTotal._Mandatory = false;
            this.fldTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTotal._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTotal._ReadOnly = true;
            this.fldTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTotal.Location = new System.Drawing.Point(6, 6);
            this.fldTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new System.Drawing.Size(160, 48);
            this.fldTotal.TabIndex = 3;
            this.fldTotal.TabStop = false;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.fldSubTotal);
            this.pnlSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubTotal.Location = new System.Drawing.Point(3, 3);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new System.Drawing.Size(169, 59);
            this.pnlSubTotal.TabIndex = 1;
            // 
            // fldSubTotal
            // 
            this.fldSubTotal._DecimalPlaces = 2;
            this.fldSubTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldSubTotal._LabelText = "SUB_TOTAL";
            this.fldSubTotal._Mandatory = false;
            this.fldSubTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldSubTotal._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldSubTotal._ReadOnly = true;
            this.fldSubTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(157, 44);
            this.fldSubTotal.TabIndex = 4;
            this.fldSubTotal.TabStop = false;
            // 
            // pnlDiscount
            // 
            this.pnlDiscount.Controls.Add(this.fldDiscount);
            this.pnlDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDiscount.Location = new System.Drawing.Point(178, 3);
            this.pnlDiscount.Name = "pnlDiscount";
            this.pnlDiscount.Size = new System.Drawing.Size(129, 59);
            this.pnlDiscount.TabIndex = 4;
            // 
            // fldDiscount
            // 
            this.fldDiscount._DecimalPlaces = 2;
            this.fldDiscount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldDiscount._LabelText = "DISCOUNT";
            this.fldDiscount._Mandatory = false;
            this.fldDiscount._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldDiscount._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldDiscount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldDiscount._ReadOnly = true;
            this.fldDiscount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDiscount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDiscount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDiscount.Location = new System.Drawing.Point(6, 6);
            this.fldDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(117, 44);
            this.fldDiscount.TabIndex = 5;
            this.fldDiscount.TabStop = false;
            // 
            // pnlTaxableSubTotal
            // 
            this.pnlTaxableSubTotal.Controls.Add(this.fldTaxableSubTotal);
            this.pnlTaxableSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxableSubTotal.Location = new System.Drawing.Point(313, 3);
            this.pnlTaxableSubTotal.Name = "pnlTaxableSubTotal";
            this.pnlTaxableSubTotal.Size = new System.Drawing.Size(169, 59);
            this.pnlTaxableSubTotal.TabIndex = 5;
            // 
            // fldTaxableSubTotal
            // 
            this.fldTaxableSubTotal._DecimalPlaces = 2;
            this.fldTaxableSubTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTaxableSubTotal._LabelText = "TAXABLE_SUB_TOTAL";
            this.fldTaxableSubTotal._Mandatory = false;
            this.fldTaxableSubTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTaxableSubTotal._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldTaxableSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTaxableSubTotal._ReadOnly = true;
            this.fldTaxableSubTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxableSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxableSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxableSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxableSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTaxableSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldTaxableSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxableSubTotal.Name = "fldTaxableSubTotal";
            this.fldTaxableSubTotal.Size = new System.Drawing.Size(157, 44);
            this.fldTaxableSubTotal.TabIndex = 5;
            this.fldTaxableSubTotal.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 7;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnClose, 5, 0);
            this.tblButtons.Controls.Add(this.btnSave, 4, 0);
            this.tblButtons.Controls.Add(this.btnDeliver, 1, 0);
            this.tblButtons.Controls.Add(this.btnReject, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 500);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(666, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(541, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDeliver
            // 
            this.btnDeliver.BackColor = System.Drawing.Color.Transparent;
            this.btnDeliver.DisplayText = "";
            this.btnDeliver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeliver.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnDeliver.Location = new System.Drawing.Point(13, 3);
            this.btnDeliver.Name = "btnDeliver";
            this.btnDeliver.Size = new System.Drawing.Size(119, 34);
            this.btnDeliver.TabIndex = 2;
            this.btnDeliver.Text = "DELIVER";
            this.btnDeliver.UseVisualStyleBackColor = false;
            this.btnDeliver.Click += new System.EventHandler(this.btnDeliver_Click);
            // 
            // btnReject
            // 
            this.btnReject.BackColor = System.Drawing.Color.Transparent;
            this.btnReject.DisplayText = "";
            this.btnReject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReject.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnReject.Location = new System.Drawing.Point(138, 3);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(119, 34);
            this.btnReject.TabIndex = 2;
            this.btnReject.Text = "REJECT";
            this.btnReject.UseVisualStyleBackColor = false;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabPageDetails);
            this.ctrlTab.Controls.Add(this.tabPageComments);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(150, 40);
            this.ctrlTab.Location = new System.Drawing.Point(0, 140);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(798, 295);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 5;
            // 
            // tabPageDetails
            // 
            this.tabPageDetails.Controls.Add(this.tblMainDetails);
            this.tabPageDetails.Location = new System.Drawing.Point(4, 44);
            this.tabPageDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Size = new System.Drawing.Size(790, 247);
            this.tabPageDetails.TabIndex = 0;
            this.tabPageDetails.Text = "DETAILS";
            this.tabPageDetails.UseVisualStyleBackColor = true;
            // 
            // tblMainDetails
            // 
            this.tblMainDetails.ColumnCount = 1;
            this.tblMainDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainDetails.Controls.Add(this.pnlItems, 0, 0);
            this.tblMainDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainDetails.Location = new System.Drawing.Point(0, 0);
            this.tblMainDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tblMainDetails.Name = "tblMainDetails";
            this.tblMainDetails.RowCount = 1;
            this.tblMainDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 247F));
            this.tblMainDetails.Size = new System.Drawing.Size(790, 247);
            this.tblMainDetails.TabIndex = 0;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.GridOrderItems);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(3, 3);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(784, 241);
            this.pnlItems.TabIndex = 6;
            // 
            // GridOrderItems
            // 
            this.GridOrderItems._AllowMultipleRowSelection = false;
            colItemCode._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colItemCode._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colItemCode._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemCode.AllowFilter = true;
            colItemCode.AllowSorting = true;
            colItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemCode.DataPropertyName = "ItemCode";
            colItemCode.DisplayFormat = "";
            colItemCode.DisplayName = "CODE";
            colItemCode.DisplayOrder = 0;
            colItemCode.Expression = "";
            colItemCode.ReadOnly = true;
            colItemCode.Visible = true;
            colItemCode.Width = 125;
            colItemCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colItemName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colItemName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemName.AllowFilter = true;
            colItemName.AllowSorting = true;
            colItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemName.DataPropertyName = "ItemName";
            colItemName.DisplayFormat = "";
            colItemName.DisplayName = "ITEM_NAME";
            colItemName.DisplayOrder = 1;
            colItemName.Expression = "";
            colItemName.ReadOnly = true;
            colItemName.Visible = true;
            colItemName.Width = 200;
            colItemName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colMatchingItemCode._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colMatchingItemCode._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colMatchingItemCode._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colMatchingItemCode.AllowFilter = true;
            colMatchingItemCode.AllowSorting = true;
            colMatchingItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colMatchingItemCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colMatchingItemCode.DataPropertyName = "MatchingItemCode";
            colMatchingItemCode.DisplayFormat = "";
            colMatchingItemCode.DisplayName = "MATCHING_ITEM_CODE";
            colMatchingItemCode.DisplayOrder = 2;
            colMatchingItemCode.Expression = "";
            colMatchingItemCode.ReadOnly = true;
            colMatchingItemCode.Visible = false;
            colMatchingItemCode.Width = 125;
            colMatchingItemCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colMatchingItemName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colMatchingItemName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colMatchingItemName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colMatchingItemName.AllowFilter = true;
            colMatchingItemName.AllowSorting = true;
            colMatchingItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colMatchingItemName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colMatchingItemName.DataPropertyName = "MatchingItemName";
            colMatchingItemName.DisplayFormat = "";
            colMatchingItemName.DisplayName = "MATCHING_ITEM_NAME";
            colMatchingItemName.DisplayOrder = 3;
            colMatchingItemName.Expression = "";
            colMatchingItemName.ReadOnly = true;
            colMatchingItemName.Visible = false;
            colMatchingItemName.Width = 100;
            colMatchingItemName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colDemandedQuantity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colDemandedQuantity._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colDemandedQuantity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colDemandedQuantity.AllowFilter = true;
            colDemandedQuantity.AllowSorting = true;
            colDemandedQuantity.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colDemandedQuantity.ContentType = ElteRio.Windows.enGridColumnContentType.Quantity;
            colDemandedQuantity.DataPropertyName = "DemandedQuantity";
            colDemandedQuantity.DisplayFormat = "0.00";
            colDemandedQuantity.DisplayName = "DEMANDED_QUANTITY";
            colDemandedQuantity.DisplayOrder = 4;
            colDemandedQuantity.Expression = "";
            colDemandedQuantity.ReadOnly = true;
            colDemandedQuantity.Visible = true;
            colDemandedQuantity.Width = 150;
            colDemandedQuantity.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPricePerUnit._DecimalPlaces = 2;
            colPricePerUnit._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colPricePerUnit._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPricePerUnit._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPricePerUnit.AllowFilter = true;
            colPricePerUnit.AllowSorting = true;
            colPricePerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPricePerUnit.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colPricePerUnit.DataPropertyName = "PricePerUnit";
            colPricePerUnit.DisplayFormat = "0.00";
            colPricePerUnit.DisplayName = "UNIT_PRICE";
            colPricePerUnit.DisplayOrder = 5;
            colPricePerUnit.Expression = "";
            colPricePerUnit.ReadOnly = true;
            colPricePerUnit.Visible = true;
            colPricePerUnit.Width = 80;
            colPricePerUnit.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPriceDiscountAmount._DecimalPlaces = 2;
            colPriceDiscountAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colPriceDiscountAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPriceDiscountAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPriceDiscountAmount.AllowFilter = true;
            colPriceDiscountAmount.AllowSorting = true;
            colPriceDiscountAmount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPriceDiscountAmount.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colPriceDiscountAmount.DataPropertyName = "PriceDiscountAmount";
            colPriceDiscountAmount.DisplayFormat = "0.00";
            colPriceDiscountAmount.DisplayName = "DISCOUNT";
            colPriceDiscountAmount.DisplayOrder = 6;
            colPriceDiscountAmount.Expression = "";
            colPriceDiscountAmount.ReadOnly = true;
            colPriceDiscountAmount.Visible = true;
            colPriceDiscountAmount.Width = 80;
            colPriceDiscountAmount.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPriceTaxAmount._DecimalPlaces = 2;
            colPriceTaxAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colPriceTaxAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPriceTaxAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPriceTaxAmount.AllowFilter = true;
            colPriceTaxAmount.AllowSorting = true;
            colPriceTaxAmount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPriceTaxAmount.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colPriceTaxAmount.DataPropertyName = "PriceTaxAmount";
            colPriceTaxAmount.DisplayFormat = "0.00";
            colPriceTaxAmount.DisplayName = "UNIT_TAX";
            colPriceTaxAmount.DisplayOrder = 7;
            colPriceTaxAmount.Expression = "";
            colPriceTaxAmount.ReadOnly = true;
            colPriceTaxAmount.Visible = true;
            colPriceTaxAmount.Width = 80;
            colPriceTaxAmount.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPriceNetPerUnit._DecimalPlaces = 2;
            colPriceNetPerUnit._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colPriceNetPerUnit._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPriceNetPerUnit._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPriceNetPerUnit.AllowFilter = true;
            colPriceNetPerUnit.AllowSorting = true;
            colPriceNetPerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPriceNetPerUnit.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colPriceNetPerUnit.DataPropertyName = "PriceNetPerUnit";
            colPriceNetPerUnit.DisplayFormat = "0.00";
            colPriceNetPerUnit.DisplayName = "UNIT_NET_PRICE";
            colPriceNetPerUnit.DisplayOrder = 8;
            colPriceNetPerUnit.Expression = "";
            colPriceNetPerUnit.ReadOnly = true;
            colPriceNetPerUnit.Visible = true;
            colPriceNetPerUnit.Width = 100;
            colPriceNetPerUnit.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colDeliveredReceivedQuantity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colDeliveredReceivedQuantity._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colDeliveredReceivedQuantity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colDeliveredReceivedQuantity.AllowFilter = true;
            colDeliveredReceivedQuantity.AllowSorting = true;
            colDeliveredReceivedQuantity.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colDeliveredReceivedQuantity.ContentType = ElteRio.Windows.enGridColumnContentType.Quantity;
            colDeliveredReceivedQuantity.DataPropertyName = "DeliveredReceivedQuantity";
            colDeliveredReceivedQuantity.DisplayFormat = "0.00";
            colDeliveredReceivedQuantity.DisplayName = "SHIPMENT_QUANTITY";
            colDeliveredReceivedQuantity.DisplayOrder = 9;
            colDeliveredReceivedQuantity.Expression = "";
            colDeliveredReceivedQuantity.ReadOnly = false;
            colDeliveredReceivedQuantity.Visible = true;
            colDeliveredReceivedQuantity.Width = 150;
            colDeliveredReceivedQuantity.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemSubTotal._DecimalPlaces = 2;
            colItemSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colItemSubTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colItemSubTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemSubTotal.AllowFilter = true;
            colItemSubTotal.AllowSorting = true;
            colItemSubTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemSubTotal.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colItemSubTotal.DataPropertyName = "ItemSubTotal";
            colItemSubTotal.DisplayFormat = "0.00";
            colItemSubTotal.DisplayName = "SUB_TOTAL";
            colItemSubTotal.DisplayOrder = 10;
            colItemSubTotal.Expression = "";
            colItemSubTotal.ReadOnly = true;
            colItemSubTotal.Visible = true;
            colItemSubTotal.Width = 100;
            colItemSubTotal.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemTotalDiscount._DecimalPlaces = 2;
            colItemTotalDiscount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colItemTotalDiscount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colItemTotalDiscount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemTotalDiscount.AllowFilter = true;
            colItemTotalDiscount.AllowSorting = true;
            colItemTotalDiscount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemTotalDiscount.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colItemTotalDiscount.DataPropertyName = "ItemTotalDiscount";
            colItemTotalDiscount.DisplayFormat = "0.00";
            colItemTotalDiscount.DisplayName = "DISCOUNT";
            colItemTotalDiscount.DisplayOrder = 11;
            colItemTotalDiscount.Expression = "";
            colItemTotalDiscount.ReadOnly = true;
            colItemTotalDiscount.Visible = true;
            colItemTotalDiscount.Width = 100;
            colItemTotalDiscount.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemTaxableSubTotal._DecimalPlaces = 2;
            colItemTaxableSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colItemTaxableSubTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colItemTaxableSubTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemTaxableSubTotal.AllowFilter = true;
            colItemTaxableSubTotal.AllowSorting = true;
            colItemTaxableSubTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemTaxableSubTotal.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colItemTaxableSubTotal.DataPropertyName = "ItemTaxableSubTotal";
            colItemTaxableSubTotal.DisplayFormat = "0.00";
            colItemTaxableSubTotal.DisplayName = "TAXABLE_SUB_TOTAL";
            colItemTaxableSubTotal.DisplayOrder = 12;
            colItemTaxableSubTotal.Expression = "";
            colItemTaxableSubTotal.ReadOnly = true;
            colItemTaxableSubTotal.Visible = true;
            colItemTaxableSubTotal.Width = 100;
            colItemTaxableSubTotal.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemTotalTax._DecimalPlaces = 2;
            colItemTotalTax._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colItemTotalTax._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colItemTotalTax._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemTotalTax.AllowFilter = true;
            colItemTotalTax.AllowSorting = true;
            colItemTotalTax.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemTotalTax.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colItemTotalTax.DataPropertyName = "ItemTotalTax";
            colItemTotalTax.DisplayFormat = "0.00";
            colItemTotalTax.DisplayName = "TAX";
            colItemTotalTax.DisplayOrder = 13;
            colItemTotalTax.Expression = "";
            colItemTotalTax.ReadOnly = true;
            colItemTotalTax.Visible = true;
            colItemTotalTax.Width = 100;
            colItemTotalTax.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemTotal._DecimalPlaces = 2;
            colItemTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colItemTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colItemTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemTotal.AllowFilter = true;
            colItemTotal.AllowSorting = true;
            colItemTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemTotal.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            colItemTotal.DataPropertyName = "ItemTotal";
            colItemTotal.DisplayFormat = "0.00";
            colItemTotal.DisplayName = "ITEM_TOTAL";
            colItemTotal.DisplayOrder = 14;
            colItemTotal.Expression = "";
            colItemTotal.ReadOnly = true;
            colItemTotal.Visible = true;
            colItemTotal.Width = 125;
            colItemTotal.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridOrderItems._Columns = new ElteRio.Windows.CGridColumn[] {
        colItemCode,
        colItemName,
        colMatchingItemCode,
        colMatchingItemName,
        colDemandedQuantity,
        colPricePerUnit,
        colPriceDiscountAmount,
        colPriceTaxAmount,
        colPriceNetPerUnit,
        colDeliveredReceivedQuantity,
        colItemSubTotal,
        colItemTotalDiscount,
        colItemTaxableSubTotal,
        colItemTotalTax,
        colItemTotal};
            this.GridOrderItems._HeadingText = "Order Items";
            this.GridOrderItems._ShowDeleteButton = false;
            this.GridOrderItems._ShowEditButton = false;
            this.GridOrderItems._ShowHeading = false;
            this.GridOrderItems._ShowNewButton = false;
            this.GridOrderItems._ShowOkButton = false;
            this.GridOrderItems._ShowPagingbar = false;
            this.GridOrderItems._ShowRefreshButton = false;
            this.GridOrderItems._ShowViewButton = false;
            this.GridOrderItems._StatusText = "Status";
            this.GridOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOrderItems.IsActiveAcontrol = false;
            this.GridOrderItems.Location = new System.Drawing.Point(6, 6);
            this.GridOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridOrderItems.MinimumSize = new System.Drawing.Size(177, 151);
            this.GridOrderItems.Name = "GridOrderItems";
            this.GridOrderItems.Size = new System.Drawing.Size(772, 229);
            this.GridOrderItems.TabIndex = 4;
            this.GridOrderItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridOrderItems__OnGridViewLoad);
            this.GridOrderItems._OnCellValueChangeCompleted += new ElteRio.Windows.CellValueChangeCompleted(this.GridOrderItems__OnCellValueChangeCompleted);
            this.GridOrderItems._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridOrderItems__OnRowDoubleClicked);
            // 
            // tabPageComments
            // 
            this.tabPageComments.Controls.Add(this.tblComments);
            this.tabPageComments.Location = new System.Drawing.Point(4, 44);
            this.tabPageComments.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageComments.Name = "tabPageComments";
            this.tabPageComments.Size = new System.Drawing.Size(790, 247);
            this.tabPageComments.TabIndex = 2;
            this.tabPageComments.Text = "COMMENTS";
            this.tabPageComments.UseVisualStyleBackColor = true;
            // 
            // tblComments
            // 
            this.tblComments.ColumnCount = 1;
            this.tblComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblComments.Controls.Add(this.fldComments, 0, 2);
            this.tblComments.Controls.Add(this.GridOrderComments, 0, 0);
            this.tblComments.Controls.Add(this.separator1, 0, 1);
            this.tblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblComments.Location = new System.Drawing.Point(0, 0);
            this.tblComments.Margin = new System.Windows.Forms.Padding(0);
            this.tblComments.Name = "tblComments";
            this.tblComments.RowCount = 3;
            this.tblComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblComments.Size = new System.Drawing.Size(790, 247);
            this.tblComments.TabIndex = 1;
            // 
            // fldComments
            // 
            this.fldComments._AllowedCahracters = "";
            this.fldComments._LabelText = "Comments";
            this.fldComments._LineCount = 2;
            this.fldComments._Mandatory = false;
            this.fldComments._NotAllowedCahracters = "";
            this.fldComments._ReadOnly = false;
            this.fldComments._Value = "";
            this.fldComments._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldComments._ValueMaxLength = 100;
            this.fldComments._ValueMinLength = 0;
            this.fldComments._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldComments.Location = new System.Drawing.Point(0, 167);
            this.fldComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(790, 69);
            this.fldComments.TabIndex = 5;
            this.fldComments.TextAfterChange = "";
            // 
            // GridOrderComments
            // 
            this.GridOrderComments._AllowMultipleRowSelection = false;
            colCommentByUserName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCommentByUserName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCommentByUserName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCommentByUserName.AllowFilter = true;
            colCommentByUserName.AllowSorting = true;
            colCommentByUserName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCommentByUserName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCommentByUserName.DataPropertyName = "CommentByUserName";
            colCommentByUserName.DisplayFormat = "";
            colCommentByUserName.DisplayName = "COMMENTED_BY";
            colCommentByUserName.DisplayOrder = 0;
            colCommentByUserName.Expression = "";
            colCommentByUserName.ReadOnly = true;
            colCommentByUserName.Visible = true;
            colCommentByUserName.Width = 200;
            colCommentByUserName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCommentsText._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCommentsText._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCommentsText._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCommentsText.AllowFilter = true;
            colCommentsText.AllowSorting = true;
            colCommentsText.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCommentsText.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCommentsText.DataPropertyName = "CommentsText";
            colCommentsText.DisplayFormat = "";
            colCommentsText.DisplayName = "COMMENTS";
            colCommentsText.DisplayOrder = 1;
            colCommentsText.Expression = "";
            colCommentsText.ReadOnly = true;
            colCommentsText.Visible = true;
            colCommentsText.Width = 500;
            colCommentsText.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridOrderComments._Columns = new ElteRio.Windows.CGridColumn[] {
        colCommentByUserName,
        colCommentsText};
            this.GridOrderComments._HeadingText = "Order Comment";
            this.GridOrderComments._ShowColumnNamesOnly = true;
            this.GridOrderComments._ShowDefaultImageButton = false;
            this.GridOrderComments._ShowDeleteButton = false;
            this.GridOrderComments._ShowEditButton = false;
            this.GridOrderComments._ShowHeading = false;
            this.GridOrderComments._ShowNewButton = false;
            this.GridOrderComments._ShowOkButton = false;
            this.GridOrderComments._ShowPagingbar = false;
            this.GridOrderComments._ShowStatusLabel = false;
            this.GridOrderComments._ShowViewButton = false;
            this.GridOrderComments._StatusText = "Status";
            this.GridOrderComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridOrderComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOrderComments.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.GridOrderComments.IsActiveAcontrol = false;
            this.GridOrderComments.Location = new System.Drawing.Point(0, 0);
            this.GridOrderComments.Margin = new System.Windows.Forms.Padding(0);
            this.GridOrderComments.MinimumSize = new System.Drawing.Size(267, 100);
            this.GridOrderComments.Name = "GridOrderComments";
            this.GridOrderComments.Size = new System.Drawing.Size(790, 157);
            this.GridOrderComments.TabIndex = 1;
            this.GridOrderComments._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridOrderComments__OnGridViewLoad);
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(0, 157);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(790, 4);
            this.separator1.TabIndex = 6;
            this.separator1.TabStop = false;
            // 
            // ProcessingCustomerOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(800, 565);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ProcessingCustomerOrderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PROCESSING_CUSTOMER_ORDER";
            this.Load += new System.EventHandler(this.ProcessingCustomerOrderDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblDetails.ResumeLayout(false);
            this.pnlDetailsRight.ResumeLayout(false);
            this.pnlDetailsLeft.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.pnlTaxOrVAT.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlDiscount.ResumeLayout(false);
            this.pnlTaxableSubTotal.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabPageDetails.ResumeLayout(false);
            this.tblMainDetails.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            this.tabPageComments.ResumeLayout(false);
            this.tblComments.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.PanelEx pnlDetailsRight;
        private ElteRio.Windows.PanelEx pnlDetailsLeft;
        /// <summary>
        /// Editable text of the order's own detail comment. It is loaded from that comment on load
        /// and reconciled back into it on save, delivery and rejection.
        /// </summary>
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabPageDetails;
        private System.Windows.Forms.TabPage tabPageComments;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.TextBoxField fldCustomer;
        private ElteRio.Windows.PanelEx pnlTotal;
        /// <summary>
        /// Total shown after recalculation. Delivery presets the payment dialog with it and
        /// computes the unpaid amount from it.
        /// </summary>
        private ElteRio.Windows.NumericField fldTotal;
        private ElteRio.Windows.PanelEx pnlSubTotal;
        private ElteRio.Windows.NumericField fldSubTotal;
        private ElteRio.Windows.PanelEx pnlItems;
        /// <summary>
        /// Items grid whose rows come from m_DataTableOrderItems. The shipment quantity is its only
        /// editable column, and its edits drive the cell-change handler.
        /// </summary>
        private ElteRio.Windows.GridViewSimple GridOrderItems;
        private ElteRio.Windows.TextBoxField fldCustomerOrderNumber;
        /// <summary>
        /// Delivery order number, required and checked for uniqueness in SaveOrder; proposed by the
        /// server when the order has none.
        /// </summary>
        private ElteRio.Windows.TextBoxField fldDeliveryOrderNumber;
        private ElteRio.Windows.ButtonEx btnReject;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnDeliver;
        /// <summary>
        /// Comments grid listing the order's comments other than its own detail comment.
        /// </summary>
        private ElteRio.Windows.GridViewSimple GridOrderComments;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.PanelEx pnlTaxOrVAT;
        private ElteRio.Windows.NumericField fldTaxOrVat;
        private ElteRio.Windows.PanelEx pnlDiscount;
        private ElteRio.Windows.NumericField fldDiscount;
        private ElteRio.Windows.PanelEx pnlTaxableSubTotal;
        private ElteRio.Windows.NumericField fldTaxableSubTotal;
        private ElteRio.Windows.TextBoxField fldCustomerReferenceNumber;
        private ElteRio.Windows.Spacer spacer2;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TableLayoutPanelEx tblMainDetails;
        private ElteRio.Windows.TableLayoutPanelEx tblComments;
        private ElteRio.Windows.TableLayoutPanelEx tblDetails;
        private ElteRio.Windows.TableLayoutPanelEx tblSummary;
        #endregion
    }
}
