using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shows the rows fetched for a report in a grid before printing. The user may sort the rows
    /// by a column; Print hands the rows, in the order shown, to OnPrintReportData.
    /// </summary>
    public partial class ReportDataWindow : ThemedForm
    {
        public ReportDataWindow()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the Print button with the rows as shown. Nothing is printed when no handler
        /// is attached.
        /// </summary>
        public event PrintReportData OnPrintReportData;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ReportTitle = string.Empty;
        public string ReportTitle
        {
            get { return m_ReportTitle; }
            set { m_ReportTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataTable m_ReportData = null;
        public DataTable ReportData
        {
            get { return m_ReportData; }
            set { m_ReportData = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] m_HideColumns = null;
        /// <summary>
        /// Names of the columns kept out of sight; they are still passed to the print handler.
        /// </summary>
        public string[] HideColumns
        {
            get { return m_HideColumns; }
            set { m_HideColumns = value; }
        }

        private void ReportDataWindow_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            this.Text = m_ReportTitle;
            lblHeading._DisplayText = m_ReportTitle;
            dgvReportData.DataSource = m_ReportData;
            if (m_ReportData != null)
            {
                // Column headers are translated like every other text of the program.
                foreach (DataGridViewColumn column in dgvReportData.Columns)
                {
                    column.HeaderText = CLocale.GetTextByName(column.Name, column.Name);
                }
                if (m_HideColumns != null)
                {
                    foreach (string name in m_HideColumns)
                    {
                        if (dgvReportData.Columns.Contains(name))
                        {
                            dgvReportData.Columns[name].Visible = false;
                        }
                    }
                }
                lblRecordsCount.Text = string.Format("{0}: {1}", CLocale.GetTextByName("RECORDS", "Records"), m_ReportData.Rows.Count);
            }
            btnPrint.Enabled = m_ReportData != null && m_ReportData.Rows.Count > 0;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (m_ReportData == null || OnPrintReportData == null) return;
            // The default view carries the sort the user chose in the grid.
            OnPrintReportData(m_ReportData.DefaultView.ToTable());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
