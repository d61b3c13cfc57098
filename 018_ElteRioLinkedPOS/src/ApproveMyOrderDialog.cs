/*
 * Shows one online order for approval and sends the approval back through
 * CClientContext.Current.LinkedPOS. The caller sets OrderGlobalUniqueId before the form loads, and
 * every fetch is keyed on it: the Load handler fills the read-only header and totals, and each
 * grid fills itself through its own _OnGridViewLoad handler. The order's comment whose
 * OrderGlobalUniqueId equals its CommentOwnerGlobalUniqueId, compared without regard to case, is
 * handled apart from the rest. It is shown in the editable comments field, left out of the history
 * grid and written back into m_Order before the approval is sent.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Properties;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The ApproveMyOrderDialog class shows an online order with its items, expenses and comments and lets the user approve it.
    /// All data retrieval to be performed using the LinkedPOS.IntegrationKit.dll methods.
    /// Use the CClientContext class to read and update the data
    /// </summary>
    public class ApproveMyOrderDialog : ThemedForm
    {
        #region Properties and declarations

        /// <summary>
        /// Starts empty; while it is blank or whitespace the Load handler fetches nothing and the
        /// fields keep their designer defaults.
        /// </summary>
        private string m_OrderGlobalUniqueId = "";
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
        /// Replaced in the Load handler by the fetched order, so a value set through Order before
        /// then is overwritten whenever an id is present; btnApprove_Click sends whatever this
        /// holds.
        /// </summary>
        private VMOrders m_Order;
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

        private IContainer components = null;
        private TableLayoutPanel tblMain;
        private Heading2 lblHeading;
        private TextBoxField fldPurchaseOrderNumber;
        private PanelEx pnlDetailsRight;
        private PanelEx pnlDetailsLeft;
        private TableLayoutPanel tblDetails;
        private Spacer spacer1;
        private TextBoxField fldReferenceNumber;
        private TableLayoutPanel tblSummary;
        private PanelEx pnlTotal;
        private NumericField fldTotal;
        private PanelEx pnlSubTotal;
        private PanelEx pnlExpenses;
        private NumericField fldSubTotal;
        private NumericField fldExpenses;
        private TableLayoutPanel tblButtons;
        private ButtonEx btnApprove;
        private ButtonEx btnClose;
        private TextBoxField fldDeliveryOrderNum;
        private Spacer spacer3;
        private TextBoxField fldSupplier;
        private TabControlEx ctrlTab;
        private TabPage tabPageDetails;
        private TableLayoutPanel tblMainDetails;
        private PanelEx pnlItems;
        private GridViewSimple DGVDeliveredItems;
        private TabPage tabPageExpenses;
        private TableLayoutPanel tblMainItems;
        private PanelEx pnlExpensesDetails;
        private GridViewSimple DGVExpenseDetails;
        private TabPage tabPageComments;
        private TableLayoutPanel tblComments;
        private PanelEx pnlComments;
        private MultilineField fldComments;
        private PanelEx pnlCommentsHistory;
        private GridViewSimple DGVComments;
        #endregion

        public ApproveMyOrderDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Translates the caption and tab titles, then fetches the order and copies its header
        /// fields and totals into the read-only controls.
        /// </summary>
        private void ApproveMyOrderDialog_Load(object sender, EventArgs e)
        {
            // Skips all service calls while the form is hosted in the designer.
            if (DesignMode) return;
            // The heading text is a key such as "APPROVE_ORDER", so the window caption becomes its
            // localized text.
            Text = CLocale.GetTextByName(lblHeading.Text);
            tabPageComments.Text = CLocale.GetTextByName(tabPageComments.Text);
            tabPageDetails.Text = CLocale.GetTextByName(tabPageDetails.Text);
            tabPageExpenses.Text = CLocale.GetTextByName(tabPageExpenses.Text);
            if (!string.IsNullOrWhiteSpace(OrderGlobalUniqueId))
            {
                CClientContext.Current.LinkedPOS.GetCustomerOrder(OrderGlobalUniqueId, ref m_Order);
                // Without an order the fields stay empty and zero, and m_Order stays null for the
                // approve step.
                if (m_Order == null) return;
                fldPurchaseOrderNumber._Value = m_Order.OrderNumber;
                fldReferenceNumber._Value = m_Order.ReferenceNumber;
                fldSupplier._Value = m_Order.OrderForBusinessName;
                fldDeliveryOrderNum._Value = m_Order.DeliveryOrderNumber;
                fldSubTotal._Value = m_Order.GrandSubTotal;
                fldExpenses._Value = m_Order.GrandExpensesAmount;
                fldTotal._Value = m_Order.GrandTotal;
                //Load comments
                if (m_Order.OrderComments?.Count > 0)
                {
                    // The first comment that belongs to the order itself is taken as the combined
                    // comment; if none exists the field stays empty.
                    var combinedComment = m_Order.OrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                    if (combinedComment != null)
                    {
                        fldComments._Value = combinedComment.CommentsText;
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the item grid's table: items are fetched by order id and turned into a
        /// DataTable, and images are attached per row when the grid asks for them.
        /// </summary>
        private void DGVDeliveredItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            List<VMItem> vMItems = new List<VMItem>();
            CClientContext.Current.LinkedPOS.GetMatchingOrderItems(this.OrderGlobalUniqueId, ref vMItems);
            List<VMOrderItems> OrderItems = null;
            CClientContext.Current.LinkedPOS.GetCustomerOrderItems(this.OrderGlobalUniqueId, ref OrderItems);
            if (OrderItems?.Count > 0)
            {
                // With no items dataSource is left as the grid passed it in.
                dataSource = CTypeHelper.ToDataTable<VMOrderItems>(OrderItems, true);
            }
            bool ShowMatchingItems = false;
            // Both matching-item columns are hidden only when both exist in the grid's column set,
            // since ShowMatchingItems is false.
            if (DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemCode") != null)
            {
                if (DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemName") != null)
                {
                    DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemCode").Visible = ShowMatchingItems;
                    DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemName").Visible = ShowMatchingItems;
                }
            }
            if (includeImages && dataSource != null)
            {
                // Add Image column for each row
                if (!dataSource.Columns.Contains("DefaultImage"))
                {
                    // The column must exist before the loop assigns row["DefaultImage"], or the
                    // indexer throws.
                    dataSource.Columns.Add("DefaultImage", typeof(byte[]));
                }

                foreach (DataRow row in dataSource.Rows)
                {
                    // Each row is mapped back to a VMOrderItems only to read its ItemId for the
                    // image lookup.
                    var data = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), row);
                    VMItemImages VMItemImage = null;
                    CClientContext.Current.LinkedPOS.GetImage(data.ItemId, ref VMItemImage);
                    // Images of four bytes or fewer are skipped and leave the cell empty.
                    if (VMItemImage != null && VMItemImage.ItemImage.Length > 4)
                    {
                        row["DefaultImage"] = VMItemImage.ItemImage;
                    }
                }
                // Marks the added image values as unchanged so the table reports no pending edits.
                dataSource.AcceptChanges();
            }
        }
        /// <summary>
        /// Fills the expenses grid from the order's expense list; an empty or null list leaves
        /// dataSource untouched.
        /// </summary>
        private void DGVExpenseDetails__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            List<VMOrderExpenses> OrderExpenses = null;
            CClientContext.Current.LinkedPOS.GetOrderExpenses(this.OrderGlobalUniqueId, ref OrderExpenses);
            if (OrderExpenses?.Count > 0)
            {
                dataSource = CTypeHelper.ToDataTable<VMOrderExpenses>(OrderExpenses, true);
            }
        }
        /// <summary>
        /// Fills the comment history grid from the order's comments, minus the combined comment.
        /// </summary>
        private void DGVComments__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            List<VMOrderComments> vMOrderExpenses = null;
            CClientContext.Current.LinkedPOS.GetOrderComments(this.OrderGlobalUniqueId, ref vMOrderExpenses);
            if (vMOrderExpenses?.Count > 0)
            {
                // Uses the same match as the Load handler so the comment shown in fldComments is
                // exactly the one removed here.
                VMOrderComments combinedComment = vMOrderExpenses.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (combinedComment != null)
                {
                    vMOrderExpenses.Remove(combinedComment); //We are adding combined comments field separately.. so no need to add it to grid
                }
                dataSource = CTypeHelper.ToDataTable<VMOrderComments>(vMOrderExpenses, true);
            }
        }
        
        #endregion

        /// <summary>
        /// Copies the edited comment into m_Order and sends the order; the dialog closes with OK
        /// only when the service returns enReturnCode.Ok.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            var currentItemCollection = DGVDeliveredItems.ToDataTable();
            // The edited comments field goes back into the same combined comment the Load handler read.
            var combinedComment = m_Order?.OrderComments?.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
            // When the order has no combined comment, text typed into fldComments is not sent.
            if (combinedComment != null)
            {
                combinedComment.CommentsText = fldComments._Value;
            }

            if (CClientContext.Current.LinkedPOS.SendApprovedOnlineOrder(m_Order) == enReturnCode.Ok)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure the dialog stays open so the user can retry or close.
                Msg.Err(CLocale.GetTextByName("ERR_FAILED_TO_APPROVE_DELIVERY_ORDER", "Failed to Approve and Update Received Delivery."), null);
            }
        }

        /// <summary>
        /// Closes without sending anything; edits to the comment field are discarded.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the component container when present, then lets the base form dispose its
        /// controls.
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
        /// Builds the layout: a heading, a two-column header, a tab control holding the three
        /// grids, a totals row and a button row, and wires the Load, Click and grid-load handlers.
        /// Grid columns bind by DataPropertyName to the columns of the tables the load handlers
        /// supply.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn cGridColumn1 = new CGridColumn();
            CGridColumn cGridColumn2 = new CGridColumn();
            CGridColumn cGridColumn3 = new CGridColumn();
            CGridColumn cGridColumn4 = new CGridColumn();
            CGridColumn cGridColumn5 = new CGridColumn();
            CGridColumn cGridColumn6 = new CGridColumn();
            CGridColumn cGridColumn7 = new CGridColumn();
            CGridColumn cGridColumn8 = new CGridColumn();
            CGridColumn cGridColumn9 = new CGridColumn();
            CGridColumn cGridColumn10 = new CGridColumn();
            CGridColumn cGridColumn11 = new CGridColumn();
            CGridColumn cGridColumn12 = new CGridColumn();
            CGridColumn cGridColumn13 = new CGridColumn();
            CGridColumn cGridColumn14 = new CGridColumn();
            CGridColumn cGridColumn15 = new CGridColumn();
            this.tblMain = new TableLayoutPanelEx();
            this.lblHeading = new Heading2();
            this.tblDetails = new TableLayoutPanelEx();
            this.pnlDetailsRight = new PanelEx();
            this.fldDeliveryOrderNum = new TextBoxField();
            this.spacer3 = new Spacer();
            this.fldSupplier = new TextBoxField();
            this.pnlDetailsLeft = new PanelEx();
            this.fldReferenceNumber = new TextBoxField();
            this.spacer1 = new Spacer();
            this.fldPurchaseOrderNumber = new TextBoxField();
            this.tblSummary = new TableLayoutPanelEx();
            this.pnlTotal = new PanelEx();
            this.fldTotal = new NumericField();
            this.pnlSubTotal = new PanelEx();
            this.fldSubTotal = new NumericField();
            this.pnlExpenses = new PanelEx();
            this.fldExpenses = new NumericField();
            this.tblButtons = new TableLayoutPanelEx();
            this.btnApprove = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.ctrlTab = new TabControlEx();
            this.tabPageDetails = new TabPage();
            this.tblMainDetails = new TableLayoutPanelEx();
            this.pnlItems = new PanelEx();
            this.DGVDeliveredItems = new GridViewSimple();
            this.tabPageExpenses = new TabPage();
            this.tblMainItems = new TableLayoutPanelEx();
            this.pnlExpensesDetails = new PanelEx();
            this.DGVExpenseDetails = new GridViewSimple();
            this.tabPageComments = new TabPage();
            this.tblComments = new TableLayoutPanelEx();
            this.pnlComments = new PanelEx();
            this.fldComments = new MultilineField();
            this.pnlCommentsHistory = new PanelEx();
            this.DGVComments = new GridViewSimple();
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
            this.tblMain.BackColor = Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblDetails, 0, 1);
            this.tblMain.Controls.Add(this.tblSummary, 0, 3);
            this.tblMain.Controls.Add(this.tblButtons, 0, 4);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 2);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.Size = new Size(732, 536);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(732, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "APPROVE_ORDER";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            this.lblHeading._ThemeEnabled = true;
            // 
            // tblDetails
            // 
            this.tblDetails.ColumnCount = 2;
            this.tblDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblDetails.Controls.Add(this.pnlDetailsRight, 1, 0);
            this.tblDetails.Controls.Add(this.pnlDetailsLeft, 0, 0);
            this.tblDetails.Dock = DockStyle.Fill;
            this.tblDetails.Location = new Point(0, 30);
            this.tblDetails.Margin = new Padding(0);
            this.tblDetails.Name = "tblDetails";
            this.tblDetails.RowCount = 1;
            this.tblDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            this.tblDetails.Size = new Size(732, 110);
            this.tblDetails.TabIndex = 0;
            // 
            // pnlDetailsRight
            // 
            this.pnlDetailsRight.Controls.Add(this.fldDeliveryOrderNum);
            this.pnlDetailsRight.Controls.Add(this.spacer3);
            this.pnlDetailsRight.Controls.Add(this.fldSupplier);
            this.pnlDetailsRight.Dock = DockStyle.Fill;
            this.pnlDetailsRight.Location = new Point(369, 3);
            this.pnlDetailsRight.Name = "pnlDetailsRight";
            this.pnlDetailsRight.Size = new Size(360, 104);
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
            this.fldDeliveryOrderNum._ValueForeColor = SystemColors.ControlText;
            this.fldDeliveryOrderNum._ValueMaxLength = 100;
            this.fldDeliveryOrderNum._ValueMinLength = 0;
            this.fldDeliveryOrderNum._ValueType = enTextBoxContentType.Text;
            this.fldDeliveryOrderNum.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldDeliveryOrderNum.Dock = DockStyle.Top;
            this.fldDeliveryOrderNum.IsInputTranslateable = true;
            this.fldDeliveryOrderNum.Location = new Point(6, 58);
            this.fldDeliveryOrderNum.Margin = new Padding(0);
            this.fldDeliveryOrderNum.Name = "fldDeliveryOrderNum";
            this.fldDeliveryOrderNum.Size = new Size(348, 40);
            this.fldDeliveryOrderNum.TabIndex = 6;
            this.fldDeliveryOrderNum.TabStop = false;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = DockStyle.Top;
            this.spacer3.Location = new Point(6, 46);
            this.spacer3.Margin = new Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new Size(348, 12);
            this.spacer3.TabIndex = 5;
            this.spacer3.TabStop = false;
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
            this.fldSupplier._ValueForeColor = SystemColors.ControlText;
            this.fldSupplier._ValueMaxLength = 100;
            this.fldSupplier._ValueMinLength = 1;
            this.fldSupplier._ValueType = enTextBoxContentType.Text;
            this.fldSupplier.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = DockStyle.Top;
            this.fldSupplier.IsInputTranslateable = true;
            this.fldSupplier.Location = new Point(6, 6);
            this.fldSupplier.Margin = new Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new Size(348, 40);
            this.fldSupplier.TabIndex = 4;
            this.fldSupplier.TabStop = false;
            // 
            // pnlDetailsLeft
            // 
            this.pnlDetailsLeft.Controls.Add(this.fldReferenceNumber);
            this.pnlDetailsLeft.Controls.Add(this.spacer1);
            this.pnlDetailsLeft.Controls.Add(this.fldPurchaseOrderNumber);
            this.pnlDetailsLeft.Dock = DockStyle.Fill;
            this.pnlDetailsLeft.Location = new Point(3, 3);
            this.pnlDetailsLeft.Name = "pnlDetailsLeft";
            this.pnlDetailsLeft.Size = new Size(360, 104);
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
            this.fldReferenceNumber._ValueForeColor = SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 100;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = DockStyle.Top;
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new Point(6, 54);
            this.fldReferenceNumber.Margin = new Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new Size(348, 40);
            this.fldReferenceNumber.TabIndex = 3;
            this.fldReferenceNumber.TabStop = false;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = DockStyle.Top;
            this.spacer1.Location = new Point(6, 46);
            this.spacer1.Margin = new Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new Size(348, 8);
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
            this.fldPurchaseOrderNumber._ValueForeColor = SystemColors.ControlText;
            this.fldPurchaseOrderNumber._ValueMaxLength = 100;
            this.fldPurchaseOrderNumber._ValueMinLength = 1;
            this.fldPurchaseOrderNumber._ValueType = enTextBoxContentType.Text;
            this.fldPurchaseOrderNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPurchaseOrderNumber.Dock = DockStyle.Top;
            this.fldPurchaseOrderNumber.IsInputTranslateable = true;
            this.fldPurchaseOrderNumber.Location = new Point(6, 6);
            this.fldPurchaseOrderNumber.Margin = new Padding(0);
            this.fldPurchaseOrderNumber.Name = "fldPurchaseOrderNumber";
            this.fldPurchaseOrderNumber.Size = new Size(348, 40);
            this.fldPurchaseOrderNumber.TabIndex = 1;
            this.fldPurchaseOrderNumber.TabStop = false;
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 3;
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            this.tblSummary.Controls.Add(this.pnlTotal, 2, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotal, 0, 0);
            this.tblSummary.Controls.Add(this.pnlExpenses, 1, 0);
            this.tblSummary.Dock = DockStyle.Fill;
            this.tblSummary.Location = new Point(0, 431);
            this.tblSummary.Margin = new Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblSummary.Size = new Size(732, 65);
            this.tblSummary.TabIndex = 1;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldTotal);
            this.pnlTotal.Dock = DockStyle.Fill;
            this.pnlTotal.Location = new Point(485, 3);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new Size(244, 59);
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
            this.fldTotal._NumericContentType = enDecimalContentType.Amount;
            this.fldTotal._ReadOnly = true;
            this.fldTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTotal._ValueForeColor = SystemColors.ControlText;
            this.fldTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldTotal.Dock = DockStyle.Fill;
            this.fldTotal.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.fldTotal.Location = new Point(6, 6);
            this.fldTotal.Margin = new Padding(0);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new Size(232, 48);
            this.fldTotal.TabIndex = 3;
            this.fldTotal.TabStop = false;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.fldSubTotal);
            this.pnlSubTotal.Dock = DockStyle.Fill;
            this.pnlSubTotal.Location = new Point(3, 3);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new Size(235, 59);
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
            this.fldSubTotal._NumericContentType = enDecimalContentType.Amount;
            this.fldSubTotal._ReadOnly = true;
            this.fldSubTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSubTotal._ValueForeColor = SystemColors.ControlText;
            this.fldSubTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = DockStyle.Fill;
            this.fldSubTotal.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldSubTotal.Location = new Point(6, 6);
            this.fldSubTotal.Margin = new Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new Size(223, 44);
            this.fldSubTotal.TabIndex = 4;
            this.fldSubTotal.TabStop = false;
            // 
            // pnlExpenses
            // 
            this.pnlExpenses.Controls.Add(this.fldExpenses);
            this.pnlExpenses.Dock = DockStyle.Fill;
            this.pnlExpenses.Location = new Point(244, 3);
            this.pnlExpenses.Name = "pnlExpenses";
            this.pnlExpenses.Size = new Size(235, 59);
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
            this.fldExpenses._NumericContentType = enDecimalContentType.Amount;
            this.fldExpenses._ReadOnly = true;
            this.fldExpenses._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldExpenses._ValueForeColor = SystemColors.ControlText;
            this.fldExpenses.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldExpenses.Dock = DockStyle.Fill;
            this.fldExpenses.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldExpenses.Location = new Point(6, 6);
            this.fldExpenses.Margin = new Padding(0);
            this.fldExpenses.Name = "fldExpenses";
            this.fldExpenses.Size = new Size(223, 44);
            this.fldExpenses.TabIndex = 4;
            this.fldExpenses.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnApprove, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 3, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 496);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(732, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnApprove
            // 
            this.btnApprove.BackColor = Color.Transparent;
            this.btnApprove.DisplayText = "";
            this.btnApprove.Dock = DockStyle.Fill;
            this.btnApprove.Font = new Font("Tahoma", 9.5F);
            this.btnApprove.Location = new Point(13, 3);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new Size(169, 34);
            this.btnApprove.TabIndex = 0;
            this.btnApprove.Text = "APPROVE_ORDER";
            this.btnApprove.UseVisualStyleBackColor = true;
            this.btnApprove.Click += new EventHandler(this.btnApprove_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new Font("Tahoma", 9.5F);
            this.btnClose.Location = new Point(600, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(119, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = Color.FromArgb(35, 168, 109);
            this.ctrlTab._BaseColor = Color.FromArgb(45, 47, 49);
            this.ctrlTab.Controls.Add(this.tabPageDetails);
            this.ctrlTab.Controls.Add(this.tabPageExpenses);
            this.ctrlTab.Controls.Add(this.tabPageComments);
            this.ctrlTab.Dock = DockStyle.Fill;
            this.ctrlTab.Font = new Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new Size(125, 40);
            this.ctrlTab.Location = new Point(0, 140);
            this.ctrlTab.Margin = new Padding(0);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new Size(732, 291);
            this.ctrlTab.SizeMode = TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 5;
            // 
            // tabPageDetails
            // 
            this.tabPageDetails.Controls.Add(this.tblMainDetails);
            this.tabPageDetails.Location = new Point(4, 44);
            this.tabPageDetails.Margin = new Padding(0);
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Size = new Size(724, 243);
            this.tabPageDetails.TabIndex = 0;
            this.tabPageDetails.Text = "DETAILS";
            this.tabPageDetails.UseVisualStyleBackColor = true;
            // 
            // tblMainDetails
            // 
            this.tblMainDetails.ColumnCount = 1;
            this.tblMainDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMainDetails.Controls.Add(this.pnlItems, 0, 0);
            this.tblMainDetails.Dock = DockStyle.Fill;
            this.tblMainDetails.Location = new Point(0, 0);
            this.tblMainDetails.Margin = new Padding(0);
            this.tblMainDetails.Name = "tblMainDetails";
            this.tblMainDetails.RowCount = 1;
            this.tblMainDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMainDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 243F));
            this.tblMainDetails.Size = new Size(724, 243);
            this.tblMainDetails.TabIndex = 0;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.DGVDeliveredItems);
            this.pnlItems.Dock = DockStyle.Fill;
            this.pnlItems.Location = new Point(3, 3);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new Size(718, 237);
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
            cGridColumn1.ContentAlign = HorizontalAlignment.Left;
            cGridColumn1.ContentType = enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "ItemCode";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 125;
            cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn2.Width = 200;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = HorizontalAlignment.Right;
            cGridColumn3.ContentType = enGridColumnContentType.Number;
            cGridColumn3.DataPropertyName = "DemandedQuantity";
            cGridColumn3.DisplayFormat = "0";
            cGridColumn3.DisplayName = "DEMANDED_QUANTITY";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = HorizontalAlignment.Right;
            cGridColumn4.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn4.DataPropertyName = "PricePerUnit";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "PRICE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 80;
            cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = HorizontalAlignment.Right;
            cGridColumn5.ContentType = enGridColumnContentType.Number;
            cGridColumn5.DataPropertyName = "DeliveredReceivedQuantity";
            cGridColumn5.DisplayFormat = "0";
            cGridColumn5.DisplayName = "RECEIVED_QUANTITY";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 150;
            cGridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = HorizontalAlignment.Right;
            cGridColumn6.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "ItemGrandTotal";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "ITEM_TOTAL";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = HorizontalAlignment.Right;
            cGridColumn7.ContentType = enGridColumnContentType.Number;
            cGridColumn7.DataPropertyName = "AcceptedQuantity";
            cGridColumn7.DisplayFormat = "0";
            cGridColumn7.DisplayName = "ACCEPTED_QUANTITY";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 150;
            cGridColumn7.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn8._DecimalPlaces = 2;
            cGridColumn8._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = HorizontalAlignment.Right;
            cGridColumn8.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn8.DataPropertyName = "AcceptedTotal";
            cGridColumn8.DisplayFormat = "0.00";
            cGridColumn8.DisplayName = "ACCEPTED_TOTAL";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 125;
            cGridColumn8.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = HorizontalAlignment.Right;
            cGridColumn9.ContentType = enGridColumnContentType.Number;
            cGridColumn9.DataPropertyName = "RejectedQuantity";
            cGridColumn9.DisplayFormat = "0";
            cGridColumn9.DisplayName = "REJECTED_QUANTITY";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 125;
            cGridColumn9.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn10._DecimalPlaces = 2;
            cGridColumn10._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = HorizontalAlignment.Right;
            cGridColumn10.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn10.DataPropertyName = "RejectedTotal";
            cGridColumn10.DisplayFormat = "0.00";
            cGridColumn10.DisplayName = "REJECTED_TOTAL";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 125;
            cGridColumn10.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn11._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn11._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = HorizontalAlignment.Left;
            cGridColumn11.ContentType = enGridColumnContentType.Text;
            cGridColumn11.DataPropertyName = "RejectionReason";
            cGridColumn11.DisplayFormat = "";
            cGridColumn11.DisplayName = "REJECTION_REASON";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 150;
            cGridColumn11.WidthStyle = enColumnWidthStyle.Fixed;
            this.DGVDeliveredItems._Columns = new CGridColumn[] {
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
            this.DGVDeliveredItems.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DGVDeliveredItems.Dock = DockStyle.Fill;
            this.DGVDeliveredItems.IsActiveAcontrol = false;
            this.DGVDeliveredItems.Location = new Point(6, 6);
            this.DGVDeliveredItems.Margin = new Padding(0);
            this.DGVDeliveredItems.MinimumSize = new Size(177, 151);
            this.DGVDeliveredItems.Name = "DGVDeliveredItems";
            this.DGVDeliveredItems.Size = new Size(706, 225);
            this.DGVDeliveredItems.TabIndex = 4;
            this.DGVDeliveredItems._OnGridViewLoad += new GridViewLoad(this.DGVDeliveredItems__OnGridViewLoad);
            // 
            // tabPageExpenses
            // 
            this.tabPageExpenses.Controls.Add(this.tblMainItems);
            this.tabPageExpenses.Location = new Point(4, 44);
            this.tabPageExpenses.Margin = new Padding(0);
            this.tabPageExpenses.Name = "tabPageExpenses";
            this.tabPageExpenses.Size = new Size(724, 243);
            this.tabPageExpenses.TabIndex = 1;
            this.tabPageExpenses.Text = "EXPENSES";
            this.tabPageExpenses.UseVisualStyleBackColor = true;
            // 
            // tblMainItems
            // 
            this.tblMainItems.ColumnCount = 1;
            this.tblMainItems.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMainItems.Controls.Add(this.pnlExpensesDetails, 0, 0);
            this.tblMainItems.Dock = DockStyle.Fill;
            this.tblMainItems.Location = new Point(0, 0);
            this.tblMainItems.Margin = new Padding(0);
            this.tblMainItems.Name = "tblMainItems";
            this.tblMainItems.RowCount = 1;
            this.tblMainItems.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMainItems.RowStyles.Add(new RowStyle(SizeType.Absolute, 243F));
            this.tblMainItems.Size = new Size(724, 243);
            this.tblMainItems.TabIndex = 1;
            // 
            // pnlExpensesDetails
            // 
            this.pnlExpensesDetails.Controls.Add(this.DGVExpenseDetails);
            this.pnlExpensesDetails.Dock = DockStyle.Fill;
            this.pnlExpensesDetails.Location = new Point(3, 3);
            this.pnlExpensesDetails.Name = "pnlExpensesDetails";
            this.pnlExpensesDetails.Size = new Size(718, 237);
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
            cGridColumn12.ContentAlign = HorizontalAlignment.Left;
            cGridColumn12.ContentType = enGridColumnContentType.Text;
            cGridColumn12.DataPropertyName = "ExpenseDescription";
            cGridColumn12.DisplayFormat = "";
            cGridColumn12.DisplayName = "DESCRIPTION";
            cGridColumn12.DisplayOrder = 0;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 300;
            cGridColumn12.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn13._DecimalPlaces = 2;
            cGridColumn13._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn13._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn13._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = HorizontalAlignment.Right;
            cGridColumn13.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn13.DataPropertyName = "ExpenseAmount";
            cGridColumn13.DisplayFormat = "0.00";
            cGridColumn13.DisplayName = "AMOUNT";
            cGridColumn13.DisplayOrder = 1;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 100;
            cGridColumn13.WidthStyle = enColumnWidthStyle.Fixed;
            this.DGVExpenseDetails._Columns = new CGridColumn[] {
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
            this.DGVExpenseDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DGVExpenseDetails.Dock = DockStyle.Fill;
            this.DGVExpenseDetails.IsActiveAcontrol = false;
            this.DGVExpenseDetails.Location = new Point(6, 6);
            this.DGVExpenseDetails.Margin = new Padding(0);
            this.DGVExpenseDetails.MinimumSize = new Size(133, 123);
            this.DGVExpenseDetails.Name = "DGVExpenseDetails";
            this.DGVExpenseDetails.Size = new Size(706, 225);
            this.DGVExpenseDetails.TabIndex = 0;
            this.DGVExpenseDetails._OnGridViewLoad += new GridViewLoad(this.DGVExpenseDetails__OnGridViewLoad);
            // 
            // tabPageComments
            // 
            this.tabPageComments.Controls.Add(this.tblComments);
            this.tabPageComments.Location = new Point(4, 44);
            this.tabPageComments.Margin = new Padding(0);
            this.tabPageComments.Name = "tabPageComments";
            this.tabPageComments.Size = new Size(724, 243);
            this.tabPageComments.TabIndex = 2;
            this.tabPageComments.Text = "COMMENTS";
            this.tabPageComments.UseVisualStyleBackColor = true;
            // 
            // tblComments
            // 
            this.tblComments.ColumnCount = 1;
            this.tblComments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblComments.Controls.Add(this.pnlComments, 0, 1);
            this.tblComments.Controls.Add(this.pnlCommentsHistory, 0, 0);
            this.tblComments.Dock = DockStyle.Fill;
            this.tblComments.Location = new Point(0, 0);
            this.tblComments.Margin = new Padding(0);
            this.tblComments.Name = "tblComments";
            this.tblComments.RowCount = 2;
            this.tblComments.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblComments.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tblComments.Size = new Size(724, 243);
            this.tblComments.TabIndex = 1;
            // 
            // pnlComments
            // 
            this.pnlComments.Controls.Add(this.fldComments);
            this.pnlComments.Dock = DockStyle.Fill;
            this.pnlComments.Location = new Point(3, 146);
            this.pnlComments.Name = "pnlComments";
            this.pnlComments.Size = new Size(718, 94);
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
            this.fldComments._ValueForeColor = SystemColors.ControlText;
            this.fldComments._ValueMaxLength = 100;
            this.fldComments._ValueMinLength = 0;
            this.fldComments._ValueType = enTextBoxContentType.Text;
            this.fldComments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldComments.Dock = DockStyle.Top;
            this.fldComments.Location = new Point(6, 6);
            this.fldComments.Margin = new Padding(0, 0, 0, 50);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new Size(706, 69);
            this.fldComments.TabIndex = 5;
            this.fldComments.TextAfterChange = "";
            // 
            // pnlCommentsHistory
            // 
            this.pnlCommentsHistory.Controls.Add(this.DGVComments);
            this.pnlCommentsHistory.Dock = DockStyle.Fill;
            this.pnlCommentsHistory.Location = new Point(3, 3);
            this.pnlCommentsHistory.Name = "pnlCommentsHistory";
            this.pnlCommentsHistory.Size = new Size(718, 137);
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
            cGridColumn14.ContentAlign = HorizontalAlignment.Left;
            cGridColumn14.ContentType = enGridColumnContentType.Text;
            cGridColumn14.DataPropertyName = "CommentByUserName";
            cGridColumn14.DisplayFormat = "";
            cGridColumn14.DisplayName = "COMMENTED_BY";
            cGridColumn14.DisplayOrder = 0;
            cGridColumn14.Expression = "";
            cGridColumn14.ReadOnly = true;
            cGridColumn14.Visible = true;
            cGridColumn14.Width = 200;
            cGridColumn14.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn15._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn15._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn15._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn15.AllowFilter = true;
            cGridColumn15.AllowSorting = true;
            cGridColumn15.ContentAlign = HorizontalAlignment.Left;
            cGridColumn15.ContentType = enGridColumnContentType.Text;
            cGridColumn15.DataPropertyName = "CommentsText";
            cGridColumn15.DisplayFormat = "";
            cGridColumn15.DisplayName = "COMMENTS";
            cGridColumn15.DisplayOrder = 1;
            cGridColumn15.Expression = "";
            cGridColumn15.ReadOnly = true;
            cGridColumn15.Visible = true;
            cGridColumn15.Width = 600;
            cGridColumn15.WidthStyle = enColumnWidthStyle.Fixed;
            this.DGVComments._Columns = new CGridColumn[] {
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
            this.DGVComments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DGVComments.Dock = DockStyle.Fill;
            this.DGVComments.ImeMode = ImeMode.AlphaFull;
            this.DGVComments.IsActiveAcontrol = false;
            this.DGVComments.Location = new Point(6, 6);
            this.DGVComments.Margin = new Padding(0);
            this.DGVComments.MinimumSize = new Size(200, 100);
            this.DGVComments.Name = "DGVComments";
            this.DGVComments.Size = new Size(706, 125);
            this.DGVComments.TabIndex = 0;
            this.DGVComments._OnGridViewLoad += new GridViewLoad(this.DGVComments__OnGridViewLoad);
            // 
            // ApproveMyOrderDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(734, 561);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Resources.system_icon_16x16;
            this.Margin = new Padding(4);
            this.Name = "ApproveMyOrderDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "APPROVE_ORDER";
            this.Load += new EventHandler(this.ApproveMyOrderDialog_Load);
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
    }
}
