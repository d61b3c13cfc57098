using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The items of one sold order with a quantity to take back per line, shared by the sales
    /// return and the exchange. A line can give back at most what was sold less what earlier
    /// returns of the order took back. The amounts of a line are shared out by quantity, so
    /// returning 1 of 4 takes a quarter of the line's subtotal, discount and tax.
    /// </summary>
    public abstract class SaleOrderItemsReturnBase : ThemedForm
    {
        public const int COL_INDEX_NAME = 0;
        public const int COL_INDEX_UNIT_PRICE = 1;
        public const int COL_INDEX_QUANTITY_SOLD = 2;
        public const int COL_INDEX_QUANTITY_RETURNED_BEFORE = 3;
        public const int COL_INDEX_QUANTITY = 4;
        public const int COL_INDEX_TOTAL = 5;

        public event OKDialog OnOKDialog;

        protected VMSaleOrder m_Order;
        protected List<VMSaleOrderItem> m_Items;
        protected List<VMSaleOrdersReturned> m_PreviousReturns;

        protected DataGridView dgvItems;
        protected Label lblHeading;
        protected Label lblTotalValue;
        protected Button btnComplete;
        protected Button btnClose;

        protected SaleOrderItemsReturnBase()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Caption of the dialog and of the quantity column.
        /// </summary>
        protected abstract string DialogCaption { get; }
        protected abstract string QuantityCaption { get; }

        /// <summary>
        /// Does the work for the quantities keyed; returns true to close the dialog.
        /// </summary>
        protected abstract bool Complete();

        private void SaleOrderItemsReturnBase_Load(object sender, EventArgs e)
        {
            if (DesignMode || m_Order == null) return;

            Text = DialogCaption;
            lblHeading.Text = string.Format("{0} : {1} ({2})", CLocale.GetTextByName("INVOICE_NUMBER", "Invoice Number"), m_Order.InvoiceNumber, m_Order.AccountName);
            dgvItems.Columns[COL_INDEX_NAME].HeaderText = CLocale.GetTextByName("ITEM", "Item");
            dgvItems.Columns[COL_INDEX_UNIT_PRICE].HeaderText = CLocale.GetTextByName("PRICE", "Price");
            dgvItems.Columns[COL_INDEX_QUANTITY_SOLD].HeaderText = CLocale.GetTextByName("QUANTITY_SOLD", "Sold");
            dgvItems.Columns[COL_INDEX_QUANTITY_RETURNED_BEFORE].HeaderText = CLocale.GetTextByName("QUANTITY_RETURNED", "Returned");
            dgvItems.Columns[COL_INDEX_QUANTITY].HeaderText = QuantityCaption;
            dgvItems.Columns[COL_INDEX_TOTAL].HeaderText = CLocale.GetTextByName("TOTAL", "Total");
            btnComplete.Text = CLocale.GetTextByName("COMPLETE", "Complete");
            btnClose.Text = CLocale.GetTextByName("CLOSE", "Close");

            if (m_Items == null)
            {
                m_Items = new List<VMSaleOrderItem>();
                CClientContext.Current.LinkedPOS.GetSaleOrderItems(m_Order.SaleOrderIdPK, false, ref m_Items);
            }
            m_PreviousReturns = new List<VMSaleOrdersReturned>();
            CClientContext.Current.LinkedPOS.GetRetailSaleOrderReturns(m_Order.SaleOrderIdPK, ref m_PreviousReturns);

            dgvItems.Rows.Clear();
            foreach (VMSaleOrderItem item in m_Items ?? new List<VMSaleOrderItem>())
            {
                // Lines that were themselves exchanged in are not offered again.
                if (item.IsExchangedItem == 1 || item.QuantitySold <= 0) continue;

                int index = dgvItems.Rows.Add(item.ItemName,
                    CFormatHelper.FormatNumber(item.PricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    CFormatHelper.FormatNumber(item.QuantitySold, CLocale.DigitsAfterDecimalInQuantity),
                    CFormatHelper.FormatNumber(ReturnedBefore(item), CLocale.DigitsAfterDecimalInQuantity),
                    CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInQuantity),
                    CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
                dgvItems.Rows[index].Tag = item;
                dgvItems.Rows[index].Cells[COL_INDEX_QUANTITY].Tag = 0.0M;
            }
            CalculateTotal();
        }

        /// <summary>
        /// What earlier returns of the order took back of this line, matched by the sold line id.
        /// </summary>
        protected decimal ReturnedBefore(VMSaleOrderItem item)
        {
            decimal returned = 0.0M;
            if (m_PreviousReturns != null)
                foreach (VMSaleOrdersReturned previous in m_PreviousReturns)
                    if (previous.ReturnedItems != null)
                        foreach (VMSaleOrdersReturnedItems returnedItem in previous.ReturnedItems)
                            if (string.Compare(returnedItem.SaleOrderItemIdFK, item.SaleOrderItemIdPK, true) == 0)
                                returned += returnedItem.QuantityReturned;
            return returned;
        }

        protected static decimal QuantityOf(DataGridViewRow row)
        {
            return (decimal)row.Cells[COL_INDEX_QUANTITY].Tag;
        }

        /// <summary>
        /// The share of a line's amounts that the keyed quantity takes back.
        /// </summary>
        protected static decimal ShareOf(VMSaleOrderItem item, decimal quantity)
        {
            return item.QuantitySold == 0 ? 0.0M : quantity / item.QuantitySold;
        }

        protected decimal CalculateTotal()
        {
            decimal total = 0.0M;
            foreach (DataGridViewRow row in dgvItems.Rows)
            {
                VMSaleOrderItem item = (VMSaleOrderItem)row.Tag;
                decimal lineTotal = Math.Round(item.ItemTotal * ShareOf(item, QuantityOf(row)), CLocale.DigitsAfterDecimalInAmount);
                row.Cells[COL_INDEX_TOTAL].Value = CFormatHelper.FormatNumber(lineTotal, CLocale.DigitsAfterDecimalInAmount);
                total += lineTotal;
            }
            lblTotalValue.Text = CFormatHelper.FormatNumber(total, CLocale.DigitsAfterDecimalInAmount);
            return total;
        }

        private void dgvItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != COL_INDEX_QUANTITY) return;

            DataGridViewRow row = dgvItems.Rows[e.RowIndex];
            VMSaleOrderItem item = (VMSaleOrderItem)row.Tag;
            decimal quantity = CTypeHelper.ToDecimal(row.Cells[COL_INDEX_QUANTITY].Value, -1.0M).Value;
            decimal available = item.QuantitySold - ReturnedBefore(item);

            if (quantity < 0 || quantity > available)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_BETWEEN", "Value of {0} must be between {1} and {2}."), QuantityCaption,
                    CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInQuantity), CFormatHelper.FormatNumber(available, CLocale.DigitsAfterDecimalInQuantity)), this);
                quantity = QuantityOf(row);
            }

            row.Cells[COL_INDEX_QUANTITY].Tag = quantity;
            row.Cells[COL_INDEX_QUANTITY].Value = CFormatHelper.FormatNumber(quantity, CLocale.DigitsAfterDecimalInQuantity);
            CalculateTotal();
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            bool any = false;
            foreach (DataGridViewRow row in dgvItems.Rows)
                any |= QuantityOf(row) > 0;
            if (!any)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."), QuantityCaption, 0), this);
                return;
            }

            if (!Complete()) return;

            OnOKDialog?.Invoke();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 3, Padding = new Padding(6) };
            this.lblHeading = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 12F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, Name = "lblHeading" };
            this.lblTotalValue = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 16F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleRight, Name = "lblTotalValue" };
            this.btnComplete = new Button { Dock = DockStyle.Fill, Text = "COMPLETE", Name = "btnComplete" };
            this.btnClose = new Button { Dock = DockStyle.Fill, Text = "CLOSE", Name = "btnClose" };
            this.dgvItems = new DataGridView
            {
                Name = "dgvItems",
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                Font = new Font("Arial", 11F)
            };
            string[] columns = { "ITEM", "PRICE", "QUANTITY_SOLD", "QUANTITY_RETURNED", "QUANTITY", "TOTAL" };
            foreach (string column in columns) this.dgvItems.Columns.Add(column, column);
            for (int c = 0; c < columns.Length; c++)
            {
                this.dgvItems.Columns[c].ReadOnly = c != COL_INDEX_QUANTITY;
                if (c != COL_INDEX_NAME) this.dgvItems.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            this.dgvItems.Columns[COL_INDEX_NAME].FillWeight = 250F;
            this.dgvItems.CellEndEdit += new DataGridViewCellEventHandler(this.dgvItems_CellEndEdit);
            this.btnComplete.Click += new EventHandler(this.btnComplete_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tblMain.Controls.Add(this.lblHeading, 0, 0);
            tblMain.SetColumnSpan(this.lblHeading, 4);
            tblMain.Controls.Add(this.dgvItems, 0, 1);
            tblMain.SetColumnSpan(this.dgvItems, 4);
            tblMain.Controls.Add(this.lblTotalValue, 1, 2);
            tblMain.Controls.Add(this.btnComplete, 2, 2);
            tblMain.Controls.Add(this.btnClose, 3, 2);
            this.BackColor = Color.White;
            this.ClientSize = new Size(860, 520);
            this.Controls.Add(tblMain);
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.SaleOrderItemsReturnBase_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
