using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Chooses the layout of the sales and returns report: 0 keeps sales and returns together, 1 lists them apart.
    /// </summary>
    public partial class SalesAndReturnsReportTypeDialog : ThemedForm
    {
        public SalesAndReturnsReportTypeDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_ReportType = 1;
        /// <summary>
        /// Set on OK only.
        /// </summary>
        public int ReportType
        {
            get { return m_ReportType; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_ReportType = rbSummary.Checked ? 0 : 1;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
