/*
 * Shows sale returns in a paged grid and opens a details dialog for a chosen row. The grid's load,
 * page-request and filter events all go through one handler. It asks the LinkedPOS client for one
 * page of returns across the current user's offices, using the grid's records-per-page, and hands
 * the result back as a DataTable. The view button and a double-click share a handler that checks a
 * permission, disposes any earlier details dialog, and opens a new one for the row's sale order
 * id. RefreshListControl reloads the current page through the form's InvokeUIMethod.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class SaleOrdersReturnsListControl : UserControl
    {
        #region Construction

        public SaleOrdersReturnsListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        #endregion Construction
        #region Private Members
        /// <summary>
        /// Most recently opened details dialog, kept so it can be disposed before the next one is
        /// created.
        /// </summary>
        private SaleOrderReturnedDetailsDialog mSaleOrderReturnedDetailsDialog;
        #endregion Private Members
        #region UI Events

        private void SalesControl_Load(object sender, EventArgs e)
        {
            // In the designer, return before any column or data work is done.
            if (this.IsDesignMode())
            {
                //Showing a GridView in designer causes lags
                return;
            }

            //Hide/Show custom fields
            if (GridSaleReturns._Columns != null &&
                GridSaleReturns._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
            {
                // Office and sales desk columns are visible only in Enterprise Edition. The null
                // and FirstOrDefault checks skip a missing column, so setting Visible cannot
                // throw.
                GridSaleReturns._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible =
                    CClientContext.Current.LinkedPOS.Edition == enEdition.EnterpriseEdition;
            }

            //Hide/Show custom fields
            if (GridSaleReturns._Columns != null &&
                GridSaleReturns._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "SalesDeskName") == 0) != null)
            {
                GridSaleReturns._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "SalesDeskName") == 0).Visible =
                    CClientContext.Current.LinkedPOS.Edition == enEdition.EnterpriseEdition;
            }

        }

        private void PGSales__OnGridViewLoad(
            bool includeImages, ref int totalPages, ref System.Data.DataTable dataSource)
        {
            // The first load asks for page 1 with no filters.
            PGSales__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }
        private void PGSales__OnPageDataNeeded(
            bool includeImages, int neededPageNumber, ref int totalPages, ref System.Data.DataTable dataSource)
        {
            // Page requests reuse the filter handler, passing the requested page number and no
            // filters.
            PGSales__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void PGSales__OnGridViewFilter(System.Collections.Generic.List<CFilter> filtersList, bool includeImages, int neededPageNumber,
            ref int totalPages, ref DataTable dataSource)
        {
            var vmSaleOrderReturned = new System.Collections.Generic.List<VMSaleOrdersReturned>();

            // The list and totalPages are filled through ref. Filters are transformed only when a
            // list is given; otherwise null is passed.
            CClientContext.Current.LinkedPOS.GetRetailSaleReturnsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref vmSaleOrderReturned, filtersList != null ? filtersList.Transform() : null,
                neededPageNumber, GridSaleReturns._RecordsPerPage, includeImages, ref totalPages);
            dataSource = vmSaleOrderReturned.ToDataTable<VMSaleOrdersReturned>(true);
        }
        #endregion
        #region UI Events
        void PGSales__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Without the view-sale-orders permission, an access-denied message is shown in the
            // current language and no dialog opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK)
                != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]));
                return;
            }

            // The earlier dialog is released before a new one replaces it in the field.
            if (mSaleOrderReturnedDetailsDialog != null)
            {
                mSaleOrderReturnedDetailsDialog.Dispose();
                mSaleOrderReturnedDetailsDialog = null;
            }

            // A row that fails IsValid, or one with a blank SaleOrderIdPK, opens nothing.
            if(_RowData.IsValid())
            {
                var vm = new VMSaleOrdersReturned().InjectFrom<VMSaleOrdersReturned>(_RowData);
                if (!string.IsNullOrWhiteSpace(vm.SaleOrderIdPK))
                {
                    mSaleOrderReturnedDetailsDialog = new SaleOrderReturnedDetailsDialog(vm.SaleOrderIdPK);
                    // The containing form is passed as the dialog's owner.
                    mSaleOrderReturnedDetailsDialog.Show(this.FindForm());
                }
            }
        }

        void PGSales__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click acts exactly like the view button, including the permission check.
            PGSales__OnViewButtonClicked(_RowIndex, _RowData);
        }
        #endregion UI Events
        #region Public Methods
        public void RefreshListControl()
        {
            // Exceptions during the refresh are caught and ignored, so calling this after the form
            // has closed does not throw from inside the delegate.
            this.FindForm().InvokeUIMethod(
            () =>
            {
                try
                {
                    if (GridSaleReturns != null)
                    {
                        GridSaleReturns.RefreshCurrentPage();
                    }
                }
                catch (Exception)
                {
                    //Disregard - usually form closed
                }
            });
        }
        #endregion
    }
}
