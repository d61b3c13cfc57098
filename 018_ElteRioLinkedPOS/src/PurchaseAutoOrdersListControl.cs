using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The automatic purchase orders of the user's offices. New and edit open the order in
    /// PurchaseAutoOrderDialog; the list reloads when the dialog saves.
    /// </summary>
    public partial class PurchaseAutoOrdersListControl : UserControl
    {
        private PurchaseAutoOrderDialog mPurchaseAutoOrderDialog;

        public PurchaseAutoOrdersListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void PurchaseAutoOrdersListControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
            {
                return;
            }
        }

        private void GridAutoOrders__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridAutoOrders__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridAutoOrders__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridAutoOrders__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridAutoOrders__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            CClientContext.Current.LinkedPOS.GetPurchaseAutoOrdersList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList?.Transform(), neededPageNumber, GridAutoOrders._RecordsPerPage, includeImages, ref totalPages);
        }

        /// <summary>
        /// Reloads the current page; safe to call from any thread.
        /// </summary>
        public void RefreshAutoOrdersListControl()
        {
            CUtility.InvokeUIMethod(CClientGlobal.MainWindowInstance, () =>
            {
                try
                {
                    if (GridAutoOrders != null)
                    {
                        GridAutoOrders.RefreshCurrentPage();
                    }
                }
                catch { }
            });
        }

        private void GridAutoOrders__OnNewButtonClicked(ref DataRow _DataRow)
        {
            ShowOrderDialog(null);
        }

        private void GridAutoOrders__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            GridAutoOrders__OnRowDoubleClicked(_RowIndex, _RowData);
        }

        private void GridAutoOrders__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }
            ShowOrderDialog(new VMPurchaseAutoOrders() { PurchaseAutoOrderIdPK = CTypeHelper.ToStr(_RowData, "PurchaseAutoOrderIdPK", "") });
        }

        private void ShowOrderDialog(VMPurchaseAutoOrders _Order)
        {
            if (mPurchaseAutoOrderDialog != null)
            {
                mPurchaseAutoOrderDialog.Dispose();
                mPurchaseAutoOrderDialog = null;
            }

            mPurchaseAutoOrderDialog = new PurchaseAutoOrderDialog() { PurchaseAutoOrder = _Order };
            mPurchaseAutoOrderDialog.OnOKDialog += () => { RefreshAutoOrdersListControl(); };
            mPurchaseAutoOrderDialog.Show(this.FindForm());
        }
    }
}
