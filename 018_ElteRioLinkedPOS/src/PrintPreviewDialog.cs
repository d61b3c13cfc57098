using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using FastReport;
using FastReport.Preview;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shows a prepared report with a Print button that prints it on the printer, paper and number
    /// of copies the caller set (Report.PreviewEx).
    /// </summary>
    public class PrintPreviewDialog : ThemedForm
    {
        private readonly Report m_Report;
        private readonly PreviewControl m_Preview = new PreviewControl() { Dock = DockStyle.Fill };
        private readonly Button btnPrint = new Button() { Dock = DockStyle.Bottom, Height = 40 };

        public string _PrinterName { get; set; }
        public string _PaperSize { get; set; }
        public bool _UsePaperRoll { get; set; }
        public int _NoOfCopies { get; set; } = 1;

        public PrintPreviewDialog(string _ReportTitle, Report _Report)
        {
            CLocale.SetLayout(this);
            m_Report = _Report;
            Text = _ReportTitle;
            Width = 900;
            Height = 700;
            StartPosition = FormStartPosition.CenterParent;
            btnPrint.Text = CLocale.GetTextByName("BTN_PRINT", "Print");
            btnPrint.Click += btnPrint_Click;
            Controls.Add(m_Preview);
            Controls.Add(btnPrint);
            Load += PrintPreviewDialog_Load;
        }

        private void PrintPreviewDialog_Load(object sender, EventArgs e)
        {
            m_Report.Preview = m_Preview;
            m_Report.Prepare();
            m_Report.ShowPrepared();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            m_Report.PrintSettings.Printer = _PrinterName ?? "";
            m_Report.PrintSettings.Copies = _NoOfCopies < 1 ? 1 : _NoOfCopies;
            m_Report.PrintSettings.ShowDialog = false;
            try
            {
                m_Report.Print();
            }
            catch (Exception ex)
            {
                Msg.Err(ex.Message);
            }
        }
    }
}
