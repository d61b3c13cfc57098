/*
 * Shows one customer order, looked up by its global unique id, and lets the user confirm it. The
 * Load handler fetches the order through CClientContext.Current.LinkedPOS and fills the read-only
 * header, the totals and the comment field. Each of the three grids fetches its own rows, by the
 * same id, when it raises its load event. Confirm reads the delivered-items grid back and may
 * first require a rejection dialog before the order is sent. OrderGlobalUniqueId must be set
 * before the form loads.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using System.Linq;

namespace ElteRio.LinkedPOS
{

    /// <summary>
    /// Modal form: the caller reads DialogResult, which is OK only after a successful send and
    /// Cancel when the user closes the form.
    /// </summary>
    public class ConfirmCustomerOrderDialog : ThemedForm
    {
        #region members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_OrderGlobalUniqueId = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.TextBoxField fldCustomerOrderNumber;
        private ElteRio.Windows.PanelEx pnlDetailsRight;
        private ElteRio.Windows.PanelEx pnlDetailsLeft;
        private System.Windows.Forms.TableLayoutPanel tblDetails;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.TextBoxField fldCustomer;
        private System.Windows.Forms.TableLayoutPanel tblSummary;
        private ElteRio.Windows.PanelEx pnlTotal;
        private ElteRio.Windows.NumericField fldTotal;
        private ElteRio.Windows.PanelEx pnlSubTotal;
        private ElteRio.Windows.PanelEx pnlExpenses;
        private ElteRio.Windows.NumericField fldSubTotal;
        private ElteRio.Windows.NumericField fldExpenses;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnConfirm;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.TextBoxField fldDeliveryOrderNum;
        private ElteRio.Windows.Spacer spacer3;
        private ElteRio.Windows.TextBoxField fldCustomerReferenceNumber;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabPageDetails;
        private System.Windows.Forms.TableLayoutPanel tblMainDetails;
        private ElteRio.Windows.PanelEx pnlItems;
        private ElteRio.Windows.GridViewSimple DGVDeliveredItems;
        private System.Windows.Forms.TabPage tabPageExpenses;
        private System.Windows.Forms.TableLayoutPanel tblMainItems;
        private ElteRio.Windows.PanelEx pnlExpensesDetails;
        private ElteRio.Windows.GridViewSimple DGVExpenseDetails;
        private System.Windows.Forms.TabPage tabPageComments;
        private System.Windows.Forms.TableLayoutPanel tblComments;
        private ElteRio.Windows.PanelEx pnlComments;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.PanelEx pnlCommentsHistory;
        private ElteRio.Windows.GridViewSimple DGVComments;
        #endregion members

        #region constructor
        public ConfirmCustomerOrderDialog()
        {
            // Runs before InitializeComponent, so the layout setting is applied before any child
            // control exists.
            CLocale.SetLayout(this);

            InitializeComponent();
        }
        #endregion constructor

        #region properties
        public string OrderGlobalUniqueId
        {
            get { return m_OrderGlobalUniqueId;  }
            set { m_OrderGlobalUniqueId = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMOrders m_Order = null;
        public VMOrders Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }
        #endregion properties

        #region overrides
        private void ConfirmCustomerOrderDialog_Load(object sender, EventArgs e)
        {
            // Stops the designer from calling the live service while it renders the form.
            if (this.DesignMode) return;

            // The designer text of the heading and of each tab is a lookup name such as
            // "ACCEPTED_ORDER", and it is swapped for the localized text.
            this.Text = CLocale.GetTextByName(this.lblHeading.Text);
            this.tabPageComments.Text = CLocale.GetTextByName(this.tabPageComments.Text);
            this.tabPageDetails.Text = CLocale.GetTextByName(this.tabPageDetails.Text);
            this.tabPageExpenses.Text = CLocale.GetTextByName(this.tabPageExpenses.Text);

            if (!string.IsNullOrWhiteSpace(this.OrderGlobalUniqueId))
            {
                // The call runs only when an id is present; if the lookup leaves m_Order null,
                // every field stays blank.
                CClientContext.Current.LinkedPOS.GetCustomerOrder(this.OrderGlobalUniqueId, ref m_Order);
                if (m_Order != null)
                {
                    fldCustomer._Value = m_Order.OrderByBusinessName;
                    fldCustomerOrderNumber._Value = m_Order.OrderNumber;
                    fldCustomerReferenceNumber._Value = m_Order.ReferenceNumber;
                    fldDeliveryOrderNum._Value = m_Order.DeliveryOrderNumber;

                    fldSubTotal._Value = m_Order.GrandSubTotal;
                    fldExpenses._Value = m_Order.GrandExpensesAmount;
                    fldTotal._Value = m_Order.GrandTotal;

                    // The order status is shown in the items grid's status label, not in a field
                    // of its own.
                    DGVDeliveredItems._StatusText = m_Order.OrderStatus;

                    if (m_Order.OrderComments?.Count > 0)
                    {
                        // Picks the first comment whose owner id equals the order's own id,
                        // compared without regard to case. That is the order's own comment, and it
                        // goes into the editable field; the other comments appear only in the
                        // history grid.
                        VMOrderComments comments = m_Order.OrderComments.FirstOrDefault(oc => String.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);

                        if (comments != null)
                        {
                            fldComments._Value = comments.CommentsText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the items grid. dataSource is replaced only when at least one order item comes
        /// back, otherwise the grid keeps whatever table it passed in.
        /// </summary>
        private void DGVDeliveredItems__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
        {

            List<VMItem> results = new List<VMItem>();
            CClientContext.Current.LinkedPOS.GetMatchingOrderItems(OrderGlobalUniqueId, ref results);

            List<VMOrderItems> result = null;
            CClientContext.Current.LinkedPOS.GetCustomerOrderItems(OrderGlobalUniqueId, ref result);

            if (result?.Count > 0)
            {
                dataSource = CTypeHelper.ToDataTable(result, true);
            }
            // Make sure Matching Items are not visible on this page
            bool visible = false;
            // Both matching-item columns are hidden only when both are present in the column set.
            // A grid that has only one of them shows it.
            if (DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemCode") != null)
            {
                if (DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemName") != null)
                {
                    DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemCode").Visible = visible;
                    DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemName").Visible = visible;
                }
            }

            // Image loading needs a table, so it is skipped when no items were found. The
            // DefaultImage column is added only if ToDataTable did not already create one.
            if (includeImages == true && dataSource != null)
            {
                if (!dataSource.Columns.Contains("DefaultImage"))
                    dataSource.Columns.Add("DefaultImage", typeof(byte[]));

                foreach (DataRow dr in dataSource.Rows)
                {
                    // Rebuilds an order item from the row to get its ItemId. One image request is
                    // sent for each row.
                    VMOrderItems oi = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), dr);
                    VMItemImages vImage = null;
                    CClientContext.Current.LinkedPOS.GetImage(oi.ItemId, ref vImage);
                    if (vImage != null)
                    {
                        // An image of 4 bytes or fewer is treated as no image and leaves the cell
                        // empty.
                        if (vImage.ItemImage.Length > 4)
                        {
                            dr["DefaultImage"] = vImage.ItemImage;
                        }
                    }
                }
                // Marks the image writes as committed, so the rows do not carry pending changes.
                dataSource.AcceptChanges();
            }
        }

        /// <summary>
        /// Same pattern as the items grid: the expenses replace dataSource only when the list is
        /// non-empty.
        /// </summary>
        private void DGVExpenseDetails__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
        {
            List<VMOrderExpenses> results = null;
            CClientContext.Current.LinkedPOS.GetOrderExpenses(OrderGlobalUniqueId, ref results);

            if (results?.Count > 0)
            {
                dataSource = CTypeHelper.ToDataTable(results, true);
            }
        }

        /// <summary>
        /// The comment history is loaded separately from Order.OrderComments, through its own
        /// service call.
        /// </summary>
        private void DGVComments__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
        {
            List<VMOrderComments> results = null;
            CClientContext.Current.LinkedPOS.GetOrderComments(OrderGlobalUniqueId, ref results);

            if (results?.Count > 0)
            {
                dataSource = CTypeHelper.ToDataTable(results, true);
            }

        }

        /// <summary>
        /// Builds the confirmation from the rows the grid currently holds, not from m_Order's item
        /// list.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            DataTable tableOrderItems = DGVDeliveredItems.ToDataTable();

            bool isShowRejectReply = false;
            // Stops at the first row where received and accepted differ. For example, received 10
            // and accepted 8 sets the flag, while 10 and 10 rows never do.
            foreach (DataRow dr in tableOrderItems.Rows)
            {
                VMOrderItems item = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), dr);
                if (item.DeliveredReceivedQuantity != item.AcceptedQuantity)
                {
                    isShowRejectReply = true;
                    break;
                }
            }

            bool proceed = true;
            if (isShowRejectReply == true)
            {
                // The rejection dialog is keyed by the loaded order's id. Anything other than OK,
                // including closing it, cancels the confirmation.
                using (RejectedOrderItemsDialog dlg = new RejectedOrderItemsDialog() { OrderGlobalUniqueId = this.m_Order.OrderGlobalUniqueId })
                {
                    // if canceled, do not proceed
                    proceed = (dlg.ShowDialog(this) == DialogResult.OK);
                }
            }

            if (proceed == false)
                return;

            // Sends the whole Order object. Only E_NO_ERROR sets DialogResult, which closes the
            // modal form; any other code shows the error and leaves the dialog open so the user
            // can retry.
            enReturnCode createRC = CClientContext.Current.LinkedPOS.SendConfirmedOnlineOrder(Order);
            if (createRC == enReturnCode.E_NO_ERROR)
            {
                DialogResult = DialogResult.OK;
            }
            else
                Msg.Err(CLocale.GetTextByName("ERR_FAILED_TO_APPROVE_DELIVERY_ORDER", "Failed to Approve and Update Received Delivery."), null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null in this form because the designer adds nothing to it, so only
            // base disposal does real work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion overrides

        #region Windows Form Designer generated code
        /// <summary>
        /// The five tblMain rows are heading 30, details 110, tabs filling the rest, totals 65 and
        /// buttons 40. Grid columns bind to the data tables by DataPropertyName, so each column's
        /// name must match a property of the view models passed to ToDataTable.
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
            this.fldDeliveryOrderNum = new ElteRio.Windows.TextBoxField();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.fldCustomerReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.pnlDetailsLeft = new ElteRio.Windows.PanelEx();
            this.fldCustomerOrderNumber = new ElteRio.Windows.TextBoxField();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.fldCustomer = new ElteRio.Windows.TextBoxField();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx();
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotal = new ElteRio.Windows.PanelEx();
            this.fldSubTotal = new ElteRio.Windows.NumericField();
            this.pnlExpenses = new ElteRio.Windows.PanelEx();
            this.fldExpenses = new ElteRio.Windows.NumericField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx();
            this.btnConfirm = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabPageDetails = new System.Windows.Forms.TabPage();
            this.tblMainDetails = new ElteRio.Windows.TableLayoutPanelEx();
            this.pnlItems = new ElteRio.Windows.PanelEx();
            this.DGVDeliveredItems = new ElteRio.Windows.GridViewSimple();
            this.tabPageExpenses = new System.Windows.Forms.TabPage();
            this.tblMainItems = new ElteRio.Windows.TableLayoutPanelEx();
            this.pnlExpensesDetails = new ElteRio.Windows.PanelEx();
            this.DGVExpenseDetails = new ElteRio.Windows.GridViewSimple();
            this.tabPageComments = new System.Windows.Forms.TabPage();
            this.tblComments = new ElteRio.Windows.TableLayoutPanelEx();
            this.pnlComments = new ElteRio.Windows.PanelEx();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.pnlCommentsHistory = new ElteRio.Windows.PanelEx();
            this.DGVComments = new ElteRio.Windows.GridViewSimple();
            this.tblMain.SuspendLayout();
            this.tblDetails.SuspendLayout();
            this.pnlDetailsRight.SuspendLayout();
            this.pnlDetailsLeft.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlExpenses.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPageDetails.SuspendLayout();
            this.tblMainDetails.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.tabPageExpenses.SuspendLayout();
            this.tblMainItems.SuspendLayout();
            this.pnlExpensesDetails.SuspendLayout();
            this.tabPageComments.SuspendLayout();
            this.tblComments.SuspendLayout();
            this.pnlComments.SuspendLayout();
            this.pnlCommentsHistory.SuspendLayout();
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
            this.tblMain.Size = new System.Drawing.Size(732, 536);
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
            this.lblHeading.Size = new System.Drawing.Size(732, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "ACCEPTED_ORDER";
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
            this.tblDetails.Size = new System.Drawing.Size(732, 110);
            this.tblDetails.TabIndex = 0;
            // 
            // pnlDetailsRight
            // 
            this.pnlDetailsRight.Controls.Add(this.fldDeliveryOrderNum);
            this.pnlDetailsRight.Controls.Add(this.spacer3);
            this.pnlDetailsRight.Controls.Add(this.fldCustomerReferenceNumber);
            this.pnlDetailsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailsRight.Location = new System.Drawing.Point(369, 3);
            this.pnlDetailsRight.Name = "pnlDetailsRight";
            this.pnlDetailsRight.Size = new System.Drawing.Size(360, 104);
            this.pnlDetailsRight.TabIndex = 3;
            // 
            // fldDeliveryOrderNum
            // 
            this.fldDeliveryOrderNum._AllowedCahracters = "";
            this.fldDeliveryOrderNum._BorderBottom = false;
            this.fldDeliveryOrderNum._LabelText = "DELIVERY_ORDER_NUMBER";
            this.fldDeliveryOrderNum._Mandatory = false;
            this.fldDeliveryOrderNum._NotAllowedCahracters = "";
            this.fldDeliveryOrderNum._ReadOnly = true;
            this.fldDeliveryOrderNum._Value = "";
            this.fldDeliveryOrderNum._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryOrderNum._ValueMaxLength = 100;
            this.fldDeliveryOrderNum._ValueMinLength = 0;
            this.fldDeliveryOrderNum._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDeliveryOrderNum.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryOrderNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDeliveryOrderNum.IsInputTranslateable = true;
            this.fldDeliveryOrderNum.Location = new System.Drawing.Point(6, 58);
            this.fldDeliveryOrderNum.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryOrderNum.Name = "fldDeliveryOrderNum";
            this.fldDeliveryOrderNum.Size = new System.Drawing.Size(348, 40);
            this.fldDeliveryOrderNum.TabIndex = 6;
            this.fldDeliveryOrderNum.TabStop = false;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(6, 46);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(348, 12);
            this.spacer3.TabIndex = 5;
            this.spacer3.TabStop = false;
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
            this.fldCustomerReferenceNumber.Size = new System.Drawing.Size(348, 40);
            this.fldCustomerReferenceNumber.TabIndex = 4;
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
            this.pnlDetailsLeft.Size = new System.Drawing.Size(360, 104);
            this.pnlDetailsLeft.TabIndex = 2;
            // 
            // fldCustomerOrderNumber
            // 
            this.fldCustomerOrderNumber._AllowedCahracters = "";
            this.fldCustomerOrderNumber._BorderBottom = false;
            this.fldCustomerOrderNumber._LabelText = "CUSTOMER_ORDER_NUMBER";
            this.fldCustomerOrderNumber._Mandatory = true;
            this.fldCustomerOrderNumber._NotAllowedCahracters = "";
            this.fldCustomerOrderNumber._ReadOnly = true;
            this.fldCustomerOrderNumber._Value = "";
            this.fldCustomerOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomerOrderNumber._ValueMaxLength = 100;
            this.fldCustomerOrderNumber._ValueMinLength = 1;
            this.fldCustomerOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCustomerOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomerOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomerOrderNumber.IsInputTranslateable = true;
            this.fldCustomerOrderNumber.Location = new System.Drawing.Point(6, 54);
            this.fldCustomerOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerOrderNumber.Name = "fldCustomerOrderNumber";
            this.fldCustomerOrderNumber.Size = new System.Drawing.Size(348, 40);
            this.fldCustomerOrderNumber.TabIndex = 1;
            this.fldCustomerOrderNumber.TabStop = false;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(6, 46);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(348, 8);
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
            this.fldCustomer.Size = new System.Drawing.Size(348, 40);
            this.fldCustomer.TabIndex = 3;
            this.fldCustomer.TabStop = false;
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 3;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tblSummary.Controls.Add(this.pnlTotal, 2, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotal, 0, 0);
            this.tblSummary.Controls.Add(this.pnlExpenses, 1, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(0, 431);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(732, 65);
            this.tblSummary.TabIndex = 1;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldTotal);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(485, 3);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(244, 59);
            this.pnlTotal.TabIndex = 0;
            // 
            // fldTotal
            // 
            this.fldTotal._DecimalPlaces = 2;
            this.fldTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldTotal._LabelText = "TOTAL";
            this.fldTotal._Mandatory = false;
            this.fldTotal._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldTotal._MinimumValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.fldTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldTotal._ReadOnly = true;
            this.fldTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTotal.Location = new System.Drawing.Point(6, 6);
            this.fldTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new System.Drawing.Size(232, 48);
            this.fldTotal.TabIndex = 3;
            this.fldTotal.TabStop = false;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.fldSubTotal);
            this.pnlSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubTotal.Location = new System.Drawing.Point(3, 3);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new System.Drawing.Size(235, 59);
            this.pnlSubTotal.TabIndex = 1;
            // 
            // fldSubTotal
            // 
            this.fldSubTotal._DecimalPlaces = 2;
            this.fldSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldSubTotal._LabelText = "SUB_TOTAL";
            this.fldSubTotal._Mandatory = false;
            this.fldSubTotal._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldSubTotal._MinimumValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.fldSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldSubTotal._ReadOnly = true;
            this.fldSubTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(223, 44);
            this.fldSubTotal.TabIndex = 4;
            this.fldSubTotal.TabStop = false;
            // 
            // pnlExpenses
            // 
            this.pnlExpenses.Controls.Add(this.fldExpenses);
            this.pnlExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpenses.Location = new System.Drawing.Point(244, 3);
            this.pnlExpenses.Name = "pnlExpenses";
            this.pnlExpenses.Size = new System.Drawing.Size(235, 59);
            this.pnlExpenses.TabIndex = 2;
            // 
            // fldExpenses
            // 
            this.fldExpenses._DecimalPlaces = 2;
            this.fldExpenses._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldExpenses._LabelText = "EXPENSES";
            this.fldExpenses._Mandatory = false;
            this.fldExpenses._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldExpenses._MinimumValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.fldExpenses._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldExpenses._ReadOnly = true;
            this.fldExpenses._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldExpenses._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldExpenses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldExpenses.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldExpenses.Location = new System.Drawing.Point(6, 6);
            this.fldExpenses.Margin = new System.Windows.Forms.Padding(0);
            this.fldExpenses.Name = "fldExpenses";
            this.fldExpenses.Size = new System.Drawing.Size(223, 44);
            this.fldExpenses.TabIndex = 4;
            this.fldExpenses.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnConfirm, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 3, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 496);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(732, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.DisplayText = "";
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfirm.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnConfirm.Location = new System.Drawing.Point(13, 3);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(194, 34);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "CONFIRM_ORDER";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(600, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabPageDetails);
            this.ctrlTab.Controls.Add(this.tabPageExpenses);
            this.ctrlTab.Controls.Add(this.tabPageComments);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(125, 40);
            this.ctrlTab.Location = new System.Drawing.Point(0, 140);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(732, 291);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 5;
            // 
            // tabPageDetails
            // 
            this.tabPageDetails.Controls.Add(this.tblMainDetails);
            this.tabPageDetails.Location = new System.Drawing.Point(4, 44);
            this.tabPageDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Size = new System.Drawing.Size(724, 243);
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
            this.tblMainDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.tblMainDetails.Size = new System.Drawing.Size(724, 243);
            this.tblMainDetails.TabIndex = 0;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.DGVDeliveredItems);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(3, 3);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(718, 237);
            this.pnlItems.TabIndex = 6;
            // 
            // DGVDeliveredItems
            // 
            this.DGVDeliveredItems._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn3.DataPropertyName = "DemandedQuantity";
            cGridColumn3.DisplayFormat = "0.00";
            cGridColumn3.DisplayName = "DEMANDED_QUANTITY";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            cGridColumn4.DataPropertyName = "PricePerUnit";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "PRICE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 80;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn5.DataPropertyName = "DeliveredReceivedQuantity";
            cGridColumn5.DisplayFormat = "0";
            cGridColumn5.DisplayName = "RECEIVED_QUANTITY";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 150;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            cGridColumn6.DataPropertyName = "ItemGrandTotal";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "ITEM_TOTAL";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 125;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn7.DataPropertyName = "AcceptedQuantity";
            cGridColumn7.DisplayFormat = "0";
            cGridColumn7.DisplayName = "ACCEPTED_QUANTITY";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 150;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._DecimalPlaces = 2;
            cGridColumn8._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            cGridColumn8.DataPropertyName = "AcceptedTotal";
            cGridColumn8.DisplayFormat = "0.00";
            cGridColumn8.DisplayName = "ACCEPTED_TOTAL";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 125;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn9.DataPropertyName = "RejectedQuantity";
            cGridColumn9.DisplayFormat = "0";
            cGridColumn9.DisplayName = "REJECTED_QUANTITY";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 125;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn10._DecimalPlaces = 2;
            cGridColumn10._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            cGridColumn10.DataPropertyName = "RejectedTotal";
            cGridColumn10.DisplayFormat = "0.00";
            cGridColumn10.DisplayName = "REJECTED_TOTAL";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn11._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn11._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn11.DataPropertyName = "RejectionReason";
            cGridColumn11.DisplayFormat = "";
            cGridColumn11.DisplayName = "REJECTION_REASON";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 150;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.DGVDeliveredItems._Columns = new ElteRio.Windows.CGridColumn[] {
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
                cGridColumn11};
            this.DGVDeliveredItems._HeadingText = "Order Items";
            this.DGVDeliveredItems._ShowDefaultImageButton = false;
            this.DGVDeliveredItems._ShowDeleteButton = false;
            this.DGVDeliveredItems._ShowEditButton = false;
            this.DGVDeliveredItems._ShowHeading = false;
            this.DGVDeliveredItems._ShowNewButton = false;
            this.DGVDeliveredItems._ShowOkButton = false;
            this.DGVDeliveredItems._ShowPagingbar = false;
            this.DGVDeliveredItems._ShowRefreshButton = false;
            this.DGVDeliveredItems._ShowViewButton = false;
            this.DGVDeliveredItems._StatusText = "Status";
            this.DGVDeliveredItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVDeliveredItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVDeliveredItems.IsActiveAcontrol = false;
            this.DGVDeliveredItems.Location = new System.Drawing.Point(6, 6);
            this.DGVDeliveredItems.Margin = new System.Windows.Forms.Padding(0);
            this.DGVDeliveredItems.MinimumSize = new System.Drawing.Size(177, 151);
            this.DGVDeliveredItems.Name = "DGVDeliveredItems";
            this.DGVDeliveredItems.Size = new System.Drawing.Size(706, 225);
            this.DGVDeliveredItems.TabIndex = 4;
            this.DGVDeliveredItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVDeliveredItems__OnGridViewLoad);
            // 
            // tabPageExpenses
            // 
            this.tabPageExpenses.Controls.Add(this.tblMainItems);
            this.tabPageExpenses.Location = new System.Drawing.Point(4, 44);
            this.tabPageExpenses.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageExpenses.Name = "tabPageExpenses";
            this.tabPageExpenses.Size = new System.Drawing.Size(724, 243);
            this.tabPageExpenses.TabIndex = 1;
            this.tabPageExpenses.Text = "EXPENSES";
            this.tabPageExpenses.UseVisualStyleBackColor = true;
            // 
            // tblMainItems
            // 
            this.tblMainItems.ColumnCount = 1;
            this.tblMainItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainItems.Controls.Add(this.pnlExpensesDetails, 0, 0);
            this.tblMainItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainItems.Location = new System.Drawing.Point(0, 0);
            this.tblMainItems.Margin = new System.Windows.Forms.Padding(0);
            this.tblMainItems.Name = "tblMainItems";
            this.tblMainItems.RowCount = 1;
            this.tblMainItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.tblMainItems.Size = new System.Drawing.Size(724, 243);
            this.tblMainItems.TabIndex = 1;
            // 
            // pnlExpensesDetails
            // 
            this.pnlExpensesDetails.Controls.Add(this.DGVExpenseDetails);
            this.pnlExpensesDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpensesDetails.Location = new System.Drawing.Point(3, 3);
            this.pnlExpensesDetails.Name = "pnlExpensesDetails";
            this.pnlExpensesDetails.Size = new System.Drawing.Size(718, 237);
            this.pnlExpensesDetails.TabIndex = 3;
            // 
            // DGVExpenseDetails
            // 
            this.DGVExpenseDetails._AllowMultipleRowSelection = false;
            cGridColumn12._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn12._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn12._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn12.DataPropertyName = "ExpenseDescription";
            cGridColumn12.DisplayFormat = "";
            cGridColumn12.DisplayName = "DESCRIPTION";
            cGridColumn12.DisplayOrder = 0;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 300;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn13._DecimalPlaces = 2;
            cGridColumn13._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn13._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn13._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn13.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            cGridColumn13.DataPropertyName = "ExpenseAmount";
            cGridColumn13.DisplayFormat = "0.00";
            cGridColumn13.DisplayName = "AMOUNT";
            cGridColumn13.DisplayOrder = 1;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 100;
            cGridColumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.DGVExpenseDetails._Columns = new ElteRio.Windows.CGridColumn[] {
                cGridColumn12,
                cGridColumn13};
            this.DGVExpenseDetails._HeadingText = "Delivery Expenses";
            this.DGVExpenseDetails._ShowDefaultImageButton = false;
            this.DGVExpenseDetails._ShowDeleteButton = false;
            this.DGVExpenseDetails._ShowEditButton = false;
            this.DGVExpenseDetails._ShowHeading = false;
            this.DGVExpenseDetails._ShowNewButton = false;
            this.DGVExpenseDetails._ShowOkButton = false;
            this.DGVExpenseDetails._ShowPagingbar = false;
            this.DGVExpenseDetails._ShowRefreshButton = false;
            this.DGVExpenseDetails._ShowViewButton = false;
            this.DGVExpenseDetails._StatusText = "Status";
            this.DGVExpenseDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVExpenseDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVExpenseDetails.IsActiveAcontrol = false;
            this.DGVExpenseDetails.Location = new System.Drawing.Point(6, 6);
            this.DGVExpenseDetails.Margin = new System.Windows.Forms.Padding(0);
            this.DGVExpenseDetails.MinimumSize = new System.Drawing.Size(133, 123);
            this.DGVExpenseDetails.Name = "DGVExpenseDetails";
            this.DGVExpenseDetails.Size = new System.Drawing.Size(706, 225);
            this.DGVExpenseDetails.TabIndex = 0;
            this.DGVExpenseDetails._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVExpenseDetails__OnGridViewLoad);
            // 
            // tabPageComments
            // 
            this.tabPageComments.Controls.Add(this.tblComments);
            this.tabPageComments.Location = new System.Drawing.Point(4, 44);
            this.tabPageComments.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageComments.Name = "tabPageComments";
            this.tabPageComments.Size = new System.Drawing.Size(724, 243);
            this.tabPageComments.TabIndex = 2;
            this.tabPageComments.Text = "COMMENTS";
            this.tabPageComments.UseVisualStyleBackColor = true;
            // 
            // tblComments
            // 
            this.tblComments.ColumnCount = 1;
            this.tblComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblComments.Controls.Add(this.pnlComments, 0, 1);
            this.tblComments.Controls.Add(this.pnlCommentsHistory, 0, 0);
            this.tblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblComments.Location = new System.Drawing.Point(0, 0);
            this.tblComments.Margin = new System.Windows.Forms.Padding(0);
            this.tblComments.Name = "tblComments";
            this.tblComments.RowCount = 2;
            this.tblComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblComments.Size = new System.Drawing.Size(724, 243);
            this.tblComments.TabIndex = 1;
            // 
            // pnlComments
            // 
            this.pnlComments.Controls.Add(this.fldComments);
            this.pnlComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComments.Location = new System.Drawing.Point(3, 146);
            this.pnlComments.Name = "pnlComments";
            this.pnlComments.Size = new System.Drawing.Size(718, 94);
            this.pnlComments.TabIndex = 4;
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
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldComments.Location = new System.Drawing.Point(6, 6);
            this.fldComments.Margin = new System.Windows.Forms.Padding(0, 0, 0, 50);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(706, 69);
            this.fldComments.TabIndex = 5;
            this.fldComments.TextAfterChange = "";
            // 
            // pnlCommentsHistory
            // 
            this.pnlCommentsHistory.Controls.Add(this.DGVComments);
            this.pnlCommentsHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommentsHistory.Location = new System.Drawing.Point(3, 3);
            this.pnlCommentsHistory.Name = "pnlCommentsHistory";
            this.pnlCommentsHistory.Size = new System.Drawing.Size(718, 137);
            this.pnlCommentsHistory.TabIndex = 5;
            // 
            // DGVComments
            // 
            this.DGVComments._AllowMultipleRowSelection = false;
            cGridColumn14._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn14._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn14._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn14.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn15._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn15._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn15._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn15.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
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
            this.DGVComments._ShowStatusLabel = false;
            this.DGVComments._ShowViewButton = false;
            this.DGVComments._StatusText = "Status";
            this.DGVComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVComments.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.DGVComments.IsActiveAcontrol = false;
            this.DGVComments.Location = new System.Drawing.Point(6, 6);
            this.DGVComments.Margin = new System.Windows.Forms.Padding(0);
            this.DGVComments.MinimumSize = new System.Drawing.Size(200, 100);
            this.DGVComments.Name = "DGVComments";
            this.DGVComments.Size = new System.Drawing.Size(706, 125);
            this.DGVComments.TabIndex = 0;
            this.DGVComments._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVComments__OnGridViewLoad);
            // 
            // ConfirmCustomerOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(734, 561);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ConfirmCustomerOrderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ACCEPTED_ORDER";
            this.Load += new System.EventHandler(this.ConfirmCustomerOrderDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblDetails.ResumeLayout(false);
            this.pnlDetailsRight.ResumeLayout(false);
            this.pnlDetailsLeft.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlExpenses.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabPageDetails.ResumeLayout(false);
            this.tblMainDetails.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            this.tabPageExpenses.ResumeLayout(false);
            this.tblMainItems.ResumeLayout(false);
            this.pnlExpensesDetails.ResumeLayout(false);
            this.tabPageComments.ResumeLayout(false);
            this.tblComments.ResumeLayout(false);
            this.pnlComments.ResumeLayout(false);
            this.pnlCommentsHistory.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
