/*
 * Shows one linked-POS order, fetched by OrderGlobalUniqueId when the form loads, and lets the
 * user save changes to it or accept it into stock. Load fills the header fields, totals and
 * comment from the fetched order. It also builds the item table, adding images, which the item
 * grid pulls through its load event. SaveOrder merges grid rows and the order's own comment into
 * m_Order and sends it online. The accept button appears only when the order's decision id is 3.
 * Accepting re-fetches the order, takes payment through PaymentReceiptDialog, builds a purchase
 * order from it and sends both. OrderGlobalUniqueId must be set before the form is shown.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Customer Order Modify UI
    /// </summary>
    public class AcceptApproveMyOrderDialog : ThemedForm
    {

        /// <summary>
        /// Starts empty, so Load fetches nothing until a caller assigns a non-blank id through
        /// OrderGlobalUniqueId.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_OrderGlobalUniqueId = "";
        /// <summary>
        /// Set by GetMyOrder through a ref argument in Load, edited in place by SaveOrder, and
        /// replaced by GetCustomerOrder when accepting.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMOrders m_Order;
        public VMOrders Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        /// <summary>
        /// Built only on the accept path after payment succeeds, so it stays null after Load or
        /// Save alone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMPurchaseOrders m_PurchaseOrder;
        public VMPurchaseOrders PurchaseOrder
        {
            get { return m_PurchaseOrder; }
            set { m_PurchaseOrder = value; }
        }

        /// <summary>
        /// Used by Load to fetch the order and by the comments grid to fetch its comments, so it
        /// must hold the id before the form loads.
        /// </summary>
        public string OrderGlobalUniqueId
        {
            get
            {
                return m_OrderGlobalUniqueId;
            }
            set
            {
                m_OrderGlobalUniqueId = value;
            }
        }

        /// <summary>
        /// Created in Load from m_Order.OrderItems and handed as-is to the item grid, so it stays
        /// null if no order was found.
        /// </summary>
        private DataTable m_DataTableOrderItems;

        public AcceptApproveMyOrderDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Fills every display field from the fetched order, then decides whether the accept button
        /// is shown; when the id is blank or no order comes back, the fields keep their designer
        /// defaults.
        /// </summary>
        private void AcceptApproveMyOrderDialog_Load(object sender, EventArgs e)
        {
            // Returning early in the designer keeps the client context and localisation calls from
            // running at design time.
            if (DesignMode)
            {
                return;
            }

            Text = CLocale.GetTextByName(Text, "Received Delivery");
            lblHeading.Text = CLocale.GetTextByName(lblHeading.Text, "Received Delivery");

            tabPageOrderItems.Text = CLocale.GetTextByName(tabPageOrderItems.Text);
            tabPageComments.Text = CLocale.GetTextByName(tabPageComments.Text);
            // Hidden first, so every early return leaves accept unavailable; it becomes visible
            // only after a successful load with OrderDecisionId equal to 3.
            btnAcceptApprove.Visible = false;

            if (!string.IsNullOrWhiteSpace(OrderGlobalUniqueId))
            {
                // GetMyOrder writes into m_Order through ref; a null result skips all filling
                // below.
                CClientContext.Current.LinkedPOS.GetMyOrder(OrderGlobalUniqueId, ref m_Order);
                if (m_Order != null)
                {
                    fldPurchaseOrderNumber._Value = m_Order.OrderNumber;
                    fldReferenceNumber._Value = m_Order.ReferenceNumber;
                    fldSupplier._Value = m_Order.OrderForBusinessName;

                    fldDeliveryOrderNumber._Value = m_Order.DeliveryOrderNumber;

                    // Expenses/Price modifiers
                    fldSubTotal._Value = m_Order.GrandSubTotal;
                    fldDiscount._Value = m_Order.GrandDiscountAmount;
                    fldTaxableSubTotal._Value = m_Order.GrandTaxableSubTotal;
                    fldTaxOrVat._Value = m_Order.GrandTaxAmount;
                    fldTotal._Value = m_Order.GrandTotal;

                    GridDeliveredItems._StatusText = m_Order.OrderStatus;

                    fldDeliveryOrderNumber._Value = m_Order.DeliveryOrderNumber;


                    // Expenses/Price modifiers
                    fldSubTotal._Value = m_Order.GrandSubTotal;
                    fldDiscount._Value = m_Order.GrandDiscountAmount;
                    fldTotal._Value = m_Order.GrandTotal;

                    GridDeliveredItems._StatusText = m_Order.OrderStatus;

                    // The null-conditional makes a null list compare as false, so a null and an
                    // empty comment list are both skipped.
                    if (m_Order.OrderComments?.Count > 0)
                    {
                        // The order's own comment is the first one whose owner id equals the order
                        // id, ignoring case. Only that comment is edited in fldComments; the
                        // comments grid shows the rest.
                        var comment = m_Order.OrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                        if (comment != null)
                        {
                            fldComments._Value = comment.CommentsText;
                        }
                    }

                    // order items
                    m_DataTableOrderItems = m_Order.OrderItems.ToDataTable(true);
                    // Adds the image column when ToDataTable did not produce one, so the loop
                    // below can store bytes per row.
                    if (!m_DataTableOrderItems.Columns.Contains("DefaultImage"))
                    {
                        m_DataTableOrderItems.Columns.Add("DefaultImage", typeof(byte[]));
                    }
                    foreach (DataRow dr in m_DataTableOrderItems.Rows)
                    {
                        // Maps the row back to VMOrderItems only to read ItemId for the image
                        // lookup.
                        var oi = new VMOrderItems().InjectFrom<VMOrderItems>(dr);
                        VMItemImages _ItemImage = null;
                        CClientContext.Current.LinkedPOS.GetImage(oi.ItemId, ref _ItemImage);
                        // Images of four bytes or fewer are not stored, so such rows keep DBNull
                        // in DefaultImage; for example, a 3-byte array is skipped.
                        if (_ItemImage != null && _ItemImage.ItemImage.Length > 4)
                        {
                            dr["DefaultImage"] = _ItemImage.ItemImage;
                        }
                    }
                    // Accepting changes marks the image writes as original data, so the rows do
                    // not count as modified.
                    m_DataTableOrderItems.AcceptChanges();
                    // The grid gets its rows from DGVDeliveredItems__OnGridViewLoad, so
                    // m_DataTableOrderItems must be fully built before this refresh.
                    GridDeliveredItems.RefreshCurrentPage(false);
                    btnAcceptApprove.Visible = m_Order.OrderDecisionId == 3;
                }
            }
        }

        /// <summary>
        /// Ignores includeImages and hands over the shared table instance, so the grid and Load see
        /// the same rows.
        /// </summary>
        private void DGVDeliveredItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            dataSource = m_DataTableOrderItems;
        }

        /// <summary>
        /// Validates the three read-only header fields and stamps the order as modified. It then
        /// merges grid rows and the comment into m_Order and sends it online. Each failed check
        /// shows a message and returns before anything changes.
        /// </summary>
        private void SaveOrder()
        {
            // These fields are read-only and filled in Load, so an empty value means the fetched
            // order lacked that data.
            if (string.IsNullOrWhiteSpace(fldPurchaseOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldPurchaseOrderNumber._LabelDisplayText), null);
                fldPurchaseOrderNumber.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(fldSupplier._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText), null);
                return;
            }
            if (string.IsNullOrWhiteSpace(fldDeliveryOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldDeliveryOrderNumber._LabelDisplayText), null);
                fldDeliveryOrderNumber.Focus();
                return;
            }

            // Ticks and DateTime come from one reading, so both modified-time fields agree.
            var currentDateTime = LinkedPOS.Common.CDT.GetCurrentDateTime();
            m_Order.Action = enAction.Modify;
            m_Order.OrderModifiedOnCTime = currentDateTime.Ticks;
            m_Order.OrderModifiedOnDateTime = currentDateTime;

            // Grid rows are matched to order items by OrderItemGlobalUniqueId, ignoring case:
            // "AB12" matches "ab12". An unmatched row is appended as Add with this order's id,
            // while a matched item takes only ItemId and the accepted and rejected fields.
            var dtOrderItems = GridDeliveredItems.ToDataTable();
            if (dtOrderItems?.Rows.Count > 0)
            {
                foreach (DataRow drItem in dtOrderItems.Rows)
                {
                    var _OrderItem = new VMOrderItems().InjectFrom<VMOrderItems>(drItem);
                    var existingItem = m_Order.OrderItems.FirstOrDefault(itm => string.Compare(itm.OrderItemGlobalUniqueId, _OrderItem.OrderItemGlobalUniqueId, true) == 0);
                    if (existingItem == null)
                    {
                        _OrderItem.Action = enAction.Add;
                        _OrderItem.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                        m_Order.OrderItems.Add(_OrderItem);
                    }
                    else
                    {
                        // Data entered by user
                        existingItem.Action = enAction.Modify;
                        existingItem.ItemId = _OrderItem.ItemId;
                        existingItem.AcceptedQuantity = _OrderItem.AcceptedQuantity;
                        existingItem.AcceptedTotal = _OrderItem.AcceptedTotal;
                        existingItem.RejectedQuantity = _OrderItem.RejectedQuantity;
                        existingItem.RejectedTotal = _OrderItem.RejectedTotal;
                        existingItem.RejectionReason = _OrderItem.RejectionReason;
                    }
                }
            }

            // save comments
            if (m_Order.OrderComments?.Count > 0)
            {
                // Own-comment rule: an existing comment with blank text is marked Delete, and an
                // existing one with text is marked Modify with the new text. With no existing
                // comment, non-blank text adds a new comment and blank text adds nothing.
                var comment = m_Order.OrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (comment != null)
                {
                    if (string.IsNullOrWhiteSpace(fldComments._Value))
                    {
                        comment.Action = enAction.Delete;
                    }
                    else
                    {
                        comment.Action = enAction.Modify;
                        comment.CommentsText = fldComments._Value;
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(fldComments._Value))
                    {
                        var newComment = new VMOrderComments();
                        newComment.Action = enAction.Add;
                        // A fresh GUID identifies the comment. Its owner id is the order id, so
                        // the next Load and the comments grid treat it as the order's own comment.
                        newComment.CommentGlobalUniqueId = Guid.NewGuid().ToString();
                        newComment.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                        newComment.CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                        newComment.CommentByLanguageISO = m_Order.OrderByLanguageISO;
                        newComment.CommentByLicenseId = m_Order.OrderByLicenseId;
                        newComment.CommentByBusinessName = m_Order.OrderByBusinessName;
                        newComment.CommentByUserId = m_Order.OrderByUserId;
                        newComment.CommentByUserName = m_Order.OrderByUserName;
                        newComment.CommentsText = fldComments._Value;
                        // The creation time is copied from the order's creation time rather than
                        // the current time.
                        newComment.CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime;
                        m_Order.OrderComments.Add(newComment);
                    }
                }
            }
            else
            {
                // Same add path as above, taken when the order has no comments at all.
                if (!string.IsNullOrWhiteSpace(fldComments._Value))
                {
                    var newComment = new VMOrderComments();
                    newComment.Action = enAction.Add;
                    newComment.CommentGlobalUniqueId = Guid.NewGuid().ToString();
                    newComment.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                    newComment.CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                    newComment.CommentByLanguageISO = m_Order.OrderByLanguageISO;
                    newComment.CommentByLicenseId = m_Order.OrderByLicenseId;
                    newComment.CommentByBusinessName = m_Order.OrderByBusinessName;
                    newComment.CommentByUserId = m_Order.OrderByUserId;
                    newComment.CommentByUserName = m_Order.OrderByUserName;
                    newComment.CommentsText = fldComments._Value;
                    newComment.CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime;
                    m_Order.OrderComments.Add(newComment);
                }
            }

            // Only Success sets DialogResult to OK, which closes the modal form; any other return
            // code leaves the dialog open with no message.
            var result = CClientContext.Current.LinkedPOS.SaveCustomerOrderOnline(m_Order);
            if (result == enReturnCode.Success)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Fetches comments fresh on every grid load rather than using m_Order. It removes the
        /// order's own comment, which is edited in fldComments instead. When nothing comes back,
        /// dataSource is left untouched.
        /// </summary>
        private void DGVComments__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            List<VMOrderComments> lstOrderComments = null;
            CClientContext.Current.LinkedPOS.GetOrderComments(OrderGlobalUniqueId, ref lstOrderComments);
            if (lstOrderComments?.Count > 0)
            {
                var OrderComment = lstOrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (OrderComment != null)
                {
                    // Remove drops only the first match; any further comment whose owner equals
                    // the order id still appears in the grid.
                    lstOrderComments.Remove(OrderComment);
                }
                dataSource = lstOrderComments.ToDataTable(true);
            }
        }

        /// <summary>
        /// Runs the accept sequence in this order: confirm, re-fetch, copy totals and session ids,
        /// take payment, update the comment, then build and send the purchase order. Cancelling at
        /// confirmation or payment returns before anything is sent.
        /// </summary>
        private void btnAcceptApprove_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes aborts with no change.
            if (DialogResult.Yes != Msg.Question(CLocale.GetTextByName("QSTN_ACCEPT_APPROVE_ORDER", "This action will update your inventory and accounts. Do you want to continue?"), Properties.Resources.update_48x48, null))
            {
                return;
            }

            var processed = false;
            // Replaces m_Order with a freshly fetched copy; if the fetch fails, an error is shown
            // and nothing else runs.
            if (CClientContext.Current.LinkedPOS.GetCustomerOrder(m_Order.OrderGlobalUniqueId, ref m_Order) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ORDER_PROCESSING_FAILED", "Failed to process order. Please try again."), null);
                return;
            }

            // Totals come from the read-only summary fields, which hold the values shown by Load.
            m_Order.GrandSubTotal = fldSubTotal._Value;
            m_Order.GrandDiscountAmount = fldDiscount._Value;
            m_Order.GrandTaxableSubTotal = fldTaxableSubTotal._Value;
            m_Order.GrandTaxAmount = fldTaxOrVat._Value;
            m_Order.GrandTotal = fldTotal._Value;
            // Office, sale desk and day id come from the current session, not from the fetched
            // order.
            m_Order.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_Order.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            m_Order.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

            // Both due and settled amounts are preset to the displayed total. The dialog is
            // disposed when this block ends, so its results are copied out inside it.
            using (var paymentDialog = new PaymentReceiptDialog())
            {
                paymentDialog.PaymentReceiptMode = enPaymentReceiptMode.Receipt;
                paymentDialog.PaymentInfo.PaymentMode = m_Order.PaymentType;
                paymentDialog.PaymentInfo.PaidToOrReceiptFromId = m_Order.OrderByLicenseId;
                paymentDialog.PaymentInfo.PaidToOrReceiptFromName = m_Order.OrderByBusinessName;
                paymentDialog.PaymentInfo.DueAmount = fldTotal._Value;
                paymentDialog.PaymentInfo.SettledAmount = fldTotal._Value;
                if (paymentDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The payment mode chosen in the dialog overwrites the order's, and PaidAmount
                // comes from the dialog's paid or received amount.
                m_Order.PaymentType = paymentDialog.PaymentInfo.PaymentMode;
                m_Order.PaidAmount = paymentDialog.PaidOrReceivedAmount;
                m_Order.PaymentInfo = paymentDialog.PaymentInfo;
                processed = true;
            }

            // save comments
            if (m_Order.OrderComments?.Count > 0)
            {
                // Same own-comment rule as in SaveOrder, applied to the re-fetched order so the
                // comment travels with the accept request.
                var comment = m_Order.OrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (comment != null)
                {
                    if (string.IsNullOrWhiteSpace(fldComments._Value))
                    {
                        comment.Action = enAction.Delete;
                    }
                    else
                    {
                        comment.Action = enAction.Modify;
                        comment.CommentsText = fldComments._Value;
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(fldComments._Value))
                    {
                        var newComment = new VMOrderComments();
                        newComment.Action = enAction.Add;
                        newComment.CommentGlobalUniqueId = Guid.NewGuid().ToString();
                        newComment.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                        newComment.CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                        newComment.CommentByLanguageISO = m_Order.OrderByLanguageISO;
                        newComment.CommentByLicenseId = m_Order.OrderByLicenseId;
                        newComment.CommentByBusinessName = m_Order.OrderByBusinessName;
                        newComment.CommentByUserId = m_Order.OrderByUserId;
                        newComment.CommentByUserName = m_Order.OrderByUserName;
                        newComment.CommentsText = fldComments._Value;
                        newComment.CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime;
                        m_Order.OrderComments.Add(newComment);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(fldComments._Value))
                {
                    var newComment = new VMOrderComments();
                    newComment.Action = enAction.Add;
                    newComment.CommentGlobalUniqueId = Guid.NewGuid().ToString();
                    newComment.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                    newComment.CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                    newComment.CommentByLanguageISO = m_Order.OrderByLanguageISO;
                    newComment.CommentByLicenseId = m_Order.OrderByLicenseId;
                    newComment.CommentByBusinessName = m_Order.OrderByBusinessName;
                    newComment.CommentByUserId = m_Order.OrderByUserId;
                    newComment.CommentByUserName = m_Order.OrderByUserName;
                    newComment.CommentsText = fldComments._Value;
                    newComment.CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime;
                    m_Order.OrderComments.Add(newComment);
                }
            }

            if (processed)
            {
                // InjectFrom copies the order's matching properties, and the lines below then set
                // the fields whose names differ.
                m_PurchaseOrder = new VMPurchaseOrders().InjectFrom<VMPurchaseOrders>(m_Order) as VMPurchaseOrders;
                m_PurchaseOrder.Action = enAction.Add;
                // The order's global id is reused as both purchase order id and entry source id,
                // which links the two records.
                m_PurchaseOrder.PurchaseOrderIdPK = m_Order.OrderGlobalUniqueId;
                m_PurchaseOrder.PurchaseOrderNumber = m_Order.OrderNumber;
                m_PurchaseOrder.OrderTypeIdFK = 1;
                m_PurchaseOrder.EntrySourceTypeId = 1;
                m_PurchaseOrder.EntrySourceId = m_Order.OrderGlobalUniqueId;
                // The purchased-from fields are taken from the order's OrderFor side, the same
                // side shown as the supplier.
                m_PurchaseOrder.PurchasedFromLicenseId = m_Order.OrderForLicenseId;
                m_PurchaseOrder.PurchasedFromAccountIdFK = m_Order.OrderForAccountId;
                m_PurchaseOrder.PurchasedFromLanguageISO = m_Order.OrderForLanguageISO;
                m_PurchaseOrder.PaymentInfo = m_Order.PaymentInfo;
                m_PurchaseOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                m_PurchaseOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                m_PurchaseOrder.CompletedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                m_PurchaseOrder.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                m_PurchaseOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                // Emptied so the list holds only the items converted in the loop below.
                m_PurchaseOrder.OrderItems.Clear();

                // Each order item becomes one purchased item with its ids reused, and all received
                // stock is placed in the shop. For example, 12 delivered gives PurchasedQuantity
                // 12, StockInShop 12 and StockInStoreroom 0.
                foreach (VMOrderItems oi in m_Order.OrderItems)
                {

                    var poItem = new VMPurchaseOrderItemsPurchased().InjectFrom<VMPurchaseOrderItemsPurchased>(oi) as VMPurchaseOrderItemsPurchased;
                    poItem.Action = enAction.Add;
                    poItem.PurchaseOrderItemIdPK = oi.OrderItemGlobalUniqueId;
                    poItem.PurchaseOrderIdFK = oi.OrderGlobalUniqueId;
                    poItem.ItemIdFK = oi.ItemId;
                    poItem.PurchasedQuantity = oi.DeliveredReceivedQuantity;
                    poItem.StockInShop = oi.DeliveredReceivedQuantity;
                    poItem.StockInStoreroom = 0;
                    m_PurchaseOrder.OrderItems.Add(poItem);
                }
                // Sends the order and purchase order together; on failure an error is shown and
                // the dialog stays open.
                if (CClientContext.Current.LinkedPOS.SendAcceptedApprovedOnlineOrder(m_Order, m_PurchaseOrder) == enReturnCode.Success)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName("ERR_SAVED_ORDER_FAILED", "Failed to save order."), null);
                    return;
                }
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Save delegates to SaveOrder, which closes the dialog only when the online save succeeds.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveOrder();
        }

        /// <summary>
        /// Closes with Cancel without sending anything.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.TextBoxField fldPurchaseOrderNumber;
        private ElteRio.Windows.TextBoxField fldSupplier;
        private ElteRio.Windows.PanelEx pnlDetailsRight;
        private ElteRio.Windows.PanelEx pnlDetailsLeft;
        private System.Windows.Forms.TableLayoutPanel tblDetails;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.Spacer spacer2;
        private ElteRio.Windows.TextBoxField fldDeliveryOrderNumber;
        private ElteRio.Windows.Spacer spacer3;
        private ElteRio.Windows.TextBoxField fldReferenceNumber;
        private System.Windows.Forms.TableLayoutPanel tblSummary;
        private ElteRio.Windows.PanelEx pnlTotal;
        private ElteRio.Windows.NumericField fldTotal;
        private ElteRio.Windows.PanelEx pnlSubTotal;
        private ElteRio.Windows.PanelEx pnlExpenses;
        private ElteRio.Windows.NumericField fldSubTotal;
        private ElteRio.Windows.NumericField fldDiscount;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabPageOrderItems;
        private System.Windows.Forms.TableLayoutPanel tblMainDetails;
        private ElteRio.Windows.PanelEx pnlItems;
        /// <summary>
        /// Gets its rows through _OnGridViewLoad; SaveOrder reads them back with ToDataTable to
        /// merge into m_Order.OrderItems.
        /// </summary>
        private ElteRio.Windows.GridViewSimple GridDeliveredItems;
        private System.Windows.Forms.TabPage tabPageComments;
        private System.Windows.Forms.TableLayoutPanel tblMainComments;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.ButtonEx btnSave;
        /// <summary>
        /// Hidden here as well as in Load, so it shows only when Load enables it.
        /// </summary>
        private ElteRio.Windows.ButtonEx btnAcceptApprove;
        /// <summary>
        /// Lists every order comment except the order's own, which fldComments holds.
        /// </summary>
        private ElteRio.Windows.GridViewSimple DGVComments;
        /// <summary>
        /// The single editable field on this form; its text decides whether the own comment is
        /// added, modified or deleted on save and accept.
        /// </summary>
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.PanelEx pnlTaxableSubTotal;
        private ElteRio.Windows.NumericField fldTaxableSubTotal;
        private ElteRio.Windows.PanelEx pnlTaxOrVAT;
        private ElteRio.Windows.NumericField fldTaxOrVat;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes managed components only when called with disposing true; the base class
            // handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a five-row main table: heading 30, details 110, tabs filling the rest, summary
        /// 65 and buttons 40. It defines the item and comment grid columns, each bound to a data
        /// property by DataPropertyName. It also wires Load, the three button clicks and both grid
        /// load events. The DeliveredReceivedQuantity column is the quantity later copied into each
        /// purchased item.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn13 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn14 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn15 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblDetails = new ElteRio.Windows.TableLayoutPanelEx();
            this.pnlDetailsRight = new ElteRio.Windows.PanelEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.fldDeliveryOrderNumber = new ElteRio.Windows.TextBoxField();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.fldSupplier = new ElteRio.Windows.TextBoxField();
            this.pnlDetailsLeft = new ElteRio.Windows.PanelEx();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.fldPurchaseOrderNumber = new ElteRio.Windows.TextBoxField();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx();
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotal = new ElteRio.Windows.PanelEx();
            this.fldSubTotal = new ElteRio.Windows.NumericField();
            this.pnlExpenses = new ElteRio.Windows.PanelEx();
            this.fldDiscount = new ElteRio.Windows.NumericField();
            this.pnlTaxableSubTotal = new ElteRio.Windows.PanelEx();
            this.fldTaxableSubTotal = new ElteRio.Windows.NumericField();
            this.pnlTaxOrVAT = new ElteRio.Windows.PanelEx();
            this.fldTaxOrVat = new ElteRio.Windows.NumericField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnAcceptApprove = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabPageOrderItems = new System.Windows.Forms.TabPage();
            this.tblMainDetails = new ElteRio.Windows.TableLayoutPanelEx();
            this.pnlItems = new ElteRio.Windows.PanelEx();
            this.GridDeliveredItems = new ElteRio.Windows.GridViewSimple();
            this.tabPageComments = new System.Windows.Forms.TabPage();
            this.tblMainComments = new ElteRio.Windows.TableLayoutPanelEx();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.DGVComments = new ElteRio.Windows.GridViewSimple();
            this.tblMain.SuspendLayout();
            this.tblDetails.SuspendLayout();
            this.pnlDetailsRight.SuspendLayout();
            this.pnlDetailsLeft.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlExpenses.SuspendLayout();
            this.pnlTaxableSubTotal.SuspendLayout();
            this.pnlTaxOrVAT.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPageOrderItems.SuspendLayout();
            this.tblMainDetails.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.tabPageComments.SuspendLayout();
            this.tblMainComments.SuspendLayout();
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
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(798, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "RECEIVED_DELIVERY";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeading._ThemeEnabled = true;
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
            this.pnlDetailsRight.Controls.Add(this.spacer3);
            this.pnlDetailsRight.Controls.Add(this.fldDeliveryOrderNumber);
            this.pnlDetailsRight.Controls.Add(this.spacer2);
            this.pnlDetailsRight.Controls.Add(this.fldSupplier);
            this.pnlDetailsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailsRight.Location = new System.Drawing.Point(402, 3);
            this.pnlDetailsRight.Name = "pnlDetailsRight";
            this.pnlDetailsRight.Size = new System.Drawing.Size(393, 104);
            this.pnlDetailsRight.TabIndex = 3;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(6, 94);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(381, 8);
            this.spacer3.TabIndex = 5;
            this.spacer3.TabStop = false;
            // 
            // fldDeliveryOrderNumber
            // 
            this.fldDeliveryOrderNumber._AllowedCahracters = "";
            this.fldDeliveryOrderNumber._BorderBottom = false;
            this.fldDeliveryOrderNumber._LabelText = "DELIVERY_ORDER_NUMBER";
            this.fldDeliveryOrderNumber._Mandatory = true;
            this.fldDeliveryOrderNumber._NotAllowedCahracters = "";
            this.fldDeliveryOrderNumber._ReadOnly = true;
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
            this.fldDeliveryOrderNumber.TabIndex = 4;
            this.fldDeliveryOrderNumber.TabStop = false;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(6, 46);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(381, 8);
            this.spacer2.TabIndex = 3;
            this.spacer2.TabStop = false;
            // 
            // fldSupplier
            // 
            this.fldSupplier._AllowedCahracters = "";
            this.fldSupplier._BorderBottom = false;
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = true;
            this.fldSupplier._NotAllowedCahracters = "";
            this.fldSupplier._ReadOnly = true;
            this.fldSupplier._Value = "";
            this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSupplier._ValueMaxLength = 100;
            this.fldSupplier._ValueMinLength = 1;
            this.fldSupplier._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSupplier.IsInputTranslateable = true;
            this.fldSupplier.Location = new System.Drawing.Point(6, 6);
            this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new System.Drawing.Size(381, 40);
            this.fldSupplier.TabIndex = 2;
            this.fldSupplier.TabStop = false;
            // 
            // pnlDetailsLeft
            // 
            this.pnlDetailsLeft.Controls.Add(this.fldReferenceNumber);
            this.pnlDetailsLeft.Controls.Add(this.spacer1);
            this.pnlDetailsLeft.Controls.Add(this.fldPurchaseOrderNumber);
            this.pnlDetailsLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailsLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlDetailsLeft.Name = "pnlDetailsLeft";
            this.pnlDetailsLeft.Size = new System.Drawing.Size(393, 104);
            this.pnlDetailsLeft.TabIndex = 2;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = true;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 100;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(6, 54);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(381, 40);
            this.fldReferenceNumber.TabIndex = 3;
            this.fldReferenceNumber.TabStop = false;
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
            // fldPurchaseOrderNumber
            // 
            this.fldPurchaseOrderNumber._AllowedCahracters = "";
            this.fldPurchaseOrderNumber._BorderBottom = false;
            this.fldPurchaseOrderNumber._LabelText = "ORDER_NUMBER";
            this.fldPurchaseOrderNumber._Mandatory = true;
            this.fldPurchaseOrderNumber._NotAllowedCahracters = "";
            this.fldPurchaseOrderNumber._ReadOnly = true;
            this.fldPurchaseOrderNumber._Value = "";
            this.fldPurchaseOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPurchaseOrderNumber._ValueMaxLength = 100;
            this.fldPurchaseOrderNumber._ValueMinLength = 1;
            this.fldPurchaseOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPurchaseOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPurchaseOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPurchaseOrderNumber.IsInputTranslateable = true;
            this.fldPurchaseOrderNumber.Location = new System.Drawing.Point(6, 6);
            this.fldPurchaseOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldPurchaseOrderNumber.Name = "fldPurchaseOrderNumber";
            this.fldPurchaseOrderNumber.Size = new System.Drawing.Size(381, 40);
            this.fldPurchaseOrderNumber.TabIndex = 1;
            this.fldPurchaseOrderNumber.TabStop = false;
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 5;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.Controls.Add(this.pnlTotal, 4, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotal, 0, 0);
            this.tblSummary.Controls.Add(this.pnlExpenses, 1, 0);
            this.tblSummary.Controls.Add(this.pnlTaxableSubTotal, 2, 0);
            this.tblSummary.Controls.Add(this.pnlTaxOrVAT, 3, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(0, 435);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(798, 65);
            this.tblSummary.TabIndex = 1;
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
            this.fldTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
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
            this.fldSubTotal.Size = new System.Drawing.Size(157, 44);
            this.fldSubTotal.TabIndex = 4;
            this.fldSubTotal.TabStop = false;
            // 
            // pnlExpenses
            // 
            this.pnlExpenses.Controls.Add(this.fldDiscount);
            this.pnlExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpenses.Location = new System.Drawing.Point(178, 3);
            this.pnlExpenses.Name = "pnlExpenses";
            this.pnlExpenses.Size = new System.Drawing.Size(129, 59);
            this.pnlExpenses.TabIndex = 2;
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
            this.fldDiscount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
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
            this.fldDiscount.TabIndex = 4;
            this.fldDiscount.TabStop = false;
            // 
            // pnlTaxableSubTotal
            // 
            this.pnlTaxableSubTotal.Controls.Add(this.fldTaxableSubTotal);
            this.pnlTaxableSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxableSubTotal.Location = new System.Drawing.Point(313, 3);
            this.pnlTaxableSubTotal.Name = "pnlTaxableSubTotal";
            this.pnlTaxableSubTotal.Size = new System.Drawing.Size(169, 59);
            this.pnlTaxableSubTotal.TabIndex = 3;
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
            this.fldTaxableSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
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
            // pnlTaxOrVAT
            // 
            this.pnlTaxOrVAT.Controls.Add(this.fldTaxOrVat);
            this.pnlTaxOrVAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxOrVAT.Location = new System.Drawing.Point(488, 3);
            this.pnlTaxOrVAT.Name = "pnlTaxOrVAT";
            this.pnlTaxOrVAT.Size = new System.Drawing.Size(129, 59);
            this.pnlTaxOrVAT.TabIndex = 4;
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
            this.fldTaxOrVat._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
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
            this.fldTaxOrVat.TabIndex = 5;
            this.fldTaxOrVat.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnClose, 3, 0);
            this.tblButtons.Controls.Add(this.btnSave, 2, 0);
            this.tblButtons.Controls.Add(this.btnAcceptApprove, 0, 0);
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
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAcceptApprove
            // 
            this.btnAcceptApprove.BackColor = System.Drawing.Color.Transparent;
            this.btnAcceptApprove.DisplayText = "";
            this.btnAcceptApprove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAcceptApprove.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnAcceptApprove.Location = new System.Drawing.Point(3, 3);
            this.btnAcceptApprove.Name = "btnAcceptApprove";
            this.btnAcceptApprove.Size = new System.Drawing.Size(244, 34);
            this.btnAcceptApprove.TabIndex = 2;
            this.btnAcceptApprove.Text = "APPROVE_AND_UPDATE_STOCK";
            this.btnAcceptApprove.UseVisualStyleBackColor = true;
            this.btnAcceptApprove.Visible = false;
            this.btnAcceptApprove.Click += new System.EventHandler(this.btnAcceptApprove_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabPageOrderItems);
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
            // tabPageOrderItems
            // 
            this.tabPageOrderItems.Controls.Add(this.tblMainDetails);
            this.tabPageOrderItems.Location = new System.Drawing.Point(4, 44);
            this.tabPageOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageOrderItems.Name = "tabPageOrderItems";
            this.tabPageOrderItems.Size = new System.Drawing.Size(790, 247);
            this.tabPageOrderItems.TabIndex = 0;
            this.tabPageOrderItems.Text = "Order Items";
            this.tabPageOrderItems.UseVisualStyleBackColor = true;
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
            this.pnlItems.Controls.Add(this.GridDeliveredItems);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(3, 3);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(784, 241);
            this.pnlItems.TabIndex = 6;
            // 
            // GridDeliveredItems
            // 
            this.GridDeliveredItems._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "ItemCode";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 125;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ItemName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "ITEM_NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 200;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn3.DataPropertyName = "DemandedQuantity";
            cGridColumn3.DisplayFormat = "0";
            cGridColumn3.DisplayName = "DEMANDED_QUANTITY";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn4.DataPropertyName = "PricePerUnit";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "UNIT_PRICE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 80;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn5._DecimalPlaces = 2;
            cGridColumn5._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn5.DataPropertyName = "PriceDiscountAmount";
            cGridColumn5.DisplayFormat = "0.00";
            cGridColumn5.DisplayName = "DISCOUNT";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "PriceTaxAmount";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "UNIT_TAX";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn7._DecimalPlaces = 2;
            cGridColumn7._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn7.DataPropertyName = "PriceNetPerUnit";
            cGridColumn7.DisplayFormat = "0.00";
            cGridColumn7.DisplayName = "UNIT_NET_PRICE";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn8._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn8.DataPropertyName = "DeliveredReceivedQuantity";
            cGridColumn8.DisplayFormat = "0";
            cGridColumn8.DisplayName = "RECEIVED_QUANTITY";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 150;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn9._DecimalPlaces = 2;
            cGridColumn9._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn9.DataPropertyName = "ItemSubTotal";
            cGridColumn9.DisplayFormat = "0.00";
            cGridColumn9.DisplayName = "SUB_TOTAL";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn10._DecimalPlaces = 2;
            cGridColumn10._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn10.DataPropertyName = "ItemTotalDiscount";
            cGridColumn10.DisplayFormat = "0.00";
            cGridColumn10.DisplayName = "DISCOUNT";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn11._DecimalPlaces = 2;
            cGridColumn11._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn11._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn11._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn11.DataPropertyName = "ItemTaxableSubTotal";
            cGridColumn11.DisplayFormat = "0.00";
            cGridColumn11.DisplayName = "TAXABLE_SUB_TOTAL";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 100;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn12._DecimalPlaces = 2;
            cGridColumn12._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn12._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn12._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn12.DataPropertyName = "ItemTotalTax";
            cGridColumn12.DisplayFormat = "0.00";
            cGridColumn12.DisplayName = "TAX";
            cGridColumn12.DisplayOrder = 11;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 100;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn13._DecimalPlaces = 2;
            cGridColumn13._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn13._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn13._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn13.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn13.DataPropertyName = "ItemTotal";
            cGridColumn13.DisplayFormat = "0.00";
            cGridColumn13.DisplayName = "ITEM_TOTAL";
            cGridColumn13.DisplayOrder = 12;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 100;
            cGridColumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridDeliveredItems._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9,
        cGridColumn10,
        cGridColumn11,
        cGridColumn12,
        cGridColumn13};
            this.GridDeliveredItems._HeadingText = "ITEMS";
            this.GridDeliveredItems._ShowDeleteButton = false;
            this.GridDeliveredItems._ShowEditButton = false;
            this.GridDeliveredItems._ShowHeading = false;
            this.GridDeliveredItems._ShowNewButton = false;
            this.GridDeliveredItems._ShowOkButton = false;
            this.GridDeliveredItems._ShowPagingbar = false;
            this.GridDeliveredItems._ShowRefreshButton = false;
            this.GridDeliveredItems._ShowViewButton = false;
            this.GridDeliveredItems._StatusText = "Status";
            this.GridDeliveredItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridDeliveredItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDeliveredItems.IsActiveAcontrol = false;
            this.GridDeliveredItems.Location = new System.Drawing.Point(6, 6);
            this.GridDeliveredItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridDeliveredItems.MinimumSize = new System.Drawing.Size(177, 151);
            this.GridDeliveredItems.Name = "GridDeliveredItems";
            this.GridDeliveredItems.Size = new System.Drawing.Size(772, 229);
            this.GridDeliveredItems.TabIndex = 4;
            this.GridDeliveredItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVDeliveredItems__OnGridViewLoad);
            // 
            // tabPageComments
            // 
            this.tabPageComments.Controls.Add(this.tblMainComments);
            this.tabPageComments.Location = new System.Drawing.Point(4, 44);
            this.tabPageComments.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageComments.Name = "tabPageComments";
            this.tabPageComments.Size = new System.Drawing.Size(790, 247);
            this.tabPageComments.TabIndex = 2;
            this.tabPageComments.Text = "COMMENTS";
            this.tabPageComments.UseVisualStyleBackColor = true;
            // 
            // tblMainComments
            // 
            this.tblMainComments.ColumnCount = 1;
            this.tblMainComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainComments.Controls.Add(this.fldComments, 0, 1);
            this.tblMainComments.Controls.Add(this.DGVComments, 0, 0);
            this.tblMainComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainComments.Location = new System.Drawing.Point(0, 0);
            this.tblMainComments.Margin = new System.Windows.Forms.Padding(0);
            this.tblMainComments.Name = "tblMainComments";
            this.tblMainComments.RowCount = 2;
            this.tblMainComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblMainComments.Size = new System.Drawing.Size(790, 247);
            this.tblMainComments.TabIndex = 1;
            // 
            // fldComments
            // 
            this.fldComments._AllowedCahracters = "";
            this.fldComments._LabelText = "Comments";
            this.fldComments._LineCount = 3;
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
            this.fldComments.Location = new System.Drawing.Point(0, 147);
            this.fldComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(790, 94);
            this.fldComments.TabIndex = 6;
            this.fldComments.TextAfterChange = "";
            // 
            // DGVComments
            // 
            this.DGVComments._AllowMultipleRowSelection = false;
            cGridColumn14._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn14._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn14._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn14.AllowFilter = true;
            cGridColumn14.AllowSorting = true;
            cGridColumn14.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn14.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn14.DataPropertyName = "CommentByUserName";
            cGridColumn14.DisplayFormat = "";
            cGridColumn14.DisplayName = "COMMENTED_BY";
            cGridColumn14.DisplayOrder = 0;
            cGridColumn14.Expression = "";
            cGridColumn14.ReadOnly = true;
            cGridColumn14.Visible = true;
            cGridColumn14.Width = 200;
            cGridColumn14.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn15._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn15._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn15._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn15.AllowFilter = true;
            cGridColumn15.AllowSorting = true;
            cGridColumn15.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn15.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn15.DataPropertyName = "CommentsText";
            cGridColumn15.DisplayFormat = "";
            cGridColumn15.DisplayName = "COMMENTS";
            cGridColumn15.DisplayOrder = 1;
            cGridColumn15.Expression = "";
            cGridColumn15.ReadOnly = true;
            cGridColumn15.Visible = true;
            cGridColumn15.Width = 600;
            cGridColumn15.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.DGVComments._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn14,
        cGridColumn15};
            this.DGVComments._HeadingText = "Order Comment";
            this.DGVComments._ShowDefaultImageButton = false;
            this.DGVComments._ShowDeleteButton = false;
            this.DGVComments._ShowEditButton = false;
            this.DGVComments._ShowHeading = false;
            this.DGVComments._ShowNewButton = false;
            this.DGVComments._ShowOkButton = false;
            this.DGVComments._ShowPagingbar = false;
            this.DGVComments._ShowRefreshButton = false;
            this.DGVComments._ShowStatusLabel = false;
            this.DGVComments._ShowToolbar = false;
            this.DGVComments._ShowViewButton = false;
            this.DGVComments._StatusText = "Status";
            this.DGVComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVComments.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.DGVComments.IsActiveAcontrol = false;
            this.DGVComments.Location = new System.Drawing.Point(0, 0);
            this.DGVComments.Margin = new System.Windows.Forms.Padding(0);
            this.DGVComments.MinimumSize = new System.Drawing.Size(200, 100);
            this.DGVComments.Name = "DGVComments";
            this.DGVComments.Size = new System.Drawing.Size(790, 147);
            this.DGVComments.TabIndex = 0;
            this.DGVComments._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVComments__OnGridViewLoad);
            // 
            // AcceptApproveMyOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 565);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AcceptApproveMyOrderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RECEIVED_DELIVERY";
            this.Load += new System.EventHandler(this.AcceptApproveMyOrderDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblDetails.ResumeLayout(false);
            this.pnlDetailsRight.ResumeLayout(false);
            this.pnlDetailsLeft.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlExpenses.ResumeLayout(false);
            this.pnlTaxableSubTotal.ResumeLayout(false);
            this.pnlTaxOrVAT.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabPageOrderItems.ResumeLayout(false);
            this.tblMainDetails.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            this.tabPageComments.ResumeLayout(false);
            this.tblMainComments.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
