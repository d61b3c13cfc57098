/*
 * Displays sale returns in a paged, filterable grid and opens a details dialog for a chosen row.
 * The grid's load, page-request and filter events all go through one filter handler. That handler
 * fetches one page of returns for the current user's offices from the linked POS client context
 * and turns the list into the grid's DataTable. The view button and a double-click share one
 * handler, which checks permissions, disposes any previously opened dialog and opens a new one for
 * the row's order id.
 */
using System;
using System.Collections.Generic ;
using System.ComponentModel;
using System.Data ;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions ;
using ElteRio.LinkedPOS.IntegrationKit ;
using ElteRio.Windows;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class RestuOrderReturnsListControl :UserControl
    {
        public RestuOrderReturnsListControl()
        {
            CLocale.SetLayout(this) ;
            InitializeComponent() ;
        }
        private void RestuOrdersReturnsListControl_Load(object sender, EventArgs e)
        {
            if ( this.IsDesignMode() )
                return ;
        }
        #region[DETAILS DIALOG]
        /// <summary>
        /// Holds at most one open details dialog; it is disposed and replaced on each view request.
        /// </summary>
        private RestuOrderReturnedDetailsDialog mSaleOrderReturnedDetailsDialog ;
        #endregion

        #region[REFRESH METHODS]
        private void GridSaleReturns__OnGridViewLoad(bool includeImages,ref int totalPages,ref DataTable dataSource)
        {
            // The first load always asks for page 1 with no filters.
            GridSaleReturns__OnGridViewFilter(null,includeImages,1,ref totalPages,ref dataSource) ;
        }
        private void GridSaleReturns__OnPageDataNeeded(bool includeImages,int neededPageNumber,ref int totalPages,ref DataTable dataSource)
        {
            // Page changes pass no filters, so each requested page is fetched unfiltered.
            GridSaleReturns__OnGridViewFilter(null,includeImages,neededPageNumber,ref totalPages,ref dataSource) ;
        }
        private void GridSaleReturns__OnGridViewFilter(List<CFilter>filtersList,bool includeImages,int neededPageNumber,ref int totalPages,ref DataTable dataSource)
        {
            List<VMRestuOrdersReturned> mList=new List<VMRestuOrdersReturned>() ;
            // A null filter list stays null, and otherwise is transformed first; the grid's
            // records-per-page sets the page size, and the call writes totalPages back through the
            // ref.
            CClientContext.Current.LinkedPOS.GetRestuReturnsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,ref mList,filtersList==null?null:filtersList.Transform(),
                neededPageNumber,GridSaleReturns._RecordsPerPage,includeImages,ref totalPages) ;
            dataSource=mList.ToDataTable(true);
        }
        #endregion[REFRESH METHODS]
        #region[EVENTS]
        private void GridSaleReturns__OnViewButtonClicked(int _RowIndex,DataRow _RowData)
        {
            // Any result other than Success shows the localized no-permission message and opens
            // nothing.
            if ( CClientContext.Current.LinkedPOS.CheckAnyPermissions( new ushort[] { 0,26,29 } )!=enReturnCode.Success )
            {
                Msg.Err( CLocale.GetTextByName(enReturnCode.UserNoFormPermissions.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,enReturnCode.UserNoFormPermissions]) ) ;
                return ;
            }
            // The old dialog is disposed before the row is checked, so it is closed even when no
            // new one opens.
            if ( mSaleOrderReturnedDetailsDialog!=null )
            {
                mSaleOrderReturnedDetailsDialog.Dispose() ;
                mSaleOrderReturnedDetailsDialog=null ;
            }
            if ( _RowData.IsValid() )
            {
                var Order=new VMRestuOrdersReturned().InjectFrom(_RowData) as VMRestuOrdersReturned ;
                // A row with a blank or whitespace order id opens no dialog.
                if ( !string.IsNullOrWhiteSpace( Order.RestuOrderIdPK ) )
                {
                    mSaleOrderReturnedDetailsDialog=new RestuOrderReturnedDetailsDialog( Order.RestuOrderIdPK ) ;
                    // Shown modeless, owned by the form that hosts this control.
                    mSaleOrderReturnedDetailsDialog.Show(this.FindForm()) ;
                }
            }
        }
        private void GridSaleReturns__OnRowDoubleClicked(int _RowIndex,DataRow _RowData)
        {
            // A double-click goes through the same permission check as the view button.
            GridSaleReturns__OnViewButtonClicked(_RowIndex,_RowData) ;
        }

        #endregion
        #region[METHODS]
        public void RefreshListControl()
        {
            // The reload runs on the form's UI thread, and any exception it throws is swallowed.
            CUtility.InvokeUIMethod(this.FindForm(),() =>
            {
                try
                {
                    if ( GridSaleReturns!=null )
                        GridSaleReturns.RefreshCurrentPage() ;
                }
                catch
                {
                }
            }) ;
        }
        #endregion
    }
}
