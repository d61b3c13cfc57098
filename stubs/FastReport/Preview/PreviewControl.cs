// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// The preview shows a prepared report's content as text, with buttons to print it and to save it
// in the export formats allowed by Exports.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FastReport.Engine;
using FastReport.Export;
using FastReport.Utils;

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        private readonly ToolStrip m_ToolStrip = new ToolStrip() { GripStyle = ToolStripGripStyle.Hidden };
        private readonly TextBox m_Content = new TextBox()
        {
            Multiline = true,
            ReadOnly = true,
            WordWrap = false,
            ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill,
            BackColor = SystemColors.Window,
            Font = new Font(FontFamily.GenericMonospace, 9f)
        };
        private PreviewButtons m_Buttons = PreviewButtons.All;
        private PreviewExports m_Exports = PreviewExports.All;
        private Report m_Report;

        public PreviewControl()
        {
            Controls.Add(m_Content);
            Controls.Add(m_ToolStrip);
            BuildToolStrip();
        }

        public PreviewButtons Buttons
        {
            get { return m_Buttons; }
            set { m_Buttons = value; BuildToolStrip(); }
        }

        public PreviewExports Exports
        {
            get { return m_Exports; }
            set { m_Exports = value; BuildToolStrip(); }
        }

        public PreviewClouds Clouds { get; set; }
        public UIStyle UIStyle { get; set; }
        public Point PageOffset { get; set; }
        public string SaveInitialDirectory { get; set; }
        public Color ActivePageBorderColor { get; set; }

        /// <summary>Shows the prepared content of the report.</summary>
        internal void ShowReport(Report report)
        {
            m_Report = report;
            m_Content.Text = PlainText.ToText(report.PreparedLines ?? new List<PreparedLine>());
            BuildToolStrip();
        }

        private void BuildToolStrip()
        {
            m_ToolStrip.Items.Clear();
            bool hasReport = m_Report != null;
            if ((m_Buttons & PreviewButtons.Print) != 0)
                m_ToolStrip.Items.Add(new ToolStripButton("Print", null, (s, e) => PrintReport()) { Enabled = hasReport });
            if ((m_Buttons & PreviewButtons.Save) != 0)
            {
                ToolStripDropDownButton save = new ToolStripDropDownButton("Save") { Enabled = hasReport };
                foreach (KeyValuePair<PreviewExports, IReportExport> export in ReportExports.All)
                {
                    IReportExport format = export.Value;
                    if ((m_Exports & export.Key) != 0)
                        save.DropDownItems.Add(format.Title, null, (s, e) => SaveReport(format));
                }
                m_ToolStrip.Items.Add(save);
            }
            if ((m_Buttons & PreviewButtons.Close) != 0)
                m_ToolStrip.Items.Add(new ToolStripButton("Close", null, (s, e) => FindForm()?.Close()));
            m_ToolStrip.Visible = m_ToolStrip.Items.Count > 0;
        }

        private void PrintReport()
        {
            try
            {
                using (PrintDialog dialog = new PrintDialog() { UseEXDialog = true, PrinterSettings = new PrinterSettings() })
                {
                    if (!string.IsNullOrEmpty(m_Report.PrintSettings.Printer))
                        dialog.PrinterSettings.PrinterName = m_Report.PrintSettings.Printer;
                    dialog.PrinterSettings.Copies = (short)m_Report.PrintSettings.Copies;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        m_Report.PrintPrepared(dialog.PrinterSettings);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveReport(IReportExport format)
        {
            using (SaveFileDialog dialog = new SaveFileDialog() { Filter = format.Filter, InitialDirectory = SaveInitialDirectory ?? "" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    format.Export(m_Report, dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

    /// <summary>The window a report is shown in when it has no preview control of its own.</summary>
    internal class PreviewForm : Form
    {
        public PreviewForm(Report report)
        {
            Text = string.IsNullOrEmpty(report.FileName) ? "Preview" : System.IO.Path.GetFileNameWithoutExtension(report.FileName);
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            PreviewControl preview = new PreviewControl() { Dock = DockStyle.Fill };
            Controls.Add(preview);
            preview.ShowReport(report);
        }
    }
}
