using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The property sales: stays that were checked out and billed, by reservation number, a page at a time.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PropertySaleOrdersListControl : UserControl
    {
        public PropertySaleOrdersListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #region[REFRESH METHODS]
        private void GridPropertySales__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridPropertySales__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridPropertySales__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridPropertySales__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridPropertySales__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<CDFilter> filters = filtersList == null ? new List<CDFilter>() : filtersList.Transform();
            // Only completed (checked out) stays are sales.
            CDFilter statusFilter = new CDFilter()
            {
                FieldName = "PropertyReservationStatusIdFK",
                ContentType = enContentType.Number,
                CLRDataType = typeof(Int32).ToString(),
                Operator = CDFilter.EqualTo
            };
            statusFilter.Values.Add(((int)enPropertyReservationStatus.CheckedOut).ToString());
            filters.Add(statusFilter);

            List<VMPropertyReservations> reservations = new List<VMPropertyReservations>();
            CClientContext.Current.LinkedPOS.GetPropertyReservations(ref reservations, filters, "ReservationNumber",
                neededPageNumber, GridPropertySales._RecordsPerPage, includeImages, ref totalPages);
            dataSource = reservations.ToDataTable(true);
        }
        #endregion[REFRESH METHODS]

        #region[METHODS]
        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridPropertySales != null)
                        GridPropertySales.RefreshCurrentPage();
                }
                catch
                {
                }
            });
        }
        #endregion
    }
}
