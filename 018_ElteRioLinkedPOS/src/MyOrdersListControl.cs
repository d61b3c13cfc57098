/*
 * Shows the current user's orders for their offices in a paged grid, and works only while the
 * license is valid. Loading the grid, asking for a page and filtering all go through one handler,
 * which fetches a page of orders from the LinkedPOS client and turns it into a DataTable. The new
 * button opens a creation dialog after a permission check. The edit button opens a dialog chosen
 * by the order's decision and status. While the control is alive, it listens to the global order
 * sent and received events and refreshes the current page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class MyOrdersListControl : UserControl, IPOSDataControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String m_OrderGlobalUniqueId = "";
        /// <summary>
        /// Holds the id of the order last created through the new button, and stays empty until one
        /// is created.
        /// </summary>
        public String OrderGlobalUniqueId { get { return this.m_OrderGlobalUniqueId; } set { this.m_OrderGlobalUniqueId = value; } }


        /// <summary>
        /// Filled by the edit handler from the chosen row, and kept after its dialog closes.
        /// </summary>
        private VMOrders m_Order = null;
        public VMOrders Order { get { return this.m_Order; } }


        public MyOrdersListControl() {
            CLocale.SetLayout(this);
            InitializeComponent();
        }


        /// <summary>
        /// With an invalid license, auto refresh is turned off and nothing is subscribed, so order
        /// events never refresh this list. The Disposed handler removes both subscriptions so the
        /// static events stop calling into a disposed control.
        /// </summary>
        private void MyOrdersControl_Load(object sender, EventArgs e) {
            if (!CLicenseInfo.INSTANCE.IsValid) {
                this.MyOrdersGrid._AutoRefresh = false;
                Msg.Warn(CLocale.GetTextByName("WARN_FEATURE_FOR_REGISTERED_USERS", "This feature is available for registered users only. Please create license and enjoy this feature."), null);
                return;
            }


            CEvents.OnOnlineOrderSent += this.OnOnlineOrderChanged;
            CEvents.OnOnlineOrderRcvd += this.OnOnlineOrderChanged;
            this.Disposed += delegate {
                CEvents.OnOnlineOrderSent -= this.OnOnlineOrderChanged;
                CEvents.OnOnlineOrderRcvd -= this.OnOnlineOrderChanged;
            };
        }

        /// <summary>
        /// Both events share this handler, and it ignores the order it is given. Events that arrive
        /// before the window handle exists are dropped rather than refreshing a grid that is not
        /// yet created.
        /// </summary>
        private void OnOnlineOrderChanged(VMOrders _Order) {
            if (this.IsHandleCreated) {
                this.RefreshListControl();
            }
        }

        /// <summary>
        /// The grid is marked active only while the license is valid and the control sits inside a
        /// parent.
        /// </summary>
        private void MyOrdersControl_ParentChanged(object sender, EventArgs e) {
            if (!CLicenseInfo.INSTANCE.IsValid) {
                this.MyOrdersGrid.IsActiveAcontrol = false;
            } else {
                this.MyOrdersGrid.IsActiveAcontrol = (this.Parent != null);
            }
        }

        /// <summary>
        /// An initial load always asks for page 1 with no filters.
        /// </summary>
        private void MyOrdersGrid__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource) {
            this.MyOrdersGrid__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void MyOrdersGrid__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource) {
            this.MyOrdersGrid__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// When the license check fails, a warning is shown and dataSource and totalPages keep
        /// their incoming values. Otherwise the page size comes from the grid's _RecordsPerPage,
        /// and GetMyOrdersPage fills both the list and totalPages through its ref parameters.
        /// </summary>
        private void MyOrdersGrid__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource) {
            if (ValidateLicense()) {
                List<VMOrders> lstItems = new List<VMOrders>();
                CClientContext.Current.LinkedPOS.GetMyOrdersPage(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref lstItems, (filtersList != null) ? filtersList.Transform() : null, neededPageNumber, MyOrdersGrid._RecordsPerPage, ref totalPages);
                dataSource = lstItems.ToDataTable(true);
            }
        }

        /// <summary>
        /// The user needs either the system administrator or the add sale order permission. The row
        /// for the new order goes back to the grid through the ref parameter. Its table loses the
        /// MyOrderItems column if there is one, and the current page is then reloaded.
        /// </summary>
        private void MyOrdersGrid__OnNewButtonClicked(ref DataRow _DataRow) {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new UInt16[] { (UInt16)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (UInt16)POSConstants.DEFAULT_USER_PERMISSION_ADD_SALE_ORDER.PermissionIdPK }) != enReturnCode.OK) {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_FORBIDDEN.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_FORBIDDEN]), null);
                return;
            }

            if (ValidateLicense()) {
                using (NewMyOrderDialog dlg = new NewMyOrderDialog()) {
                    if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK) {
                        _DataRow = dlg.Order.ToDataRow();
                        if (_DataRow.Table.Columns.Contains("MyOrderItems")) {
                            _DataRow.Table.Columns.Remove("MyOrderItems");
                        }
                        this.OrderGlobalUniqueId = dlg.Order.OrderGlobalUniqueId;
                        MyOrdersGrid.RefreshCurrentPage();
                    }
                }
            }
        }

        /// <summary>
        /// _ShouldRefreshGrid is cleared first, so every early return leaves the grid as it is. The
        /// user needs either the administrator or the modify sale order permission. A row with a
        /// blank order id does nothing.
        /// </summary>
        private void MyOrdersGrid__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref Boolean _ShouldRefreshGrid) {
            _ShouldRefreshGrid = false;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new UInt16[] { (UInt16)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (UInt16)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER.PermissionIdPK }) != enReturnCode.OK) {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_FORBIDDEN.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_FORBIDDEN]), null);
                return;
            }

            if (_RowData.IsValid()) {
                this.m_Order = new VMOrders().InjectFrom<VMOrders>(_RowData) as VMOrders;
                if (String.IsNullOrWhiteSpace(this.m_Order.OrderGlobalUniqueId)) {
                    return;
                }

                // With decision NA, only suspended orders open, in NewMyOrderDialog, and OK sets
                // the refresh flag. NA orders with any other status open no dialog.
                if (m_Order.OrderDecisionId == (Int16)enOrderDecision.NA) {
                    if (m_Order.OrderStatusId == (Int16)enOrderStatus.Suspended) {
                        using (NewMyOrderDialog dlg = new NewMyOrderDialog { OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId}) {
                            _ShouldRefreshGrid = (dlg.ShowDialog(this.FindForm()) == DialogResult.OK);
                        }
                    }
                } else {
                    // These branches refresh through RefreshListControl rather than the flag. For
                    // example, a Reject decision opens ApproveMyOrderDialog, and every decision
                    // other than Approve or Reject opens CompletedMyOrderDialog.
                    switch(m_Order.OrderDecisionId) {//Show a decision by case
                        case (int)enOrderDecision.Approve:
                            using (AcceptApproveMyOrderDialog dlg = new AcceptApproveMyOrderDialog { OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId }) {
                                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK) {
                                    RefreshListControl();
                                }
                            }
                            break;
                        case (int)enOrderDecision.Reject:
                            using (ApproveMyOrderDialog dlg = new ApproveMyOrderDialog { OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId }) {
                                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK) {
                                    RefreshListControl();
                                }
                            }
                            break;
                        default://open for viewing or changing status
                            using (CompletedMyOrderDialog dlg = new CompletedMyOrderDialog { OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId }) {
                                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK) {
                                    RefreshListControl();
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A double click on a valid row goes through the grid's edit button action instead of
        /// opening a dialog here.
        /// </summary>
        private void MyOrdersGrid__OnRowDoubleClicked(int _RowIndex, DataRow _RowData) {
            if (!_RowData.IsValid()) {
                return;
            }

            MyOrdersGrid.PerformEditButtonClick();
        }

        /// <summary>
        /// Warns every time it is called while the license is invalid.
        /// </summary>
        private Boolean ValidateLicense() {
            if (!CLicenseInfo.INSTANCE.IsValid) {
                Msg.Warn(CLocale.GetTextByName("WARN_FEATURE_FOR_REGISTERED_USERS", "This feature is available for registered users only. Please create license and enjoy this feature."), null);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Runs the refresh through the owning form's InvokeUIMethod, and discards any exception
        /// the refresh throws.
        /// </summary>
        public void RefreshListControl() {
            this.FindForm().InvokeUIMethod(() => {
                try { this.MyOrdersGrid.RefreshCurrentPage(); } catch { }
            });
        }

    }
}
