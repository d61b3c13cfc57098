using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Chooses the layout of the items stock report: 0 lays the sizes out across the page, 1 is a plain item list.
    /// </summary>
    public partial class ItemStockReportTypeDialog : ThemedForm
    {
        public ItemStockReportTypeDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_ReportType = 0;
        /// <summary>
        /// Set on OK only.
        /// </summary>
        public int ReportType
        {
            get { return m_ReportType; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_ReportType = rbSizeWise.Checked ? 0 : 1;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
