using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shows the ledger of one supplier in a window of its own, through the SupplierLedgerControl.
    /// </summary>
    public partial class SupplierLedgerDialog : ThemedForm
    {
        public SupplierLedgerDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SupplierAccountPK = "";
        public string SupplierAccountPK
        {
            get { return m_SupplierAccountPK; }
            set { m_SupplierAccountPK = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SupplierAccountNumber = "";
        public string SupplierAccountNumber
        {
            get { return m_SupplierAccountNumber; }
            set { m_SupplierAccountNumber = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SupplierName = "";
        public string SupplierName
        {
            get { return m_SupplierName; }
            set { m_SupplierName = value; }
        }

        private void SupplierLedgerDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            this.Text = m_SupplierName;
            // The key goes last: setting it reloads the ledger, which reads the number and name.
            ctrlSupplierLedger.SupplierAccountNumber = m_SupplierAccountNumber;
            ctrlSupplierLedger.SupplierName = m_SupplierName;
            ctrlSupplierLedger.SupplierAccountPK = m_SupplierAccountPK;
        }
    }
}
