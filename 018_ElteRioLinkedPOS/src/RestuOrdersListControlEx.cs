/*
 * Lists restaurant orders for one office at a time in a paged grid, with an office picker added to
 * the grid's toolbar. On load, offices from the client cache fill the picker and the first one is
 * selected, which stores the choice and reloads the grid's first page. Grid load, page requests
 * and filter requests all go through one handler that asks LinkedPOS for one page of orders for
 * the stored office and turns them into a DataTable. Viewing or double-clicking a row opens an
 * order details window after a permission check. Printing asks for a report type and date range,
 * adds a date filter when needed, records an audit entry and builds the report.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class RestuOrdersListControlEx : UserControl
    {

        private ToolStripLabel lblBranches;
        private ToolStripComboBox cboBranches;
        private ToolStripSeparator sepBranches;
        /// <summary>
        /// Office used by every grid query and by printing; null until the picker has a selection,
        /// and while null the grid queries with an empty office list.
        /// </summary>
        private CListBoxInt32Item m_SelectedBranch;
        /// <summary>
        /// At most one details window is kept; any earlier one is disposed before a new one opens.
        /// </summary>
        private SaleOrderDetailsDialogEx mSaleOrderDetailsDialogEx;

        public RestuOrdersListControlEx()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            lblBranches = new ToolStripLabel();
            lblBranches.Name = "lblBranches";
            lblBranches.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The colon goes after the label text in left-to-right layouts and before it in
            // right-to-left ones.
            if (!CLocale.RightToLeft)
            {
                lblBranches.Text = string.Format("{0} : ", CLocale.GetTextByName("OFFICES", "Offices"));
            }
            else
            {
                lblBranches.Text = string.Format(": {0}", CLocale.GetTextByName("OFFICES", "Offices"));
            }
            lblBranches.Size = new System.Drawing.Size(80, 31);
            // Label, picker and separator are inserted at positions 4, 5 and 6 so they sit
            // together in that order; the toolbar must already hold at least four items or Insert
            // throws.
            GridSales.MainToolbar.Items.Insert(4, lblBranches);
            cboBranches = new ToolStripComboBox();
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBranches.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboBranches.Name = "cboBranches";
            cboBranches.Size = new System.Drawing.Size(200, 31);
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            // The handler is attached before any items exist, so selecting the first office in the
            // Load handler fires it and loads the first page.
            cboBranches.SelectedIndexChanged += cboBranches_SelectedIndexChanged;
            GridSales.MainToolbar.Items.Insert(5, cboBranches);
            sepBranches = new ToolStripSeparator();
            GridSales.MainToolbar.Items.Insert(6, sepBranches);
        }

        private void SaleOrdersListControlEx_Load(object sender, EventArgs e)
        {
            // In design mode the client context is not touched, so the picker stays empty.
            if (this.IsDesignMode())
            {
                return;
            }
            if (CClientContext.Current.LinkedPOS.Cache.OrgOffices.Count > 0)
            {
                foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.OrgOffices)
                {
                    // Cached offices whose value is zero or negative are left out of the picker.
                    if (item.Val > 0)
                    {
                        cboBranches.Items.Add(new CListBoxInt32Item { Text = item.Txt, Value = item.Val, Tag = item });
                    }
                }
                if (cboBranches.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which stores the office and
                    // refreshes the grid; with no usable offices nothing is selected and the grid
                    // keeps querying with an empty office list.
                    cboBranches.SelectedIndex = 0;
                }
            }
        }

        private void cboBranches_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection that is not a CListBoxInt32Item gives null and is ignored, keeping the
            // previous office.
            CListBoxInt32Item itm = cboBranches.SelectedItem as CListBoxInt32Item;
            if (itm != null)
            {
                m_SelectedBranch = itm;
                GridSales.RefreshFirstPage();
            }
        }


        #region DataGridView Events

        void dgvSales__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load is the filter handler with no filters and page 1.
            dgvSales__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        void dgvSales__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Page changes also pass no filters to the shared handler.
            dgvSales__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        void dgvSales__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMRestuOrder> vm_items = new List<VMRestuOrder>();
            if (m_SelectedBranch != null)
            {
                // The requested page number and the grid's page size go to the service, which
                // writes the orders into vm_items and the page count into totalPages.
                CClientContext.Current.LinkedPOS.GetBranchRestuOrdersList(new List<int> { m_SelectedBranch.Value }, ref vm_items, 
                    filtersList != null ? filtersList.Transform() : null, 
                    neededPageNumber, GridSales._RecordsPerPage, includeImages, ref totalPages);
            }
            else {
                CClientContext.Current.LinkedPOS.GetBranchRestuOrdersList(new List<int>(), ref vm_items, 
                    filtersList != null ? filtersList.Transform() : null, 
                    neededPageNumber, GridSales._RecordsPerPage, includeImages, ref totalPages);
            }
            // Whatever the service returned, the grid receives a fresh table built from vm_items.
            dataSource = vm_items.ToDataTable(true);
        }

        void dgvSales__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // The user must hold at least one of the listed permissions; otherwise a localized
            // error is shown, taken by the return code's name with the language-specific map text
            // as fallback.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.InvalidPermissions.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InvalidPermissions]));
                return;
            }
            // Rows that fail the validity check are ignored without a message.
            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }
            if (mSaleOrderDetailsDialogEx != null)
            {
                mSaleOrderDetailsDialogEx.Dispose();
                mSaleOrderDetailsDialogEx = null;
            }
            // Matching row columns are copied into a new VMSaleOrder; the window opens only when
            // its SaleOrderIdPK is not blank.
            VMSaleOrder vm_so = CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), _RowData);
            if (!string.IsNullOrWhiteSpace(vm_so.SaleOrderIdPK))
            {
                mSaleOrderDetailsDialogEx = new SaleOrderDetailsDialogEx(vm_so.SaleOrderIdPK);
                // Show is non-modal and owned by the parent form, so the list stays usable while
                // the window is open.
                mSaleOrderDetailsDialogEx.Show(this.FindForm());
            }
        }

        void dgvSales__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Double-click runs the same permission check and opening as the view button.
            dgvSales__OnViewButtonClicked(_RowIndex, _RowData);
        }

        void dgvSales__OnPrintData(List<CFilter> filtersList)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.InvalidPermissions.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InvalidPermissions]));
                return;
            }
            // When no office has been stored yet, the picker's current selection is tried before
            // giving up.
            if (m_SelectedBranch == null)
            {
                CListBoxInt32Item selectedBranch = cboBranches.SelectedItem as CListBoxInt32Item;
                if (selectedBranch != null)
                {
                    m_SelectedBranch = selectedBranch;
                }
            }
            if (m_SelectedBranch == null)
            {
                return;
            }
            // The whole print flow, both dialogs included, runs through the form's InvokeUIMethod.
            this.FindForm().InvokeUIMethod(
                () =>
                {
                    // These defaults are replaced by the dialogs' values; cancelling the first
                    // dialog ends the flow before they are used.
                    int reportType = 1;
                    int oType = -1;
                    DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
                    DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;
                    using (SalesAndReturnsReportTypeDialog dlg = new SalesAndReturnsReportTypeDialog())
                    {
                        if (dlg.ShowDialog(this.FindForm()) != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }
                        reportType = dlg.ReportType;
                    }
                    using (SalePurchaseOrdersReportDialog dlg = new SalePurchaseOrdersReportDialog())
                    {
                        // Cancelling the date dialog ends the flow without querying, auditing or
                        // printing.
                        if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            List<int> selectedBranches = new List<int>();
                            selectedBranches.Add(m_SelectedBranch.Value);
                            oType = dlg.OrderType;
                            fromDate = dlg.FromDate;
                            toDate = dlg.ToDate;
                            // A Between date filter is added only when the first filter is not on
                            // CreatedDate, compared without case. With filters [AccountName], the
                            // list becomes [AccountName, CreatedDate Between fromDate and toDate];
                            // with [CreatedDate …] first, the grid's own date filter is kept and
                            // the dialog dates only reach the report title and the audit text.
                            if (filtersList == null || filtersList.Count == 0 || string.Compare(filtersList[0].ColumnName, "CreatedDate", ignoreCase: true) != 0)
                            {
                                if (filtersList == null)
                                {
                                    filtersList = new List<CFilter>();
                                }
                                CFilter filter = new CFilter
                                {
                                    CLRDataType = typeof(DateTime).ToString(),
                                    ColumnName = "CreatedDate",
                                    ContentType = enGridColumnContentType.Date,
                                    Operator = "Between"
                                };
                                filter.Values.Add(fromDate);
                                filter.Values.Add(toDate);
                                filtersList.Add(filter);
                            }
                            DataTable dtData = null;
                            // Report type 0 asks for returned-order data by office, order type and
                            // date range and does not use the filter list; any other type asks for
                            // the office's order list with the filters.
                            if (reportType == 0)
                            {
                                CClientContext.Current.LinkedPOS.SalesAndSaleOrdersReturnedListReportData(
                                    new List<int> { m_SelectedBranch.Value }, oType, -1, -1, fromDate, toDate, ref dtData);
                            }
                            else
                            {
                                CClientContext.Current.LinkedPOS.GetBranchSaleOrdersListReportData(
                                    new List<int> { m_SelectedBranch.Value }, filtersList != null ? filtersList.Transform() : null, ref dtData);
                            }
                            string name = "";
                            // The audit entry is written before the report is built, each time the
                            // date dialog is confirmed, and its description holds the date range
                            // in CLocale.DateFormat.
                            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
                            {
                                AuditIdPK = Guid.NewGuid().ToString(),
                                ActionDate = CDT.GetCurrentDateTime(),
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                                AuditEntity = "BACKOFFICE",
                                Actions = "REPORT_PRINTED",
                                Description = string.Format("{0} - ({1} TO {2})", name,
                                    fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
                            });
                            // The report gets the chosen dates, the fetched table, the report type
                            // and the office's display text.
                            CReportManagerEx.SaleOrdersListReport(fromDate, toDate, dtData, CClientGlobal.MainWindowInstance,
                                reportType, m_SelectedBranch.Text);
                        }
                    }
                }
            );
        }

        #endregion


        #region Public Interface

        public void RefreshListControl()
        {
            // Only the current page is reloaded, not the first, so the grid keeps its page
            // position.
            this.FindForm().InvokeUIMethod(
                () =>
                {
                    try
                    {
                        if (GridSales != null)
                        {
                            GridSales.RefreshCurrentPage();
                        }
                    }
                    catch { }
                    return;
                }
            );
        }

        #endregion
    }
}
