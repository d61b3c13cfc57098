/*
 * Hosts the products grid, whose columns are set up in the designer part, and connects its events
 * to the LinkedPOS client context. Both the first load and every filter change go through one
 * fetch that fills the grid's DataTable with products for the current user's offices. The new and
 * edit buttons check permissions, then open a single ProductEditor window, disposing any earlier
 * one. That editor's OK callback reloads the grid's current page. A double-click is routed to the
 * edit action, and a finished cell edit is saved straight back as a product update.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ProductsListControl : UserControl
    {
        #region VARIABLES

        /// <summary>
        /// The one editor window held by this control, shared by the new and edit actions and
        /// replaced each time either opens.
        /// </summary>
        private ProductEditor mProductEditor;

        #endregion


        #region METHODS
        public ProductsListControl()
        {
            InitializeComponent();
        }

        #region CONTROL EVENT HANDLERS

        /// <summary>
        /// Returns early in design mode so the license lookup runs only at run time; the online
        /// button is hidden only for the Elite edition in offline client mode.
        /// </summary>
        private void ProductControl_Load(object sender, EventArgs e)
        {
            // Check if desiger mode
            if (this.IsDesignMode())
                return;

            // Hide online button
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Elite
                && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Offline)
                GridProducts._ShowOnlineButton = false;
        }

        #endregion

        #region PGI PRODUCT EVENT HANDLERS

        private void PGIProduct__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // A load is treated as a filter call with no filters, so there is a single fetch path.
            PGIProduct__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void PGIProduct__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // A null filter list is passed on as null, not transformed; the result is written into
            // dataSource by reference.
            CClientContext.Current.LinkedPOS.GetProductsList(
                CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref dataSource,
                filtersList != null ? filtersList.Transform() : null,
                includeImages);
        }

        private void dgvProducts__OnCellValueChangeCompleted(
            TenTec.Windows.iGridLib.iGrid _Grid,
            TenTec.Windows.iGridLib.iGRow _Row,
            int _RowIndex,
            int _ColumnIndex,
            ref object _NewValue,
            CGridColumn _GridColumn,
            DataRow _RowData)
        {
            // Rows that fail IsValid are not saved.
            if (!_RowData.IsValid())
                return;

            // Copies the edited row into a view model and marks it as an update, so each completed
            // cell edit is saved at once.
            VMItem _VMProduct = new VMItem().InjectFrom<VMItem>(_RowData);
            _VMProduct.Action = enAction.Update;
            CClientContext.Current.LinkedPOS.SaveUpdateProductOnly(
                _VMProduct,
                CClientContext.Current.LinkedPOS.CurrentUser.Offices);
        }

        private void PGIProduct__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // On failure, shows the localized no-rights message for the current language and opens
            // no editor.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { 0, 24 }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(
                    enReturnCode.ErrorNoRights.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ErrorNoRights]));
                return;
            }

            // Disposes the previous editor first, so the field holds at most one live editor.
            if (mProductEditor != null)
            {
                mProductEditor.Dispose();
                mProductEditor = null;
            }

            mProductEditor = new ProductEditor();
            mProductEditor.OnOKDialog += new OKDialog(() =>
            {
                RefreshListControl();
            });
            mProductEditor.Show(this.FindForm());
        }

        private void PGIProduct__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // The grid is told not to refresh itself; refreshing happens only through the editor's
            // OK callback.
            _ShouldRefreshGrid = false;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { 0, 25 }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(
                    enReturnCode.ErrorNoRights.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ErrorNoRights]));
                return;
            }

            if (mProductEditor != null)
            {
                mProductEditor.Dispose();
                mProductEditor = null;
            }

            VMItem _VMProduct = new VMItem().InjectFrom<VMItem>(_RowData);
            // Reloads the product by its key into the same view model, replacing the values copied
            // from the row.
            CClientContext.Current.LinkedPOS.GetProduct(
                _VMProduct.ItemIdPK,
                ref _VMProduct,
                true);

            mProductEditor = new ProductEditor()
            {
                ObjectMode = enObjectMode.Edit,
                _Product = _VMProduct
            };
            mProductEditor.OnOKDialog += new OKDialog(() =>
            {
                RefreshListControl();
            });
            mProductEditor.Show(this.FindForm());
        }

        private void PGIProduct__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Double-click goes through the grid's edit-button action rather than calling the edit
            // handler directly.
            GridProducts.PerformEditButtonClick();
        }

        #endregion

        /// <summary>
        /// Refreshes the current page of the products grid.
        /// </summary>
        public void RefreshListControl()
        {
            // Runs through InvokeUIMethod on the parent form, and any exception from the refresh
            // is caught and dropped.
            CUtility.InvokeUIMethod(this.FindForm(), delegate()
            {
                try
                {
                    if (GridProducts != null)
                        GridProducts.RefreshCurrentPage(false);
                }
                catch
                { }
            });
        }

        #endregion
    }
}
