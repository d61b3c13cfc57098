using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Filter of the sale tax payable report: one tax definition, picked from the taxes lookup,
    /// and the date range.
    /// </summary>
    public partial class SaleTaxPayableReportDialog : ThemedForm
    {
        public SaleTaxPayableReportDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMTaxDefinitions m_TaxDefinition = null;
        /// <summary>
        /// Never null after OK.
        /// </summary>
        public VMTaxDefinitions TaxDefinition
        {
            get { return m_TaxDefinition; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_FromDate = CTypeHelper.ToStartOfDay(DateTime.Today.AddMonths(-1)).Value;
        public DateTime FromDate
        {
            get { return m_FromDate; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_ToDate = CTypeHelper.ToEndOfDay(DateTime.Today).Value;
        public DateTime ToDate
        {
            get { return m_ToDate; }
        }

        private void SaleTaxPayableReportDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            fldDateFrom._Value = m_FromDate;
            fldDateTo._Value = m_ToDate;
        }

        private void fldTaxDefinition__OnBrowseClick(BrowseField _Field)
        {
            using (var dlg = new TaxesLookupDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.SelectedTaxDefinition != null)
                {
                    m_TaxDefinition = dlg.SelectedTaxDefinition;
                    fldTaxDefinition._Value = m_TaxDefinition.TaxDefinitionName;
                    fldTaxDefinition._ValueId = m_TaxDefinition.TaxDefinitionIdPK;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_TaxDefinition == null)
            {
                Msg.Warn(CLocale.GetTextByName("ERR_SELECT_TAX", "Please select a tax."), this);
                return;
            }
            m_FromDate = CTypeHelper.ToStartOfDay(fldDateFrom._Value ?? DateTime.Today).Value;
            m_ToDate = CTypeHelper.ToEndOfDay(fldDateTo._Value ?? DateTime.Today).Value;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
