using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks whether a report is printed as a summary or in detail. Summary is the default.
    /// </summary>
    public partial class SummaryOrDetailOptionDialog : ThemedForm
    {
        public SummaryOrDetailOptionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsSummary = true;
        /// <summary>
        /// Set on OK only; after Cancel it keeps its default of true.
        /// </summary>
        public bool IsSummary
        {
            get { return m_IsSummary; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_IsSummary = rbSummary.Checked;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
