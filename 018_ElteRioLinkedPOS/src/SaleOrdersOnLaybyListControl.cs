/*
 * Lists the layby sale orders for the current user's office and sale desk in a grid, and opens a
 * completion dialog for a chosen row. The grid's load event calls the filter handler with no
 * filters, and that handler fetches rows through the client context into the grid's data table.
 * Editing or double-clicking a row opens the dialog, and the grid page is refreshed only when the
 * dialog reports a change.
 */
using ElteRio.Common;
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
    public partial class SaleOrdersOnLaybyListControl : UserControl
    {
        #region Constructors

        public SaleOrdersOnLaybyListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion Constructors
        #region Grid Events

        private void SalesControl_Load(object sender, EventArgs e)
        {
            this.IsDesignMode();
        }

        private void GridOrdersLayby__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Loading reuses the filter path with null filters, so the unfiltered list is fetched
            // the same way.
            this.GridOrdersLayby__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridOrdersLayby__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // An office value of zero or less is sent as 1; filters are transformed only when a
            // list is given, otherwise null is passed.
            CClientContext.Current.LinkedPOS.GetSaleOrderOnLaybyList(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, filtersList != null ? CAppExtensionMethods.Transform(filtersList) : null, ref dataSource);
        }

        public void RefreshListControl()
        {
            // The refresh runs through the form's InvokeUIMethod, and any exception from
            // RefreshCurrentPage is swallowed.
            this.FindForm().InvokeUIMethod(() =>
            {
                try
                {
                    this.GridOrdersLayby?.RefreshCurrentPage();
                }
                catch
                { }
            });
        }

        private void GridOrdersLayby__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Defaults to no refresh, so an invalid row or an unchanged dialog leaves the grid as
            // it is.
            _ShouldRefreshGrid = false;
            if (!_RowData.IsValid())
            {
                return;
            }
            VMSaleOrderOnLayby Item = new VMSaleOrderOnLayby().InjectFrom(_RowData) as VMSaleOrderOnLayby;
            // The dialog gets only the primary key copied from the row, and the using block
            // disposes it after the modal dialog closes.
            using (var dlg = new SaleOrderLaybyCompletionDialog() { SaleOrderOnLaybyId = Item.SaleOrderOnLaybyIdPK })
            {
                dlg.ShowDialog(this);
                _ShouldRefreshGrid = dlg.IsChanged;
            }
        }

        private void GridOrdersLayby__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            bool RefreshGrid = false;
            // Double-click reuses the edit handler; its flag decides the refresh here because this
            // event has no refresh flag of its own.
            this.GridOrdersLayby__OnEditButtonClicked(_RowIndex, _RowData, ref RefreshGrid);
            if (RefreshGrid) // Comes as True if enything changed related to Sale Order
            {
                // Refresh the Page: Invoke because we got control from another thread
                this.FindForm().InvokeUIMethod(()=>
                {
                GridOrdersLayby.RefreshCurrentPage();
                });
            }
        }

        #endregion Grid Events
    }
}
