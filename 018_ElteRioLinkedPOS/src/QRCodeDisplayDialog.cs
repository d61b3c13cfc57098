using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shows the QR code a payment provider returned, for the customer to scan, with the
    /// reference it was requested for.
    /// </summary>
    public class QRCodeDisplayDialog : ThemedForm
    {
        public string ExternalReference { get; set; }
        public Image QRCodeImage { get; set; }

        private PictureBox picQRCode;
        private Label lblReference;
        private Button btnClose;

        public QRCodeDisplayDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void QRCodeDisplayDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("SCAN_QR_CODE", "Scan QR Code");
            btnClose.Text = CLocale.GetTextByName("CLOSE", "Close");
            lblReference.Text = string.Format("{0} : {1}", CLocale.GetTextByName("REFERENCE", "Reference"), ExternalReference);
            picQRCode.Image = QRCodeImage;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3, Padding = new Padding(8) };
            this.picQRCode = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Name = "picQRCode" };
            this.lblReference = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Name = "lblReference" };
            this.btnClose = new Button { Dock = DockStyle.Fill, Text = "CLOSE", Name = "btnClose" };
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tblMain.Controls.Add(this.picQRCode, 0, 0);
            tblMain.Controls.Add(this.lblReference, 0, 1);
            tblMain.Controls.Add(this.btnClose, 0, 2);
            this.CancelButton = this.btnClose;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 420);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QRCodeDisplayDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "QR_CODE";
            this.Load += new EventHandler(this.QRCodeDisplayDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
