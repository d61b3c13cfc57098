using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// A read-only view of one sale order of this office, loaded by id, with print, sales-return
    /// and (when allowed) exchange actions. Return and exchange only record the choice in
    /// IsReturnSale or IsExchangeSale and raise OnOKDialog; the owner opens the return or exchange
    /// with the loaded SaleOrder and SaleOrderItems.
    /// </summary>
    public class SaleOrderDetailsDialog : ThemedForm
    {
        public event OKDialog OnOKDialog;
        public event CancelDialog OnCancelDialog;

        private string m_SaleOrderId = "";

        private VMSaleOrder m_SaleOrder = null;
        public VMSaleOrder SaleOrder { get { return m_SaleOrder; } set { m_SaleOrder = value; } }

        private List<VMSaleOrderItem> m_SaleOrderItems = null;
        public List<VMSaleOrderItem> SaleOrderItems { get { return m_SaleOrderItems; } set { m_SaleOrderItems = value; } }

        public bool AllowExchange { get; set; }
        public bool IsReturnSale { get; private set; }
        public bool IsExchangeSale { get; private set; }

        /// <summary>
        /// Lets a viewer without return and exchange hide those buttons.
        /// </summary>
        protected bool m_AllowReturn = true;

        private Label lblHeading;
        private Label lblDetails;
        private DataGridView dgvItems;
        private Button btnPrint;
        private Button btnSalesReturn;
        private Button btnExchange;
        private Button btnClose;

        protected SaleOrderDetailsDialog() : base()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        public SaleOrderDetailsDialog(string _SaleOrderId) : this()
        {
            m_SaleOrderId = _SaleOrderId;
        }

        private void SaleOrderDetailsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("SALE_ORDER_DETAILS", "Sale Order Details");
            btnPrint.Text = CLocale.GetTextByName("PRINT", "Print");
            btnSalesReturn.Text = CLocale.GetTextByName("SALES_RETURN", "Sales Return");
            btnExchange.Text = CLocale.GetTextByName("EXCHANGE", "Exchange");
            btnClose.Text = CLocale.GetTextByName("CLOSE", "Close");

            VMSaleOrder so = null;
            CClientContext.Current.LinkedPOS.GetSaleOrder(ref so, m_SaleOrderId, null);
            if (so != null)
            {
                m_SaleOrder = so;
                m_SaleOrderItems = new List<VMSaleOrderItem>();
                CClientContext.Current.LinkedPOS.GetSaleOrderItems(m_SaleOrderId, false, ref m_SaleOrderItems);

                lblHeading.Text = string.Format("{0} : {1} ({2})", CLocale.GetTextByName("INVOICE_NUMBER", "Invoice Number"), so.InvoiceNumber, so.AccountName);
                lblDetails.Text = string.Format("{0}: {1}   {2}: {3}\r\n{4}: {5}   {6}: {7}   {8}: {9}   {10}: {11}\r\n{12}: {13}   {14}: {15}",
                    CLocale.GetTextByName("DATE", "Date"), CFormatHelper.FormDateTime(so.CreatedDate, CLocale.DateTimeFormat),
                    CLocale.GetTextByName("PAYMENT_MODE", "Payment Mode"), so.PaymentModeName,
                    CLocale.GetTextByName("SUB_TOTAL", "Sub Total"), CFormatHelper.FormatNumber(so.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount),
                    CLocale.GetTextByName("DISCOUNT", "Discount"), CFormatHelper.FormatNumber(so.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount),
                    CLocale.GetTextByName("TAX", "Tax"), CFormatHelper.FormatNumber(so.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount),
                    CLocale.GetTextByName("TOTAL", "Total"), CFormatHelper.FormatNumber(so.GrandTotal, CLocale.DigitsAfterDecimalInAmount),
                    CLocale.GetTextByName("PAID", "Paid"), CFormatHelper.FormatNumber(so.PaidSettled, CLocale.DigitsAfterDecimalInAmount),
                    CLocale.GetTextByName("UNPAID", "Unpaid"), CFormatHelper.FormatNumber(so.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount));

                foreach (VMSaleOrderItem item in m_SaleOrderItems ?? new List<VMSaleOrderItem>())
                {
                    dgvItems.Rows.Add(item.SerialNumber, item.ItemCode, item.ItemName,
                        CFormatHelper.FormatNumber(item.PricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                        CFormatHelper.FormatNumber(item.QuantitySold, CLocale.DigitsAfterDecimalInQuantity),
                        CFormatHelper.FormatNumber(item.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount),
                        CFormatHelper.FormatNumber(item.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount),
                        CFormatHelper.FormatNumber(item.ItemTotal, CLocale.DigitsAfterDecimalInAmount));
                }
            }

            // Returns and exchanges need the add-sale-invoice permission and a plain sale (order type 0).
            bool canReturn = m_AllowReturn && m_SaleOrder != null && (m_SaleOrder.OrderTypeIdFK ?? 0) == 0
                && CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_SALE_ORDER.PermissionIdPK }) == enReturnCode.Success;
            btnSalesReturn.Visible = m_AllowReturn;
            btnSalesReturn.Enabled = canReturn;
            btnExchange.Visible = m_AllowReturn && AllowExchange;
            btnExchange.Enabled = canReturn;
            btnPrint.Enabled = m_SaleOrder != null;
        }

        private void btnSalesReturn_Click(object sender, EventArgs e)
        {
            IsReturnSale = true;
            IsExchangeSale = false;
            OnOKDialog?.Invoke();
            Close();
        }

        private void btnExchange_Click(object sender, EventArgs e)
        {
            IsReturnSale = false;
            IsExchangeSale = true;
            OnOKDialog?.Invoke();
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            CReportManagerEx.PrintRetailSaleReceipt(m_SaleOrder, null, false, this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnCancelDialog?.Invoke();
            Close();
        }

        #region Windows Form Designer generated code

        private Button NewButton(string name, string text, EventHandler click)
        {
            Button btn = new Button { Name = name, Text = text, Dock = DockStyle.Fill };
            btn.Click += click;
            return btn;
        }

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 5, RowCount = 4, Padding = new Padding(6) };
            this.lblHeading = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 12F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, Name = "lblHeading" };
            this.lblDetails = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 10F), TextAlign = ContentAlignment.MiddleLeft, Name = "lblDetails" };
            this.dgvItems = new DataGridView
            {
                Name = "dgvItems",
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            string[] columns = { "SERIAL_NUMBER", "ITEM_CODE", "ITEM", "PRICE", "QUANTITY", "DISCOUNT", "TAX", "TOTAL" };
            foreach (string column in columns) this.dgvItems.Columns.Add(column, CLocale.GetTextByName(column));
            for (int c = 3; c < columns.Length; c++) this.dgvItems.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvItems.Columns[2].FillWeight = 250F;
            this.btnPrint = NewButton("btnPrint", "PRINT", this.btnPrint_Click);
            this.btnSalesReturn = NewButton("btnSalesReturn", "SALES_RETURN", this.btnSalesReturn_Click);
            this.btnExchange = NewButton("btnExchange", "EXCHANGE", this.btnExchange_Click);
            this.btnClose = NewButton("btnClose", "CLOSE", this.btnClose_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int c = 0; c < 4; c++) tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tblMain.Controls.Add(this.lblHeading, 0, 0);
            tblMain.SetColumnSpan(this.lblHeading, 5);
            tblMain.Controls.Add(this.lblDetails, 0, 1);
            tblMain.SetColumnSpan(this.lblDetails, 5);
            tblMain.Controls.Add(this.dgvItems, 0, 2);
            tblMain.SetColumnSpan(this.dgvItems, 5);
            tblMain.Controls.Add(this.btnPrint, 1, 3);
            tblMain.Controls.Add(this.btnSalesReturn, 2, 3);
            tblMain.Controls.Add(this.btnExchange, 3, 3);
            tblMain.Controls.Add(this.btnClose, 4, 3);
            this.BackColor = Color.White;
            this.ClientSize = new Size(860, 520);
            this.Controls.Add(tblMain);
            this.MinimizeBox = false;
            this.Name = "SaleOrderDetailsDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SALE_ORDER_DETAILS";
            this.Load += new EventHandler(this.SaleOrderDetailsDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
