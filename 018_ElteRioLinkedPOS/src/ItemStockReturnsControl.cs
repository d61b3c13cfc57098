/*
 * Lists item stock returns in a paged grid and opens a dialog to create or edit one. Every grid
 * load, page request and filter goes through one handler, which asks
 * CClientContext.Current.LinkedPOS for a page of VMItemStockReturns and turns it into a DataTable.
 * New, edit and double-click share a single dialog field: any earlier dialog is disposed first,
 * and the new one refreshes the grid's current page when it raises OK, verify or approve. Delete
 * lets the service remove a return only if its status id is 1 and the user confirms.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class ItemStockReturnsControl : UserControl
    {
        /// <summary>
        /// The one dialog this control keeps at a time; opening another disposes the old one and
        /// replaces it.
        /// </summary>
        private ItemStockReturnDialog mItemStockReturnDetailsDialog;

        public ItemStockReturnsControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemStockReturnsControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
            {
                return;
            }
        }

        private void GridStockReturns__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load always asks for page 1 with no filter list.
            this.GridStockReturns__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }
        private void GridStockReturns__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Page requests go through the same fetch, passing no filter list and only the wanted
            // page number.
            this.GridStockReturns__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }
        private void GridStockReturns__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMItemStockReturns> itemStockReturnsList = new List<VMItemStockReturns>();
            // Filters are converted with Transform only when present. The service fills the list
            // and totalPages for the requested page, with the page size taken from the grid's
            // _RecordsPerPage.
            CClientContext.Current.LinkedPOS.GetItemStockReturnsList(ref itemStockReturnsList, filtersList != null ? ((List<CFilter>)filtersList).Transform() : null, neededPageNumber, this.GridStockReturns._RecordsPerPage, ref totalPages);
            dataSource = CTypeHelper.ToDataTable<VMItemStockReturns>((IEnumerable<VMItemStockReturns>)itemStockReturnsList, true);
        }
        public void RefreshListControl()
        {
            // The refresh is marshalled onto the main window's UI thread, so callers off that
            // thread can use it. Any exception while refreshing is swallowed.
            CUtility.InvokeUIMethod(CClientGlobal.MainWindowInstance, () =>
            {
                try
                {
                    if (GridStockReturns != null)
                    {
                        GridStockReturns.RefreshCurrentPage();
                    }
                }
                catch { }
            });
        }

        private void GridStockReturns__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // Always create a new dialog, asif there is no live, old dialog object created
            if (mItemStockReturnDetailsDialog != null)
            {
                mItemStockReturnDetailsDialog.Dispose();
                mItemStockReturnDetailsDialog = null;
            }

            this.mItemStockReturnDetailsDialog = new ItemStockReturnDialog();

            // Each of the three dialog outcomes reloads the current page, so the grid shows the
            // result of the dialog.
            this.mItemStockReturnDetailsDialog.OnOKDialog += () =>
            {
                this.GridStockReturns.RefreshCurrentPage();
            };
            this.mItemStockReturnDetailsDialog.OnVerifyDialog += () =>
            {
                this.GridStockReturns.RefreshCurrentPage();
            };
            this.mItemStockReturnDetailsDialog.OnApproveDialog += () =>
            {
                this.GridStockReturns.RefreshCurrentPage();
            };
            this.mItemStockReturnDetailsDialog.Show(CClientGlobal.MainWindowInstance);
        }
        private void GridStockReturns__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Edit behaves exactly like a double-click. _ShouldRefreshGrid is left as is, because
            // the dialog's events do the refreshing.
            GridStockReturns__OnRowDoubleClicked(_RowIndex, _RowData);
        }
        private void GridStockReturns__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A row that fails CTypeHelper.IsValid opens nothing, and any existing dialog is kept.
            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }

            if (mItemStockReturnDetailsDialog != null)
            {
                mItemStockReturnDetailsDialog.Dispose();
                mItemStockReturnDetailsDialog = null;
            }

            // Copies the row's values into a fresh VMItemStockReturns, which the dialog receives
            // in Edit mode.
            var lItemStockReturn = CValueIjector.InjectFrom<VMItemStockReturns>(new VMItemStockReturns(), _RowData);

            this.mItemStockReturnDetailsDialog = new ItemStockReturnDialog
            {
                ObjectMode = enObjectMode.Edit,
                ItemStockReturn = lItemStockReturn
            };

            this.mItemStockReturnDetailsDialog.OnOKDialog += () =>
            {
                this.GridStockReturns.RefreshCurrentPage();
            };
            this.mItemStockReturnDetailsDialog.OnVerifyDialog += () =>
            {
                this.GridStockReturns.RefreshCurrentPage();
            };
            this.mItemStockReturnDetailsDialog.OnApproveDialog += () =>
            {
                this.GridStockReturns.RefreshCurrentPage();
            };
            this.mItemStockReturnDetailsDialog.Show(CClientGlobal.MainWindowInstance);
        }
        private void GridStockReturns__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            // Cleared first, so every early return leaves the grid row in place. It becomes true
            // only after the service delete succeeds.
            _ShouldDeleteRow = false;

            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }

            var lItemStockReturn = CValueIjector.InjectFrom<VMItemStockReturns>(new VMItemStockReturns(), _RowData);

            // Only status id 1 may be deleted, as the error text says of new returns. For example,
            // a row whose status id is 2 shows the error and stays.
            if (lItemStockReturn.ItemStockReturnStatusIdFK != 1)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ONLY_NEW_RETURN_CAN_DELETED", "Only new return orders can be deleted."));
                return;
            }

            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_STOCK_RETURN", "Are you sure you want to delete return order?")) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                CClientContext.Current.LinkedPOS.DeleteStockReturn(lItemStockReturn);
                _ShouldDeleteRow = true;
            }
            catch (Exception e)
            {
                // A failure is logged and its message shown. The row stays because
                // _ShouldDeleteRow is still false.
                CLoggingHelper.INSTANCE.Write(e);
                Msg.Err(e.Message);
            }
        }
    }
}
