/*
 * Shows stock transfers in a paged grid and opens dialogs to create, edit, copy or delete them.
 * The grid's load, page-change and filter events all go to one fetch method, which fills the
 * grid's table and page count through ref parameters. New, edit and double-click open a modeless
 * details dialog held in a single field. The dialog's OK, verify, approve and dispatch events call
 * RefreshListControl, which reloads the grid's current page.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Item Stock Transfers control.
    /// </summary>
    /// <remarks>
    /// Wraps the current Item Stock Transfer Query and Details controls in a user control.
    /// </remarks>
    public partial class ItemStockTransfersControlEx : UserControl
    {
        /// <summary>
        /// Holds the one modeless details dialog; opening another disposes this one first, so at
        /// most one is alive at a time.
        /// </summary>
        private ItemStockTransferDialogEx mItemStockTransferDetailsDialogEx;

        public ItemStockTransfersControlEx()
            : base()
        {
ElteRio.Common.CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemStockTransfersControlEx_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
            {
                return;
            }
        }

        private void GridInventory__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load asks for page 1 with no filters.
            GridInventory__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridInventory__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // A page change asks for the needed page and passes no filters.
            GridInventory__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridInventory__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // A null filter list is passed on as null; otherwise it is converted with Transform.
            // Page size comes from the grid's _RecordsPerPage, and the call writes both the rows
            // and totalPages back through the ref arguments.
            CClientContext.Current.LinkedPOS.GetItemsStockTransfersHeadOfficeList(
                ref dataSource,
                filtersList != null ? filtersList.Transform() : null,
                neededPageNumber,
                this.GridStockTransfers._RecordsPerPage,
                ref totalPages);
        }

        private void GridStockTransfers__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // Disposes any dialog still open from an earlier click before the field is replaced.
            if (mItemStockTransferDetailsDialogEx != null)
            {
                mItemStockTransferDetailsDialogEx.Dispose();
                mItemStockTransferDetailsDialogEx = null;
            }

            mItemStockTransferDetailsDialogEx = new ItemStockTransferDialogEx();
            // The four dialog events each refresh the grid's current page, so an action taken in
            // the dialog shows in the list.
            mItemStockTransferDetailsDialogEx.OnOKDialog += () =>
            {
                this.RefreshListControl();
            };
            mItemStockTransferDetailsDialogEx.OnVerifyDialog += () =>
            {
                this.RefreshListControl();
            };
            mItemStockTransferDetailsDialogEx.OnApproveDialog += () =>
            {
                this.RefreshListControl();
            };
            mItemStockTransferDetailsDialogEx.OnDispatchDialog += () =>
            {
                this.RefreshListControl();
            };
            // Show with the owner form returns at once, and the field keeps the dialog alive after
            // this method ends.
            mItemStockTransferDetailsDialogEx.Show(this.FindForm());
        }

        private void GridStockTransfers__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Edit reuses the double-click path and leaves _ShouldRefreshGrid unchanged.
            GridStockTransfers__OnRowDoubleClicked(_RowIndex, _RowData);
        }

        private void GridStockTransfers__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Rows that fail CTypeHelper.IsValid are ignored and no dialog opens.
            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }

            if (mItemStockTransferDetailsDialogEx != null)
            {
                mItemStockTransferDetailsDialogEx.Dispose();
                mItemStockTransferDetailsDialogEx = null;
            }

            // Builds the view model by copying the grid row's values into a new
            // VMItemStockTransfers.
            var lTransfer = new VMItemStockTransfers().InjectFrom(_RowData) as VMItemStockTransfers;
            mItemStockTransferDetailsDialogEx = new ItemStockTransferDialogEx()
            {
                ItemStockTransfer = lTransfer
            };
            mItemStockTransferDetailsDialogEx.OnOKDialog += () =>
                {
                    this.RefreshListControl();
                };
            mItemStockTransferDetailsDialogEx.OnVerifyDialog += () =>
            {
                this.RefreshListControl();
            };
            mItemStockTransferDetailsDialogEx.OnApproveDialog += () =>
            {
                this.RefreshListControl();
            };
            mItemStockTransferDetailsDialogEx.OnDispatchDialog += () =>
            {
                this.RefreshListControl();
            };
            mItemStockTransferDetailsDialogEx.Show(this.FindForm());
        }

        private void GridStockTransfers__OnCopyButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }

            var lItemStockTransferCopying = new VMItemStockTransfers().InjectFrom(_RowData) as VMItemStockTransfers;

            // Create copy of the item stock transfer.
            VMItemStockTransfers lNewStockTransfer = null;
            // Stops silently when the copy call does not return OK or gives back no transfer.
            if (CClientContext.Current.LinkedPOS.CreateCopyOfStockTransfer(
                lItemStockTransferCopying,
                ref lNewStockTransfer) != Exceptions.enReturnCode.OK ||
                lNewStockTransfer == null)
            {
                return;
            }

            // Show new item to the user in dialog.
            using (var lDialog = new ItemStockTransferDialogEx() { ItemStockTransfer = lNewStockTransfer })
            {
                // Shows the new copy modally. The using block disposes it on close, and no refresh
                // handlers are attached, so the grid is not reloaded.
                lDialog.ShowDialog(this.FindForm());
            }
        }

        private void GridStockTransfers__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            // Set to false first, so every early return below leaves the row in the grid.
            _ShouldDeleteRow = false;

            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }

            var lItemStockTransfer = new VMItemStockTransfers().InjectFrom(_RowData) as VMItemStockTransfers;

            // Only transfers with status id 1 may be deleted; any other status shows an error and
            // stops.
            if (lItemStockTransfer.ItemStockTransferStatusIdFK != 1)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ONLY_NEW_TRANSFER_CAN_DELETED", "Only new transfer orders can be deleted."));
                return;
            }

            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_STOCK_TRANSFER", "Are you sure you want to delete Item Stock Transfer?")) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // The row is removed from the grid only if this call does not throw. On an
                // exception, the error is logged, its message is shown, and the row stays.
                CClientContext.Current.LinkedPOS.DeleteStockTransfer(lItemStockTransfer);

                // Inform grid to delete row.
                _ShouldDeleteRow = true;
            }
            catch (Exception lEx)
            {
                CLoggingHelper.INSTANCE.Write(lEx);
                Msg.Err(lEx.Message);
            }
        }

        public void RefreshListControl()
        {
            // Runs the refresh through CUtility.InvokeUIMethod with the owner form. Any exception
            // from the refresh is swallowed, so a dialog event never raises one here.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
                {
                    try
                    {
                        if (GridStockTransfers != null)
                        {
                            GridStockTransfers.RefreshCurrentPage();
                        }
                    }
                    catch
                    { }
                });
        }
    }
}
