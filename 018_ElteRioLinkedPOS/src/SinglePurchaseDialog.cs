using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks for the number of one purchase order, for the single purchase order report.
    /// </summary>
    public partial class SinglePurchaseDialog : ThemedForm
    {
        public SinglePurchaseDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_PurchaseOrderNum = string.Empty;
        public string PurchaseOrderNum
        {
            get { return m_PurchaseOrderNum; }
        }

        private void SinglePurchaseDialog_Load(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty number keeps the dialog open.
            if (string.IsNullOrWhiteSpace(fldPurchaseOrderNum._Value))
            {
                Msg.Warn(CLocale.GetTextByName("ERR_ENTER_PURCHASE_ORDER_NO", "Please enter the purchase order number."), this);
                return;
            }
            m_PurchaseOrderNum = fldPurchaseOrderNum._Value.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
