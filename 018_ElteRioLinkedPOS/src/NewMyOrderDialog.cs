/*
 * Creates or edits one online purchase order addressed to a supplier and sends or cancels it
 * through the LinkedPOS client context. On load the dialog either fetches an existing order by
 * OrderGlobalUniqueId or starts a new one numbered with a temporary next order id. The item grid
 * fills itself through its load event from the stored items of that same id. SaveMyOrder is the
 * shared step: it validates the form, copies the fields, supplier account, grid rows and the
 * order-level comment into m_Order, and saves it online. Send and cancel both run it first.
 * m_Order and OrderGlobalUniqueId are the state every handler shares, and the id must be set
 * before the form loads for an existing order to be edited.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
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
    public class NewMyOrderDialog : ThemedForm
    {
        /// <summary>
        /// Static, so every instance of this dialog in the process shares it; the item lookup
        /// reopens with whatever filters were last accepted in any instance.
        /// </summary>
        private static List<CFilter> m_ItemsFilters;

        /// <summary>
        /// Shared across instances in the same way as m_ItemsFilters, and only written back when
        /// the lookup returns OK.
        /// </summary>
        private static CSelectedFilter m_ItemsSelectedFilter;

        /// <summary>
        /// Empty or whitespace makes Load start a new order; otherwise it names the order to fetch
        /// and the items to load. SaveMyOrder overwrites it with the order's id after each save.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_OrderGlobalUniqueId = "";

        /// <summary>
        /// Replaced in Load, either through the ref argument of GetMyOrder or by a new Create
        /// order, so the initial instance is only a placeholder until then. Every button handler
        /// reads and mutates this one object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMOrders m_Order = new VMOrders();

        private IContainer components;

        private Heading2 lblHeading;

        private ButtonEx btnClose;

        private TextBoxField fldOrderNumber;

        private BrowseField fldSupplier;

        private GridViewSimple GridItems;

        private ButtonEx btnSave;

        private ButtonEx btnSendOnline;

        private PanelEx groupBox3;

        private PanelEx pnlSupplierWrapper;

        private PanelEx pnlOrderNumberWrapper;

        private PanelEx pnlComments;

        private MultilineField fldComments;

        private ButtonEx btnCancelOrder;

        private PanelEx pnlReferenceNumberWrapper;

        private TextBoxField fldReferenceNumber;

        private TableLayoutPanelEx tblMain;

        private TableLayoutPanelEx tblButtons;

        private TableLayoutPanelEx tblOrderNumberRefNumberSupplier;

        /// <summary>
        /// Set by the caller before showing the dialog to edit an existing order; after a
        /// successful save it holds the id the order was saved under, including a newly generated
        /// one.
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
        /// Exposes the working order, e.g. for a caller to read the saved result after the dialog
        /// closes with OK.
        /// </summary>
        public VMOrders Order
        {
            get
            {
                return m_Order;
            }
            set
            {
                m_Order = value;
            }
        }

        public NewMyOrderDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is shown. All three action buttons are disabled first and only
        /// re-enabled at the end, according to the order's decision state.
        /// </summary>
        private void NewMyOrderDialog_Load(object sender, EventArgs e)
        {
            // In the designer there is no client context, so nothing is loaded.
            if (base.DesignMode)
            {
                return;
            }
            base.Text = CLocale.GetTextByName(base.Text, "New Online Order");
            lblHeading.Text = CLocale.GetTextByName(lblHeading.Text, "New Online Order");
            btnSendOnline.Enabled = false;
            btnCancelOrder.Enabled = false;
            btnSave.Enabled = false;
            if (!string.IsNullOrWhiteSpace(OrderGlobalUniqueId))
            {
                // A nonzero return is treated as failure: the error is shown, but loading
                // continues with whatever m_Order holds after the call, which may be null.
                if (CClientContext.Current.LinkedPOS.GetMyOrder(OrderGlobalUniqueId, ref m_Order) != 0)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_LOADING_RECORD_FROM_DB", "Failed to load {0} from database."), CLocale.GetTextByName("ORDER", "Order")), null);
                }
            }
            else
            {
                m_Order = new VMOrders
                {
                    Action = enAction.Create
                };
                // If the call leaves next unchanged, the order number displayed reads "-1".
                int next = -1;
                CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref next);
                m_Order.OrderNumber = next.ToString();
                btnSave.Enabled = false;
            }
            // Guards against GetMyOrder having set m_Order to null through the ref argument.
            if (m_Order != null)
            {
                fldOrderNumber._Value = m_Order.OrderNumber;
                fldSupplier._ValueId = m_Order.OrderForLicenseId;
                fldSupplier._Value = m_Order.OrderForBusinessName;
                GridItems._StatusText = m_Order.OrderStatus;
                // The order-level comment is the one whose owner id equals its own order id;
                // comments owned by anything else are not shown here. SaveMyOrder selects the
                // comment with the same rule, so the two must stay in step.
                if (m_Order.OrderComments?.Count > 0)
                {
                    VMOrderComments vMOrderComments = m_Order.OrderComments.FirstOrDefault((VMOrderComments oc) => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, ignoreCase: true) == 0);
                    if (vMOrderComments != null)
                    {
                        fldComments._Value = vMOrderComments.CommentsText;
                    }
                }
            }
            // Actions are allowed only while the decision id is 0. If m_Order is null, the lifted
            // comparison null == 0 is false, so all three stay disabled.
            btnSendOnline.Enabled = (m_Order?.OrderDecisionId == 0);
            btnCancelOrder.Enabled = (m_Order?.OrderDecisionId == 0);
            btnSave.Enabled = (m_Order?.OrderDecisionId == 0);
        }

        /// <summary>
        /// Grid load handler: fetches the items of the current order id and converts them to the
        /// grid's DataTable. If the list is null or empty, dataSource is left as passed in.
        /// </summary>
        private void GridItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            List<VMOrderItems> list = null;
            CClientContext.Current.LinkedPOS.GetMyOrderItems(OrderGlobalUniqueId, ref list);
            if (list?.Count > 0)
            {
                // Builds the hidden search key as "code_name" with nulls turned into empty
                // strings, e.g. code "A1" and a null name give "A1_".
                foreach (VMOrderItems item in list)
                {
                    object itemCode;
                    if (item.ItemCode != null)
                    {
                        itemCode = item.ItemCode;
                    }
                    else
                    {
                        itemCode = "";
                    }
                    string str = (string)itemCode + "_";
                    object itemName;
                    if (item.ItemName != null)
                    {
                        itemName = item.ItemName;
                    }
                    else
                    {
                        itemName = "";
                    }
                    item.SearchAsType = str + (string)itemName;
                }
                dataSource = CTypeHelper.ToDataTable(list);
                if (includeImages)
                {
                    // The column is added only when missing, because ToDataTable builds columns
                    // from the item type and may already include it.
                    if (!dataSource.Columns.Contains("DefaultImage"))
                    {
                        dataSource.Columns.Add("DefaultImage", typeof(byte[]));
                    }
                    foreach (DataRow row in dataSource.Rows)
                    {
                        DataRow dataRow = row;
                        string columnName = "ItemId";
                        Guid empty = Guid.Empty;
                        string text = CTypeHelper.ToStr(dataRow, columnName, empty.ToString());
                        // Rows whose ItemId reads as blank are skipped, so they get no image.
                        if (string.IsNullOrWhiteSpace(text))
                        {
                            continue;
                        }
                        VMItemImages vMItemImages = null;
                        CClientContext.Current.LinkedPOS.GetImage(text, ref vMItemImages);
                        // Only images longer than 4 bytes are stored; shorter or missing ones
                        // leave the cell empty.
                        if (vMItemImages?.ItemImage?.Length > 4)
                        {
                            row["DefaultImage"] = vMItemImages.ItemImage;
                        }
                    }
                    // Marks the image assignments as unchanged, so the rows start in the Unchanged
                    // state rather than Modified.
                    dataSource.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Browse handler for the supplier field. On OK it stores the supplier name as the shown
        /// value and the profile id as ValueId, which SaveMyOrder later reads as a string account
        /// id.
        /// </summary>
        private void fldSupplier__OnBrowseClick(BrowseField _Field)
        {
            if (_Field != null)
            {
                using (OnlineSupplierLookupDialog onlineSupplierLookupDialog = new OnlineSupplierLookupDialog())
                {
                    if (onlineSupplierLookupDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        fldSupplier._Value = onlineSupplierLookupDialog.SupplierName;
                        fldSupplier._ValueId = onlineSupplierLookupDialog.SupplierProfileId;
                    }
                }
            }
        }

        /// <summary>
        /// Grid "new" handler: opens a multi-select item lookup seeded with the shared filters and
        /// appends one grid row for each chosen item that is not already in the grid.
        /// </summary>
        private void GridItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (ItemLookupDialog itemLookupDialog = new ItemLookupDialog
            {
                _Filters = m_ItemsFilters,
                _SelectedFilter = m_ItemsSelectedFilter,
                _AllowMultipleRowSection = true
            })
            {
                if (itemLookupDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                m_ItemsFilters = itemLookupDialog._Filters;
                m_ItemsSelectedFilter = itemLookupDialog._SelectedFilter;
                if (itemLookupDialog._SelectedItemsList != null && itemLookupDialog._SelectedItemsList.Count != 0)
                {
                    // Snapshot of the current grid rows, used both for the serial numbering and
                    // for the duplicate check below.
                    DataTable dataTable = GridItems.ToDataTable();
                    btnSave.Enabled = true;
                    // The next serial number is the highest existing one plus one, e.g. rows
                    // numbered 1, 2 and 5 give the new items 6, 7 and so on; an empty grid starts
                    // at 1. A missing SerialNumber reads as -1 and never raises the maximum.
                    int serialNumber = 0;
                    foreach (DataRow row in dataTable.Rows)
                    {
                        int? rowSerialNumber = CTypeHelper.ToInt32(row["SerialNumber"], -1);
                        int valueOrDefault = rowSerialNumber.Value;
                        if (valueOrDefault > serialNumber)
                        {
                            serialNumber = valueOrDefault;
                        }
                    }
                    serialNumber++;
                    foreach (VMItem item in itemLookupDialog._SelectedItemsList)
                    {
                        // Items whose ItemIdPK already appears as an ItemId in the snapshot are
                        // skipped. The id is embedded in quotes inside the Select filter
                        // expression.
                        if (dataTable != null && dataTable.Columns != null && dataTable.Columns.Count > 0 && dataTable.Select($"ItemId='{item.ItemIdPK}'") != null && dataTable.Select($"ItemId='{item.ItemIdPK}'").Length != 0)
                        {
                            continue;
                        }
                        // A new row gets a fresh item global id and a quantity of 0; btnSend_Click
                        // rejects quantities of 0 or less, so the user must edit it before
                        // sending.
                        VMOrderItems vMOrderItems = new VMOrderItems();
                        vMOrderItems.OrderItemGlobalUniqueId = Guid.NewGuid().ToString();
                        vMOrderItems.SerialNumber = serialNumber++;
                        vMOrderItems.ItemId = item.ItemIdPK;
                        vMOrderItems.ItemCode = item.ItemCode;
                        vMOrderItems.ItemName = item.ItemName;
                        vMOrderItems.DemandedQuantity = 0m;
                        DataRow dataRow = CTypeHelper.ToDataRow(vMOrderItems);
                        // ToDataRow gives the row its own table, so the image column is added to
                        // that table before the value can be set.
                        dataRow.Table.Columns.Add("DefaultImage", typeof(byte[]));
                        VMItemImages vMItemImages = null;
                        CClientContext.Current.LinkedPOS.GetImage(item.ItemIdPK, ref vMItemImages);
                        if (vMItemImages?.ItemImage != null)
                        {
                            dataRow["DefaultImage"] = vMItemImages.ItemImage;
                        }
                        GridItems.AddNewDataRow(dataRow);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false after showing a message when validation fails, and false without a message
        /// when the online save fails; callers show the generic save error. On success m_Order is
        /// switched to Update mode.
        /// </summary>
        private bool SaveMyOrder()
        {
            // One timestamp serves as both the created and the modified time of a new order.
            DateTime currentDateTime = CDT.GetCurrentDateTime();
            if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText), null);
                fldOrderNumber.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(fldSupplier._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText), null);
                return false;
            }
            // The number is rejected if any stored order with the same number has a different
            // global id, so the order being edited does not clash with itself.
            if (!string.IsNullOrWhiteSpace(fldOrderNumber._Value))
            {
                List<VMOrders> orders = null;
                CClientContext.Current.LinkedPOS.GetOrdersByOrderNumber(fldOrderNumber._Value, ref orders);
                if (orders != null && orders.Count > 0 && orders.Exists((VMOrders ordr) => string.Compare(ordr.OrderGlobalUniqueId, m_Order.OrderGlobalUniqueId, ignoreCase: true) != 0))
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_ALREADY_EXISTS", "Value for {0} already exists. Please enter different value."), fldOrderNumber._LabelDisplayText), null);
                    return false;
                }
            }
            m_Order.OrderNumber = fldOrderNumber._Value;
            m_Order.ReferenceNumber = fldReferenceNumber._Value;
            // The supplier field's id is used for both the license and the account id unless
            // GetAccount finds an account, in which case its primary key and contact details
            // replace them.
            m_Order.OrderForLicenseId = (fldSupplier._ValueId as string);
            m_Order.OrderForAccountId = (fldSupplier._ValueId as string);
            VMAccounts vMAccounts = null;
            CClientContext.Current.LinkedPOS.GetAccount(fldSupplier._ValueId as string, ref vMAccounts);
            if (!string.IsNullOrWhiteSpace(vMAccounts?.AccountIdPK))
            {
                m_Order.OrderForLicenseId = vMAccounts.AccountIdPK;
                m_Order.OrderForAccountId = vMAccounts.AccountIdPK;
                m_Order.OrderForBusinessName = vMAccounts.BusinessName;
                m_Order.OrderForLanguageISO = vMAccounts.LangauageISO;
                m_Order.OrderForPhoneNum = vMAccounts.Phone;
                m_Order.OrderForEmail = vMAccounts.Email;
                m_Order.OrderForFax = vMAccounts.Fax;
                m_Order.OrderForPostalAddress = vMAccounts.PostalAddress;
                m_Order.OrderForCityName = vMAccounts.City;
                m_Order.OrderForStateOrProvince = vMAccounts.StateOrProvince;
                m_Order.OrderForCountryISO = vMAccounts.CountryISOFK;
            }
            // Only a new order gets a global id, the ordering party's details from the license and
            // current user, the user's first office, and pending decision and status values.
            if (m_Order.Action == enAction.Create)
            {
                VMOrders vMOrders = m_Order;
                // The new id is written both to the dialog property and to the order, so the grid
                // load, comments and reloads all use it.
                string text = OrderGlobalUniqueId = Guid.NewGuid().ToString();
                vMOrders.OrderGlobalUniqueId = text;
                m_Order.OrderByLicenseId = CLicenseInfo.INSTANCE.LicenseId;
                m_Order.OrderByAccountId = CLicenseInfo.INSTANCE.LicenseId;
                m_Order.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.Offices[0];
                m_Order.OrderByLanguageISO = CLocale.LanguageISO;
                m_Order.OrderByBusinessName = CLicenseInfo.INSTANCE.BusinessName;
                m_Order.OrderByPostalAddress = CLicenseInfo.INSTANCE.Address;
                m_Order.OrderByPhoneNum = CLicenseInfo.INSTANCE.Phone;
                m_Order.OrderByFax = CLicenseInfo.INSTANCE.Fax;
                m_Order.OrderByEmail = CLicenseInfo.INSTANCE.Email;
                m_Order.OrderByCityName = CLicenseInfo.INSTANCE.City;
                m_Order.OrderByStateOrProvince = CLicenseInfo.INSTANCE.StateOrProvince;
                m_Order.OrderByCountryISO = CLicenseInfo.INSTANCE.CountryISO;
                m_Order.OrderByCountryName = CLicenseInfo.INSTANCE.CountryName;
                m_Order.OrderByZipOrPostalCode = CLicenseInfo.INSTANCE.ZipCode;
                m_Order.OrderByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                m_Order.OrderByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                m_Order.OrderType = 1;
                m_Order.OrderDecisionId = 0;
                m_Order.OrderDecision = enOrderDecision.Pending.ToString();
                m_Order.OrderStatusId = 1;
                m_Order.OrderStatus = enOrderTransitionStatus.Pending.ToString();
                m_Order.OrderCreatedOnCTime = currentDateTime.Ticks;
                m_Order.OrderCreatedOnDateTime = currentDateTime;
            }
            m_Order.OrderModifiedOnCTime = currentDateTime.Ticks;
            m_Order.OrderModifiedOnDateTime = currentDateTime;
            // Merges the grid into OrderItems by item global id: unknown rows are added as Create
            // with the order's id, known ones are marked Update with only the quantity copied.
            // Items no longer present in the grid are left as they are in OrderItems.
            DataTable dataTable = GridItems.ToDataTable();
            if (dataTable?.Rows.Count > 0)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    VMOrderItems _OrderItem = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), row);
                    VMOrderItems vMOrderItems = m_Order.OrderItems.FirstOrDefault((VMOrderItems itm) => string.Compare(itm.OrderItemGlobalUniqueId, _OrderItem.OrderItemGlobalUniqueId, ignoreCase: true) == 0);
                    if (vMOrderItems == null)
                    {
                        _OrderItem.Action = enAction.Create;
                        _OrderItem.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                        m_Order.OrderItems.Add(_OrderItem);
                        continue;
                    }
                    vMOrderItems.Action = enAction.Update;
                    vMOrderItems.DemandedQuantity = _OrderItem.DemandedQuantity;
                }
            }
            // Comment merge: an existing order-level comment becomes Delete when the field is
            // blank and Update otherwise; when there is none, a non-blank field creates one. Both
            // creation branches build the comment the same way.
            if (m_Order.OrderComments?.Count > 0)
            {
                VMOrderComments vMOrderComments = m_Order.OrderComments.FirstOrDefault((VMOrderComments oc) => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, ignoreCase: true) == 0);
                if (vMOrderComments != null)
                {
                    if (string.IsNullOrWhiteSpace(fldComments._Value))
                    {
                        vMOrderComments.Action = enAction.Delete;
                    }
                    else
                    {
                        vMOrderComments.Action = enAction.Update;
                        vMOrderComments.CommentsText = fldComments._Value;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(fldComments._Value))
                {
                    VMOrderComments vMOrderComments2 = new VMOrderComments
                    {
                        Action = enAction.Create
                    };
                    VMOrderComments vMOrderComments3 = vMOrderComments2;
                    vMOrderComments3.CommentGlobalUniqueId = Guid.NewGuid().ToString();
                    vMOrderComments3.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                    vMOrderComments3.CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                    vMOrderComments3.CommentByLanguageISO = m_Order.OrderByLanguageISO;
                    vMOrderComments3.CommentByLicenseId = m_Order.OrderByLicenseId;
                    vMOrderComments3.CommentByBusinessName = m_Order.OrderByBusinessName;
                    vMOrderComments3.CommentByUserId = m_Order.OrderByUserId;
                    vMOrderComments3.CommentByUserName = m_Order.OrderByUserName;
                    vMOrderComments3.CommentsText = fldComments._Value;
                    // The comment's creation time is the order's creation time, not the current
                    // time.
                    vMOrderComments3.CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime;
                    m_Order.OrderComments.Add(vMOrderComments3);
                }
            }
            else if (!string.IsNullOrWhiteSpace(fldComments._Value))
            {
                VMOrderComments vMOrderComments4 = new VMOrderComments
                {
                    Action = enAction.Create
                };
                VMOrderComments vMOrderComments5 = vMOrderComments4;
                vMOrderComments5.CommentGlobalUniqueId = Guid.NewGuid().ToString();
                vMOrderComments5.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                vMOrderComments5.CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                vMOrderComments5.CommentByLanguageISO = m_Order.OrderByLanguageISO;
                vMOrderComments5.CommentByLicenseId = m_Order.OrderByLicenseId;
                vMOrderComments5.CommentByBusinessName = m_Order.OrderByBusinessName;
                vMOrderComments5.CommentByUserId = m_Order.OrderByUserId;
                vMOrderComments5.CommentByUserName = m_Order.OrderByUserName;
                vMOrderComments5.CommentsText = fldComments._Value;
                vMOrderComments5.CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime;
                m_Order.OrderComments.Add(vMOrderComments5);
            }
            OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
            // On failure the order's Action is unchanged, so for a new order a retry runs the
            // create branch again and generates another global id.
            if (CClientContext.Current.LinkedPOS.SaveMyOrderOnline(m_Order) != enReturnCode.Success)
            {
                return false;
            }
            // Later saves from this dialog send the order as an update.
            m_Order.Action = enAction.Update;
            return true;
        }

        /// <summary>
        /// Saves first and only then checks that the grid has at least one row and that every
        /// quantity is above zero, so an order that fails these checks is still saved but not sent.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (SaveMyOrder())
            {
                DataTable dataTable = GridItems.ToDataTable();
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_MINIMUM_ONE_ITEM_REQUIRED", "Minimum one item is required."), null);
                    return;
                }
                foreach (DataRow row in dataTable.Rows)
                {
                    VMOrderItems _OrderItem = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), row);
                    // For example a row left at the default quantity of 0 stops the send, naming
                    // that item in the message.
                    if (_OrderItem.DemandedQuantity <= 0.0m)
                    {
                        Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_QUANTITY_INVALID", "Quantity for {0} not valid. Please enter valid quantity."), _OrderItem.ItemName), null);
                        return;
                    }
                    // Repeats the merge done in SaveMyOrder, so rows already added there are found
                    // and marked Update here.
                    VMOrderItems vMOrderItems = m_Order.OrderItems.FirstOrDefault((VMOrderItems itm) => string.Compare(itm.OrderItemGlobalUniqueId, _OrderItem.OrderItemGlobalUniqueId, ignoreCase: true) == 0);
                    if (vMOrderItems == null)
                    {
                        _OrderItem.Action = enAction.Create;
                        _OrderItem.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                        m_Order.OrderItems.Add(_OrderItem);
                        continue;
                    }
                    vMOrderItems.Action = enAction.Update;
                    vMOrderItems.DemandedQuantity = _OrderItem.DemandedQuantity;
                }
                if (CClientContext.Current.LinkedPOS.SendNewOnlineOrder(m_Order) != enReturnCode.Success)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_SEND_ORDER_FAILED", "Failed to send order."), null);
                    return;
                }
                // Setting DialogResult closes the modal dialog with OK only after the send
                // succeeds.
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                Msg.Err(CLocale.GetTextByName("ERR_SAVED_ORDER_FAILED", "Failed to save order."), null);
            }
        }

        /// <summary>
        /// Cancelling is allowed only while the decision id is 0 and after the user confirms.
        /// Current edits are saved first; if the cancel call itself fails, no message is shown and
        /// the dialog stays open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (m_Order.OrderDecisionId != 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_CANNOT_CANCEL_ORDER", "The order cannot be cancelled at this stage."), null);
            }
            else if (Msg.Question(CLocale.GetTextByName("QSTN_CANCEL_ORDER", "Are you sure, you want to cancel the order?")) == DialogResult.Yes)
            {
                if (!SaveMyOrder())
                {
                    Msg.Err(CLocale.GetTextByName("ERR_SAVED_ORDER_FAILED", "Failed to save order."), null);
                }
                else if (CClientContext.Current.LinkedPOS.CancelOnlineOrder(m_Order) == enReturnCode.Success)
                {
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// After a successful save the order is reloaded, replacing m_Order and its local Action
        /// flags with the stored state; the reload's return code is not checked.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveMyOrder())
            {
                CClientContext.Current.LinkedPOS.GetMyOrder(OrderGlobalUniqueId, ref m_Order);
            }
            else
            {
                Msg.Err(CLocale.GetTextByName("ERR_SAVED_ORDER_FAILED", "Failed to save order."), null);
            }
        }

        /// <summary>
        /// Closes without saving; unsaved edits are discarded.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the designer container, which owns the table layout panels created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: five rows for the heading, the order number, reference and supplier
        /// fields, the item grid taking the remaining height, the comments and the buttons. The
        /// grid shows code, name, an editable quantity and a zero-width SearchAsType column used
        /// for search-as-you-type. The order number field is read-only, so its value only comes
        /// from Load. The form title and heading text are keys that Load replaces with localized
        /// text, and this method wires up all the event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            tblMain = new ElteRio.Windows.TableLayoutPanelEx(components);
            lblHeading = new Heading2();
            tblButtons = new ElteRio.Windows.TableLayoutPanelEx(components);
            btnClose = new ButtonEx();
            btnSave = new ButtonEx();
            btnSendOnline = new ButtonEx();
            btnCancelOrder = new ButtonEx();
            tblOrderNumberRefNumberSupplier = new ElteRio.Windows.TableLayoutPanelEx(components);
            pnlReferenceNumberWrapper = new PanelEx();
            fldReferenceNumber = new TextBoxField();
            pnlOrderNumberWrapper = new PanelEx();
            fldOrderNumber = new TextBoxField();
            pnlSupplierWrapper = new PanelEx();
            fldSupplier = new BrowseField();
            groupBox3 = new PanelEx();
            GridItems = new GridViewSimple();
            pnlComments = new PanelEx();
            fldComments = new MultilineField();
            tblMain.SuspendLayout();
            tblButtons.SuspendLayout();
            tblOrderNumberRefNumberSupplier.SuspendLayout();
            pnlReferenceNumberWrapper.SuspendLayout();
            pnlOrderNumberWrapper.SuspendLayout();
            pnlSupplierWrapper.SuspendLayout();
            groupBox3.SuspendLayout();
            pnlComments.SuspendLayout();
            base.SuspendLayout();
            tblMain.BackColor = Color.White;
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblMain.Controls.Add(lblHeading, 0, 0);
            tblMain.Controls.Add(tblButtons, 0, 4);
            tblMain.Controls.Add(tblOrderNumberRefNumberSupplier, 0, 1);
            tblMain.Controls.Add(groupBox3, 0, 2);
            tblMain.Controls.Add(pnlComments, 0, 3);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new Point(1, 24);
            tblMain.Margin = new Padding(0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 5;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65f));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 105f));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            tblMain.Size = new Size(798, 540);
            tblMain.TabIndex = 0;
            lblHeading._ThemeEnabled = true;
            lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            lblHeading.Dock = DockStyle.Fill;
            lblHeading.Font = new Font("Microsoft Sans Serif", 14.4375f);
            lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            lblHeading.Location = new Point(0, 0);
            lblHeading.Margin = new Padding(0);
            lblHeading.Name = "lblHeading";
            lblHeading.Size = new Size(798, 30);
            lblHeading.TabIndex = 0;
            lblHeading.Text = "NEW_ONLINE_ORDER";
            lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            tblButtons.ColumnCount = 7;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            tblButtons.Controls.Add(btnClose, 5, 0);
            tblButtons.Controls.Add(btnSave, 4, 0);
            tblButtons.Controls.Add(btnSendOnline, 1, 0);
            tblButtons.Controls.Add(btnCancelOrder, 2, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new Point(0, 500);
            tblButtons.Margin = new Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblButtons.Size = new Size(798, 40);
            tblButtons.TabIndex = 1;
            btnClose.BackColor = Color.Transparent;
            btnClose.DisplayText = "";
            btnClose.Dock = DockStyle.Fill;
            btnClose.Font = new Font("Tahoma", 9.5f);
            btnClose.Location = new Point(666, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(119, 34);
            btnClose.TabIndex = 4;
            btnClose.Text = "CLOSE";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            btnSave.BackColor = Color.Transparent;
            btnSave.DisplayText = "";
            btnSave.Dock = DockStyle.Fill;
            btnSave.Font = new Font("Tahoma", 9.5f);
            btnSave.Location = new Point(541, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(119, 34);
            btnSave.TabIndex = 3;
            btnSave.Text = "SAVE";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            btnSendOnline.BackColor = Color.Transparent;
            btnSendOnline.DisplayText = "";
            btnSendOnline.Dock = DockStyle.Fill;
            btnSendOnline.Font = new Font("Tahoma", 9.5f);
            btnSendOnline.Location = new Point(13, 3);
            btnSendOnline.Name = "btnSendOnline";
            btnSendOnline.Size = new Size(169, 34);
            btnSendOnline.TabIndex = 5;
            btnSendOnline.Text = "SEND_ONLINE";
            btnSendOnline.UseVisualStyleBackColor = true;
            btnSendOnline.Click += new System.EventHandler(btnSend_Click);
            btnCancelOrder.BackColor = Color.Transparent;
            btnCancelOrder.DisplayText = "";
            btnCancelOrder.Dock = DockStyle.Fill;
            btnCancelOrder.Font = new Font("Tahoma", 9.5f);
            btnCancelOrder.Location = new Point(188, 3);
            btnCancelOrder.Name = "btnCancelOrder";
            btnCancelOrder.Size = new Size(169, 34);
            btnCancelOrder.TabIndex = 6;
            btnCancelOrder.Text = "CANCEL_ORDER";
            btnCancelOrder.UseVisualStyleBackColor = true;
            btnCancelOrder.Click += new System.EventHandler(btnCancel_Click);
            tblOrderNumberRefNumberSupplier.ColumnCount = 3;
            tblOrderNumberRefNumberSupplier.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            tblOrderNumberRefNumberSupplier.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            tblOrderNumberRefNumberSupplier.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tblOrderNumberRefNumberSupplier.Controls.Add(pnlReferenceNumberWrapper, 0, 0);
            tblOrderNumberRefNumberSupplier.Controls.Add(pnlOrderNumberWrapper, 0, 0);
            tblOrderNumberRefNumberSupplier.Controls.Add(pnlSupplierWrapper, 2, 0);
            tblOrderNumberRefNumberSupplier.Dock = DockStyle.Fill;
            tblOrderNumberRefNumberSupplier.Location = new Point(0, 30);
            tblOrderNumberRefNumberSupplier.Margin = new Padding(0);
            tblOrderNumberRefNumberSupplier.Name = "tblOrderNumberRefNumberSupplier";
            tblOrderNumberRefNumberSupplier.RowCount = 1;
            tblOrderNumberRefNumberSupplier.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblOrderNumberRefNumberSupplier.Size = new Size(798, 65);
            tblOrderNumberRefNumberSupplier.TabIndex = 2;
            pnlReferenceNumberWrapper.Controls.Add(fldReferenceNumber);
            pnlReferenceNumberWrapper.Dock = DockStyle.Fill;
            pnlReferenceNumberWrapper.Location = new Point(242, 3);
            pnlReferenceNumberWrapper.Name = "pnlReferenceNumberWrapper";
            pnlReferenceNumberWrapper.Size = new Size(233, 59);
            pnlReferenceNumberWrapper.TabIndex = 4;
            fldReferenceNumber._AllowedCahracters = "";
            fldReferenceNumber._BorderBottom = false;
            fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            fldReferenceNumber._Mandatory = false;
            fldReferenceNumber._NotAllowedCahracters = "";
            fldReferenceNumber._ReadOnly = false;
            fldReferenceNumber._Value = "";
            fldReferenceNumber._ValueForeColor = SystemColors.ControlText;
            fldReferenceNumber._ValueMaxLength = 50;
            fldReferenceNumber._ValueMinLength = 0;
            fldReferenceNumber._ValueType = enTextBoxContentType.AlphaNumeric;
            fldReferenceNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldReferenceNumber.Dock = DockStyle.Top;
            fldReferenceNumber.IsInputTranslateable = true;
            fldReferenceNumber.Location = new Point(6, 6);
            fldReferenceNumber.Margin = new Padding(0);
            fldReferenceNumber.Name = "fldReferenceNumber";
            fldReferenceNumber.Size = new Size(221, 40);
            fldReferenceNumber.TabIndex = 0;
            pnlOrderNumberWrapper.Controls.Add(fldOrderNumber);
            pnlOrderNumberWrapper.Dock = DockStyle.Fill;
            pnlOrderNumberWrapper.Location = new Point(3, 3);
            pnlOrderNumberWrapper.Name = "pnlOrderNumberWrapper";
            pnlOrderNumberWrapper.Size = new Size(233, 59);
            pnlOrderNumberWrapper.TabIndex = 2;
            fldOrderNumber._AllowedCahracters = "";
            fldOrderNumber._BorderBottom = false;
            fldOrderNumber._LabelText = "ORDER_NUMBER";
            fldOrderNumber._Mandatory = true;
            fldOrderNumber._NotAllowedCahracters = "";
            fldOrderNumber._ReadOnly = true;
            fldOrderNumber._Value = "";
            fldOrderNumber._ValueForeColor = SystemColors.ControlText;
            fldOrderNumber._ValueMaxLength = 100;
            fldOrderNumber._ValueMinLength = 1;
            fldOrderNumber._ValueType = enTextBoxContentType.AlphaNumeric;
            fldOrderNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldOrderNumber.Dock = DockStyle.Top;
            fldOrderNumber.IsInputTranslateable = true;
            fldOrderNumber.Location = new Point(6, 6);
            fldOrderNumber.Margin = new Padding(0);
            fldOrderNumber.Name = "fldOrderNumber";
            fldOrderNumber.Size = new Size(221, 40);
            fldOrderNumber.TabIndex = 0;
            fldOrderNumber.TabStop = false;
            pnlSupplierWrapper.Controls.Add(fldSupplier);
            pnlSupplierWrapper.Dock = DockStyle.Fill;
            pnlSupplierWrapper.Location = new Point(481, 3);
            pnlSupplierWrapper.Name = "pnlSupplierWrapper";
            pnlSupplierWrapper.Size = new Size(314, 59);
            pnlSupplierWrapper.TabIndex = 3;
            fldSupplier._LabelText = "SUPPLIER";
            fldSupplier._Mandatory = true;
            fldSupplier._ReadOnly = false;
            fldSupplier._Value = "";
            fldSupplier._ValueForeColor = SystemColors.ControlText;
            fldSupplier._ValueId = null;
            fldSupplier.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldSupplier.Dock = DockStyle.Top;
            fldSupplier.Location = new Point(6, 6);
            fldSupplier.Margin = new Padding(0);
            fldSupplier.Name = "fldSupplier";
            fldSupplier.Size = new Size(302, 40);
            fldSupplier.TabIndex = 1;
            fldSupplier._OnBrowseClick += new BrowseField.BrowseClickHandler(fldSupplier__OnBrowseClick);
            groupBox3.Controls.Add(GridItems);
            groupBox3.Dock = DockStyle.Fill;
            groupBox3.Location = new Point(3, 98);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(792, 294);
            groupBox3.TabIndex = 3;
            cGridColumn._Increment = new decimal(new int[4]
            {
            1,
            0,
            0,
            0
            });
            cGridColumn._MaximumValue = new decimal(new int[4]
            {
            2147483647,
            0,
            0,
            0
            });
            cGridColumn._MinimumValue = new decimal(new int[4]);
            cGridColumn.AllowFilter = true;
            cGridColumn.AllowSorting = true;
            cGridColumn.ContentAlign = HorizontalAlignment.Left;
            cGridColumn.ContentType = enGridColumnContentType.Text;
            cGridColumn.DataPropertyName = "ItemCode";
            cGridColumn.DisplayFormat = "";
            cGridColumn.DisplayName = "CODE";
            cGridColumn.DisplayOrder = 0;
            cGridColumn.Expression = "";
            cGridColumn.ReadOnly = true;
            cGridColumn.Visible = true;
            cGridColumn.Width = 200;
            cGridColumn.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[4]
            {
            1,
            0,
            0,
            0
            });
            cGridColumn2._MaximumValue = new decimal(new int[4]
            {
            2147483647,
            0,
            0,
            0
            });
            cGridColumn2._MinimumValue = new decimal(new int[4]);
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = HorizontalAlignment.Left;
            cGridColumn2.ContentType = enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ItemName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "ITEM_NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 350;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[4]
            {
            1,
            0,
            0,
            0
            });
            cGridColumn3._MaximumValue = new decimal(new int[4]
            {
            2147483647,
            0,
            0,
            0
            });
            cGridColumn3._MinimumValue = new decimal(new int[4]);
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = HorizontalAlignment.Right;
            cGridColumn3.ContentType = enGridColumnContentType.Number;
            cGridColumn3.DataPropertyName = "DemandedQuantity";
            cGridColumn3.DisplayFormat = "0";
            cGridColumn3.DisplayName = "DEMANDED_QUANTITY";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = false;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 200;
            cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[4]
            {
            1,
            0,
            0,
            0
            });
            cGridColumn4._MaximumValue = new decimal(new int[4]
            {
            2147483647,
            0,
            0,
            0
            });
            cGridColumn4._MinimumValue = new decimal(new int[4]);
            cGridColumn4._SearchAsTypeEnabled = true;
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = HorizontalAlignment.Left;
            cGridColumn4.ContentType = enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "SearchAsType";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "SEARCH";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 0;
            cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
            GridItems._Columns = new ElteRio.Windows.CGridColumn[4]
            {
            cGridColumn,
            cGridColumn2,
            cGridColumn3,
            cGridColumn4
            };
            GridItems._SelectedFilter = null;
            GridItems._ShowEditButton = false;
            GridItems._ShowHeading = false;
            GridItems._ShowOkButton = false;
            GridItems._ShowPagingbar = false;
            GridItems._ShowViewButton = false;
            GridItems._StatusText = "Status";
            GridItems.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            GridItems.Dock = DockStyle.Fill;
            GridItems.IsActiveAcontrol = false;
            GridItems.Location = new Point(6, 6);
            GridItems.Margin = new Padding(0);
            GridItems.MinimumSize = new Size(177, 151);
            GridItems.Name = "GridItems";
            GridItems.Size = new Size(780, 282);
            GridItems.TabIndex = 4;
            GridItems._OnGridViewLoad += new GridViewLoad(GridItems__OnGridViewLoad);
            GridItems._OnNewButtonClicked += new NewButtonClicked(GridItems__OnNewButtonClicked);
            pnlComments.Controls.Add(fldComments);
            pnlComments.Dock = DockStyle.Fill;
            pnlComments.Location = new Point(3, 398);
            pnlComments.Name = "pnlComments";
            pnlComments.Size = new Size(792, 99);
            pnlComments.TabIndex = 4;
            fldComments._AllowedCahracters = "";
            fldComments._LabelText = "COMMENTS";
            fldComments._LineCount = 3;
            fldComments._Mandatory = false;
            fldComments._NotAllowedCahracters = "";
            fldComments._ReadOnly = false;
            fldComments._Value = "";
            fldComments._ValueForeColor = SystemColors.ControlText;
            fldComments._ValueMaxLength = 100;
            fldComments._ValueMinLength = 0;
            fldComments._ValueType = enTextBoxContentType.AlphaNumeric;
            fldComments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldComments.Dock = DockStyle.Fill;
            fldComments.Location = new Point(6, 6);
            fldComments.Margin = new Padding(0);
            fldComments.Name = "fldComments";
            fldComments.Size = new Size(780, 82);
            fldComments.TabIndex = 2;
            fldComments.TextAfterChange = "";
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 565);
            base.Controls.Add(tblMain);
            Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Icon = Properties.Resources.system_icon_16x16;
            base.Margin = new Padding(4);
            base.Name = "NewMyOrderDialog";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = "NEW_ONLINE_ORDER";
            base.Load += new System.EventHandler(NewMyOrderDialog_Load);
            tblMain.ResumeLayout(false);
            tblButtons.ResumeLayout(false);
            tblOrderNumberRefNumberSupplier.ResumeLayout(false);
            pnlReferenceNumberWrapper.ResumeLayout(false);
            pnlOrderNumberWrapper.ResumeLayout(false);
            pnlSupplierWrapper.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            pnlComments.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
