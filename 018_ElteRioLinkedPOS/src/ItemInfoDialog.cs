using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Read-only information on an item of a restaurant order: the item's picture, code, name and
    /// description, and the quantity and price it was sold at on this order.
    /// </summary>
    public class ItemInfoDialog : ThemedForm
    {
        public VMItem _Item { get; set; }
        public VMRestuOrderItemSold _SoldItem { get; set; }

        private PictureBox picItem;
        private Label lblName;
        private Label lblDetails;
        private Button btnClose;

        public ItemInfoDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemInfoDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("ITEM_INFORMATION", "Item Information");
            btnClose.Text = CLocale.GetTextByName("CLOSE", "Close");

            lblName.Text = _Item?.ItemName ?? _SoldItem?.ItemName ?? "";
            string details = "";
            if (_Item != null)
            {
                details += string.Format("{0}: {1}\r\n", CLocale.GetTextByName("ITEM_CODE", "Item Code"), _Item.ItemCode);
                if (!string.IsNullOrWhiteSpace(_Item.ItemDescription))
                    details += _Item.ItemDescription + "\r\n";
                if (_Item.DefaultImage != null && _Item.DefaultImage.Length > 0)
                {
                    using (MemoryStream stream = new MemoryStream(_Item.DefaultImage))
                        picItem.Image = new Bitmap(Image.FromStream(stream));
                }
            }
            if (_SoldItem != null)
            {
                details += string.Format("{0}: {1}\r\n{2}: {3}\r\n{4}: {5}",
                    CLocale.GetTextByName("QUANTITY", "Quantity"), CFormatHelper.FormatNumber(_SoldItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity),
                    CLocale.GetTextByName("PRICE", "Price"), CFormatHelper.FormatNumber(_SoldItem.PricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    CLocale.GetTextByName("DISCOUNT", "Discount"), CFormatHelper.FormatNumber(_SoldItem.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount));
            }
            lblDetails.Text = details;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            this.picItem = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Name = "picItem" };
            this.lblName = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 13F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, Name = "lblName" };
            this.lblDetails = new Label { Dock = DockStyle.Fill, Font = new Font("Arial", 10F), Name = "lblDetails" };
            this.btnClose = new Button { Dock = DockStyle.Fill, Text = "CLOSE", Name = "btnClose" };
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tblMain.Controls.Add(this.lblName, 0, 0);
            tblMain.SetColumnSpan(this.lblName, 2);
            tblMain.Controls.Add(this.picItem, 0, 1);
            tblMain.Controls.Add(this.lblDetails, 1, 1);
            tblMain.Controls.Add(this.btnClose, 1, 2);
            this.CancelButton = this.btnClose;
            this.BackColor = Color.White;
            this.ClientSize = new Size(480, 280);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemInfoDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ITEM_INFORMATION";
            this.Load += new EventHandler(this.ItemInfoDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
