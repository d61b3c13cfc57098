/*
 * A user control that shows a grid of restaurant orders but fetches no data itself. The grid's
 * load and filter requests are passed to the OnGridViewFilter event, so the host fills the
 * DataTable. Edit-button clicks and row double-clicks are passed to OnEditButtonClicked. The
 * heading key is kept in m_Heading and translated once on Load.
 */
#region Using Statements

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantRoomServiceOrdersListControl : UserControl
    {
        #region Events

        public event GridViewFilter OnGridViewFilter;
        public event EditButtonClicked OnEditButtonClicked;

        #endregion

        #region Properties

        public string Heading
        {
            get { return m_Heading; }
            set
            {
                m_Heading = value;
                // The raw value is stored in m_Heading either way, so Load can still apply it if
                // the grid was not there when the setter ran.
                if (dgvOrdersList != null) dgvOrdersList._HeadingText = value;
            }
        }
        private string m_Heading = "ORDERS_LIST";

        #endregion

        #region Constructor

        public RestaurantRoomServiceOrdersListControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void RestaurantRoomServiceOrdersListControl_Load(object sender, EventArgs e)
        {
            // Only Load translates the heading through CLocale. Setting Heading after Load puts
            // the untranslated value straight into the grid.
            if (!string.IsNullOrWhiteSpace(Heading)) dgvOrdersList._HeadingText = CLocale.GetTextByName(Heading);
        }

        #endregion

        #region DGV methods

        private void dgvOrdersList__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load is a filter call with no filters and images off, whatever
            // includeImages says.
            dgvOrdersList__OnGridViewFilter(null, false, ref dataSource);
        }

        private void dgvOrdersList__OnGridViewFilter(System.Collections.Generic.List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // With no subscriber, dataSource is left as the grid passed it.
            if (OnGridViewFilter != null) OnGridViewFilter(filtersList, includeImages, ref dataSource);
        }

        private void dgvOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Rows without data never reach subscribers.
            if (_RowData == null) return;

            if (OnEditButtonClicked != null) OnEditButtonClicked(_RowIndex, _RowData, ref _ShouldRefreshGrid);
        }

        private void dgvOrdersList__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click has no refresh flag of its own, so it passes a throwaway. Any refresh
            // request a subscriber sets here is ignored.
            bool isDummy = false;
            dgvOrdersList__OnEditButtonClicked(_RowIndex, _RowData, ref isDummy);
        }

        #endregion

        #region Methods

        public void RefreshCurrentPage()
        {
            dgvOrdersList.RefreshCurrentPage(false);
        }

        #endregion
    }
}
