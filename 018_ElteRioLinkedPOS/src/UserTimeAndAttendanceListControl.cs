/*
 * Shows a paged, read-only list of time-and-attendance entries for the current user's offices and
 * lets the user add new ones. The grid's load, page and filter events all go through one filter
 * handler, which asks the LinkedPOS service in the client context for a single page of records and
 * converts it into the grid's DataTable. The new-button handler opens an entry dialog and reloads
 * the current page when it returns OK.
 */
using ElteRio.Common;

using ElteRio.LinkedPOS.Common;

using ElteRio.LinkedPOS.Exceptions;

using ElteRio.LinkedPOS.IntegrationKit;

using ElteRio.Windows;


using System.Collections.Generic;

using System.Data;

using System.Windows.Forms;



namespace ElteRio.LinkedPOS

{
    /// <summary>

    /// Grid to display all the Time And Attendance 

    /// </summary>

    [global::System.ComponentModel.ToolboxItem(false)]

    public partial class UserTimeAndAttendanceListControl : UserControl

    {

        #region Constructor

        public UserTimeAndAttendanceListControl()

        {

            InitializeComponent();

            // SetLayout is called after InitializeComponent, so the grid and its columns already
            // exist.
            CLocale.SetLayout(this);

        }

        #endregion

        #region Events

        /// <summary>

        /// Gets called when the grid is loaded

        /// </summary>

        private void GridTimeAndAttendance__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)

        {

            // The first load always asks for page 1 with no filter and no images, whatever
            // includeImages the grid passes.
            GridTimeAndAttendance__OnGridViewFilter(null, false, 1, ref totalPages, ref dataSource);

        }



        /// <summary>

        /// Gets called when a new page gets displayed

        /// </summary>

        private void GridTimeAndAttendance__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)

        {

            // Passing null here means page changes request unfiltered data.
            GridTimeAndAttendance__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);

        }



        /// <summary>

        /// Gets called when a filter is applied externally

        /// </summary>

        private void GridTimeAndAttendance__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber,

                                    ref int totalPages, ref DataTable dataSource)

        {

            List<VMUserTimeAndAttendance> _List = null;

            // Page size comes from the grid, and the service writes totalPages back through the
            // ref parameter.
            if (CClientContext.Current.LinkedPOS.GetUserTimeAndAttendanceList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref _List, filtersList==null? null: filtersList.Transform(), neededPageNumber, GridTimeAndAttendance._RecordsPerPage, includeImages,

                                                                    ref totalPages) == enReturnCode.Success)

            {

                // If the service call does not succeed, dataSource is left as the grid passed it
                // in.
                dataSource = _List.ToDataTable(true);

            }

        }



        /// <summary>

        /// Gets called when the New Button is Clicked

        /// </summary>

        private void GridTimeAndAttendance__OnNewButtonClicked(ref DataRow _DataRow)

        {

            // _DataRow is never set; the new entry only shows up through the page refresh after
            // OK.
            using (UserTimeAndAttendanceDialog _Dialog = new UserTimeAndAttendanceDialog())

            {

                if (_Dialog.ShowDialog(this.FindForm()) == DialogResult.OK)

                {

                    GridTimeAndAttendance.RefreshCurrentPage();

                }

            }

        }

        #endregion

    }

}
