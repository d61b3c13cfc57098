/*
 * A modal lookup dialog that lists orders and hands back the one the user picks. Both the grid's
 * first load and every filter change go through DGVItems__OnGridViewFilter. For each of three
 * columns the user has not filtered, it adds a default filter: created date, status id 1 and the
 * OrderNumber property. It then queries CClientContext.Current.LinkedPOS. OK copies the chosen row
 * into RestuOrder and closes the dialog, and Escape cancels it. OrderNumber must be set before the
 * dialog is shown to have any effect on the first load.
 */
#region Using Statements

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

#endregion

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrdersLookupDialog : ThemedForm
    {
        #region Properties

        /// <summary>
        /// Stays null unless OK was pressed on a valid row.
        /// </summary>
        public VMRestuOrder RestuOrder
        {
            get { return m_RestuOrder; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMRestuOrder m_RestuOrder = null;

        /// <summary>
        /// Used as the order number filter value whenever the user has no filter on that column. It
        /// defaults to an empty string.
        /// </summary>
        public string OrderNumber
        {
            get { return m_OrderNumber; }
            set { m_OrderNumber = value; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_OrderNumber = "";

        #endregion

        #region Constructor

        public RestuOrdersLookupDialog()
        {
            InitializeComponent();

            #region Theme
            //Theme layout
            CLocale.SetLayout(this);
            #endregion
        }

        #endregion

        #region Event Handlers

        private void RestuOrdersLookupDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog. Returning true stops Escape from reaching
        /// other handlers, and every other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = false;

            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                handled = true;
            }

            if (handled)
            {
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion

        #region DGV methods

        private void DGVItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load uses the same path with no filters, so all three defaults apply.
            DGVItems__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void DGVItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if (filtersList == null) filtersList = new List<CFilter>();

            // Column names are compared ignoring case. Any user filter on a column replaces that
            // column's default rather than adding to it.
            if (!filtersList.Exists(flt => string.Compare(flt.ColumnName, "CreatedDate", true) == 0))
            {
                var flt = new CFilter()
                {
                    CLRDataType = typeof(DateTime).ToString(),
                    ColumnName = "CreatedDate",
                    ContentType = enGridColumnContentType.DateTime,
                    Operator = "Between"
                };
                // The range runs from the start of the day 15 days ago to the end of today. If
                // today is day D, that is D-15 through D, 16 calendar days.
                flt.Values.Add(CTypeHelper.ToStartOfDay(DateTime.Today.AddDays(-15)));
                flt.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today));

                filtersList.Add(flt);
            }

            if (!filtersList.Exists(flt => string.Compare(flt.ColumnName, "RestuOrderStatusIdFK", true) == 0))
            {
                var flt = new CFilter()
                {
                    CLRDataType = typeof(Int32).ToString(),
                    ColumnName = "RestuOrderStatusIdFK",
                    ContentType = enGridColumnContentType.Number,
                    Operator = "EqualTo"
                };
                // The value is added twice, the same two-value shape the order number filter uses
                // below.
                flt.Values.Add(1.ToString());
                flt.Values.Add(1.ToString());
                filtersList.Add(flt);
            }

            if (!filtersList.Exists(flt => string.Compare(flt.ColumnName, "OrderNumber", true) == 0))
            {
                var flt = new CFilter()
                {
                    CLRDataType = typeof(Int32).ToString(),
                    ColumnName = "OrderNumber",
                    ContentType = enGridColumnContentType.Number,
                    Operator = "EqualTo"
                };
                flt.Values.Add(OrderNumber);
                flt.Values.Add(OrderNumber);

                filtersList.Add(flt);
            }

            List<VMRestuOrder> resultsList = null;
            // The list is returned by reference. If it comes back null, dataSource keeps whatever
            // the grid passed in.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref resultsList, filtersList.Transform(), true, -1);

            if (resultsList != null)
            {
                dataSource = resultsList.ToDataTable(true);
            }
        }

        private void dgvOrdersList__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Invalid rows are ignored, and the dialog stays open.
            if (!_RowData.IsValid()) return;

            // A new VMRestuOrder is built from the selected row's data.
            m_RestuOrder = new VMRestuOrder().InjectFrom<VMRestuOrder>(_RowData);

            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
