/*
 * Lists item-level sales for one chosen office in a paged grid, and lets a permitted user open the
 * sale order behind a row, print a sales report, or open an analysis dialog over the visible rows.
 * The constructor adds an office label, combo box, separator and analysis button to the grid's
 * toolbar. Load fills the combo, and choosing an office stores it in m_SelectedBranch and reloads
 * the first page. Grid load, page requests and filtering all go through one handler, which fetches
 * a page for the stored office and keeps an empty copy of the returned table's columns. The
 * analysis button fills that copy with the visible grid rows, so it does nothing until a page has
 * come back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;

using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemsSalesListControl : UserControl
    {
        #region Members

        /// <summary>
        /// Toolbar items are built in code, not in the designer, and inserted at fixed positions 4,
        /// 5, 6 and 17 of the grid's main toolbar.
        /// </summary>
        ToolStripLabel lblBranches;
        ToolStripComboBox cboBranches;
        ToolStripSeparator sepBranches;
        ToolStripButton m_ButtonItemSalesAnalysis;

        /// <summary>
        /// The office whose id is sent with every list query and print; it stays null until the
        /// combo selects an item.
        /// </summary>
        private CListBoxInt32Item m_SelectedBranch;
        /// <summary>
        /// Holds only the column layout of the last fetched page; the analysis button fills it with
        /// rows just before showing the analysis dialog.
        /// </summary>
        private DataTable m_ItemSalesData = null;

        /// <summary>
        /// Kept so that an earlier details dialog can be disposed before a new one is shown,
        /// leaving at most one open at a time.
        /// </summary>
        SaleOrderDetailsDialogEx mSaleOrderDetailsDialogEx;

        /// <summary>
        /// Handled the same way as the details dialog: the old instance is disposed before each new
        /// one.
        /// </summary>
        ItemsSaleAnalysisDialog mItemsSaleAnalysisDialog;

        #endregion

        #region Initialization

        public ItemsSalesListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            lblBranches = new ToolStripLabel();
            lblBranches.Name = "lblBranches";
            lblBranches.Font = new Font("Segoe UI", 12, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
            // Left-to-right layout gives "Offices : ", right-to-left gives ": Offices", with
            // "Offices" as the fallback when no localized text is found.
            if (!CLocale.RightToLeft)
                lblBranches.Text = string.Format("{0} : ", CLocale.GetTextByName("OFFICES", "Offices"));
            else
                lblBranches.Text = string.Format(": {0}", CLocale.GetTextByName("OFFICES", "Offices"));
            lblBranches.Size = new Size(80, 31);
            // Each insert shifts the items after it, so the label, combo and separator end up at
            // 4, 5 and 6 in that order; Insert throws if the toolbar has fewer than 4 items.
            GridItemsSale.MainToolbar.Items.Insert(4, lblBranches);

            cboBranches = new ToolStripComboBox();
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBranches.Font = new Font("Segoe UI", 12, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
            cboBranches.Name = "cboBranches";
            cboBranches.Size = new Size(200, 31);
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            // Subscribed before Load fills the list, so Load's SelectedIndex = 0 runs this handler
            // and triggers the first page load for that office.
            cboBranches.SelectedIndexChanged += new EventHandler(cboBranches_SelectedIndexChanged);
            GridItemsSale.MainToolbar.Items.Insert(5, cboBranches);

            sepBranches = new ToolStripSeparator();
            GridItemsSale.MainToolbar.Items.Insert(6, sepBranches);

            m_ButtonItemSalesAnalysis = new ToolStripButton();
            m_ButtonItemSalesAnalysis.AutoSize = false;
            m_ButtonItemSalesAnalysis.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ButtonItemSalesAnalysis.ImageScaling = ToolStripItemImageScaling.None;
            m_ButtonItemSalesAnalysis.Image = ElteRio.LinkedPOS.Properties.Resources.analysis_24x24;
            m_ButtonItemSalesAnalysis.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_ButtonItemSalesAnalysis.Name = "btnItemSalesAnalysis";
            m_ButtonItemSalesAnalysis.Size = new System.Drawing.Size(36, 28);
            m_ButtonItemSalesAnalysis.Text = CLocale.GetTextByName("ANALYSIS", "Analysis");
            // Index 17 counts the three items just inserted; Insert throws if the toolbar has
            // fewer than 17 items at this point.
            this.GridItemsSale.MainToolbar.Items.Insert(17, m_ButtonItemSalesAnalysis);
            this.m_ButtonItemSalesAnalysis.Click += new System.EventHandler(this.GridItemsSale_ButtonItemSalesAnalysis);
        }

        private void SaleOrdersListControlEx_Load(object sender, EventArgs e)
        {
            // Returns early in design mode, so the designer never reads the client cache.
            if (this.IsDesignMode()) return;

            if (CClientContext.Current.LinkedPOS.Cache.OrgOffices.Count > 0)
            {
                foreach (VMCacheIntItem office in CClientContext.Current.LinkedPOS.Cache.OrgOffices)
                {
                    // Only offices with a positive id are offered; a cache entry with Val 0 or
                    // below is left out.
                    if (office.Val > 0)
                    {
                        cboBranches.Items.Add(new CListBoxInt32Item() { Text = office.Txt, Value = office.Val, Tag = office });
                    }
                }

                // If no office passes the filter, the combo stays empty, m_SelectedBranch stays
                // null and queries go out with an empty office list.
                if (cboBranches.Items.Count > 0) cboBranches.SelectedIndex = 0;
            }
        }

        void cboBranches_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast yields null when nothing is selected; in that case the previous office is
            // kept and the grid is not reloaded.
            CListBoxInt32Item newVal = cboBranches.SelectedItem as CListBoxInt32Item;
            if (newVal != null)
            {
                m_SelectedBranch = newVal;
                GridItemsSale.RefreshFirstPage();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The first load is handled as an unfiltered request for page 1.
        /// </summary>
        private void GridItemsSale__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridItemsSale__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Page changes also pass no filters to the query, only the page number.
        /// </summary>
        private void GridItemsSale__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridItemsSale__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridItemsSale__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Cleared first, so a null result leaves the analysis button inert instead of reusing
            // the columns of an earlier page.
            m_ItemSalesData = null;

            if (m_SelectedBranch != null)
            {
                // Filters are converted with Transform, or passed as null when absent; the page
                // size comes from the grid's _RecordsPerPage, and dataSource and totalPages are
                // filled by reference.
                CClientContext.Current.LinkedPOS.GetBranchItemsSalesList(new List<int> { m_SelectedBranch.Value }, filtersList != null ? filtersList.Transform() : null, ref dataSource,
                    neededPageNumber, GridItemsSale._RecordsPerPage, includeImages, ref totalPages);
            }
            else
            {
                // With no office chosen, an empty id list is sent.
                CClientContext.Current.LinkedPOS.GetBranchItemsSalesList(new List<int> { }, filtersList != null ? filtersList.Transform() : null, ref dataSource,
                    neededPageNumber, GridItemsSale._RecordsPerPage, includeImages, ref totalPages);
            }

            // keep the structure of the last data source for the analysis
            if (dataSource != null)
            {
                // DataTable.Clone copies columns and constraints but no rows.
                m_ItemSalesData = dataSource.Clone();
            }
        }

        private void GridItemsSale__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // A row opens only when CheckAnyPermissions returns SUCCESSFUL for the listed codes;
            // otherwise a localized no-permission message is shown, falling back to MsgMap text
            // for the current language.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26, }) != enReturnCode.SUCCESSFUL)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NO_PERMISSION]));
                return;
            }

            if (!CTypeHelper.IsValid(_RowData)) return;

            // The earlier details dialog is disposed here, even when this row turns out to have no
            // order id.
            if (mSaleOrderDetailsDialogEx != null)
            {
                mSaleOrderDetailsDialogEx.Dispose();
                mSaleOrderDetailsDialogEx = null;
            }

            // Copies the row's matching values into a new VMSaleOrder; a blank SaleOrderIdPK opens
            // nothing.
            VMSaleOrder _CurrentSelectedOrder = CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), _RowData);
            if (!string.IsNullOrWhiteSpace(_CurrentSelectedOrder.SaleOrderIdPK))
            {
                mSaleOrderDetailsDialogEx = new SaleOrderDetailsDialogEx(_CurrentSelectedOrder.SaleOrderIdPK);
                mSaleOrderDetailsDialogEx.Show(this.FindForm());
            }
        }

        /// <summary>
        /// A double-click takes the same path as the view button, permission check included.
        /// </summary>
        private void GridItemsSale__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridItemsSale__OnViewButtonClicked(_RowIndex, _RowData);
        }

        private void GridItemsSale__OnPrintData(List<CFilter> filtersList)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26, }) != enReturnCode.SUCCESSFUL)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NO_PERMISSION]));
                return;
            }

            if (m_SelectedBranch == null)
            {
                //set default branch id selection if the branch id isn't set on grid load
                CListBoxInt32Item snap = cboBranches.SelectedItem as CListBoxInt32Item;
                if (snap != null) m_SelectedBranch = snap;
            }

            // Printing stops silently when no office is stored or selected in the combo.
            if (m_SelectedBranch == null) return;

            // The dialogs and report run through InvokeUIMethod on the parent form; each return
            // inside the lambda ends only the lambda.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                // Make variables in the delegate
                #region Make Variables
                int reportType = 1;
                int orderType = -1;
                DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
                DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;
                #endregion

                using (SalesAndReturnsReportTypeDialog reportTypeDialog = new SalesAndReturnsReportTypeDialog())
                {
                    // Cancelling the report-type dialog ends printing before the date dialog
                    // appears.
                    if (reportTypeDialog.ShowDialog(this.FindForm()) != DialogResult.OK) return;
                    reportType = reportTypeDialog.ReportType;
                }

                using (SalePurchaseOrdersReportDialog dialog = new SalePurchaseOrdersReportDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        List<Int32> branchIdsList = new List<int>();
                        branchIdsList.Add(m_SelectedBranch.Value); // only support printing for 1 branch per time

                        orderType = dialog.OrderType;
                        fromDate = dialog.FromDate;
                        toDate = dialog.ToDate;

                        // A CreatedDate Between filter built from the dialog dates is appended
                        // unless the first filter is already on CreatedDate (compared
                        // case-insensitively). With filters [ItemCode] the date filter is added;
                        // with [CreatedDate, ItemCode] the list is left as it is, and the dialog
                        // dates reach only the report call and the audit text.
                        if (filtersList == null || filtersList.Count == 0 || string.Compare(filtersList[0].ColumnName, "CreatedDate", true) != 0)
                        {
                            if (filtersList == null) filtersList = new List<CFilter>();

                            var filter = new CFilter()
                            {
                                CLRDataType = typeof(DateTime).ToString(),
                                ColumnName = "CreatedDate",
                                ContentType = enGridColumnContentType.DateTime,
                                Operator = "Between"
                            };

                            filter.Values.Add(fromDate);
                            filter.Values.Add(toDate);

                            filtersList.Add(filter); // always set these filters to the latest
                        }

                        DataTable dataSource = null;

                        // Report type 0 runs the sales-and-returns query with the order type and
                        // date range; any other type runs the filtered query, the only path that
                        // uses filtersList.
                        if (reportType == 0)
                        {
                            CClientContext.Current.LinkedPOS.SalesAndSaleOrdersReturnedListReportData(new List<int>() { m_SelectedBranch.Value }, orderType, -1, -1, fromDate, toDate, ref dataSource);
                        }
                        else
                        {
                            CClientContext.Current.LinkedPOS.GetBranchSaleOrdersListReportData(new List<int>() { m_SelectedBranch.Value }, filtersList != null ? filtersList.Transform() : null, ref dataSource);
                        }
                        
                        // With filterStr empty, a range of 1/2 to 1/5 gives a description of " -
                        // (1/2 TO 1/5)", in CLocale's date format.
                        string filterStr = string.Empty;

                        // One audit entry is written for each print, before the report is built.
                        CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                        {
                            AuditIdPK = Guid.NewGuid().ToString(),
                            ActionDate = CDT.GetCurrentDateTime(),
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                            AuditEntity = "BACKOFFICE",
                            Actions = "REPORT_PRINTED",
                            Description = string.Format("{2} - ({0} TO {1})", fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat), filterStr),
                        });

                        // The selected office's display text is passed with the dates, the fetched
                        // data and the report type.
                        CReportManagerEx.SaleOrdersListReport(fromDate, toDate, dataSource, CClientGlobal.MainWindowInstance, reportType, m_SelectedBranch.Text);
                    }
                }
            });
        }

        private void GridItemsSale_ButtonItemSalesAnalysis(object sender, EventArgs e)
        {
            // Nothing happens until a page has returned data.
            if (m_ItemSalesData == null) return;

            // Clear the selected rows' data
            m_ItemSalesData.Rows.Clear();
            // Commits the clear, so the table starts with no rows in any state.
            m_ItemSalesData.AcceptChanges();

            if (GridItemsSale._Grid != null)
            {
                DataRow _CurrentRowData = null;
                Int32 _RowsCount = GridItemsSale._Grid.Rows.Count;
                iGRowCollection _Rows = GridItemsSale._Grid.Rows;

                for (Int32 i = 0; i < _RowsCount; i++ )
                {
                    // Only visible grid rows are copied; a row whose Tag is not a DataRow is
                    // skipped, and ImportRow copies values into the stored column layout.
                    if (_Rows[i].Visible)
                    {
                        _CurrentRowData = _Rows[i].Tag as DataRow;
                        if (_CurrentRowData != null) m_ItemSalesData.ImportRow(_CurrentRowData);
                    }
                }

                m_ItemSalesData.AcceptChanges();
            }

            if (mItemsSaleAnalysisDialog != null)
            {
                mItemsSaleAnalysisDialog.Dispose();
                mItemsSaleAnalysisDialog = null;
            }

            // BranchId is -1 when no office has been chosen.
            mItemsSaleAnalysisDialog = new ItemsSaleAnalysisDialog()
            {
                BranchId = m_SelectedBranch == null ? -1 : m_SelectedBranch.Value,
                ItemsSalesData = m_ItemSalesData,
            };

            mItemsSaleAnalysisDialog.Show(this.FindForm());
        }

        /// <summary>
        /// Reloads the current page, keeping the chosen office, on the parent form's UI thread
        /// through InvokeUIMethod; exceptions from the refresh do not reach the caller.
        /// </summary>
        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), delegate()
            {
                try
                {
                    if (GridItemsSale != null)
                    {
                        GridItemsSale.RefreshCurrentPage();
                    }
                }
                catch
                {

                }
            });
        }

        #endregion
    }

}
