/*
 * Hosts one orders grid and hands its data requests to the owner: both the grid's load and its
 * filter requests raise the public filter event, whose handler must fill the data table, and a row
 * double-click takes the same path as the edit button. The heading holds a locale key that is
 * translated when the control loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS {
    public partial class RestaurantTakeAwayOrdersListControl : UserControl {
        public string Heading {
            get {
                return m_Heading;
            }
            set {
                // The raw key is copied to the grid untranslated; only the Load handler translates
                // it.
                m_Heading = value;
                if (dgvOrdersList != null) {
                    dgvOrdersList._HeadingText = value;
                }
            }
        }
        string m_Heading = "ORDERS_LIST";

        public RestaurantTakeAwayOrdersListControl() {
            InitializeComponent();
        }
        private void RestaurantTakeAwayOrdersListControl_Load(object sender, EventArgs e) {
            // A blank or whitespace heading keeps whatever heading text the grid already has.
            if (!string.IsNullOrWhiteSpace(Heading)) {
                dgvOrdersList._HeadingText = CLocale.GetTextByName(Heading);
            }
        }
        private void dgvOrdersList__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource) {
            // A load becomes an unfiltered request: a null filter list, with images off whatever
            // includeImages says.
            dgvOrdersList__OnGridViewFilter(null, false, ref dataSource);
        }
        public event GridViewFilter OnGridViewFilter;
        private void dgvOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref System.Data.DataTable dataSource) {
            // With no subscriber, dataSource stays as the grid passed it.
            if (OnGridViewFilter != null) {
                OnGridViewFilter(filtersList, includeImages, ref dataSource);
            }
        }
        public event EditButtonClicked OnEditButtonClicked;
        private void dgvOrdersList__OnEditButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref bool _ShouldRefreshGrid) {
            // Rows with no data stop here, so subscribers never receive a null row.
            if (_RowData == null) {
                return;
            }
            if (OnEditButtonClicked != null) {
                OnEditButtonClicked(_RowIndex, _RowData, ref _ShouldRefreshGrid);
            }
        }
        private void dgvOrdersList__OnRowDoubleClicked(int _RowIndex, System.Data.DataRow _RowData) {
            // Any refresh request the subscriber sets in this flag is dropped, so a double-click
            // never refreshes the grid.
            bool lRefreshGrid = false;
            this.dgvOrdersList__OnEditButtonClicked(_RowIndex, _RowData, ref lRefreshGrid);
        }
        public void RefreshCurrentPage() {
            dgvOrdersList.RefreshCurrentPage(false);
        }
    }
}
