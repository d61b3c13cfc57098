using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// One item line on a guest's bill in a split payment: the item name with its add-ons, the
    /// split quantity and its total, and a delete button that hands the line back to the order
    /// through OnSplitPaymentItemDeleted.
    /// </summary>
    [ToolboxItem(false)]
    public class SplitPaymentItemControl : UserControl
    {
        public event SplitPaymentItemDeleted OnSplitPaymentItemDeleted;

        private VMRestuOrderPaymentSplitItems m_SplittedItem;
        public VMRestuOrderPaymentSplitItems SplittedItem
        {
            get { return m_SplittedItem; }
            set { m_SplittedItem = value; ShowSplitPaymentItem(); }
        }

        /// <summary>
        /// The order's row group the split line was taken from.
        /// </summary>
        public RestuSaleOrderItemsGroup SoldItemGroup { get; set; }

        /// <summary>
        /// The spacer placed under this line in the split control, removed with it.
        /// </summary>
        public Spacer SpacerLinked { get; set; }

        private Label lblItem;
        private Label lblQuantity;
        private Label lblTotal;
        private Button btnDelete;

        /// <summary>
        /// The split control disables it once the guest's bill is paid.
        /// </summary>
        public Button DeleteButton { get { return btnDelete; } }

        public SplitPaymentItemControl()
        {
            TableLayoutPanel tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1, Margin = new Padding(0) };
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tbl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            lblItem = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            lblQuantity = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight };
            lblTotal = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight };
            btnDelete = new Button { Dock = DockStyle.Fill, Text = "X", ForeColor = Color.Red, FlatStyle = FlatStyle.Flat };
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.Click += btnDelete_Click;
            tbl.Controls.Add(lblItem, 0, 0);
            tbl.Controls.Add(lblQuantity, 1, 0);
            tbl.Controls.Add(lblTotal, 2, 0);
            tbl.Controls.Add(btnDelete, 3, 0);
            Controls.Add(tbl);
            Font = new Font("Arial", 10F);
            BackColor = Color.White;
            Height = 34;
        }

        public void UpdateSplitPaymentItem(VMRestuOrderPaymentSplitItems _SplittedItem)
        {
            SplittedItem = _SplittedItem;
        }

        private void ShowSplitPaymentItem()
        {
            if (m_SplittedItem == null) return;

            // The add-ons are listed after the item and their totals count in the line total.
            string name = m_SplittedItem.ItemName;
            decimal total = m_SplittedItem.SplitQuantityTotal;
            if (m_SplittedItem.ItemModifiers != null)
                foreach (VMRestuOrderPaymentSplitItems modifier in m_SplittedItem.ItemModifiers)
                {
                    name += ", " + modifier.ItemName;
                    if (modifier.SplitQuantityTotal > 0) total += modifier.SplitQuantityTotal;
                }

            lblItem.Text = name;
            lblQuantity.Text = CFormatHelper.FormatNumber(m_SplittedItem.QuantitySplit, CLocale.DigitsAfterDecimalInQuantity);
            lblTotal.Text = CFormatHelper.FormatNumber(total, CLocale.DigitsAfterDecimalInAmount);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The line and its spacer leave the split before the owner is told.
            Parent?.Controls.Remove(SpacerLinked);
            Parent?.Controls.Remove(this);
            OnSplitPaymentItemDeleted?.Invoke(this);
        }
    }
}
