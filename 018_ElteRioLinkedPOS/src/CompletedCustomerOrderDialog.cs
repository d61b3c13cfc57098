/*
 * Shows a read-only view of one completed customer order, looked up by its global unique id
 * through CClientContext.Current.LinkedPOS. On Load, the order is fetched into m_Order, its header
 * fields and totals are copied into the read-only fields, and it is flagged as read if it was
 * unread. The two grids fill themselves through their _OnGridViewLoad handlers: one loads the
 * order items and adds matching local item data and optional images, the other loads the order
 * comments. OrderGlobalUniqueId must be set before the form loads, or nothing is fetched.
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
using ElteRio.Windows;

namespace ElteRio.LinkedPOS;

public class CompletedCustomerOrderDialog : ThemedForm
{
    /// <summary>
    /// Id shared by Load and both grid handlers; the empty default makes Load skip fetching the
    /// order.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string m_OrderGlobalUniqueId = "";

    /// <summary>
    /// Passed by ref to GetCustomerOrder during Load, so whatever that call leaves here is what the
    /// fields show.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private VMOrders m_Order;

    private IContainer components;
    private TableLayoutPanel tblMain;
    private Heading2 lblHeading;
    private TextBoxField fldPurchaseOrderNumber;
    private PanelEx pnlDetailsRight;
    private PanelEx pnlDetailsLeft;
    private TableLayoutPanel tblDetails;
    private Spacer spacer1;
    private TextBoxField fldCustomer;
    private TableLayoutPanel tblSummary;
    private PanelEx pnlTotal;
    private NumericField fldTotal;
    private PanelEx pnlSubTotal;
    private PanelEx pnlExpenses;
    private NumericField fldSubTotal;
    private NumericField fldExpenses;
    private TableLayoutPanel tblButtons;
    private ButtonEx btnClose;
    private TextBoxField fldDeliveryOrderNum;
    private Spacer spacer3;
    private TextBoxField fldCustomerReferenceNumber;
    private TabControlEx ctrlTab;
    private TabPage tabPageDetails;
    private TableLayoutPanel tblMainDetails;
    private PanelEx pnlItems;
    private GridViewSimple DGVDeliveredItems;
    private TabPage tabPageComments;
    private TableLayoutPanel tblComments;
    private PanelEx pnlCommentsHistory;
    private GridViewSimple DGVComments;

    public string OrderGlobalUniqueId
    {
        get => m_OrderGlobalUniqueId;
        set => m_OrderGlobalUniqueId = value;
    }

    /// <summary>
    /// A value assigned before Load is handed to GetCustomerOrder by ref when an id is set, and
    /// that call may replace it.
    /// </summary>
    public VMOrders Order
    {
        get => m_Order;
        set => m_Order = value;
    }

    public CompletedCustomerOrderDialog()
    {
        CLocale.SetLayout(this);
        InitializeComponent();
    }

    private void ConfirmCustomerOrderDialog_Load(object sender, EventArgs e)
    {
        // Stops the service calls below from running inside the designer.
        if (DesignMode) return;
        // The designer texts are locale keys such as COMPLETED_ORDER, so they are translated here;
        // the window title reuses the heading's key.
        Text = CLocale.GetTextByName(lblHeading.Text);
        tabPageComments.Text = CLocale.GetTextByName(tabPageComments.Text);
        tabPageDetails.Text = CLocale.GetTextByName(tabPageDetails.Text);

        if (!string.IsNullOrWhiteSpace(OrderGlobalUniqueId))
        {
            CClientContext.Current.LinkedPOS.GetCustomerOrder(OrderGlobalUniqueId, ref m_Order);
            if (m_Order != null)
            {
                fldCustomer._Value = m_Order.OrderByBusinessName;
                fldPurchaseOrderNumber._Value = m_Order.OrderNumber;
                fldCustomerReferenceNumber._Value = m_Order.ReferenceNumber;
                fldDeliveryOrderNum._Value = m_Order.DeliveryOrderNumber;
                fldSubTotal._Value = m_Order.GrandSubTotal;
                fldExpenses._Value = m_Order.GrandExpensesAmount;
                fldTotal._Value = m_Order.GrandTotal;
                DGVDeliveredItems._StatusText = m_Order.OrderStatus;

                // A null or zero flag counts as unread, so the server is told only once and
                // reopening a read order makes no extra call.
                if (!m_Order.MarkAsRead.HasValue || m_Order.MarkAsRead.Value == 0)
                {
                    CClientContext.Current.LinkedPOS.SetUnreadOrderAsRead(m_Order.OrderGlobalUniqueId);
                }
            }
           
        }
    }

    private void ConfirmCustomerOrderDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Runs on every close, including the window's own close button.
        this.SaveSettings();
    }

    /// <summary>
    /// Builds the items grid: order lines first, then matching local items merged per row, then
    /// images when the grid asks for them.
    /// </summary>
    private void DGVDeliveredItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
    {
        List<VMItem> results = new List<VMItem>();
        CClientContext.Current.LinkedPOS.GetMatchingOrderItems(OrderGlobalUniqueId, ref results);

        List<VMOrderItems> list = null;
        CClientContext.Current.LinkedPOS.GetCustomerOrderItems(OrderGlobalUniqueId, ref list);

        // With no order lines, dataSource keeps whatever table the grid passed in.
        if (list?.Count > 0)
        {
            dataSource = CTypeHelper.ToDataTable(list, true);
        }

        bool showMatching = false;
        if (null != dataSource && results?.Count > 0)
        {
            foreach (DataRow dr in dataSource.Rows)
            {
                // Turns the row back into a VMOrderItems so its ItemCode can be read.
                var oi = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), dr);
                // The code comparison is case-sensitive, and when several local items share a
                // code, the first one wins.
                var mtching = results.FirstOrDefault(x => string.Compare(x.ItemCode, oi.ItemCode) == 0);
                if (mtching != null && !string.IsNullOrWhiteSpace(mtching.ItemCode))
                {
                    if (!string.IsNullOrWhiteSpace(mtching.ItemCode))
                    {
                        dr["MatchingItemCode"] = mtching.ItemCode;
                    }

                    if (!string.IsNullOrWhiteSpace(mtching.ItemName))
                    {
                        dr["MatchingItemName"] = mtching.ItemName;
                    }

                    // For a matched row, the local selling price replaces the order's unit price
                    // in the grid.
                    dr["PricePerUnit"] = mtching.SellingPricePerUnit;
                }
                else
                {
                    // A single unmatched row is enough to make both matching columns visible; for
                    // example, 3 rows with 2 matched shows them.
                    showMatching = true;
                }
            }
        }

        // Visibility changes only when the grid defines both matching columns.
        if (DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemCode") != null)
        {
            if (DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemName") != null)
            {
                DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemCode").Visible = showMatching;
                DGVDeliveredItems._Columns.FirstOrDefault(x => x.DataPropertyName == "MatchingItemName").Visible = showMatching;
            }
        }

        if (includeImages && null != dataSource)
        {
            if (!dataSource.Columns.Contains("DefaultImage"))
            {
                dataSource.Columns.Add("DefaultImage", typeof(byte[]));
            }

            foreach (DataRow dr in dataSource.Rows)
            {
                var oi = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), dr);
                VMItemImages model = null;
                CClientContext.Current.LinkedPOS.GetImage(oi.ItemId, ref model);

                // Images of 4 bytes or fewer are skipped, which leaves that row's DefaultImage
                // empty.
                if (null != model && model.ItemImage.Length > 4)
                {
                    dr["DefaultImage"] = model.ItemImage;
                }
            }

            // Resets every row to Unchanged after the edits above; this happens only on the image
            // path.
            dataSource.AcceptChanges();
        }
    }

    /// <summary>
    /// Fills the comments grid from the order's comment list; with no comments, dataSource keeps
    /// the table passed in.
    /// </summary>
    private void DGVComments__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
    {
        List<VMOrderComments> list = null;
        CClientContext.Current.LinkedPOS.GetOrderComments(OrderGlobalUniqueId, ref list);

        if (list?.Count > 0)
        {
            dataSource = CTypeHelper.ToDataTable(list, true);
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // Cancel is the only result this dialog sets.
        DialogResult = DialogResult.Cancel;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        CGridColumn colItemCode = new CGridColumn();
        CGridColumn colItemName = new CGridColumn();
        CGridColumn colDemandedQuantity = new CGridColumn();
        CGridColumn colPricePerUnit = new CGridColumn();
        CGridColumn colPriceDiscountAmount = new CGridColumn();
        CGridColumn colPriceTaxAmount = new CGridColumn();
        CGridColumn colPriceNetPerUnit = new CGridColumn();
        CGridColumn colDeliveredReceivedQuantity = new CGridColumn();
        CGridColumn colItemSubTotal = new CGridColumn();
        CGridColumn colItemTotalDiscount = new CGridColumn();
        CGridColumn colItemTaxableSubTotal = new CGridColumn();
        CGridColumn colItemTotalTax = new CGridColumn();
        CGridColumn colItemTotal = new CGridColumn();
        CGridColumn colCommentByUserName = new CGridColumn();
        CGridColumn colCommentsText = new CGridColumn();
        tblMain = new TableLayoutPanelEx();
        lblHeading = new Heading2();
        tblDetails = new TableLayoutPanelEx();
        pnlDetailsRight = new PanelEx();
        fldDeliveryOrderNum = new TextBoxField();
        spacer3 = new Spacer();
        fldCustomerReferenceNumber = new TextBoxField();
        pnlDetailsLeft = new PanelEx();
        fldPurchaseOrderNumber = new TextBoxField();
        spacer1 = new Spacer();
        fldCustomer = new TextBoxField();
        tblSummary = new TableLayoutPanelEx();
        pnlTotal = new PanelEx();
        fldTotal = new NumericField();
        pnlSubTotal = new PanelEx();
        fldSubTotal = new NumericField();
        pnlExpenses = new PanelEx();
        fldExpenses = new NumericField();
        tblButtons = new TableLayoutPanelEx();
        btnClose = new ButtonEx();
        ctrlTab = new TabControlEx();
        tabPageDetails = new TabPage();
        tblMainDetails = new TableLayoutPanelEx();
        pnlItems = new PanelEx();
        DGVDeliveredItems = new GridViewSimple();
        tabPageComments = new TabPage();
        tblComments = new TableLayoutPanelEx();
        pnlCommentsHistory = new PanelEx();
        DGVComments = new GridViewSimple();
        tblMain.SuspendLayout();
        tblDetails.SuspendLayout();
        pnlDetailsRight.SuspendLayout();
        pnlDetailsLeft.SuspendLayout();
        tblSummary.SuspendLayout();
        pnlTotal.SuspendLayout();
        pnlSubTotal.SuspendLayout();
        pnlExpenses.SuspendLayout();
        tblButtons.SuspendLayout();
        ctrlTab.SuspendLayout();
        tabPageDetails.SuspendLayout();
        tblMainDetails.SuspendLayout();
        pnlItems.SuspendLayout();
        tabPageComments.SuspendLayout();
        tblComments.SuspendLayout();
        pnlCommentsHistory.SuspendLayout();
        SuspendLayout();
        //
        // tblMain
        //
        tblMain.BackColor = Color.White;
        tblMain.ColumnCount = 1;
        tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMain.Controls.Add(lblHeading, 0, 0);
        tblMain.Controls.Add(tblDetails, 0, 1);
        tblMain.Controls.Add(tblSummary, 0, 3);
        tblMain.Controls.Add(tblButtons, 0, 4);
        tblMain.Controls.Add(ctrlTab, 0, 2);
        tblMain.Dock = DockStyle.Fill;
        tblMain.Location = new Point(1, 24);
        tblMain.Margin = new Padding(0);
        tblMain.Name = "tblMain";
        tblMain.RowCount = 5;
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tblMain.Size = new Size(798, 540);
        tblMain.TabIndex = 0;
        //
        // lblHeading
        //
        lblHeading.BackColor = Color.FromArgb(113, 186, 240);
        lblHeading.Dock = DockStyle.Fill;
        lblHeading.Font = new Font("Microsoft Sans Serif", 14.4375F);
        lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
        lblHeading.Location = new Point(0, 0);
        lblHeading.Margin = new Padding(0);
        lblHeading.Name = "lblHeading";
        lblHeading.Size = new Size(798, 30);
        lblHeading.TabIndex = 0;
        lblHeading.Text = "COMPLETED_ORDER";
        lblHeading.TextAlign = ContentAlignment.MiddleCenter;
        lblHeading._ThemeEnabled = true;
        //
        // tblDetails
        //
        tblDetails.ColumnCount = 2;
        tblDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tblDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tblDetails.Controls.Add(pnlDetailsRight, 1, 0);
        tblDetails.Controls.Add(pnlDetailsLeft, 0, 0);
        tblDetails.Dock = DockStyle.Fill;
        tblDetails.Location = new Point(0, 30);
        tblDetails.Margin = new Padding(0);
        tblDetails.Name = "tblDetails";
        tblDetails.RowCount = 1;
        tblDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
        tblDetails.Size = new Size(798, 110);
        tblDetails.TabIndex = 0;
        //
        // pnlDetailsRight
        //
        pnlDetailsRight.Controls.Add(fldDeliveryOrderNum);
        pnlDetailsRight.Controls.Add(spacer3);
        pnlDetailsRight.Controls.Add(fldCustomerReferenceNumber);
        pnlDetailsRight.Dock = DockStyle.Fill;
        pnlDetailsRight.Location = new Point(402, 3);
        pnlDetailsRight.Name = "pnlDetailsRight";
        pnlDetailsRight.Size = new Size(393, 104);
        pnlDetailsRight.TabIndex = 3;
        //
        // fldDeliveryOrderNum
        //
        fldDeliveryOrderNum._AllowedCahracters = "";
        fldDeliveryOrderNum._BorderBottom = false;
        fldDeliveryOrderNum._LabelText = "DELIVERY_ORDER_NUMBER";
        fldDeliveryOrderNum._Mandatory = false;
        fldDeliveryOrderNum._NotAllowedCahracters = "";
        fldDeliveryOrderNum._ReadOnly = true;
        fldDeliveryOrderNum._Value = "";
        fldDeliveryOrderNum._ValueForeColor = SystemColors.ControlText;
        fldDeliveryOrderNum._ValueMaxLength = 100;
        fldDeliveryOrderNum._ValueMinLength = 0;
        fldDeliveryOrderNum._ValueType = enTextBoxContentType.AlphaNumeric;
        fldDeliveryOrderNum.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fldDeliveryOrderNum.Dock = DockStyle.Top;
        fldDeliveryOrderNum.IsInputTranslateable = true;
        fldDeliveryOrderNum.Location = new Point(6, 58);
        fldDeliveryOrderNum.Margin = new Padding(0);
        fldDeliveryOrderNum.Name = "fldDeliveryOrderNum";
        fldDeliveryOrderNum.Size = new Size(381, 40);
        fldDeliveryOrderNum.TabIndex = 6;
        fldDeliveryOrderNum.TabStop = false;
        //
        // spacer3
        //
        spacer3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        spacer3.Dock = DockStyle.Top;
        spacer3.Location = new Point(6, 46);
        spacer3.Margin = new Padding(0);
        spacer3.Name = "spacer3";
        spacer3.Size = new Size(381, 12);
        spacer3.TabIndex = 5;
        spacer3.TabStop = false;
        //
        // fldCustomerReferenceNumber
        //
        fldCustomerReferenceNumber._AllowedCahracters = "";
        fldCustomerReferenceNumber._BorderBottom = false;
        fldCustomerReferenceNumber._LabelText = "CUSTOMER_REFERENCE_NUMBER";
        fldCustomerReferenceNumber._Mandatory = false;
        fldCustomerReferenceNumber._NotAllowedCahracters = "";
        fldCustomerReferenceNumber._ReadOnly = true;
        fldCustomerReferenceNumber._Value = "";
        fldCustomerReferenceNumber._ValueForeColor = SystemColors.ControlText;
        fldCustomerReferenceNumber._ValueMaxLength = 100;
        fldCustomerReferenceNumber._ValueMinLength = 0;
        fldCustomerReferenceNumber._ValueType = enTextBoxContentType.AlphaNumeric;
        fldCustomerReferenceNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fldCustomerReferenceNumber.Dock = DockStyle.Top;
        fldCustomerReferenceNumber.IsInputTranslateable = true;
        fldCustomerReferenceNumber.Location = new Point(6, 6);
        fldCustomerReferenceNumber.Margin = new Padding(0);
        fldCustomerReferenceNumber.Name = "fldCustomerReferenceNumber";
        fldCustomerReferenceNumber.Size = new Size(381, 40);
        fldCustomerReferenceNumber.TabIndex = 4;
        fldCustomerReferenceNumber.TabStop = false;
        //
        // pnlDetailsLeft
        //
        pnlDetailsLeft.Controls.Add(fldPurchaseOrderNumber);
        pnlDetailsLeft.Controls.Add(spacer1);
        pnlDetailsLeft.Controls.Add(fldCustomer);
        pnlDetailsLeft.Dock = DockStyle.Fill;
        pnlDetailsLeft.Location = new Point(3, 3);
        pnlDetailsLeft.Name = "pnlDetailsLeft";
        pnlDetailsLeft.Size = new Size(393, 104);
        pnlDetailsLeft.TabIndex = 2;
        //
        // fldPurchaseOrderNumber
        //
        fldPurchaseOrderNumber._AllowedCahracters = "";
        fldPurchaseOrderNumber._BorderBottom = false;
        fldPurchaseOrderNumber._LabelText = "CUSTOMER_ORDER_NUMBER";
        fldPurchaseOrderNumber._Mandatory = true;
        fldPurchaseOrderNumber._NotAllowedCahracters = "";
        fldPurchaseOrderNumber._ReadOnly = true;
        fldPurchaseOrderNumber._Value = "";
        fldPurchaseOrderNumber._ValueForeColor = SystemColors.ControlText;
        fldPurchaseOrderNumber._ValueMaxLength = 100;
        fldPurchaseOrderNumber._ValueMinLength = 1;
        fldPurchaseOrderNumber._ValueType = enTextBoxContentType.AlphaNumeric;
        fldPurchaseOrderNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fldPurchaseOrderNumber.Dock = DockStyle.Top;
        fldPurchaseOrderNumber.IsInputTranslateable = true;
        fldPurchaseOrderNumber.Location = new Point(6, 55);
        fldPurchaseOrderNumber.Margin = new Padding(0);
        fldPurchaseOrderNumber.Name = "fldPurchaseOrderNumber";
        fldPurchaseOrderNumber.Size = new Size(381, 40);
        fldPurchaseOrderNumber.TabIndex = 1;
        fldPurchaseOrderNumber.TabStop = false;
        //
        // spacer1
        //
        spacer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        spacer1.Dock = DockStyle.Top;
        spacer1.Location = new Point(6, 46);
        spacer1.Margin = new Padding(0);
        spacer1.Name = "spacer1";
        spacer1.Size = new Size(381, 9);
        spacer1.TabIndex = 2;
        spacer1.TabStop = false;
        //
        // fldCustomer
        //
        fldCustomer._AllowedCahracters = "";
        fldCustomer._BorderBottom = false;
        fldCustomer._LabelText = "CUSTOMER";
        fldCustomer._Mandatory = false;
        fldCustomer._NotAllowedCahracters = "";
        fldCustomer._ReadOnly = true;
        fldCustomer._Value = "";
        fldCustomer._ValueForeColor = SystemColors.ControlText;
        fldCustomer._ValueMaxLength = 100;
        fldCustomer._ValueMinLength = 0;
        fldCustomer._ValueType = enTextBoxContentType.AlphaNumeric;
        fldCustomer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fldCustomer.Dock = DockStyle.Top;
        fldCustomer.IsInputTranslateable = true;
        fldCustomer.Location = new Point(6, 6);
        fldCustomer.Margin = new Padding(0);
        fldCustomer.Name = "fldCustomer";
        fldCustomer.Size = new Size(381, 40);
        fldCustomer.TabIndex = 3;
        fldCustomer.TabStop = false;
        //
        // tblSummary
        //
        tblSummary.ColumnCount = 3;
        tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
        tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
        tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
        tblSummary.Controls.Add(pnlTotal, 2, 0);
        tblSummary.Controls.Add(pnlSubTotal, 0, 0);
        tblSummary.Controls.Add(pnlExpenses, 1, 0);
        tblSummary.Dock = DockStyle.Fill;
        tblSummary.Location = new Point(0, 435);
        tblSummary.Margin = new Padding(0);
        tblSummary.Name = "tblSummary";
        tblSummary.RowCount = 1;
        tblSummary.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblSummary.Size = new Size(798, 65);
        tblSummary.TabIndex = 1;
        //
        // pnlTotal
        //
        pnlTotal.Controls.Add(fldTotal);
        pnlTotal.Dock = DockStyle.Fill;
        pnlTotal.Location = new Point(529, 3);
        pnlTotal.Name = "pnlTotal";
        pnlTotal.Size = new Size(266, 59);
        pnlTotal.TabIndex = 0;
        //
        // fldTotal
        //
        fldTotal._DecimalPlaces = 2;
        fldTotal._Increment = 0.05m;
        fldTotal._LabelText = "TOTAL";
        fldTotal._Mandatory = false;
        fldTotal._MaximumValue = decimal.MaxValue;
        fldTotal._MinimumValue = decimal.MinValue;
        fldTotal._NumericContentType = enDecimalContentType.Amount;
        fldTotal._ReadOnly = true;
        fldTotal._Value = 0m;
        fldTotal._ValueForeColor = SystemColors.ControlText;
        fldTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fldTotal.Dock = DockStyle.Fill;
        fldTotal.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        fldTotal.Location = new Point(6, 6);
        fldTotal.Margin = new Padding(0);
        fldTotal.Name = "fldTotal";
        fldTotal.Size = new Size(254, 48);
        fldTotal.TabIndex = 3;
        fldTotal.TabStop = false;
        //
        // pnlSubTotal
        //
        pnlSubTotal.Controls.Add(fldSubTotal);
        pnlSubTotal.Dock = DockStyle.Fill;
        pnlSubTotal.Location = new Point(3, 3);
        pnlSubTotal.Name = "pnlSubTotal";
        pnlSubTotal.Size = new Size(257, 59);
        pnlSubTotal.TabIndex = 1;
        //
        // fldSubTotal
        //
        fldSubTotal._DecimalPlaces = 2;
        fldSubTotal._Increment = 0.05m;
        fldSubTotal._LabelText = "SUB_TOTAL";
        fldSubTotal._Mandatory = false;
        fldSubTotal._MaximumValue = decimal.MaxValue;
        fldSubTotal._MinimumValue = decimal.MinValue;
        fldSubTotal._NumericContentType = enDecimalContentType.Amount;
        fldSubTotal._ReadOnly = true;
        fldSubTotal._Value = 0m;
        fldSubTotal._ValueForeColor = SystemColors.ControlText;
        fldSubTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fldSubTotal.Dock = DockStyle.Fill;
        fldSubTotal.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        fldSubTotal.Location = new Point(6, 6);
        fldSubTotal.Margin = new Padding(0);
        fldSubTotal.Name = "fldSubTotal";
        fldSubTotal.Size = new Size(245, 44);
        fldSubTotal.TabIndex = 4;
        fldSubTotal.TabStop = false;
        //
        // pnlExpenses
        //
        pnlExpenses.Controls.Add(fldExpenses);
        pnlExpenses.Dock = DockStyle.Fill;
        pnlExpenses.Location = new Point(266, 3);
        pnlExpenses.Name = "pnlExpenses";
        pnlExpenses.Size = new Size(257, 59);
        pnlExpenses.TabIndex = 2;
        //
        // fldExpenses
        //
        fldExpenses._DecimalPlaces = 2;
        fldExpenses._Increment = 0.05m;
        fldExpenses._LabelText = "EXPENSES";
        fldExpenses._Mandatory = false;
        fldExpenses._MaximumValue = decimal.MaxValue;
        fldExpenses._MinimumValue = decimal.MinValue;
        fldExpenses._NumericContentType = enDecimalContentType.Amount;
        fldExpenses._ReadOnly = true;
        fldExpenses._Value = 0m;
        fldExpenses._ValueForeColor = SystemColors.ControlText;
        fldExpenses.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fldExpenses.Dock = DockStyle.Fill;
        fldExpenses.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        fldExpenses.Location = new Point(6, 6);
        fldExpenses.Margin = new Padding(0);
        fldExpenses.Name = "fldExpenses";
        fldExpenses.Size = new Size(245, 44);
        fldExpenses.TabIndex = 4;
        fldExpenses.TabStop = false;
        //
        // tblButtons
        //
        tblButtons.ColumnCount = 3;
        tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
        tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tblButtons.Controls.Add(btnClose, 1, 0);
        tblButtons.Dock = DockStyle.Fill;
        tblButtons.Location = new Point(0, 500);
        tblButtons.Margin = new Padding(0);
        tblButtons.Name = "tblButtons";
        tblButtons.RowCount = 1;
        tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblButtons.Size = new Size(798, 40);
        tblButtons.TabIndex = 1;
        //
        // btnClose
        //
        btnClose.BackColor = Color.Transparent;
        btnClose.DisplayText = "";
        btnClose.Dock = DockStyle.Fill;
        btnClose.Font = new Font("Tahoma", 9.5F);
        btnClose.Location = new Point(327, 3);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(144, 34);
        btnClose.TabIndex = 0;
        btnClose.Text = "CLOSE";
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Click += btnClose_Click;
        //
        // ctrlTab
        //
        ctrlTab._ActiveColor = Color.FromArgb(35, 168, 109);
        ctrlTab._BaseColor = Color.FromArgb(45, 47, 49);
        ctrlTab.Controls.Add(tabPageDetails);
        ctrlTab.Controls.Add(tabPageComments);
        ctrlTab.Dock = DockStyle.Fill;
        ctrlTab.Font = new Font("Segoe UI", 10F);
        ctrlTab.ItemSize = new Size(125, 40);
        ctrlTab.Location = new Point(0, 140);
        ctrlTab.Margin = new Padding(0);
        ctrlTab.Name = "ctrlTab";
        ctrlTab.RightToLeft = RightToLeft.No;
        ctrlTab.SelectedIndex = 0;
        ctrlTab.Size = new Size(798, 295);
        ctrlTab.SizeMode = TabSizeMode.Fixed;
        ctrlTab.TabIndex = 5;
        //
        // tabPageDetails
        //
        tabPageDetails.Controls.Add(tblMainDetails);
        tabPageDetails.Location = new Point(4, 44);
        tabPageDetails.Margin = new Padding(0);
        tabPageDetails.Name = "tabPageDetails";
        tabPageDetails.Size = new Size(790, 247);
        tabPageDetails.TabIndex = 0;
        tabPageDetails.Text = "DETAILS";
        tabPageDetails.UseVisualStyleBackColor = true;
        //
        // tblMainDetails
        //
        tblMainDetails.ColumnCount = 1;
        tblMainDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMainDetails.Controls.Add(pnlItems, 0, 0);
        tblMainDetails.Dock = DockStyle.Fill;
        tblMainDetails.Location = new Point(0, 0);
        tblMainDetails.Margin = new Padding(0);
        tblMainDetails.Name = "tblMainDetails";
        tblMainDetails.RowCount = 1;
        tblMainDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblMainDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 247F));
        tblMainDetails.Size = new Size(790, 247);
        tblMainDetails.TabIndex = 0;
        //
        // pnlItems
        //
        pnlItems.Controls.Add(DGVDeliveredItems);
        pnlItems.Dock = DockStyle.Fill;
        pnlItems.Location = new Point(3, 3);
        pnlItems.Name = "pnlItems";
        pnlItems.Size = new Size(784, 241);
        pnlItems.TabIndex = 6;
        //
        // DGVDeliveredItems
        //
        DGVDeliveredItems._AllowMultipleRowSelection = false;
        colItemCode._Increment = 1m;
        colItemCode._MaximumValue = 2147483647m;
        colItemCode._MinimumValue = 0m;
        colItemCode.AllowFilter = true;
        colItemCode.AllowSorting = true;
        colItemCode.ContentAlign = HorizontalAlignment.Left;
        colItemCode.ContentType = enGridColumnContentType.Text;
        colItemCode.DataPropertyName = "ItemCode";
        colItemCode.DisplayFormat = "";
        colItemCode.DisplayName = "CODE";
        colItemCode.DisplayOrder = 0;
        colItemCode.Expression = "";
        colItemCode.ReadOnly = true;
        colItemCode.Visible = true;
        colItemCode.Width = 125;
        colItemCode.WidthStyle = enColumnWidthStyle.Fixed;
        colItemName._Increment = 1m;
        colItemName._MaximumValue = 2147483647m;
        colItemName._MinimumValue = 0m;
        colItemName.AllowFilter = true;
        colItemName.AllowSorting = true;
        colItemName.ContentAlign = HorizontalAlignment.Left;
        colItemName.ContentType = enGridColumnContentType.Text;
        colItemName.DataPropertyName = "ItemName";
        colItemName.DisplayFormat = "";
        colItemName.DisplayName = "ITEM_NAME";
        colItemName.DisplayOrder = 1;
        colItemName.Expression = "";
        colItemName.ReadOnly = true;
        colItemName.Visible = true;
        colItemName.Width = 200;
        colItemName.WidthStyle = enColumnWidthStyle.Fixed;
        colDemandedQuantity._Increment = 1m;
        colDemandedQuantity._MaximumValue = 2147483647m;
        colDemandedQuantity._MinimumValue = 0m;
        colDemandedQuantity.AllowFilter = true;
        colDemandedQuantity.AllowSorting = true;
        colDemandedQuantity.ContentAlign = HorizontalAlignment.Right;
        colDemandedQuantity.ContentType = enGridColumnContentType.Number;
        colDemandedQuantity.DataPropertyName = "DemandedQuantity";
        colDemandedQuantity.DisplayFormat = "0";
        colDemandedQuantity.DisplayName = "DEMANDED_QUANTITY";
        colDemandedQuantity.DisplayOrder = 2;
        colDemandedQuantity.Expression = "";
        colDemandedQuantity.ReadOnly = true;
        colDemandedQuantity.Visible = true;
        colDemandedQuantity.Width = 150;
        colDemandedQuantity.WidthStyle = enColumnWidthStyle.Fixed;
        colPricePerUnit._DecimalPlaces = 2;
        colPricePerUnit._Increment = 0.05m;
        colPricePerUnit._MaximumValue = 2147483647m;
        colPricePerUnit._MinimumValue = 0m;
        colPricePerUnit.AllowFilter = true;
        colPricePerUnit.AllowSorting = true;
        colPricePerUnit.ContentAlign = HorizontalAlignment.Right;
        colPricePerUnit.ContentType = enGridColumnContentType.NumberWithDecimal;
        colPricePerUnit.DataPropertyName = "PricePerUnit";
        colPricePerUnit.DisplayFormat = "0.00";
        colPricePerUnit.DisplayName = "UNIT_PRICE";
        colPricePerUnit.DisplayOrder = 3;
        colPricePerUnit.Expression = "";
        colPricePerUnit.ReadOnly = true;
        colPricePerUnit.Visible = true;
        colPricePerUnit.Width = 80;
        colPricePerUnit.WidthStyle = enColumnWidthStyle.Fixed;
        colPriceDiscountAmount._DecimalPlaces = 2;
        colPriceDiscountAmount._Increment = 0.05m;
        colPriceDiscountAmount._MaximumValue = 2147483647m;
        colPriceDiscountAmount._MinimumValue = 0m;
        colPriceDiscountAmount.AllowFilter = true;
        colPriceDiscountAmount.AllowSorting = true;
        colPriceDiscountAmount.ContentAlign = HorizontalAlignment.Right;
        colPriceDiscountAmount.ContentType = enGridColumnContentType.NumberWithDecimal;
        colPriceDiscountAmount.DataPropertyName = "PriceDiscountAmount";
        colPriceDiscountAmount.DisplayFormat = "0.00";
        colPriceDiscountAmount.DisplayName = "DISCOUNT";
        colPriceDiscountAmount.DisplayOrder = 4;
        colPriceDiscountAmount.Expression = "";
        colPriceDiscountAmount.ReadOnly = true;
        colPriceDiscountAmount.Visible = true;
        colPriceDiscountAmount.Width = 100;
        colPriceDiscountAmount.WidthStyle = enColumnWidthStyle.Fixed;
        colPriceTaxAmount._DecimalPlaces = 2;
        colPriceTaxAmount._Increment = 0.05m;
        colPriceTaxAmount._MaximumValue = 2147483647m;
        colPriceTaxAmount._MinimumValue = 0m;
        colPriceTaxAmount.AllowFilter = true;
        colPriceTaxAmount.AllowSorting = true;
        colPriceTaxAmount.ContentAlign = HorizontalAlignment.Right;
        colPriceTaxAmount.ContentType = enGridColumnContentType.NumberWithDecimal;
        colPriceTaxAmount.DataPropertyName = "PriceTaxAmount";
        colPriceTaxAmount.DisplayFormat = "0.00";
        colPriceTaxAmount.DisplayName = "UNIT_TAX";
        colPriceTaxAmount.DisplayOrder = 5;
        colPriceTaxAmount.Expression = "";
        colPriceTaxAmount.ReadOnly = true;
        colPriceTaxAmount.Visible = true;
        colPriceTaxAmount.Width = 100;
        colPriceTaxAmount.WidthStyle = enColumnWidthStyle.Fixed;
        colPriceNetPerUnit._DecimalPlaces = 2;
        colPriceNetPerUnit._Increment = 0.05m;
        colPriceNetPerUnit._MaximumValue = 2147483647m;
        colPriceNetPerUnit._MinimumValue = 0m;
        colPriceNetPerUnit.AllowFilter = true;
        colPriceNetPerUnit.AllowSorting = true;
        colPriceNetPerUnit.ContentAlign = HorizontalAlignment.Right;
        colPriceNetPerUnit.ContentType = enGridColumnContentType.NumberWithDecimal;
        colPriceNetPerUnit.DataPropertyName = "PriceNetPerUnit";
        colPriceNetPerUnit.DisplayFormat = "0.00";
        colPriceNetPerUnit.DisplayName = "UNIT_NET_PRICE";
        colPriceNetPerUnit.DisplayOrder = 6;
        colPriceNetPerUnit.Expression = "";
        colPriceNetPerUnit.ReadOnly = true;
        colPriceNetPerUnit.Visible = true;
        colPriceNetPerUnit.Width = 100;
        colPriceNetPerUnit.WidthStyle = enColumnWidthStyle.Fixed;
        colDeliveredReceivedQuantity._Increment = 1m;
        colDeliveredReceivedQuantity._MaximumValue = 2147483647m;
        colDeliveredReceivedQuantity._MinimumValue = 0m;
        colDeliveredReceivedQuantity.AllowFilter = true;
        colDeliveredReceivedQuantity.AllowSorting = true;
        colDeliveredReceivedQuantity.ContentAlign = HorizontalAlignment.Right;
        colDeliveredReceivedQuantity.ContentType = enGridColumnContentType.Number;
        colDeliveredReceivedQuantity.DataPropertyName = "DeliveredReceivedQuantity";
        colDeliveredReceivedQuantity.DisplayFormat = "0";
        colDeliveredReceivedQuantity.DisplayName = "RECEIVED_QUANTITY";
        colDeliveredReceivedQuantity.DisplayOrder = 7;
        colDeliveredReceivedQuantity.Expression = "";
        colDeliveredReceivedQuantity.ReadOnly = true;
        colDeliveredReceivedQuantity.Visible = true;
        colDeliveredReceivedQuantity.Width = 150;
        colDeliveredReceivedQuantity.WidthStyle = enColumnWidthStyle.Fixed;
        colItemSubTotal._DecimalPlaces = 2;
        colItemSubTotal._Increment = 0.05m;
        colItemSubTotal._MaximumValue = 2147483647m;
        colItemSubTotal._MinimumValue = 0m;
        colItemSubTotal.AllowFilter = true;
        colItemSubTotal.AllowSorting = true;
        colItemSubTotal.ContentAlign = HorizontalAlignment.Right;
        colItemSubTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
        colItemSubTotal.DataPropertyName = "ItemSubTotal";
        colItemSubTotal.DisplayFormat = "0.00";
        colItemSubTotal.DisplayName = "SUB_TOTAL";
        colItemSubTotal.DisplayOrder = 8;
        colItemSubTotal.Expression = "";
        colItemSubTotal.ReadOnly = true;
        colItemSubTotal.Visible = true;
        colItemSubTotal.Width = 100;
        colItemSubTotal.WidthStyle = enColumnWidthStyle.Fixed;
        colItemTotalDiscount._DecimalPlaces = 2;
        colItemTotalDiscount._Increment = 0.05m;
        colItemTotalDiscount._MaximumValue = 2147483647m;
        colItemTotalDiscount._MinimumValue = 0m;
        colItemTotalDiscount.AllowFilter = true;
        colItemTotalDiscount.AllowSorting = true;
        colItemTotalDiscount.ContentAlign = HorizontalAlignment.Right;
        colItemTotalDiscount.ContentType = enGridColumnContentType.NumberWithDecimal;
        colItemTotalDiscount.DataPropertyName = "ItemTotalDiscount";
        colItemTotalDiscount.DisplayFormat = "0.00";
        colItemTotalDiscount.DisplayName = "DISCOUNT";
        colItemTotalDiscount.DisplayOrder = 9;
        colItemTotalDiscount.Expression = "";
        colItemTotalDiscount.ReadOnly = true;
        colItemTotalDiscount.Visible = true;
        colItemTotalDiscount.Width = 100;
        colItemTotalDiscount.WidthStyle = enColumnWidthStyle.Fixed;
        colItemTaxableSubTotal._DecimalPlaces = 2;
        colItemTaxableSubTotal._Increment = 0.05m;
        colItemTaxableSubTotal._MaximumValue = 2147483647m;
        colItemTaxableSubTotal._MinimumValue = 0m;
        colItemTaxableSubTotal.AllowFilter = true;
        colItemTaxableSubTotal.AllowSorting = true;
        colItemTaxableSubTotal.ContentAlign = HorizontalAlignment.Right;
        colItemTaxableSubTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
        colItemTaxableSubTotal.DataPropertyName = "ItemTaxableSubTotal";
        colItemTaxableSubTotal.DisplayFormat = "0.00";
        colItemTaxableSubTotal.DisplayName = "TAXABLE_SUB_TOTAL";
        colItemTaxableSubTotal.DisplayOrder = 10;
        colItemTaxableSubTotal.Expression = "";
        colItemTaxableSubTotal.ReadOnly = true;
        colItemTaxableSubTotal.Visible = true;
        colItemTaxableSubTotal.Width = 100;
        colItemTaxableSubTotal.WidthStyle = enColumnWidthStyle.Fixed;
        colItemTotalTax._DecimalPlaces = 2;
        colItemTotalTax._Increment = 0.05m;
        colItemTotalTax._MaximumValue = 2147483647m;
        colItemTotalTax._MinimumValue = 0m;
        colItemTotalTax.AllowFilter = true;
        colItemTotalTax.AllowSorting = true;
        colItemTotalTax.ContentAlign = HorizontalAlignment.Right;
        colItemTotalTax.ContentType = enGridColumnContentType.NumberWithDecimal;
        colItemTotalTax.DataPropertyName = "ItemTotalTax";
        colItemTotalTax.DisplayFormat = "0.00";
        colItemTotalTax.DisplayName = "TAX";
        colItemTotalTax.DisplayOrder = 11;
        colItemTotalTax.Expression = "";
        colItemTotalTax.ReadOnly = true;
        colItemTotalTax.Visible = true;
        colItemTotalTax.Width = 100;
        colItemTotalTax.WidthStyle = enColumnWidthStyle.Fixed;
        colItemTotal._DecimalPlaces = 2;
        colItemTotal._Increment = 0.05m;
        colItemTotal._MaximumValue = 2147483647m;
        colItemTotal._MinimumValue = 0m;
        colItemTotal.AllowFilter = true;
        colItemTotal.AllowSorting = true;
        colItemTotal.ContentAlign = HorizontalAlignment.Right;
        colItemTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
        colItemTotal.DataPropertyName = "ItemTotal";
        colItemTotal.DisplayFormat = "0.00";
        colItemTotal.DisplayName = "ITEM_TOTAL";
        colItemTotal.DisplayOrder = 12;
        colItemTotal.Expression = "";
        colItemTotal.ReadOnly = true;
        colItemTotal.Visible = true;
        colItemTotal.Width = 100;
        colItemTotal.WidthStyle = enColumnWidthStyle.Fixed;
        DGVDeliveredItems._Columns = new CGridColumn[]
        {
            colItemCode,
            colItemName,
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
            colItemTotal
        };
        DGVDeliveredItems._HeadingText = "Order Items";
        DGVDeliveredItems._ShowDefaultImageButton = false;
        DGVDeliveredItems._ShowDeleteButton = false;
        DGVDeliveredItems._ShowEditButton = false;
        DGVDeliveredItems._ShowHeading = false;
        DGVDeliveredItems._ShowNewButton = false;
        DGVDeliveredItems._ShowOkButton = false;
        DGVDeliveredItems._ShowPagingbar = false;
        DGVDeliveredItems._ShowRefreshButton = false;
        DGVDeliveredItems._ShowViewButton = false;
        DGVDeliveredItems._StatusText = "Status";
        DGVDeliveredItems.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        DGVDeliveredItems.Dock = DockStyle.Fill;
        DGVDeliveredItems.IsActiveAcontrol = false;
        DGVDeliveredItems.Location = new Point(6, 6);
        DGVDeliveredItems.Margin = new Padding(0);
        DGVDeliveredItems.MinimumSize = new Size(177, 151);
        DGVDeliveredItems.Name = "DGVDeliveredItems";
        DGVDeliveredItems.Size = new Size(772, 229);
        DGVDeliveredItems.TabIndex = 4;
        DGVDeliveredItems._OnGridViewLoad += DGVDeliveredItems__OnGridViewLoad;
        //
        // tabPageComments
        //
        tabPageComments.Controls.Add(tblComments);
        tabPageComments.Location = new Point(4, 44);
        tabPageComments.Margin = new Padding(0);
        tabPageComments.Name = "tabPageComments";
        tabPageComments.Size = new Size(790, 247);
        tabPageComments.TabIndex = 2;
        tabPageComments.Text = "COMMENTS";
        tabPageComments.UseVisualStyleBackColor = true;
        //
        // tblComments
        //
        tblComments.ColumnCount = 1;
        tblComments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblComments.Controls.Add(pnlCommentsHistory, 0, 0);
        tblComments.Dock = DockStyle.Fill;
        tblComments.Location = new Point(0, 0);
        tblComments.Margin = new Padding(0);
        tblComments.Name = "tblComments";
        tblComments.RowCount = 1;
        tblComments.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblComments.RowStyles.Add(new RowStyle(SizeType.Absolute, 247F));
        tblComments.Size = new Size(790, 247);
        tblComments.TabIndex = 1;
        //
        // pnlCommentsHistory
        //
        pnlCommentsHistory.Controls.Add(DGVComments);
        pnlCommentsHistory.Dock = DockStyle.Fill;
        pnlCommentsHistory.Location = new Point(3, 3);
        pnlCommentsHistory.Name = "pnlCommentsHistory";
        pnlCommentsHistory.Size = new Size(784, 241);
        pnlCommentsHistory.TabIndex = 5;
        //
        // DGVComments
        //
        DGVComments._AllowMultipleRowSelection = false;
        colCommentByUserName._Increment = 1m;
        colCommentByUserName._MaximumValue = 2147483647m;
        colCommentByUserName._MinimumValue = 0m;
        colCommentByUserName.AllowFilter = true;
        colCommentByUserName.AllowSorting = true;
        colCommentByUserName.ContentAlign = HorizontalAlignment.Left;
        colCommentByUserName.ContentType = enGridColumnContentType.Text;
        colCommentByUserName.DataPropertyName = "CommentByUserName";
        colCommentByUserName.DisplayFormat = "";
        colCommentByUserName.DisplayName = "COMMENTED_BY";
        colCommentByUserName.DisplayOrder = 0;
        colCommentByUserName.Expression = "";
        colCommentByUserName.ReadOnly = true;
        colCommentByUserName.Visible = true;
        colCommentByUserName.Width = 200;
        colCommentByUserName.WidthStyle = enColumnWidthStyle.Fixed;
        colCommentsText._Increment = 1m;
        colCommentsText._MaximumValue = 2147483647m;
        colCommentsText._MinimumValue = 0m;
        colCommentsText.AllowFilter = true;
        colCommentsText.AllowSorting = true;
        colCommentsText.ContentAlign = HorizontalAlignment.Left;
        colCommentsText.ContentType = enGridColumnContentType.Text;
        colCommentsText.DataPropertyName = "CommentsText";
        colCommentsText.DisplayFormat = "";
        colCommentsText.DisplayName = "COMMENTS";
        colCommentsText.DisplayOrder = 1;
        colCommentsText.Expression = "";
        colCommentsText.ReadOnly = true;
        colCommentsText.Visible = true;
        colCommentsText.Width = 600;
        colCommentsText.WidthStyle = enColumnWidthStyle.Fixed;
        DGVComments._Columns = new CGridColumn[]
        {
            colCommentByUserName,
            colCommentsText
        };
        DGVComments._HeadingText = "Order Comment";
        DGVComments._ShowDefaultImageButton = false;
        DGVComments._ShowDeleteButton = false;
        DGVComments._ShowEditButton = false;
        DGVComments._ShowHeading = false;
        DGVComments._ShowNewButton = false;
        DGVComments._ShowOkButton = false;
        DGVComments._ShowPagingbar = false;
        DGVComments._ShowStatusLabel = false;
        DGVComments._ShowViewButton = false;
        DGVComments._StatusText = "Status";
        DGVComments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        DGVComments.Dock = DockStyle.Fill;
        DGVComments.ImeMode = ImeMode.AlphaFull;
        DGVComments.IsActiveAcontrol = false;
        DGVComments.Location = new Point(6, 6);
        DGVComments.Margin = new Padding(0);
        DGVComments.MinimumSize = new Size(200, 100);
        DGVComments.Name = "DGVComments";
        DGVComments.Size = new Size(772, 229);
        DGVComments.TabIndex = 0;
        DGVComments._OnGridViewLoad += DGVComments__OnGridViewLoad;
        //
        // CompletedCustomerOrderDialog
        //
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        BackColor = SystemColors.Control;
        ClientSize = new Size(800, 565);
        Controls.Add(tblMain);
        Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        Icon = Properties.Resources.system_icon_16x16;
        Margin = new Padding(5, 4, 5, 4);
        Name = "CompletedCustomerOrderDialog";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "COMPLETED_ORDER";
        FormClosing += ConfirmCustomerOrderDialog_FormClosing;
        Load += ConfirmCustomerOrderDialog_Load;
        tblMain.ResumeLayout(false);
        tblDetails.ResumeLayout(false);
        pnlDetailsRight.ResumeLayout(false);
        pnlDetailsLeft.ResumeLayout(false);
        tblSummary.ResumeLayout(false);
        pnlTotal.ResumeLayout(false);
        pnlSubTotal.ResumeLayout(false);
        pnlExpenses.ResumeLayout(false);
        tblButtons.ResumeLayout(false);
        ctrlTab.ResumeLayout(false);
        tabPageDetails.ResumeLayout(false);
        tblMainDetails.ResumeLayout(false);
        pnlItems.ResumeLayout(false);
        tabPageComments.ResumeLayout(false);
        tblComments.ResumeLayout(false);
        pnlCommentsHistory.ResumeLayout(false);
        ResumeLayout(false);
    }
}
