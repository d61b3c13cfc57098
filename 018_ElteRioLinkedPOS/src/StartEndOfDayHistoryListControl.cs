/*
 * Shows start/end-of-day records in a paged grid beside a tree of users, where clicking a user
 * narrows the grid to records that user started. The grid's load, page-change and filter events
 * all go through GridStartEndOfDayHistory__OnGridViewFilter, which adds a user filter from
 * m_SelectedUser, fetches one page through CClientContext.Current.LinkedPOS and localizes each
 * status. Viewing, double-clicking or editing a row opens AccountingEndOfDayDialog for that
 * record. The new, online and edit buttons first need either of two permissions.
 * RefreshListControl rebuilds the user tree and reloads the current page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class StartEndOfDayHistoryListControl : UserControl
    {
        /// <summary>
        /// Set on the first successful RefreshListControl, so the splitter is widened only once and
        /// later refreshes keep the user's splitter position.
        /// </summary>
        private bool m_IsLoadedFirstTime;
        /// <summary>
        /// Null means the "All" node, so no user filter is added; set by node clicks and read by
        /// the filter handler on every page fetch.
        /// </summary>
        private VMUserProfile m_SelectedUser;
        public StartEndOfDayHistoryListControl( )
        {
            InitializeComponent();
        }

        private void StartEndOfDayHistoryListControl_Load( object sender, EventArgs e )
        {
            // Load also fires inside the designer, where the client context is not available.
            if( this.IsDesignMode() ) return;

            if( GridStartEndOfDayHistory._Columns != null )
            {
                // If no column has DataPropertyName "OfficeName", statusCol is null and the
                // visibility is left unchanged.
                var statusCol = GridStartEndOfDayHistory._Columns.FirstOrDefault( x => string.Compare( x.DataPropertyName, "OfficeName" ) == 0 );
                if( statusCol != null )
                {
                    GridStartEndOfDayHistory._Columns.FirstOrDefault( x => string.Compare( x.DataPropertyName, "OfficeName" ) == 0 ).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Nationwide;
                }
            }
            LoadUserTreeView();
        }

        private void tvUsers_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            // The "All" node has a null Tag, so it clears the selection; a Tag that is not a
            // VMUserProfile also gives null through "as".
            m_SelectedUser = e.Node.Tag as VMUserProfile;
            // Any exception from the refresh is swallowed, so a failed fetch leaves the grid as it
            // was.
            this.FindForm().InvokeUIMethod( () => 
            {
                try
                {
                    GridStartEndOfDayHistory?.RefreshCurrentPage();
                }
                catch
                {
                }
            } );
        }
        private void GridStartEndOfDayHistory__OnGridViewLoad( bool includeImages, ref int totalPages, ref DataTable dataSource )
        {
            // The first load always asks for page 1 with no grid filters; the selected-user filter
            // is still added downstream.
            GridStartEndOfDayHistory__OnGridViewFilter( null, includeImages, 1, ref totalPages, ref dataSource );
        }

        private void GridStartEndOfDayHistory__OnPageDataNeeded( bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource )
        {
            // Passing null filters means a page change applies only the selected-user filter.
            GridStartEndOfDayHistory__OnGridViewFilter( null, includeImages, neededPageNumber, ref totalPages, ref dataSource );
        }

        private void GridStartEndOfDayHistory__OnGridViewFilter( List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource )
        {
            if( m_SelectedUser != null )
            {
                // A null list is replaced so the user filter can still be sent.
                if( filtersList == null )
                    filtersList = new List<CFilter>();
                var filterByStartedUserId = new CFilter()
                {
                    CLRDataType = typeof( int ).ToString(),
                    ColumnName = "StartedByUserId",
                    ContentType = enGridColumnContentType.Number,
                    Operator = "EqualTo"
                };
                // Both Values entries hold the same id, e.g. profile 7 gives ["7", "7"].
                filterByStartedUserId.Values.Add( m_SelectedUser.ProfileIdPK.ToString() );
                filterByStartedUserId.Values.Add( m_SelectedUser.ProfileIdPK.ToString() );
                filtersList.Add( filterByStartedUserId );
            }
            var result = new List<VMAccountingStartEndOfDay>();
            // The fetch is limited to the current user's offices, uses the grid's RecordsPerPage
            // as the page size, and writes the page count back through totalPages.
            CClientContext.Current.LinkedPOS.GetStartEndOfDayHistory( CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref result, (filtersList != null ? filtersList.Transform() : null), neededPageNumber, GridStartEndOfDayHistory._RecordsPerPage, ref totalPages );

            #region Update Data
            if( result?.Count > 0 )
            {
                for( int i = 0, j = result.Count; i < j; i++ )
                {
                    // EndingStatus comes back as a locale key and is replaced with its translated
                    // text before binding.
                    result[ i ].EndingStatus = CLocale.GetTextByName( result[ i ].EndingStatus );
                }
            }
            #endregion
            dataSource = result.ToDataTable( true );
        }

       
        private void GridStartEndOfDayHistory__OnOnlineButtonClicked( ref DataRow _DataRow )
        {
            // CheckAnyPermissions passes if the user has either the start-of-day or the end-of-day
            // summary permission. On denial, the message is looked up by name, falling back to
            // MsgMap text for the current language.
            if( CClientContext.Current.LinkedPOS.CheckAnyPermissions( (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_START_OF_DAY_SUMMARY.PermissionIdPK , (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_END_OF_DAY_SUMMARY.PermissionIdPK ) != enReturnCode.Success )
            {
                Msg.Err( CLocale.GetTextByName( enReturnCode.UserPermissionDenied.ToString(), MsgMap.INST[ CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.UserPermissionDenied ] ) );
                return;
            }
            // The grid reloads only when the dialog returns OK.
            using( var DlgHistory = new OnlineItemsDialog { ItemType = enItemType.ItemSales } )
                if( DlgHistory.ShowDialog( this.FindForm() ) == DialogResult.OK )
                    GridStartEndOfDayHistory.RefreshCurrentPage();
        }

        private void GridStartEndOfDayHistory__OnNewButtonClicked( ref DataRow _DataRow )
        {
            if( CClientContext.Current.LinkedPOS.CheckAnyPermissions( (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_START_OF_DAY_SUMMARY.PermissionIdPK , (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_END_OF_DAY_SUMMARY.PermissionIdPK ) != enReturnCode.Success )
            {
                Msg.Err( CLocale.GetTextByName( enReturnCode.UserPermissionDenied.ToString(), MsgMap.INST[ CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.UserPermissionDenied ] ) );
                return;
            }
            using( var dlgItemSales = new ItemNonStockEditor() { ObjectMode = enObjectMode.New } )
                if( dlgItemSales.ShowDialog( this.FindForm() ) == DialogResult.OK )
                    GridStartEndOfDayHistory.RefreshCurrentPage();
        }

        private void GridStartEndOfDayHistory__OnEditButtonClicked( int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid )
        {
            // Cleared before the permission check, so the grid never refreshes after an edit,
            // whether it is denied or completed.
            _ShouldRefreshGrid = false;
            if( CClientContext.Current.LinkedPOS.CheckAnyPermissions( (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_START_OF_DAY_SUMMARY.PermissionIdPK , (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_END_OF_DAY_SUMMARY.PermissionIdPK ) != enReturnCode.Success )
            {
                Msg.Err( CLocale.GetTextByName( enReturnCode.UserPermissionDenied.ToString(), MsgMap.INST[ CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.UserPermissionDenied ] ) );
                return;
            }
            // Copies the row's columns into a fresh view model so the dialog gets typed values.
            var itemNonSales = CValueIjector.InjectFrom<VMAccountingStartEndOfDay>( new VMAccountingStartEndOfDay(), _RowData );
            using( var dlgHistory = new AccountingEndOfDayDialog()
            {
                SaleDeskName = itemNonSales.SalesDeskName ,
                UserName = itemNonSales.StartedByUserName ,
                EndOfDayForDate = itemNonSales.StartedOn ,
                StartEndOfDayId = itemNonSales.StartEndOfDayId
            } )
                dlgHistory.ShowDialog( this.FindForm() );
        }

        private void GridStartEndOfDayHistory__OnRowDoubleClicked( int _RowIndex, DataRow _RowData )
        {
            GridStartEndOfDayHistory__OnViewButtonClicked( _RowIndex, _RowData );
        }

        private void GridStartEndOfDayHistory__OnViewButtonClicked( int _RowIndex, DataRow _RowData )
        {
            // Rows that fail IsValid open nothing; double-clicks arrive here as well.
            if( !_RowData.IsValid() ) return;
            var itemNonSales = CValueIjector.InjectFrom<VMAccountingStartEndOfDay>( new VMAccountingStartEndOfDay(), _RowData );
            // Same dialog as edit but read-only, and with no permission check.
            using( var dlgHistory = new AccountingEndOfDayDialog()
            {
                IsViewOnly = true ,
                SaleDeskName = itemNonSales.SalesDeskName ,
                UserName = itemNonSales.StartedByUserName ,
                EndOfDayForDate = itemNonSales.StartedOn ,
                StartEndOfDayId = itemNonSales.StartEndOfDayId
            } )
                dlgHistory.ShowDialog( this.FindForm() );
        }
        public void RefreshListControl( )
        {
            // Runs through InvokeUIMethod and swallows exceptions, so it can be called from other
            // threads without throwing.
            this.FindForm().InvokeUIMethod( () =>
            {
                try
                {
                    if( GridStartEndOfDayHistory != null )
                    {
                        // Rebuilding the tree deselects every node, but m_SelectedUser keeps the
                        // last clicked user, so the grid stays filtered by that user.
                        LoadUserTreeView();
                        GridStartEndOfDayHistory.RefreshCurrentPage();
                        if( !m_IsLoadedFirstTime )
                        {
                            m_IsLoadedFirstTime = true;
                            // Replaces the designer's 233-pixel split on the first refresh only.
                            splitterMain.SplitterDistance = 250;
                        }
                    }
                }
                catch
                {
                }
            } );
        }

        private void LoadUserTreeView()
        {
            // Cleared first so repeated loads don't duplicate nodes; the "All" node always comes
            // first with a null Tag.
            tvUsers.Nodes.Clear();
            tvUsers.Nodes.Add( new TreeNode() { Text = CLocale.GetTextByName( "ALL", "All" ), Tag = null } ); // All
            List<VMUserProfile> userList = null;
            var res = CClientContext.Current.LinkedPOS.GetUsersList( ref userList, null );
            // If the call fails or returns no users, the tree holds only the "All" node.
            if( res == enReturnCode.Success && userList?.Count > 0 )
            {
                // Users are listed in FullName order, and each node's Tag carries the profile that
                // the filter reads.
                var userSelected = userList.OrderBy( u => u.FullName ).ToArray();
                if( userSelected != null && userSelected.Length > 0 )
                {
                    for( int i = 0; i < userSelected.Length; i++ )
                        tvUsers.Nodes.Add( new TreeNode() { Text = userSelected[ i ].FullName, Tag = userSelected[ i ] } );
                }
            }
        }
    }
}
