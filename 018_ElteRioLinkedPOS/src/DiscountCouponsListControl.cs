/*
 * Shows a paged, filterable, read-only grid of discount coupons issued to the current user's
 * offices. The grid's load, page-request and filter events all run through one filter handler.
 * That handler asks the LinkedPOS client context for one page of view models and hands the grid a
 * DataTable built from them. On load, the office column is shown only in the Enterprise edition.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class DiscountCouponsListControl : UserControl
    {
        public DiscountCouponsListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #region Form Events 

        private void DiscountCouponsListControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so that CClientContext.Current is never read there.
            if (this.DesignMode)
            {
                return;
            }

            if (GridDiscountCouponsIssued._Columns != null)
            {
                // Finds the column by its data property name; if no such column exists, the grid
                // is left unchanged.
                if (GridDiscountCouponsIssued._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    GridDiscountCouponsIssued._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprise;
                }
            }
        }
        #endregion

        #region Grid Events 

        private void GridDiscountCouponsIssued__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load asks for page 1 with no filters.
            GridDiscountCouponsIssued__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridDiscountCouponsIssued__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Page requests pass null filters.
            GridDiscountCouponsIssued__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridDiscountCouponsIssued__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMDiscountCouponsIssued> vmLoyaltyCards = new List<VMDiscountCouponsIssued>();
            // The page size comes from the grid's _RecordsPerPage. Null filters stay null through
            // the ?. call. totalPages is written back through the ref argument.
            CClientContext.Current.LinkedPOS.GetDiscountCouponsIssuedList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref vmLoyaltyCards, filtersList?.Transform(), neededPageNumber, GridDiscountCouponsIssued._RecordsPerPage, includeImages, ref totalPages);
            dataSource = vmLoyaltyCards.ToDataTable(true);
        }

        private void GridDiscountCouponsIssued__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
        }

        private void GridDiscountCouponsIssued__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridDiscountCouponsIssued__OnViewButtonClicked(_RowIndex, _RowData);
        }
        #endregion

        private void RefreshPage()
        {
            GridDiscountCouponsIssued.RefreshCurrentPage();
        }
    }
}
