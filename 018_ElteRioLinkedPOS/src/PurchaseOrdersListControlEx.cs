/*
 * Shows purchase orders for one chosen branch in a paged grid. The constructor adds a branch
 * label, combo box and separator to the grid's toolbar. On Load the combo is filled from the
 * cached offices and its first entry is selected, which stores the branch and reloads the grid.
 * The grid's load, page and filter events all go through one fetch method that asks
 * CClientContext.Current.LinkedPOS for the page and turns the result into a DataTable. The view
 * button and double click open a modeless order dialog after a permission check. Print runs the
 * report dialogs, and RefreshListControl reloads the current page.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Newtonsoft.Json;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System.Collections.Generic;
using System.Drawing;

namespace ElteRio.LinkedPOS {
	[ToolboxItem(false)]
	public partial class PurchaseOrdersListControlEx : UserControl
	{
         // Popup form to Edit PurchaseOrder
         private BranchPurchaseOrderDialog mPurchaseOfflineDialog = null;

    #region Branch selection
        
        // Branch selection items
        private ToolStripLabel lblBranches;
        private ToolStripComboBox cboBranches;
        private ToolStripSeparator sepBranches;

        // Branch selection
        CListBoxInt32Item m_SelectedBranch = null;

    #endregion

        // Basic constructor
        public PurchaseOrdersListControlEx()
		{
            CLocale.SetLayout(this);
            
            // Must run before the toolbar insertions below, because GridPurchases is only created
            // inside InitializeComponent.
            InitializeComponent();

            #region Branch selection controls

            this.lblBranches = new ToolStripLabel();
            this.lblBranches.Name = "lblBranches";
            this.lblBranches.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // Puts the colon on the side that matches the reading direction: "Offices : " for
            // left-to-right and ": Offices" for right-to-left.
            if (!CLocale.RightToLeft)
                this.lblBranches.Text = String.Format("{0} : ", CLocale.GetTextByName("OFFICES", "Offices"));
            else
                this.lblBranches.Text = String.Format(": {0}", CLocale.GetTextByName("OFFICES", "Offices"));

            this.lblBranches.Size = new System.Drawing.Size(80, 31);
            // The label, combo and separator go in at indexes 4, 5 and 6, so they sit together in
            // that order. Each index must not be greater than the toolbar's current item count.
            this.GridPurchases.MainToolbar.Items.Insert(4, this.lblBranches);

            this.cboBranches = new ToolStripComboBox();
            this.cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBranches.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBranches.Name = "cboBranches";
            this.cboBranches.Size = new System.Drawing.Size(200, 31);
            this.cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            // The handler is attached before any items exist, so selecting index 0 in the Load
            // handler already fires it.
            this.cboBranches.SelectedIndexChanged += cboBranches_SelectedIndexChanged;
            this.GridPurchases.MainToolbar.Items.Insert(5, this.cboBranches);

            this.sepBranches = new ToolStripSeparator();
            this.GridPurchases.MainToolbar.Items.Insert(6, this.sepBranches);

            #endregion
        }

        private void PurchaseOrdersListControlEx_Load(object sender, EventArgs e) {
            // Skipped in the designer so the client context and its cache are not touched there.
            if (this.IsDesignMode())
                return;

            // Fill branch list
            if (CClientContext.Current.LinkedPOS.Cache.OrgOffices.Count > 0) {
                // Only offices with a positive Val are added. For example, cached values 0, 3 and
                // 7 give a combo with 3 and 7. The cache item is kept in Tag.
                foreach (VMCacheIntItem cOffice in CClientContext.Current.LinkedPOS.Cache.OrgOffices) {

                    // Only branches
                    if (cOffice.Val > 0) {
                        this.cboBranches.Items.Add(new CListBoxInt32Item() { Text = cOffice.Txt, Value = cOffice.Val, Tag = cOffice });
                    }
                }

                // Select the first office
                if (this.cboBranches.Items.Count > 0)
                    this.cboBranches.SelectedIndex = 0;
            }
        }

        // Branch selection changed
        private void cboBranches_SelectedIndexChanged(object sender, EventArgs e) {
            // When nothing is selected the cast gives null, and the previous branch and the grid
            // contents are left as they were.
            CListBoxInt32Item selectedBranch = this.cboBranches.SelectedItem as CListBoxInt32Item;
            if (selectedBranch != null) {

                // Raise event to fetch data
                this.m_SelectedBranch = selectedBranch;
                // The branch is stored before the refresh, so the fetch triggered here already
                // uses the new branch id.
                this.GridPurchases.RefreshFirstPage();
            }
        }

		private void GridPurchases__OnGridViewLoad( bool includeImages, ref int totalPages, ref DataTable dataSource )
		{
            // The initial load always asks for page 1 with no filters.
            this.GridPurchases__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
		}

		private void GridPurchases__OnPageDataNeeded( bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource )
		{
			// Page navigation passes no filters, only the requested page number.
			this.GridPurchases__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
		}

        private void GridPurchases__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Starts empty and is passed by ref, so the service call may replace it. If it comes
            // back null, the grid gets a null data source.
            List<VMBranchPurchaseOrders> orgPurchaseOrdersList = new List<VMBranchPurchaseOrders>();

            // Get list view data from service according to branch selection
            if (this.m_SelectedBranch != null) {
                // Sends a one-element id list for the selected branch. The page size is taken from
                // the grid, and the service writes totalPages back through ref. With no branch
                // selected, an empty id list is sent instead.
                CClientContext.Current.LinkedPOS.GetBranchPurchaseOrdersList( new List<int>() { this.m_SelectedBranch.Value }, 
                                                                              ref orgPurchaseOrdersList, 
                                                                              filtersList != null ? filtersList.Transform() : null, 
                                                                              neededPageNumber, 
                                                                              this.GridPurchases._RecordsPerPage, 
                                                                              includeImages,
                                                                              ref totalPages
                );
            }
            // Get an empty list
            else
                CClientContext.Current.LinkedPOS.GetBranchPurchaseOrdersList( new List<int>(), 
                                                                              ref orgPurchaseOrdersList, 
                                                                              filtersList != null ? filtersList.Transform() : null, 
                                                                              neededPageNumber, 
                                                                              this.GridPurchases._RecordsPerPage, 
                                                                              includeImages,
                                                                              ref totalPages
                );

            dataSource = (orgPurchaseOrdersList != null) ? orgPurchaseOrdersList.ToDataTable(true) : null;
        }

		private void GridPurchases__OnViewButtonClicked( int _RowIndex, DataRow _RowData )
		{
            // Holding either permission is enough. Any result other than OK shows the localized
            // denial message and stops.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PURCHASE_ORDERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_PURCHASE_ORDER.PermissionIdPK }) != enReturnCode.OK) {
                Msg.Err(CLocale.GetTextByName(enReturnCode.BizActionDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.BizActionDenied]), null);
                return;
            }

            if (!_RowData.IsValid())
                return;

            // Disposes the previously opened dialog first, so this control holds at most one order
            // dialog at a time.
            if (this.mPurchaseOfflineDialog != null) {
                this.mPurchaseOfflineDialog.Dispose();
                this.mPurchaseOfflineDialog = null;
            }
            // Copies the row's values into a view model. The dialog opens only when the copied
            // PurchaseOrderIdPK is not blank.
            VMBranchPurchaseOrders _PurchaseOrder = new VMBranchPurchaseOrders().InjectFrom<VMBranchPurchaseOrders>( _RowData ) ;
            if (!String.IsNullOrWhiteSpace(_PurchaseOrder.PurchaseOrderIdPK)) {
                this.mPurchaseOfflineDialog = new BranchPurchaseOrderDialog() { PurchaseOrder = _PurchaseOrder };

                // Show with the parent form as owner leaves the list usable. The reference is kept
                // so the next open can dispose it.
                this.mPurchaseOfflineDialog.Show(this.FindForm());
            }
		}
		private void GridPurchases__OnRowDoubleClicked( int _RowIndex, DataRow _RowData )
		{
			// A double click takes the same path as the view button, including the permission
			// check.
			GridPurchases__OnViewButtonClicked( _RowIndex, _RowData );
		}

		private void GridPurchases__OnPrintData( List<CFilter> filtersList )
		{
            // Uses the same permission pair and denial message as viewing an order.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PURCHASE_ORDERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_PURCHASE_ORDER.PermissionIdPK }) != enReturnCode.OK) {
                Msg.Err(CLocale.GetTextByName(enReturnCode.BizActionDenied.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.BizActionDenied]), null);
                return;
            }

            // Branch selection, take the first if unassigned
            if (m_SelectedBranch == null) {
                // If no branch was stored yet, falls back to the combo's current selection. It may
                // still stay null.
                CListBoxInt32Item selectedBranch = this.cboBranches.SelectedItem as CListBoxInt32Item;
                if (selectedBranch != null) {
                    m_SelectedBranch = selectedBranch;
                }
            }

            // The dialog sequence is passed to CUtility.InvokeUIMethod together with the parent
            // form.
            CUtility.InvokeUIMethod(this.FindForm(),
                new UIMethodDelegate(() => {
                    // The default range is today from start to end of day. It is replaced by the
                    // dialog's dates once the second dialog is confirmed.
                    DateTime _FromDate = ((DateTime?)LinkedPOS.Common.CDT.GetCurrentDateTime()).ToStartOfDay().Value;
                    DateTime _ToDate = ((DateTime?)LinkedPOS.Common.CDT.GetCurrentDateTime()).ToEndOfDay().Value;

                    // Ask to select the type of Purchase Orders Report
                    using (SalesAndReturnsReportTypeDialog typeDialog = new SalesAndReturnsReportTypeDialog()) {
                        // Cancel
                        if (typeDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                            return;

                        var _ReportType = typeDialog.ReportType;
                    }

                    using (SalePurchaseOrdersReportDialog stocksDialog = new SalePurchaseOrdersReportDialog()) {
                        if (stocksDialog.ShowDialog(this) == DialogResult.OK) {

                            // Holds the stored branch id, or stays empty when no branch is stored.
                            List<int> OrgOfficesIds = new List<int>();
                            if (m_SelectedBranch != null)
                                OrgOfficesIds.Add(m_SelectedBranch.Value);

                            var _Type = stocksDialog.OrderType;
                            _FromDate = stocksDialog.FromDate;
                            _ToDate = stocksDialog.ToDate;

                            // Add dates 
                            if (filtersList == null || filtersList.Count==0 || string.Compare(filtersList[0].ColumnName, "CreatedDate", true) != 0) {
                                if (filtersList == null)
                                    filtersList = new List<CFilter>();

                                CFilter CreatedFilter = new CFilter() { CLRDataType = typeof(DateTime).ToString(), ColumnName = "CreatedDate", ContentType = enGridColumnContentType.DateTime, Operator = "Between" };
                                CreatedFilter.Values.Add(_FromDate.ToString());
                                CreatedFilter.Values.Add(_ToDate.ToString());
                                filtersList.Add(CreatedFilter);
                            }
                           
                        }
                    }
                })
            );
        }

		public void RefreshListControl()
		{
			// Runs the refresh through CUtility.InvokeUIMethod with the parent form. A null grid
			// is skipped, and any exception from the refresh is swallowed.
			CUtility.InvokeUIMethod( this.FindForm(),
				new UIMethodDelegate(() => {
					try {
						if (GridPurchases != null)
							GridPurchases.RefreshCurrentPage();
					} catch { }
				})
				);
		}
	}
}
