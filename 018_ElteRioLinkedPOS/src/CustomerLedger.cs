using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shows the ledger of one customer in a window of its own, through the CustomerLedgerControl.
    /// </summary>
    public partial class CustomerLedger : ThemedForm
    {
        public CustomerLedger()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CustomerAccountPK = "";
        public string CustomerAccountPK
        {
            get { return m_CustomerAccountPK; }
            set { m_CustomerAccountPK = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CustomerAccountNumber = "";
        public string CustomerAccountNumber
        {
            get { return m_CustomerAccountNumber; }
            set { m_CustomerAccountNumber = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CustomerName = "";
        public string CustomerName
        {
            get { return m_CustomerName; }
            set { m_CustomerName = value; }
        }

        private void CustomerLedger_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            this.Text = m_CustomerName;
            // The key goes last: setting it reloads the ledger, which reads the number and name.
            ctrlCustomerLedger.CustomerAccountNumber = m_CustomerAccountNumber;
            ctrlCustomerLedger.CustomerName = m_CustomerName;
            ctrlCustomerLedger.CustomerAccountPK = m_CustomerAccountPK;
        }
    }
}
