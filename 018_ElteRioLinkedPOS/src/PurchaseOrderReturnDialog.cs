/*
 * Builds a purchase return against an existing purchase order. Load copies each order line into a
 * return item with zero returned amounts, turns those items into the DataTable that the grid
 * reads, fetches earlier returns and item stock for the order, and clones the order header into a
 * new return record with a fresh id. Each completed cell edit checks every row again and rebuilds
 * the line and header totals from the table. Complete keeps the rows with a positive quantity,
 * asks for a supplier payment when the total is positive, and posts the return. PurchaseOrder must
 * be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;
using static ElteRio.Common.CTypeHelper;
using static ElteRio.Common.CValueIjector;
using static ElteRio.Common.CLocale;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Modal form whose DialogResult is OK only after the return has been posted successfully.
    /// </summary>
    public class PurchaseOrderReturnDialog : ThemedForm
    {
        private System.ComponentModel.IContainer components;

        TableLayoutPanelEx tblMain;
        Heading2 lblHeading;
        TableLayoutPanelEx tblButtons;
        ButtonEx btnClose;
        ButtonEx btnComplete;

        TableLayoutPanelEx tblOrderInfo;
        PanelEx pnlLeft;
        TextBoxField fldSaleOrderNumber;
        PanelEx pnlRight;
        BrowseField fldSupplier;

        PanelEx pnlItems;
        GridViewSimple GridPurchaseOrderItems;

        PanelEx pnlSummary;
        TableLayoutPanelEx tblSummary;
        PanelEx pnlTotal;
        NumericField fldGrandTotal;

        PanelEx pnlSubTotal;
        NumericField fldSubTotal;

        PanelEx pnlExpenses;
        NumericField fldTaxOrVAT;

        PanelEx pnlComment;
        MultilineField fldComments;

        /// <summary>
        /// Source order that the caller sets before Load. If it is null, the grid stays empty and
        /// the return header stays a blank new instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMPurchaseOrders m_PurchaseOrder;
        public VMPurchaseOrders PurchaseOrder { get => m_PurchaseOrder; set => m_PurchaseOrder = value; }

        /// <summary>
        /// Earlier returns for the same order, filled in Load. The edit handler sums their
        /// quantities per serial number.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<VMPurchaseOrdersReturned> m_ExistingPurchaseOrdersReturnedList = new List<VMPurchaseOrdersReturned>();
        public List<VMPurchaseOrdersReturned> ExistingPurchaseOrdersReturnedList { get => m_ExistingPurchaseOrdersReturnedList; }

        /// <summary>
        /// Stock records for the order's items, filled in Load and looked up by ItemIdFK during
        /// edit validation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<VMItemStock> m_PurchaseOrderItemStockList = new List<VMItemStock>();
        public List<VMItemStock> PurchaseOrderItemStockList { get => m_PurchaseOrderItemStockList; }

        /// <summary>
        /// Return header being built. Load replaces it with a clone of the order, the edit handler
        /// keeps its totals, and Complete posts it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMPurchaseOrdersReturned m_PurchaseOrderReturned = new VMPurchaseOrdersReturned();
        public VMPurchaseOrdersReturned PurchaseOrderReturned { get => m_PurchaseOrderReturned; }

        /// <summary>
        /// Return items built in Load from the order lines. After the table is made from them,
        /// edits go to the table and not to this list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public List<VMPurchaseOrdersReturnedItems> m_PurchaseOrderReturnedItems = new List<VMPurchaseOrdersReturnedItems>();
        public List<VMPurchaseOrdersReturnedItems> PurchaseOrderReturnedItems { get => m_PurchaseOrderReturnedItems; }

        /// <summary>
        /// Table behind the grid and the only place edited quantities live. The edit handler and
        /// Complete both read their rows back from it.
        /// </summary>
        DataTable m_DataTablePurchaseOrderReturnedItems = new DataTable();

        public PurchaseOrderReturnDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        #region Events
        private void PurchaseOrderReturnDialog_Load(object sender, EventArgs e)
        {
            // Skips service calls and data setup when the form is hosted in the designer.
            if (DesignMode) return;

            if (m_PurchaseOrder != null)
            {
                fldSupplier._Value = m_PurchaseOrder.PurchasedFromAccountName;
                fldSupplier._ValueId = m_PurchaseOrder.PurchasedFromAccountIdFK;
                fldSaleOrderNumber._Value = m_PurchaseOrder.PurchaseOrderNumber;

                if (m_PurchaseOrder.OrderItems != null)
                {
                    VMPurchaseOrdersReturnedItems ordrItem = null;
                    foreach (VMPurchaseOrderItemsPurchased purchaseItem in m_PurchaseOrder.OrderItems)
                    {
                        // Fills a new return item from the purchased line, so it carries that
                        // line's ids, prices and PurchasedQuantity.
                        ordrItem = CValueIjector.InjectFrom<VMPurchaseOrdersReturnedItems>(new VMPurchaseOrdersReturnedItems(), purchaseItem);
                        // Returned amounts start at zero, so the grid opens with nothing marked
                        // for return.
                        ordrItem.ReturnedQuantity = 0;
                        ordrItem.ReturnedItemSubTotal = 0;
                        ordrItem.ReturnedItemTotalTax = 0;
                        ordrItem.ReturnedItemTotal = 0;
                        m_PurchaseOrderReturnedItems.Add(ordrItem);
                    }
                    // The table is built once from the full list. Rows are never added or removed
                    // after this.
                    m_DataTablePurchaseOrderReturnedItems = CTypeHelper.ToDataTable(m_PurchaseOrderReturnedItems, true);
                    // The grid's own first load (its Load, which Mono raises before this one)
                    // finds no handler until the table is built, so this refresh is the load.
                    GridPurchaseOrderItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridPurchaseOrderItems__OnGridViewLoad);
                    // RefreshCurrentPage raises _OnGridViewLoad, and the handler passes the table
                    // to the grid.
                    GridPurchaseOrderItems.RefreshCurrentPage(false);
                }

                // Both lists are filled through ref by the service and are used only by the checks
                // in the cell edit handler.
                CClientContext.Current.LinkedPOS.GetPurchaseOrdersReturned(m_PurchaseOrder.PurchaseOrderIdPK, ref m_ExistingPurchaseOrdersReturnedList);
                CClientContext.Current.LinkedPOS.GetPurchaseOrderItemStockList(m_PurchaseOrder.PurchaseOrderIdPK, ref m_PurchaseOrderItemStockList);

                // The header is cloned from the order, so the order's key arrives in
                // PurchaseOrderIdPK. That key must be copied to the FK before the next line
                // replaces the PK with a new Guid, or the link to the order is lost.
                m_PurchaseOrderReturned = CValueIjector.InjectFrom<VMPurchaseOrdersReturned>(new VMPurchaseOrdersReturned(), m_PurchaseOrder);
                m_PurchaseOrderReturned.PurchaseOrderIdFK = m_PurchaseOrderReturned.PurchaseOrderIdPK;
                m_PurchaseOrderReturned.PurchaseOrderIdPK = Guid.NewGuid().ToString();
            }

            // Restores saved form properties. FormClosing saves them again.
            FormsManager.ApplyFormProperties(GetType(), this);
        }

        private void PurchaseOrderReturnDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormsManager.SaveFormProperties(GetType(), this);
        }

        private void GridPurchaseOrderItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Hands the prebuilt table to the grid through the ref parameter instead of loading
            // data here.
            dataSource = m_DataTablePurchaseOrderReturnedItems;
        }

        /// <summary>
        /// Runs after any cell edit and recomputes everything from the whole table, not just the
        /// edited row.
        /// </summary>
        private void GridPurchaseOrderItems__OnCellValueChangeCompleted(TenTec.Windows.iGridLib.iGrid _Grid, TenTec.Windows.iGridLib.iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, CGridColumn _GridColumn, DataRow _RowData)
        {
            // Header totals are zeroed because the loop below adds every row into them again.
            // Without this step, each edit would add onto the previous totals.
            m_PurchaseOrderReturned.ItemsSubTotal = 0;
            m_PurchaseOrderReturned.ItemsDiscountAmount = 0;
            m_PurchaseOrderReturned.ItemsTaxableSubTotal = 0;
            m_PurchaseOrderReturned.ItemsTaxAmount = 0;
            m_PurchaseOrderReturned.ItemsTotal = 0;
            m_PurchaseOrderReturned.OrderSubTotal = 0;
            m_PurchaseOrderReturned.OrderCustomerDiscountAmount = 0;
            m_PurchaseOrderReturned.OrderDiscountAmount = 0;
            m_PurchaseOrderReturned.OrderTaxableSubTotal = 0;
            m_PurchaseOrderReturned.OrderTaxAmount = 0;
            m_PurchaseOrderReturned.OrderExpensesAmount = 0;
            m_PurchaseOrderReturned.OrderTotal = 0;
            m_PurchaseOrderReturned.GrandSubTotal = 0;
            m_PurchaseOrderReturned.GrandDiscountAmount = 0;
            m_PurchaseOrderReturned.GrandTaxableSubTotal = 0;
            m_PurchaseOrderReturned.GrandTaxAmount = 0;
            m_PurchaseOrderReturned.GrandExpensesAmount = 0;
            m_PurchaseOrderReturned.GrandTotal = 0;

            foreach (DataRow row in m_DataTablePurchaseOrderReturnedItems.Rows)
            {
                // Reads the row as a typed item, so ReturnedQuantity already holds the value just
                // typed into the grid.
                VMPurchaseOrdersReturnedItems ordrItem = CValueIjector.InjectFrom<VMPurchaseOrdersReturnedItems>(new VMPurchaseOrdersReturnedItems(), row);

                // First check: a line cannot return more than was purchased. For example, 6
                // returned against 5 purchased is rejected.
                if (ordrItem.ReturnedQuantity > ordrItem.PurchasedQuantity)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_LT", "Value of {0} must be less than {1}."), CLocale.GetTextByName("QUANTITY_RETURNED"), CFormatHelper.FormatNumber(ordrItem.PurchasedQuantity, CLocale.DigitsAfterDecimalInQuantity)), null);
                    // A rejected row has its quantity and all line amounts set to zero, the change
                    // is committed and the grid redrawn. The return then skips the remaining rows
                    // and the summary refresh. The next edit runs the full pass again.
                    row["ReturnedQuantity"] = 0;
                    row["ReturnedItemSubTotal"] = 0;
                    row["ReturnedItemTotalDiscount"] = 0;
                    row["ReturnedItemTaxableSubTotal"] = 0;
                    row["ReturnedItemTotalTax"] = 0;
                    row["ReturnedItemTotal"] = 0;
                    m_DataTablePurchaseOrderReturnedItems.AcceptChanges();
                    GridPurchaseOrderItems.RefreshCurrentPage(false);
                    return;
                }

                // Adds up what earlier returns already took back for this serial number. For
                // example, 3 returned before plus 2 now against 4 purchased gives 5 > 4, so the
                // row is rejected.
                if (m_ExistingPurchaseOrdersReturnedList != null)
                {
                    decimal exitsReturnQty = 0;
                    foreach (VMPurchaseOrdersReturned purchaseOrders in m_ExistingPurchaseOrdersReturnedList)
                    {
                        if (purchaseOrders.OrderReturnedItems != null)
                        {
                            // Within each earlier return, only the first item with a matching
                            // SerialNumber is counted.
                            VMPurchaseOrdersReturnedItems exitsOrdrItem = purchaseOrders.OrderReturnedItems.FirstOrDefault(ordr => ordr.SerialNumber == ordrItem.SerialNumber);
                            if (exitsOrdrItem != null)
                            {
                                exitsReturnQty += exitsOrdrItem.ReturnedQuantity;
                            }
                        }
                    }

                    if (exitsReturnQty + ordrItem.ReturnedQuantity > ordrItem.PurchasedQuantity)
                    {
                        Msg.Err(string.Format(CLocale.GetTextByName("ERRP_PREV_PLUS_CURRENT_RETURN_QUANTITY_MUST_BE_LT", "Previous Return Quanity {0} and Current Return Quanity {1} must be less than Quanity {2}."), CFormatHelper.FormatNumber(exitsReturnQty, CLocale.DigitsAfterDecimalInQuantity), CFormatHelper.FormatNumber(ordrItem.ReturnedQuantity, CLocale.DigitsAfterDecimalInQuantity), CFormatHelper.FormatNumber(ordrItem.PurchasedQuantity, CLocale.DigitsAfterDecimalInQuantity)), null);
                        row["ReturnedQuantity"] = 0;
                        row["ReturnedItemSubTotal"] = 0;
                        row["ReturnedItemTotalDiscount"] = 0;
                        row["ReturnedItemTaxableSubTotal"] = 0;
                        row["ReturnedItemTotalTax"] = 0;
                        row["ReturnedItemTotal"] = 0;
                        m_DataTablePurchaseOrderReturnedItems.AcceptChanges();
                        GridPurchaseOrderItems.RefreshCurrentPage(false);
                        return;
                    }
                }

                // The stock check runs only for a positive quantity. An item with no stock record
                // skips it entirely.
                if (ordrItem.ReturnedQuantity > 0 && m_PurchaseOrderItemStockList != null)
                {
                    VMItemStock itemStock = m_PurchaseOrderItemStockList.FirstOrDefault(itm => string.Compare(itm.ItemIdFK, ordrItem.ItemIdFK) == 0);

                    if (itemStock != null)
                    {
                        // Zero or negative available stock rejects any return of the item,
                        // whatever the quantity.
                        if (itemStock.StockAvailable <= 0)
                        {
                            Msg.Err(string.Format(CLocale.GetTextByName("ERR_NO_STOCK_AVAILABLE_TO_RETURN", "No stock available against the purchase of this item."), CFormatHelper.FormatNumber(ordrItem.ReturnedQuantity, CLocale.DigitsAfterDecimalInQuantity), CFormatHelper.FormatNumber(itemStock.StockAvailable, CLocale.DigitsAfterDecimalInQuantity)), null);
                            row["ReturnedQuantity"] = 0;
                            row["ReturnedItemSubTotal"] = 0;
                            row["ReturnedItemTotalDiscount"] = 0;
                            row["ReturnedItemTaxableSubTotal"] = 0;
                            row["ReturnedItemTotalTax"] = 0;
                            row["ReturnedItemTotal"] = 0;
                            m_DataTablePurchaseOrderReturnedItems.AcceptChanges();
                            GridPurchaseOrderItems.RefreshCurrentPage(false);
                            return;
                        }

                        // Quantity above the available stock is rejected. For example, returning 5
                        // when 3 are available fails.
                        if (ordrItem.ReturnedQuantity > itemStock.StockAvailable)
                        {
                            Msg.Err(string.Format(CLocale.GetTextByName("ERR_RETURN_QUANTITY_MUST_BE_LT_STOCK_AVAILABLE", "Return Quanity {0} must be less than available Quanity {1} against purchase of this item."), CFormatHelper.FormatNumber(ordrItem.ReturnedQuantity, CLocale.DigitsAfterDecimalInQuantity), CFormatHelper.FormatNumber(itemStock.StockAvailable, CLocale.DigitsAfterDecimalInQuantity)), null);
                            row["ReturnedQuantity"] = 0;
                            row["ReturnedItemSubTotal"] = 0;
                            row["ReturnedItemTotalDiscount"] = 0;
                            row["ReturnedItemTaxableSubTotal"] = 0;
                            row["ReturnedItemTotalTax"] = 0;
                            row["ReturnedItemTotal"] = 0;
                            m_DataTablePurchaseOrderReturnedItems.AcceptChanges();
                            GridPurchaseOrderItems.RefreshCurrentPage(false);
                            return;
                        }
                    }
                }

                // Line amounts are per-unit values times the quantity. Example: quantity 2, price
                // 10, unit discount 1 and unit tax 0.5 give subtotal 20, discount 2, taxable 18,
                // tax 1 and total 19.
                ordrItem.ReturnedItemSubTotal = ordrItem.ReturnedQuantity * ordrItem.PricePerUnit;
                ordrItem.ReturnedItemTotalDiscount = ordrItem.ReturnedQuantity * ordrItem.PriceDiscountAmount;
                ordrItem.ReturnedItemTaxableSubTotal = (ordrItem.ReturnedItemSubTotal - ordrItem.ReturnedItemTotalDiscount);
                ordrItem.ReturnedItemTotalTax = ordrItem.ReturnedQuantity * ordrItem.PriceTaxAmount;
                ordrItem.ReturnedItemTotal = ordrItem.ReturnedItemTaxableSubTotal + ordrItem.ReturnedItemTotalTax;

                // Written back so the grid shows the recomputed line amounts after the refresh
                // below.
                row["ReturnedItemSubTotal"] = ordrItem.ReturnedItemSubTotal;
                row["ReturnedItemTotalDiscount"] = ordrItem.ReturnedItemTotalDiscount;
                row["ReturnedItemTaxableSubTotal"] = ordrItem.ReturnedItemTaxableSubTotal;
                row["ReturnedItemTotalTax"] = ordrItem.ReturnedItemTotalTax;
                row["ReturnedItemTotal"] = ordrItem.ReturnedItemTotal;

                // Only rows that passed every check reach this point and add into the header.
                m_PurchaseOrderReturned.ItemsSubTotal += ordrItem.ReturnedItemSubTotal;
                m_PurchaseOrderReturned.ItemsDiscountAmount += ordrItem.ReturnedItemTotalDiscount;
                m_PurchaseOrderReturned.ItemsTaxableSubTotal += ordrItem.ReturnedItemTaxableSubTotal;
                m_PurchaseOrderReturned.ItemsTaxAmount += ordrItem.ReturnedItemTotalTax;
                m_PurchaseOrderReturned.ItemsTotal += ordrItem.ReturnedItemTotal;
            }

            // Order-level discounts, tax and expenses are set to zero for a return, so the order
            // totals mirror the item totals.
            m_PurchaseOrderReturned.OrderSubTotal = m_PurchaseOrderReturned.ItemsSubTotal;
            m_PurchaseOrderReturned.OrderCustomerDiscountAmount = 0.0m;
            m_PurchaseOrderReturned.OrderDiscountAmount = 0.0m;
            m_PurchaseOrderReturned.OrderTaxableSubTotal = m_PurchaseOrderReturned.ItemsTaxableSubTotal;
            m_PurchaseOrderReturned.OrderTaxAmount = 0.0m;
            m_PurchaseOrderReturned.OrderExpensesAmount = 0.0m;
            m_PurchaseOrderReturned.OrderTotal = m_PurchaseOrderReturned.ItemsTotal;


            // With the order-level parts at zero, GrandTotal equals ItemsTotal. For the single
            // line above, 20 − 2 + 1 = 19.
            m_PurchaseOrderReturned.GrandSubTotal = m_PurchaseOrderReturned.ItemsSubTotal;
            m_PurchaseOrderReturned.GrandDiscountAmount = m_PurchaseOrderReturned.ItemsDiscountAmount + m_PurchaseOrderReturned.OrderCustomerDiscountAmount + m_PurchaseOrderReturned.OrderDiscountAmount;
            m_PurchaseOrderReturned.GrandTaxableSubTotal = m_PurchaseOrderReturned.GrandSubTotal - m_PurchaseOrderReturned.GrandDiscountAmount;
            m_PurchaseOrderReturned.GrandTaxAmount = m_PurchaseOrderReturned.ItemsTaxAmount + m_PurchaseOrderReturned.OrderTaxAmount;
            m_PurchaseOrderReturned.GrandExpensesAmount = m_PurchaseOrderReturned.OrderExpensesAmount;
            m_PurchaseOrderReturned.GrandTotal = m_PurchaseOrderReturned.GrandTaxableSubTotal + m_PurchaseOrderReturned.GrandTaxAmount;

            // Summary fields show the grand totals. Discount has no field of its own.
            fldSubTotal._Value = m_PurchaseOrderReturned.GrandSubTotal;
            fldTaxOrVAT._Value = m_PurchaseOrderReturned.GrandTaxAmount;
            fldGrandTotal._Value = m_PurchaseOrderReturned.GrandTotal;

            // Commits the edited quantity and the written amounts, so the table has no pending
            // changes.
            m_DataTablePurchaseOrderReturnedItems.AcceptChanges();
            GridPurchaseOrderItems.RefreshCurrentPage(false);
        }

        /// <summary>
        /// Completes the return: validates it, stamps it, collects payment if needed, gathers the
        /// lines and posts. Any early return leaves the dialog open.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            bool atleastOneItemHasReturnQuantity = false;
            // Stops at the first row with a positive quantity. An empty table leaves the flag
            // false.
            if (m_DataTablePurchaseOrderReturnedItems.Rows.Count > 0)
            {
                foreach (DataRow row in m_DataTablePurchaseOrderReturnedItems.Rows)
                {
                    VMPurchaseOrdersReturnedItems ordrItem = CValueIjector.InjectFrom<VMPurchaseOrdersReturnedItems>(new VMPurchaseOrdersReturnedItems(), row);
                    if (ordrItem.ReturnedQuantity > 0)
                    {
                        atleastOneItemHasReturnQuantity = true;
                        break;
                    }
                }
            }
            if (!atleastOneItemHasReturnQuantity)
            {
                Msg.Err(CLocale.GetTextByName("ERR_RETURN_QUANTITY_NOT_PROVIDED", "Return quanity of items has not been provided."), null);
                return;
            }

            // A total of zero or less needs a Yes to continue. Any other answer aborts without
            // posting.
            if (m_PurchaseOrderReturned.GrandTotal <= 0)
            {
                if (Msg.Question(CLocale.GetTextByName("ERR_RETURN_AMOUNT_ZERO", "Return amount is 0. Are you sure you want to continue?"), null, this) != DialogResult.Yes)
                {
                    return;
                }
            }

            // One timestamp is used for both the created and completed times.
            DateTime currentDateTime = CDT.GetCurrentDateTime();
            m_PurchaseOrderReturned.Comments = fldComments._Value;
            m_PurchaseOrderReturned.CreatedOnDateTime = currentDateTime;
            m_PurchaseOrderReturned.CompletedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PurchaseOrderReturned.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            m_PurchaseOrderReturned.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            m_PurchaseOrderReturned.CompletedOnDateTime = currentDateTime;
            m_PurchaseOrderReturned.CompletedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PurchaseOrderReturned.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            m_PurchaseOrderReturned.CompletedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            // Office, sale desk and day session come from the current user and runtime settings at
            // the moment of completion.
            m_PurchaseOrderReturned.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PurchaseOrderReturned.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            m_PurchaseOrderReturned.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

            // Payment is collected only for a positive total. The dialog is prefilled with the
            // supplier and the full amount as both due and settled.
            if (m_PurchaseOrderReturned.GrandTotal > 0.0m)
            {
                using (PaymentReceiptDialog frm = new PaymentReceiptDialog())
                {
                    frm.PaymentReceiptMode = enPaymentReceiptMode.PaymentToOrReceiptFromDialog;
                    frm.PaymentInfo.PaidToOrReceiptFromId = fldSupplier._ValueId as string;
                    frm.PaymentInfo.PaidToOrReceiptFromName = fldSupplier._Value;
                    frm.PaymentInfo.DueAmount = m_PurchaseOrderReturned.GrandTotal;
                    frm.PaymentInfo.SettledAmount = m_PurchaseOrderReturned.GrandTotal;
                    frm.PaymentInfo.PaymentMode = 1;

                    // Cancelling the payment aborts the whole completion, and nothing is posted.
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // The settled amount from the dialog, which the user may have changed, becomes
                    // PaidAmount.
                    m_PurchaseOrderReturned.PaymentInfo = frm.PaymentInfo;
                    m_PurchaseOrderReturned.PaidAmount = frm.PaymentInfo.SettledAmount;
                }
            }

            // Cleared first, so pressing Complete again after a failed post does not add the lines
            // twice.
            m_PurchaseOrderReturned.OrderReturnedItems.Clear();
            if (m_DataTablePurchaseOrderReturnedItems.Rows.Count > 0)
            {
                foreach (DataRow row in m_DataTablePurchaseOrderReturnedItems.Rows)
                {
                    VMPurchaseOrdersReturnedItems ordrItem = CValueIjector.InjectFrom<VMPurchaseOrdersReturnedItems>(new VMPurchaseOrdersReturnedItems(), row);
                    if (ordrItem.ReturnedQuantity > 0)
                    {
                        // Re-keys the line. The original order id goes to PurchaseOrderIdFKFK, the
                        // original line PK moves to PurchaseOrderItemIdFK before a new Guid
                        // replaces it, and PurchaseOrderIdFK points at this return's own id.
                        ordrItem.PurchaseOrderIdFKFK = m_PurchaseOrderReturned.PurchaseOrderIdFK;
                        ordrItem.PurchaseOrderItemIdFK = ordrItem.PurchaseOrderItemIdPK;
                        ordrItem.PurchaseOrderItemIdPK = Guid.NewGuid().ToString();
                        ordrItem.PurchaseOrderIdFK = m_PurchaseOrderReturned.PurchaseOrderIdPK;
                        m_PurchaseOrderReturned.OrderReturnedItems.Add(ordrItem);
                    }
                }
            }

            // A second guard after filtering the rows for a positive quantity.
            if (m_PurchaseOrderReturned.OrderReturnedItems.Count == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_RETURN_QUANTITY_NOT_PROVIDED", "Return quanity of items has not been provided."), null);
                return;
            }

            // Setting DialogResult on success closes the modal form, and the caller reads OK.
            enReturnCode retVal = CClientContext.Current.LinkedPOS.PostPurchaseOrderReturn(m_PurchaseOrderReturned);

            if (retVal == enReturnCode.Success)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Looks up error text by language and return code. If the map gives only the
                // generic text, the localized text keyed by the code name is shown without a
                // fallback. Otherwise the mapped text serves as the fallback.
                string errStr = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retVal];

                if (string.Compare(errStr, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(retVal.ToString()), null);
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(retVal.ToString(), errStr), null);
                }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the dialog without posting. Anything built so far is discarded with the form.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// Disposes the designer container that owns the table layout panels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a six-row table: heading, order number and supplier, items grid, summary
        /// totals, comments and buttons. Only the ReturnedQuantity column is editable. The cell
        /// edit, button, Load and FormClosing handlers are wired here, but the grid load handler is
        /// attached later in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnComplete = new ElteRio.Windows.ButtonEx();
            this.tblOrderInfo = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.fldSaleOrderNumber = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.fldSupplier = new ElteRio.Windows.BrowseField();
            this.pnlItems = new ElteRio.Windows.PanelEx();
            this.GridPurchaseOrderItems = new ElteRio.Windows.GridViewSimple();
            this.pnlSummary = new ElteRio.Windows.PanelEx();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldGrandTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotal = new ElteRio.Windows.PanelEx();
            this.fldSubTotal = new ElteRio.Windows.NumericField();
            this.pnlExpenses = new ElteRio.Windows.PanelEx();
            this.fldTaxOrVAT = new ElteRio.Windows.NumericField();
            this.pnlComment = new ElteRio.Windows.PanelEx();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblOrderInfo.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlExpenses.SuspendLayout();
            this.pnlComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 5);
            this.tblMain.Controls.Add(this.tblOrderInfo, 0, 1);
            this.tblMain.Controls.Add(this.pnlItems, 0, 2);
            this.tblMain.Controls.Add(this.pnlSummary, 0, 3);
            this.tblMain.Controls.Add(this.pnlComment, 0, 4);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 6;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(898, 575);
            this.tblMain.TabIndex = 2;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Controls.Add(this.btnComplete, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(898, 40);
            this.tblButtons.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnClose.Location = new System.Drawing.Point(451, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(146, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.BackColor = System.Drawing.Color.Transparent;
            this.btnComplete.DisplayText = "";
            this.btnComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnComplete.Location = new System.Drawing.Point(301, 2);
            this.btnComplete.Margin = new System.Windows.Forms.Padding(2);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(146, 36);
            this.btnComplete.TabIndex = 0;
            this.btnComplete.Text = "COMPLETE";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // tblOrderInfo
            // 
            this.tblOrderInfo.ColumnCount = 2;
            this.tblOrderInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOrderInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOrderInfo.Controls.Add(this.pnlLeft, 0, 0);
            this.tblOrderInfo.Controls.Add(this.pnlRight, 1, 0);
            this.tblOrderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOrderInfo.Location = new System.Drawing.Point(0, 30);
            this.tblOrderInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tblOrderInfo.Name = "tblOrderInfo";
            this.tblOrderInfo.RowCount = 1;
            this.tblOrderInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOrderInfo.Size = new System.Drawing.Size(898, 60);
            this.tblOrderInfo.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldSaleOrderNumber);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(2, 2);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(445, 56);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldSaleOrderNumber
            // 
            this.fldSaleOrderNumber._AllowedCahracters = "";
            this.fldSaleOrderNumber._BorderBottom = false;
            this.fldSaleOrderNumber._LabelText = "PURCHASE_ORDER_NUMBER";
            this.fldSaleOrderNumber._Mandatory = true;
            this.fldSaleOrderNumber._NotAllowedCahracters = "";
            this.fldSaleOrderNumber._ReadOnly = true;
            this.fldSaleOrderNumber._Value = "";
            this.fldSaleOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSaleOrderNumber._ValueMaxLength = 100;
            this.fldSaleOrderNumber._ValueMinLength = 1;
            this.fldSaleOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSaleOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSaleOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSaleOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldSaleOrderNumber.IsInputTranslateable = true;
            this.fldSaleOrderNumber.Location = new System.Drawing.Point(6, 6);
            this.fldSaleOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldSaleOrderNumber.Name = "fldSaleOrderNumber";
            this.fldSaleOrderNumber.Size = new System.Drawing.Size(433, 40);
            this.fldSaleOrderNumber.TabIndex = 0;
            this.fldSaleOrderNumber.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.fldSupplier);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(451, 2);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(2);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(445, 56);
            this.pnlRight.TabIndex = 1;
            // 
            // fldSupplier
            // 
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = true;
            this.fldSupplier._ReadOnly = true;
            this.fldSupplier._Value = "";
            this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSupplier._ValueId = null;
            this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldSupplier.Location = new System.Drawing.Point(6, 6);
            this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new System.Drawing.Size(433, 40);
            this.fldSupplier.TabIndex = 0;
            this.fldSupplier.TabStop = false;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.GridPurchaseOrderItems);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(2, 92);
            this.pnlItems.Margin = new System.Windows.Forms.Padding(2);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(894, 286);
            this.pnlItems.TabIndex = 1;
            // 
            // GridPurchaseOrderItems
            // 
            this.GridPurchaseOrderItems._ActiveRow = null;
            this.GridPurchaseOrderItems._AllowColumnGrouping = false;
            this.GridPurchaseOrderItems._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SerialNumber", DisplayFormat = "", DisplayName = "COL_SER_NO", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 50, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemCode", DisplayFormat = "", DisplayName = "COL_CODE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SKU", DisplayFormat = "", DisplayName = "COL_SKU", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemName", DisplayFormat = "", DisplayName = "COL_NAME", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemDescription", DisplayFormat = "", DisplayName = "COL_DESCRIPTION", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemColor", DisplayFormat = "", DisplayName = "COL_COLOR", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemSize", DisplayFormat = "", DisplayName = "COL_SIZE", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "UnitOfMeasureName", DisplayFormat = "", DisplayName = "COL_UOM", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _DecimalPlaces = 2, _Increment = 0.05M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "PricePerUnit", DisplayFormat = "0.00", DisplayName = "COL_PRICE", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = true, Width = 75, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _DecimalPlaces = 2, _Increment = 0.05M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "PriceTaxAmount", DisplayFormat = "0.00", DisplayName = "COL_UNIT_TAX", DisplayOrder = 9, Expression = "", ReadOnly = true, Visible = true, Width = 80, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _DecimalPlaces = 2, _Increment = 0.05M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "PriceNetPerUnit", DisplayFormat = "0.00", DisplayName = "COL_UNIT_NET_PRICE", DisplayOrder = 10, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "PurchasedQuantity", DisplayFormat = "0", DisplayName = "COL_RECEIVED", DisplayOrder = 11, Expression = "", ReadOnly = true, Visible = true, Width = 80, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "ReturnedQuantity", DisplayFormat = "0", DisplayName = "COL_RETURN", DisplayOrder = 12, Expression = "", ReadOnly = false, Visible = true, Width = 80, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _DecimalPlaces = 2, _Increment = 0.05M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "ReturnedItemSubTotal", DisplayFormat = "0.00", DisplayName = "COL_SUB_TOTAL", DisplayOrder = 13, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _DecimalPlaces = 2, _Increment = 0.05M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "ReturnedItemTotalTax", DisplayFormat = "0.00", DisplayName = "COL_TAX_VAT", DisplayOrder = 14, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _DecimalPlaces = 2, _Increment = 0.05M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "ReturnedItemTotal", DisplayFormat = "0.00", DisplayName = "COL_ITEM_TOTAL", DisplayOrder = 15, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "CategoryName", DisplayFormat = "", DisplayName = "COL_CATEGORY", DisplayOrder = 16, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SubCategoryName", DisplayFormat = "", DisplayName = "COL_SUBCATEGORY", DisplayOrder = 17, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "BrandName", DisplayFormat = "", DisplayName = "COL_BRAND", DisplayOrder = 18, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ManufacturerName", DisplayFormat = "", DisplayName = "COL_MANUFACTURER", DisplayOrder = 19, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ForGenderGroup", DisplayFormat = "", DisplayName = "COL_FOR_GNDR_GP", DisplayOrder = 20, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ForAgeGroup", DisplayFormat = "", DisplayName = "COL_FOR_AGE_GP", DisplayOrder = 21, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ForSeason", DisplayFormat = "", DisplayName = "COL_FOR_SEASON", DisplayOrder = 22, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemFormula", DisplayFormat = "", DisplayName = "COL_FORMULA", DisplayOrder = 23, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemIngredients", DisplayFormat = "", DisplayName = "COL_INGREDIENTS", DisplayOrder = 24, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "QualityGroup", DisplayFormat = "", DisplayName = "COL_QUALITY_GP", DisplayOrder = 25, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemRack", DisplayFormat = "", DisplayName = "COL_RACK", DisplayOrder = 26, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SerialNumber1", DisplayFormat = "", DisplayName = "COL_SER_NO1", DisplayOrder = 27, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SerialNumber2", DisplayFormat = "", DisplayName = "COL_SER_NO2", DisplayOrder = 28, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SerialNumber3", DisplayFormat = "", DisplayName = "COL_SER_NO3", DisplayOrder = 29, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property1", DisplayFormat = "", DisplayName = "COL_PROPERTY1", DisplayOrder = 30, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property2", DisplayFormat = "", DisplayName = "COL_PROPERTY2", DisplayOrder = 31, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property3", DisplayFormat = "", DisplayName = "COL_PROPERTY3", DisplayOrder = 32, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property4", DisplayFormat = "", DisplayName = "COL_PROPERTY4", DisplayOrder = 33, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property5", DisplayFormat = "", DisplayName = "COL_PROPERTY5", DisplayOrder = 34, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = 2147483647M, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property6", DisplayFormat = "", DisplayName = "COL_PROPERTY6", DisplayOrder = 35, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed }};
            this.GridPurchaseOrderItems._SelectedFilter = null;
            this.GridPurchaseOrderItems._SettingsFileName = "PurchaseOrderReturnDialog";
            this.GridPurchaseOrderItems._ShowColumnsButton = true;
            this.GridPurchaseOrderItems._ShowDefaultImageButton = false;
            this.GridPurchaseOrderItems._ShowDeleteButton = false;
            this.GridPurchaseOrderItems._ShowEditButton = false;
            this.GridPurchaseOrderItems._ShowFilterControls = false;
            this.GridPurchaseOrderItems._ShowHeading = false;
            this.GridPurchaseOrderItems._ShowNewButton = false;
            this.GridPurchaseOrderItems._ShowOkButton = false;
            this.GridPurchaseOrderItems._ShowPagingbar = false;
            this.GridPurchaseOrderItems._ShowRefreshButton = false;
            this.GridPurchaseOrderItems._ShowViewButton = false;
            this.GridPurchaseOrderItems._StatusText = "Status";
            this.GridPurchaseOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPurchaseOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPurchaseOrderItems.IsActiveAcontrol = false;
            this.GridPurchaseOrderItems.Location = new System.Drawing.Point(6, 6);
            this.GridPurchaseOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridPurchaseOrderItems.MinimumSize = new System.Drawing.Size(200, 186);
            this.GridPurchaseOrderItems.Name = "GridPurchaseOrderItems";
            this.GridPurchaseOrderItems.Size = new System.Drawing.Size(882, 274);
            this.GridPurchaseOrderItems.TabIndex = 1;
            this.GridPurchaseOrderItems._OnCellValueChangeCompleted += new ElteRio.Windows.CellValueChangeCompleted(this.GridPurchaseOrderItems__OnCellValueChangeCompleted);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.tblSummary);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSummary.Location = new System.Drawing.Point(3, 383);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Padding = new System.Windows.Forms.Padding(0);
            this.pnlSummary.Size = new System.Drawing.Size(892, 69);
            this.pnlSummary.TabIndex = 2;
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 4;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSummary.Controls.Add(this.pnlTotal, 3, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotal, 1, 0);
            this.tblSummary.Controls.Add(this.pnlExpenses, 2, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(3, 3);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(886, 63);
            this.tblSummary.TabIndex = 2;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldGrandTotal);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(665, 2);
            this.pnlTotal.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(219, 59);
            this.pnlTotal.TabIndex = 0;
            // 
            // fldGrandTotal
            // 
            this.fldGrandTotal._DecimalPlaces = 2;
            this.fldGrandTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldGrandTotal._LabelText = "GRAND_TOTAL";
            this.fldGrandTotal._Mandatory = false;
            this.fldGrandTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldGrandTotal._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldGrandTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldGrandTotal._ReadOnly = true;
            this.fldGrandTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldGrandTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldGrandTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrandTotal.Location = new System.Drawing.Point(6, 6);
            this.fldGrandTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldGrandTotal.Name = "fldGrandTotal";
            this.fldGrandTotal.Size = new System.Drawing.Size(207, 48);
            this.fldGrandTotal.TabIndex = 2;
            this.fldGrandTotal.TabStop = false;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.fldSubTotal);
            this.pnlSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubTotal.Location = new System.Drawing.Point(223, 2);
            this.pnlSubTotal.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new System.Drawing.Size(217, 59);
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
            this.fldSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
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
            this.fldSubTotal.Size = new System.Drawing.Size(205, 44);
            this.fldSubTotal.TabIndex = 0;
            this.fldSubTotal.TabStop = false;
            // 
            // pnlExpenses
            // 
            this.pnlExpenses.Controls.Add(this.fldTaxOrVAT);
            this.pnlExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpenses.Location = new System.Drawing.Point(444, 2);
            this.pnlExpenses.Margin = new System.Windows.Forms.Padding(2);
            this.pnlExpenses.Name = "pnlExpenses";
            this.pnlExpenses.Size = new System.Drawing.Size(217, 59);
            this.pnlExpenses.TabIndex = 2;
            // 
            // fldTaxOrVAT
            // 
            this.fldTaxOrVAT._DecimalPlaces = 2;
            this.fldTaxOrVAT._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTaxOrVAT._LabelText = "TAX_VAT";
            this.fldTaxOrVAT._Mandatory = false;
            this.fldTaxOrVAT._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTaxOrVAT._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldTaxOrVAT._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldTaxOrVAT._ReadOnly = true;
            this.fldTaxOrVAT._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxOrVAT._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxOrVAT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxOrVAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxOrVAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTaxOrVAT.Location = new System.Drawing.Point(6, 6);
            this.fldTaxOrVAT.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxOrVAT.Name = "fldTaxOrVAT";
            this.fldTaxOrVAT.Size = new System.Drawing.Size(205, 44);
            this.fldTaxOrVAT.TabIndex = 1;
            this.fldTaxOrVAT.TabStop = false;
            // 
            // pnlComment
            // 
            this.pnlComment.Controls.Add(this.fldComments);
            this.pnlComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComment.Location = new System.Drawing.Point(3, 458);
            this.pnlComment.Name = "pnlComment";
            this.pnlComment.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlComment.Size = new System.Drawing.Size(892, 74);
            this.pnlComment.TabIndex = 3;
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
            this.fldComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldComments.Location = new System.Drawing.Point(6, 4);
            this.fldComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(880, 60);
            this.fldComments.TabIndex = 0;
            this.fldComments.TextAfterChange = "";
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
            this.lblHeading.Size = new System.Drawing.Size(898, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "PURCHASE_RETURN";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PurchaseOrderReturnDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimizeBox = false;
            this.Name = "PurchaseOrderReturnDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PURCHASE_RETURN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PurchaseOrderReturnDialog_FormClosing);
            this.Load += new System.EventHandler(this.PurchaseOrderReturnDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.tblOrderInfo.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlExpenses.ResumeLayout(false);
            this.pnlComment.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
