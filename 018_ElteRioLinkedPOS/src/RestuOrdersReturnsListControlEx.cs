/*
 * Lists sale-return orders for one office at a time in a paged grid, with an office drop-down
 * added to the grid's toolbar. On load the drop-down is filled from the cached office list, and
 * selecting the first entry stores it in m_SelectedBranch and reloads page one. The grid's load,
 * page and filter events all go through one fetch method, which asks LinkedPOS for the chosen
 * office's returns and turns them into a DataTable. Viewing or double-clicking a row checks
 * permissions and then opens a details dialog for that order; only the latest dialog is kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Keeps the control out of the designer toolbox; it is meant to be hosted by code.
    /// </summary>
    [ToolboxItem(false)]
    public class RestuOrdersReturnsListControlEx : UserControl
    {
        
        public RestuOrdersReturnsListControlEx()
        {
            CLocale.SetLayout(this);

            // InitializeComponent must run first because it creates GridSaleReturns, whose
            // MainToolbar receives the extra items below.
            InitializeComponent();
            lblBranches = new ToolStripLabel();
            lblBranches.Name = "lblBranches";
            lblBranches.Font = new Font("Segoe UI", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // The colon goes on the side where the text ends: left-to-right gives "Offices : " and
            // right-to-left gives ": Offices".
            if(!CLocale.RightToLeft)
                lblBranches.Text = string.Format("{0} : ",CLocale.GetTextByName("OFFICES", "Offices"));
            else
                lblBranches.Text = string.Format(": {0}",CLocale.GetTextByName("OFFICES", "Offices"));
            lblBranches.Size = new System.Drawing.Size(80, 31);
            // Label, combo and separator are inserted at toolbar indexes 4, 5 and 6, so they stay
            // next to each other in that order.
            this.GridSaleReturns.MainToolbar.Items.Insert(4, lblBranches);

            //Branches combobox filter
            cboBranches = new ToolStripComboBox();
            this.cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBranches.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBranches.Name = "cboBranches";
            this.cboBranches.Size = new System.Drawing.Size(200, 31);
            this.cboBranches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBranches.SelectedIndexChanged += new System.EventHandler(this.cboBranches_SelectedIndexChanged);
            this.GridSaleReturns.MainToolbar.Items.Insert(5, this.cboBranches);

            this.sepBranches = new System.Windows.Forms.ToolStripSeparator();
            this.GridSaleReturns.MainToolbar.Items.Insert(6, this.sepBranches);

        }

        /// <summary>
        /// Fills the office filter once the control is loaded, and skips this in the designer,
        /// where the client context is not available.
        /// </summary>
        private void SaleReturnsListControlEx_Load(object sender, System.EventArgs e)
        {

            if (this.IsDesignMode())
                return;

            if (CClientContext.Current.LinkedPOS.Cache.OrgOffices.Count > 0)
            {
                foreach (VMCacheIntItem es in CClientContext.Current.LinkedPOS.Cache.OrgOffices)
                {
                    // Offices whose value is zero or less are left out of the drop-down.
                    if (es.Val > 0)
                    {
                        var _with1 = this.cboBranches.Items;
                        var _with2 = new CListBoxInt32Item();
                        _with2.Text = es.Txt;
                        _with2.Value = es.Val;
                        _with2.Tag = es;
                        _with1.Add(_with2);
                    }
                }
                // Setting the index raises SelectedIndexChanged, which stores the branch and loads
                // page one. If no office is added, m_SelectedBranch stays null and fetches pass an
                // empty office list.
                if (cboBranches.Items.Count > 0)
                    cboBranches.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Casting with "as" ignores any item that is not a CListBoxInt32Item, which also covers a
        /// cleared selection.
        /// </summary>
        private void cboBranches_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CListBoxInt32Item selectedItem = this.cboBranches.SelectedItem as CListBoxInt32Item;
            if (selectedItem != null)
            {
                this.m_SelectedBranch = selectedItem;
                this.GridSaleReturns.RefreshFirstPage();
            }
        }

        /// <summary>
        /// On first load there are no filters and the request is for page 1.
        /// </summary>
        private void GridSaleReturns__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridSaleReturns__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridSaleReturns__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridSaleReturns__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Shared fetch for all three grid events. Filters are transformed only when present, and
        /// the page size comes from the grid's _RecordsPerPage. totalPages is filled in by the
        /// LinkedPOS call.
        /// </summary>
        private void GridSaleReturns__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMRestuOrdersReturned> newData = new List<VMRestuOrdersReturned>();
            if (m_SelectedBranch != null)
            {
                CClientContext.Current.LinkedPOS.GetBranchRestuOrdersReturnedList(new List<int> { m_SelectedBranch.Value }, ref newData, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridSaleReturns._RecordsPerPage, includeImages, ref totalPages);
            }
            else
            {
                CClientContext.Current.LinkedPOS.GetBranchRestuOrdersReturnedList(new List<int> { }, ref newData, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridSaleReturns._RecordsPerPage, includeImages, ref totalPages);
            }
            dataSource = newData.ToDataTable(true);
        }

        private void GridSaleReturns__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Passing any one of the modify, return-item or view sale-order permissions is enough.
            // Any other result shows the localized not-permitted message.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER.PermissionIdPK), ((ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK), ((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK)) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NOT_PERMITTED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NOT_PERMITTED]));
                return;
            }

            if (!_RowData.IsValid())
                return;

            // Disposes the previous dialog before a new one is made, so this field holds at most
            // one open dialog.
            if (mSaleOrderReturnedDetailsDialogEx != null)
            {
                mSaleOrderReturnedDetailsDialogEx.Dispose();
                mSaleOrderReturnedDetailsDialogEx = null;
            }

            VMSaleOrdersReturned OP = new VMSaleOrdersReturned().InjectFrom<VMSaleOrdersReturned>(_RowData);

            // A row with a blank SaleOrderIdPK opens nothing.
            if (!string.IsNullOrWhiteSpace(OP.SaleOrderIdPK))
            {
                mSaleOrderReturnedDetailsDialogEx = new SaleOrderReturnedDetailsDialogEx(OP.SaleOrderIdPK);
                // Show is modeless, with the hosting form as owner, so the list stays usable.
                this.mSaleOrderReturnedDetailsDialogEx.Show(this.FindForm());
            }
        }

        /// <summary>
        /// A double-click takes the same route as the view button, including the permission check.
        /// </summary>
        private void GridSaleReturns__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            this.GridSaleReturns__OnViewButtonClicked(_RowIndex, _RowData);
        }
        public void RefreshListControl()
        {
            // Runs the refresh through the hosting form so it happens on the UI thread. Any
            // exception during the refresh is swallowed.
            this.FindForm().InvokeUIMethod(() =>
            {
                try
                {
                    if (GridSaleReturns != null)
                        this.GridSaleReturns.RefreshCurrentPage();
                }
                catch { }
            });
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ToolStripLabel lblBranches;
        private System.Windows.Forms.ToolStripComboBox cboBranches;
        private System.Windows.Forms.ToolStripSeparator sepBranches;
        /// <summary>
        /// Office picked in the drop-down, and the office that every fetch asks for.
        /// </summary>
        private CListBoxInt32Item m_SelectedBranch;
        /// <summary>
        /// Details dialog opened last from a row, kept so that the next view can dispose of it.
        /// </summary>
        private SaleOrderReturnedDetailsDialogEx mSaleOrderReturnedDetailsDialogEx;
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn13 = new ElteRio.Windows.CGridColumn();
            this.GridSaleReturns = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // PGSales
            // 
            this.GridSaleReturns._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "InvoiceNumber";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "INVOICE_NUMBER";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 100;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "AccountName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "CUSTOMER";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumn3.DataPropertyName = "CreatedDate";
            cGridColumn3.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn3.DisplayName = "DATE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn4.DataPropertyName = "GrandSubTotal";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "SUB_TOTAL";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._DecimalPlaces = 2;
            cGridColumn5._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn5.DataPropertyName = "GrandDiscountAmount";
            cGridColumn5.DisplayFormat = "0.00";
            cGridColumn5.DisplayName = "DISCOUNT";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 85;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "GrandTaxableSubTotal";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "TAXABLE_SUB_TOTAL";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._DecimalPlaces = 2;
            cGridColumn7._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn7.DataPropertyName = "GrandTaxAmount";
            cGridColumn7.DisplayFormat = "0.00";
            cGridColumn7.DisplayName = "TAX";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 75;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._DecimalPlaces = 2;
            cGridColumn8._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn8.DataPropertyName = "GrandTotal";
            cGridColumn8.DisplayFormat = "0.00";
            cGridColumn8.DisplayName = "GRAND_TOTAL";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn9._DecimalPlaces = 2;
            cGridColumn9._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn9.DataPropertyName = "PaidSettled";
            cGridColumn9.DisplayFormat = "0.00";
            cGridColumn9.DisplayName = "PAID";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn10._DecimalPlaces = 2;
            cGridColumn10._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn10.DataPropertyName = "UnpaidUnsettled";
            cGridColumn10.DisplayFormat = "0.00";
            cGridColumn10.DisplayName = "UNPAID";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn11._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn11._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn11._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn11.DataPropertyName = "PaymentModeName";
            cGridColumn11.DisplayFormat = "";
            cGridColumn11.DisplayName = "PAYMENT_MODE";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 100;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn12._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn12._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn12._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn12.DataPropertyName = "SalesDeskName";
            cGridColumn12.DisplayFormat = "";
            cGridColumn12.DisplayName = "SALES_DESK";
            cGridColumn12.DisplayOrder = 11;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 100;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn13._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn13._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn13._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn13.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn13.DataPropertyName = "OfficeName";
            cGridColumn13.DisplayFormat = "";
            cGridColumn13.DisplayName = "OFFICE";
            cGridColumn13.DisplayOrder = 12;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 100;
            cGridColumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridSaleReturns._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9,
        cGridColumn10,
        cGridColumn11,
        cGridColumn12,
        cGridColumn13};
            this.GridSaleReturns._HeadingText = "SALE_RETURNS";
            this.GridSaleReturns._ShowDefaultImageButton = false;
            this.GridSaleReturns._ShowDeleteButton = false;
            this.GridSaleReturns._ShowEditButton = false;
            this.GridSaleReturns._ShowNewButton = false;
            this.GridSaleReturns._ShowOkButton = false;
            this.GridSaleReturns._ShowOnlineButton = false;
            this.GridSaleReturns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSaleReturns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSaleReturns.IsActiveAcontrol = false;
            this.GridSaleReturns.Location = new System.Drawing.Point(0, 0);
            this.GridSaleReturns.Margin = new System.Windows.Forms.Padding(0);
            this.GridSaleReturns.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridSaleReturns.Name = "PGSales";
            this.GridSaleReturns.Size = new System.Drawing.Size(700, 450);
            this.GridSaleReturns.TabIndex = 1;
            this.GridSaleReturns._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridSaleReturns__OnGridViewLoad);
            this.GridSaleReturns._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridSaleReturns__OnPageDataNeeded);
            this.GridSaleReturns._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridSaleReturns__OnViewButtonClicked);
            this.GridSaleReturns._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridSaleReturns__OnRowDoubleClicked);
            this.GridSaleReturns._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridSaleReturns__OnGridViewFilter);
            // 
            // SaleReturnsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridSaleReturns);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SaleReturnsListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.SaleReturnsListControlEx_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Paged grid that raises the load, page, filter, view and double-click events handled
        /// above.
        /// </summary>
        private GridViewPaged GridSaleReturns;

        #endregion
    }
}
