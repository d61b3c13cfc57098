/*
 * Lists retail sale returns for one office in a paged grid whose thirteen read-only columns are
 * set up in the designer part. The constructor adds an office label, drop-down and separator to
 * the grid toolbar. On load, the drop-down is filled from the cached organisation offices.
 * Choosing an office stores it in m_SelectedBranch and reloads the first page. The grid's load,
 * page-needed and filter events all go through one handler, which asks LinkedPOS for a page of
 * returns and hands them back as a DataTable. The view button and a row double-click open a
 * details dialog for the row's sale order, after a permission check.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;


using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Drawing;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class SaleOrdersReturnsListControlEx : UserControl
    {
        public SaleOrdersReturnsListControlEx()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            // Add new controls to the toolbar.
            lblBranches = new ToolStripLabel();
            lblBranches.Name = "lblBranches";
            lblBranches.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // In left-to-right layouts the colon follows the localized name; in right-to-left
            // layouts it precedes it.
            if (!CLocale.RightToLeft)
            {
                lblBranches.Text = string.Format("{0} : ", CLocale.GetTextByName("OFFICES", "Offices")); // OFFICES
            }
            else
            {
                lblBranches.Text = string.Format(": {0}", CLocale.GetTextByName("OFFICES", "Offices")); // OFFICES
            }

            lblBranches.Size = new System.Drawing.Size(80, 31);
            // The three new items go in at toolbar indexes 4, 5 and 6 in that order, so the
            // toolbar must already hold at least four items or Insert throws.
            this.GridSaleReturns.MainToolbar.Items.Insert(4, lblBranches);

            cboBranches = new ToolStripComboBox();
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBranches.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboBranches.Name = "cboBranches";
            cboBranches.Size = new System.Drawing.Size(200, 31);
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            // The handler is attached before any items exist, so it first fires when the Load
            // handler selects index 0.
            cboBranches.SelectedIndexChanged += cboBranches_SelectedIndexChanged;
            this.GridSaleReturns.MainToolbar.Items.Insert(5, cboBranches);

            sepBranches = new ToolStripSeparator();
            this.GridSaleReturns.MainToolbar.Items.Insert(6, sepBranches);

        }

        void SaleReturnsListControlEx_Load(object sender, EventArgs e)
        {
            // In the designer, this returns before reading CClientContext.
            if (this.IsDesignMode())
            {
                return;
            }

            if (CClientContext.Current.LinkedPOS.Cache.OrgOffices.Count > 0)
            {
                foreach (VMCacheIntItem tItem in CClientContext.Current.LinkedPOS.Cache.OrgOffices)
                {
                    // Offices whose Val is zero or negative are skipped. For example, cached
                    // values 0, 3 and 7 give two entries, and 3 is selected.
                    if (tItem.Val > 0)
                    {
                        cboBranches.Items.Add(new CListBoxInt32Item { Text = tItem.Txt, Value = tItem.Val, Tag = tItem });
                    }
                }

                if (cboBranches.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which stores the office and
                    // loads the first page.
                    cboBranches.SelectedIndex = 0;
                }
            }
        }

        void cboBranches_SelectedIndexChanged(object sender, EventArgs e)
        {
            CListBoxInt32Item tSelectedBranch = cboBranches.SelectedItem as CListBoxInt32Item;

            // When nothing is selected the cast yields null, so the previous office is kept and no
            // refresh happens.
            if (tSelectedBranch != null)
            {
                m_SelectedBranch = tSelectedBranch;
                GridSaleReturns.RefreshFirstPage();
            }
        }

        /// <summary>
        /// The first load always asks for page 1 with no filters.
        /// </summary>
        void GridSaleReturns__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            this.GridSaleReturns__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        void GridSaleReturns__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            this.GridSaleReturns__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        void GridSaleReturns__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMSaleOrdersReturned> tList = new List<VMSaleOrdersReturned>();

            // With no office chosen yet, the service receives an empty office list instead of a
            // single id.
            if (m_SelectedBranch != null)
            {
                CClientContext.Current.LinkedPOS.GetBranchRetailSaleReturnsList(new List<int> { m_SelectedBranch.Value }, ref tList,
                                                                                filtersList != null
                                                                                    ? filtersList.Transform()
                                                                                    : null, neededPageNumber,
                                                                                this.GridSaleReturns._RecordsPerPage, includeImages, ref totalPages);
            }
            else
            {
                CClientContext.Current.LinkedPOS.GetBranchRetailSaleReturnsList(new List<int>(), ref tList,
                                                                                filtersList != null
                                                                                    ? filtersList.Transform()
                                                                                    : null, neededPageNumber,
                                                                                this.GridSaleReturns._RecordsPerPage, includeImages, ref totalPages);
            }

            // totalPages was filled through ref by the service call. Here the returned list
            // becomes the table the grid binds to.
            dataSource = tList.ToDataTable(true);
        }

        void GridSaleReturns__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Holding any one of the listed permissions is enough. Otherwise a localized
            // access-denied message is shown, falling back to the MsgMap text for the current
            // language.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_CANCEL_SALE_ORDER.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }

            if (!_RowData.IsValid())
            {
                return;
            }

            // Only one details dialog is kept, so any earlier one is disposed before a new one may
            // open.
            if (mSaleOrderReturnedDetailsDialogEx != null)
            {
                mSaleOrderReturnedDetailsDialogEx.Dispose();
                mSaleOrderReturnedDetailsDialogEx = null;
            }


            // The row's columns are copied into a view model. No dialog opens when its
            // SaleOrderIdPK is blank.
            VMSaleOrdersReturned tVMSaleOrdersReturned = new VMSaleOrdersReturned().InjectFrom<VMSaleOrdersReturned>(_RowData);

            if (!string.IsNullOrWhiteSpace(tVMSaleOrdersReturned.SaleOrderIdPK))
            {
                mSaleOrderReturnedDetailsDialogEx = new SaleOrderReturnedDetailsDialogEx(tVMSaleOrdersReturned.SaleOrderIdPK);
                // Show with the parent form as owner opens the dialog modelessly, so the list
                // stays usable.
                mSaleOrderReturnedDetailsDialogEx.Show(FindForm());
            }
        }

        void GridSaleReturns__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click behaves exactly like the view button, permission check included.
            this.GridSaleReturns__OnViewButtonClicked(_RowIndex, _RowData);
        }

        public void RefreshListControl()
        {
            // This keeps the current page, unlike an office change, which goes back to the first
            // page. Any exception raised during the refresh is swallowed.
            this.FindForm()
                .InvokeUIMethod(() =>
                {
                    try
                    {
                        if (GridSaleReturns != null)
                        {
                            GridSaleReturns.RefreshCurrentPage();
                        }
                    }
                    catch
                    {
                    }
                });
        }

        private ToolStripLabel lblBranches;
        private ToolStripComboBox cboBranches;
        private ToolStripSeparator sepBranches;
        /// <summary>
        /// This is set only by the drop-down handler and stays null until an office is selected.
        /// </summary>
        private CListBoxInt32Item m_SelectedBranch;
        private ElteRio.Windows.GridViewPaged GridSaleReturns;
        /// <summary>
        /// This holds the one open details dialog, replaced on each view request.
        /// </summary>
        private SaleOrderReturnedDetailsDialogEx mSaleOrderReturnedDetailsDialogEx;
    }
}
