using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks for a restaurant order's invoice number. On OK, RestuOrderNumber holds the number
    /// keyed; the caller looks the order up.
    /// </summary>
    public class RestuOrderSearchDialogBox : ThemedForm
    {
        public string RestuOrderNumber { get; private set; } = "";

        private Label lblNumber;
        private TextBox txtNumber;
        private Button btnOK;
        private Button btnCancel;

        public RestuOrderSearchDialogBox()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void RestuOrderSearchDialogBox_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("SEARCH_RESTU_ORDER", "Search Restaurant Order");
            lblNumber.Text = CLocale.GetTextByName("INVOICE_NUMBER", "Invoice Number");
            btnOK.Text = CLocale.GetTextByName("OK", "OK");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");
            txtNumber.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RestuOrderNumber = txtNumber.Text.Trim();
            if (string.IsNullOrWhiteSpace(RestuOrderNumber))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_REQUIRED", "{0} is required."), lblNumber.Text), this);
                return;
            }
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
            this.Name = "RestuOrderSearchDialogBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SEARCH_RESTU_ORDER";
            this.Load += new EventHandler(this.RestuOrderSearchDialogBox_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
