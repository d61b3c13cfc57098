/*
 * Shows delivery orders in a read-only grid and leaves fetching and editing to the host. The
 * grid's load and filter requests both pass to OnGridViewFilter, whose handler fills the DataTable
 * by reference. Edit clicks and row double-clicks go out through OnEditButtonClicked. The heading
 * is localized once at Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;


namespace ElteRio.LinkedPOS
{
    public partial class RestaurantDeliveryOrdersListControl : UserControl
    {
        /// <summary>
        /// Holds a localization key, not display text; Load turns it into text through CLocale.
        /// </summary>
        private string m_Heading = "ORDERS_LIST";
        public string Heading
        {
            get { return m_Heading; }
            set
            {
                m_Heading = value;
                // Writes the raw key to the grid; the localized text appears only at Load, which
                // replaces this value.
                if (dgvOrdersList != null) dgvOrdersList._HeadingText = value;
            }
        }

        public event GridViewFilter OnGridViewFilter;
        public event EditButtonClicked OnEditButtonClicked;

        public RestaurantDeliveryOrdersListControl()
        {
            InitializeComponent();
        }

        private void RestaurantDeliveryOrdersListControl_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(Heading))
            {
                dgvOrdersList._HeadingText = CLocale.GetTextByName(Heading);
            }
        }

        #region Static_Filters

        private void dgvOrdersList__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // An initial load is a filter call with no filters and includeImages forced to false,
            // so the host's filter handler serves both cases.
            dgvOrdersList__OnGridViewFilter(null, false, ref dataSource);
        }

        private void dgvOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // With no subscriber, dataSource is left as the grid passed it.
            if (OnGridViewFilter != null) OnGridViewFilter(filtersList, includeImages, ref dataSource);
        }

        private void dgvOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // A click with no row data never reaches the host, and _ShouldRefreshGrid keeps its
            // incoming value.
            if (_RowData == null) return;
            if (OnEditButtonClicked != null) OnEditButtonClicked(_RowIndex, _RowData, ref _ShouldRefreshGrid);
        }

        /// <summary>
        /// Double-click takes the edit path, and a refresh flag the host sets reloads the current page.
        /// </summary>
        private void dgvOrdersList__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            bool shouldRefreshGrid = false;
            dgvOrdersList__OnEditButtonClicked(_RowIndex, _RowData, ref shouldRefreshGrid);
            if (shouldRefreshGrid) RefreshCurrentPage();
        }
        #endregion Static_Filters

        public void RefreshCurrentPage()
        {
            dgvOrdersList.RefreshCurrentPage(false);
        }
    }
}
