using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The seller details printed in the QR code of Saudi (KSA) invoices: company name in Arabic
    /// and English, VAT number and the time stamp format. Save writes them to
    /// Reports\KSA\KSAInvoiceInfo.xml, the file CKSA reads, and updates the details in use.
    /// </summary>
    public class KSAInvoiceInfoDialog : ThemedForm
    {
        private TextBox txtCompanyNameArabic;
        private TextBox txtCompanyNameEnglish;
        private TextBox txtVATNo;
        private TextBox txtDateTimeFormat;
        private Button btnSave;
        private Button btnCancel;

        public KSAInvoiceInfoDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void KSAInvoiceInfoDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("KSA_INVOICE_INFO", "KSA Invoice Information");
            btnSave.Text = CLocale.GetTextByName("SAVE", "Save");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");

            CKSA.CKSAInvInfo info = CKSA.KSAInvInfo;
            txtCompanyNameArabic.Text = info.CompanyNameArabic;
            txtCompanyNameEnglish.Text = info.CompanyNameEnglish;
            txtVATNo.Text = info.VATNo;
            txtDateTimeFormat.Text = info.DateTimeFormat;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtVATNo.Text))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_REQUIRED", "{0} is required."), CLocale.GetTextByName("VAT_NUMBER", "VAT Number")), this);
                return;
            }

            try
            {
                string folder = Path.Combine(Environment.CurrentDirectory, "Reports", "KSA");
                Directory.CreateDirectory(folder);
                new XDocument(new XElement("KSAInvoiceInfo",
                    new XElement("CompanyNameArabic", txtCompanyNameArabic.Text.Trim()),
                    new XElement("CompanyNameEnglish", txtCompanyNameEnglish.Text.Trim()),
                    new XElement("VATNo", txtVATNo.Text.Trim()),
                    new XElement("DateTimeFormat", txtDateTimeFormat.Text.Trim()))).Save(Path.Combine(folder, "KSAInvoiceInfo.xml"));

                CKSA.CKSAInvInfo info = CKSA.KSAInvInfo;
                info.CompanyNameArabic = txtCompanyNameArabic.Text.Trim();
                info.CompanyNameEnglish = txtCompanyNameEnglish.Text.Trim();
                info.VATNo = txtVATNo.Text.Trim();
                info.DateTimeFormat = txtDateTimeFormat.Text.Trim();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), Text), this);
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private TextBox AddField(TableLayoutPanel tbl, int row, string caption, string name)
        {
            tbl.Controls.Add(new Label { Dock = DockStyle.Fill, Text = CLocale.GetTextByName(caption), TextAlign = ContentAlignment.MiddleLeft }, 0, row);
            TextBox txt = new TextBox { Dock = DockStyle.Fill, Name = name };
            tbl.Controls.Add(txt, 1, row);
            return txt;
        }

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new Padding(8) };
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int r = 0; r < 4; r++) tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.txtCompanyNameArabic = AddField(tblMain, 0, "COMPANY_NAME_ARABIC", "txtCompanyNameArabic");
            this.txtCompanyNameArabic.RightToLeft = RightToLeft.Yes;
            this.txtCompanyNameEnglish = AddField(tblMain, 1, "COMPANY_NAME_ENGLISH", "txtCompanyNameEnglish");
            this.txtVATNo = AddField(tblMain, 2, "VAT_NUMBER", "txtVATNo");
            this.txtDateTimeFormat = AddField(tblMain, 3, "DATE_TIME_FORMAT", "txtDateTimeFormat");
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            this.btnCancel = new Button { Text = "CANCEL", Name = "btnCancel", Size = new Size(100, 36) };
            this.btnSave = new Button { Text = "SAVE", Name = "btnSave", Size = new Size(100, 36) };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            pnlButtons.Controls.Add(this.btnCancel);
            pnlButtons.Controls.Add(this.btnSave);
            tblMain.Controls.Add(pnlButtons, 0, 4);
            tblMain.SetColumnSpan(pnlButtons, 2);
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(480, 220);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KSAInvoiceInfoDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "KSA_INVOICE_INFO";
            this.Load += new EventHandler(this.KSAInvoiceInfoDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
