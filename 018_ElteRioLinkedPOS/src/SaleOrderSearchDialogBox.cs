using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks for a sale invoice number. On OK, SaleOrderNumber holds the number keyed and
    /// SaleOrderIdPK the id of the order with that number, empty when there is none, so the
    /// caller reports the order as not found.
    /// </summary>
    public class SaleOrderSearchDialogBox : ThemedForm
    {
        public string SaleOrderIdPK { get; private set; } = "";
        public string SaleOrderNumber { get; private set; } = "";

        private Label lblNumber;
        private TextBox txtNumber;
        private Button btnOK;
        private Button btnCancel;

        public SaleOrderSearchDialogBox()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void SaleOrderSearchDialogBox_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("SEARCH_SALE_ORDER", "Search Sale Order");
            lblNumber.Text = CLocale.GetTextByName("INVOICE_NUMBER", "Invoice Number");
            btnOK.Text = CLocale.GetTextByName("OK", "OK");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");
            txtNumber.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SaleOrderNumber = txtNumber.Text.Trim();
            if (string.IsNullOrWhiteSpace(SaleOrderNumber))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_REQUIRED", "{0} is required."), lblNumber.Text), this);
                return;
            }

            VMSaleOrder saleOrder = null;
            CClientContext.Current.LinkedPOS.GetSaleOrderOnly(ref saleOrder, null, SaleOrderNumber);
            SaleOrderIdPK = saleOrder != null ? saleOrder.SaleOrderIdPK : "";
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            this.lblNumber = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.BottomLeft, Name = "lblNumber" };
            this.txtNumber = new TextBox { Dock = DockStyle.Fill, Font = new Font("Arial", 14F), Name = "txtNumber" };
            this.btnOK = new Button { Dock = DockStyle.Fill, Text = "OK", Name = "btnOK" };
            this.btnCancel = new Button { Dock = DockStyle.Fill, Text = "CANCEL", Name = "btnCancel" };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(this.lblNumber, 0, 0);
            tblMain.SetColumnSpan(this.lblNumber, 2);
            tblMain.Controls.Add(this.txtNumber, 0, 1);
            tblMain.SetColumnSpan(this.txtNumber, 2);
            tblMain.Controls.Add(this.btnOK, 0, 2);
            tblMain.Controls.Add(this.btnCancel, 1, 2);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 150);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleOrderSearchDialogBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SEARCH_SALE_ORDER";
            this.Load += new EventHandler(this.SaleOrderSearchDialogBox_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
