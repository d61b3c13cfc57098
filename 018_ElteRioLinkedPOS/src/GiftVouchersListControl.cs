/*
 * Lists the sold gift vouchers for the current user's offices in a paged grid. The grid's load,
 * page-request and filter events all go through one filter handler, which asks the LinkedPOS
 * context for one page of vouchers and converts that list into the grid's DataTable. Load and
 * paging pass no filters. On load, the office column is shown only in the chain edition, and a row
 * double-click goes to the view-button handler.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Windows;
using System.Collections.Generic;
using System;

namespace ElteRio.LinkedPOS
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class GiftVouchersListControl : UserControl
    {
        public GiftVouchersListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #region form events
        private void GiftVouchersListControl_Load(System.Object sender, System.EventArgs e)
        {
            // Skipped in the designer, so the runtime client context is not read there.
            if (this.DesignMode) return;

            if (GridGiftVouchersSold._Columns != null)
            {
                var columnOffice = GridGiftVouchersSold._Columns.FirstOrDefault((x => string.Compare(x.DataPropertyName, "OfficeName") == 0));
                if (columnOffice != null)
                {
                    // Any edition other than Chain hides the office column.
                    GridGiftVouchersSold._Columns.FirstOrDefault((x => string.Compare(x.DataPropertyName, "OfficeName") == 0)).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Chain;
                }
            }
        }
        #endregion

        #region cell events
        private void GridGiftVouchersSold__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load always asks for page 1 with no filters.
            GridGiftVouchersSold__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridGiftVouchersSold__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridGiftVouchersSold__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridGiftVouchersSold__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            var giftVouchers = new List<VMGiftVouchersSold>();
            // Filters are transformed only when a list was given. Page size comes from the grid's
            // _RecordsPerPage, and the call fills in totalPages.
            CClientContext.Current.LinkedPOS.GetSoldGiftVoucherList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref giftVouchers, (filtersList != null) ? filtersList.Transform() : null, neededPageNumber, GridGiftVouchersSold._RecordsPerPage, includeImages, ref totalPages);
            // Replaces the grid's data source with the page that was just fetched.
            dataSource = giftVouchers.ToDataTable(true);
        }

        private void GridGiftVouchersSold__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {

        }

        private void GridGiftVouchersSold__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click acts the same as the view button for that row.
            GridGiftVouchersSold__OnViewButtonClicked(_RowIndex, _RowData);
        }

        #endregion

        private void RefreshPage()
        {
            GridGiftVouchersSold.RefreshCurrentPage();
        }
    }
}
