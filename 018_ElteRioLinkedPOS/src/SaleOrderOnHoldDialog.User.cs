using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
// LinkedPOS namespace
using ElteRio.LinkedPOS.IntegrationKit;
// Common Library namespace
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class SaleOrderOnHoldDialog: ThemedForm
    {
        #region Private Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMSaleOrderOnHold m_HoldInvoice;

        #endregion

        #region Constructor
        public SaleOrderOnHoldDialog()
        {
            InitializeComponent();
            // Translate
            CLocale.SetLayout(this);
            // The designer title is a resource key, so it must be translated after
            // InitializeComponent has set it.
            this.Text = CLocale.GetTextByName(this.Text);
        }

        /// <summary>
        /// Restores the saved size and position. This is skipped in the designer.
        /// </summary>
        private void SaleOrderOnHoldDialog_Load(object sender, EventArgs e)
        {
            // Check if we are in Design Mode
            if (this.DesignMode)
                return;
            // Apply Form Properties
            FormsManager.ApplyFormProperties(this.GetType(), this);
        }

        /// <summary>
        /// Saves on every close, including cancel.
        /// </summary>
        private void SaleOrderOnHoldDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save Form Properties
            FormsManager.SaveFormProperties(this.GetType(), this);
        }
        #endregion

        #region GridView Functions
        /// <summary>
        /// An office id of zero or below falls back to office 1. The sales desk and a null filter
        /// list are passed as they are.
        /// </summary>
        private void GDVHoldInvoices__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
        {
            // Set ref parameter
            List<VMSaleOrderOnHold> _objsVMSaleOrderOnHold = new List<VMSaleOrderOnHold>();
            // Call Method
            CClientContext.Current.LinkedPOS.GetSaleOrderOnHoldList(
                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice <= 0 ? 1 :
                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, (List<CDFilter>)null, ref _objsVMSaleOrderOnHold);
            // Set Out Parameter
            dataSource = CTypeHelper.ToDataTable<VMSaleOrderOnHold>(_objsVMSaleOrderOnHold, true);
        }

        /// <summary>
        /// OkButtonClicked
        /// </summary>
        /// <param name="_RowIndex">Row index that is being selected</param>
        /// <param name="_RowData">Row data that is being selected</param>
        private void GDVHoldInvoices__OnOkButtonClicked(int _RowIndex, System.Data.DataRow _RowData)
        {
            // An invalid row leaves the dialog open and HoldInvoice unchanged. Setting
            // DialogResult closes a dialog shown with ShowDialog.
            if (_RowData.IsValid())
            {
                // Set current selected row
                m_HoldInvoice = CValueIjector.InjectFrom<VMSaleOrderOnHold>(new VMSaleOrderOnHold(), _RowData);
                // Done, Close dialog
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// RowDoubleClicked
        /// </summary>
        /// <param name="_RowIndex">Row index that is being double clicked</param>
        /// <param name="_RowData">Row data that is being double clicked</param>
        private void GDVHoldInvoices__OnRowDoubleClicked(int _RowIndex, System.Data.DataRow _RowData)
        {
            // A double-click takes the same path as OK.
            GDVHoldInvoices__OnOkButtonClicked(_RowIndex, _RowData);
        }

        /// <summary>
        /// DeleteButtonClicked
        /// </summary>
        /// <param name="_RowIndex">Row index</param>
        /// <param name="_RowData">Row data</param>
        /// <param name="_ShouldDeleteRow">If need to delete row</param>
        /// <param name="_ShouldRefreshGrid">Need to have this set</param>
        private void GDVHoldInvoices__OnDeleteButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            // Defaults to keeping the row, so a cancelled prompt or a failed delete leaves the
            // grid as it was.
            _ShouldDeleteRow = false;
            // The confirmation is only asked for a valid row, because && stops at the first false
            // test.
            if (_RowData.IsValid() && Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_INVOICE_ON_HOLD", "Are you sure, you want to delete Invoice On Hold?"), (System.Drawing.Image)null, (IWin32Window)null) == DialogResult.Yes)
            {
                // Set current selected row
                m_HoldInvoice = CValueIjector.InjectFrom<VMSaleOrderOnHold>(new VMSaleOrderOnHold(), _RowData);
                // Delete record
                if (CClientContext.Current.LinkedPOS.DeleteSaleOrderOnHold(m_HoldInvoice.SaleOrderOnHoldIdPK) == Exceptions.enReturnCode.Success)
                    _ShouldDeleteRow = true;
                else
                    Msg.Info(string.Format(CLocale.GetTextByName("ERR_DELETE_RECORD", "Error occurred while deleting {0}"), CLocale.GetTextByName("INVOICES_ON_HOLD", "Invoices On Hold")), (IWin32Window)null);
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Holds the row confirmed with OK, or the last row deleted.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        public VMSaleOrderOnHold HoldInvoice
        {
            get { return m_HoldInvoice; }
            set { m_HoldInvoice = value; }
        }
        #endregion
    }
}
