/*
 * Shows a paged grid of retail sale orders for one office, which the user picks from a combo box
 * added to the grid's toolbar. The constructor builds the grid and inserts the office label, combo
 * and separator. On Load the combo is filled from the cached offices and its first entry is
 * selected; that selection is stored in m_SelectedBranch and the grid reloads from page one. Grid
 * load, paging and filter events all go through one fetch handler that asks LinkedPOS for a page
 * of orders for that office. Viewing a row opens a details dialog, and printing runs two dialogs
 * before building a report; both first check permissions. RefreshListControl reloads the current
 * page.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public class SaleOrdersListControlEx : UserControl
    {
        #region [ ++++++++++++++++++++ Designer ++++++++++++++++++++ ]

        private System.Windows.Forms.ToolStripLabel lblBranches;
        private System.Windows.Forms.ToolStripComboBox cboBranches;
        private System.Windows.Forms.ToolStripSeparator sepBranches;
        /// <summary>
        /// Office whose orders are listed and printed. It stays null until a combo selection is
        /// made, and while null the fetch sends an empty office list.
        /// </summary>
        private ElteRio.Windows.CListBoxInt32Item m_SelectedBranch = null;
        /// <summary>
        /// Details dialog opened last from this control. It is disposed before a replacement is
        /// created, so this control keeps at most one open.
        /// </summary>
        private SaleOrderDetailsDialogEx mSaleOrderDetailsDialogEx = null;
        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.GridViewPaged GridSales;

        public SaleOrdersListControlEx()
        {
            CLocale.SetLayout(this);

            // Must run before the toolbar code below, because it creates GridSales, which the
            // Insert calls dereference.
            this.InitializeComponent();

            #region "Sales" & "Payments" MainToolStripMenu Items Insertion
            lblBranches = new ToolStripLabel();
            lblBranches.Name = "lblBranches";
            lblBranches.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // The colon moves with the layout direction: "Offices : " for left-to-right and ":
            // Offices" for right-to-left.
            if (!CLocale.RightToLeft)
            {
                lblBranches.Text = string.Format("{0} : ", CLocale.GetTextByName("OFFICES", "Offices"));
            }
            else
            {
                lblBranches.Text = string.Format(": {0}", CLocale.GetTextByName("OFFICES", "Offices"));
            }
            lblBranches.Size = new System.Drawing.Size(80, 31);

            // Indices 4, 5 and 6 place the label, combo and separator next to each other after the
            // toolbar's first four items. Each Insert shifts later items, so these three calls
            // must keep this order. ToolStripItemCollection.Insert throws if the toolbar has fewer
            // than four items.
            this.GridSales.MainToolbar.Items.Insert(4, lblBranches);

            cboBranches = new ToolStripComboBox();
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBranches.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cboBranches.Name = "cboBranches";
            cboBranches.Size = new System.Drawing.Size(200, 31);
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            // Subscribed before Load fills the combo, so the first selection made there already
            // reloads the grid.
            cboBranches.SelectedIndexChanged += cboBranches_SelectedIndexChanged;
            this.GridSales.MainToolbar.Items.Insert(5, cboBranches);

            sepBranches = new ToolStripSeparator();
            this.GridSales.MainToolbar.Items.Insert(6, sepBranches);
            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds eleven read-only columns. Their DataPropertyName values must match the column
        /// names of the table the fetch handler builds from VMSaleOrder. The money columns use
        /// decimal bits {5,0,0,131072}, where 131072 is scale 2 shifted left 16, giving an
        /// increment of 0.05. Print is the only toolbar button turned on, and the grid's data,
        /// print, view and filter events are wired to this control's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn colInvoiceNumber = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCustomer = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colDate = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSubTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colDiscount = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colTaxableSubTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colTax = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colGrandTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPaid = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colUnpaid = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPaymentMode = new ElteRio.Windows.CGridColumn();
            this.GridSales = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // dgvSales
            // 
            this.GridSales._AllowMultipleRowSelection = false;
            colInvoiceNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInvoiceNumber._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInvoiceNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInvoiceNumber.AllowFilter = true;
            colInvoiceNumber.AllowSorting = true;
            colInvoiceNumber.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colInvoiceNumber.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colInvoiceNumber.DataPropertyName = "InvoiceNumber";
            colInvoiceNumber.DisplayFormat = "";
            colInvoiceNumber.DisplayName = "INVOICE_NUMBER";
            colInvoiceNumber.DisplayOrder = 0;
            colInvoiceNumber.Expression = "";
            colInvoiceNumber.ReadOnly = true;
            colInvoiceNumber.Visible = true;
            colInvoiceNumber.Width = 100;
            colInvoiceNumber.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCustomer._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCustomer._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCustomer._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCustomer.AllowFilter = true;
            colCustomer.AllowSorting = true;
            colCustomer.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCustomer.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCustomer.DataPropertyName = "AccountName";
            colCustomer.DisplayFormat = "";
            colCustomer.DisplayName = "CUSTOMER";
            colCustomer.DisplayOrder = 1;
            colCustomer.Expression = "";
            colCustomer.ReadOnly = true;
            colCustomer.Visible = true;
            colCustomer.Width = 100;
            colCustomer.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colDate._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colDate._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colDate._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colDate.AllowFilter = true;
            colDate.AllowSorting = true;
            colDate.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colDate.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            colDate.DataPropertyName = "CreatedDate";
            colDate.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colDate.DisplayName = "DATE";
            colDate.DisplayOrder = 2;
            colDate.Expression = "";
            colDate.ReadOnly = true;
            colDate.Visible = true;
            colDate.Width = 100;
            colDate.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSubTotal._DecimalPlaces = 2;
            colSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colSubTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colSubTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSubTotal.AllowFilter = true;
            colSubTotal.AllowSorting = true;
            colSubTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colSubTotal.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colSubTotal.DataPropertyName = "GrandSubTotal";
            colSubTotal.DisplayFormat = "0.00";
            colSubTotal.DisplayName = "SUB_TOTAL";
            colSubTotal.DisplayOrder = 3;
            colSubTotal.Expression = "";
            colSubTotal.ReadOnly = true;
            colSubTotal.Visible = true;
            colSubTotal.Width = 100;
            colSubTotal.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colDiscount._DecimalPlaces = 2;
            colDiscount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colDiscount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colDiscount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colDiscount.AllowFilter = true;
            colDiscount.AllowSorting = true;
            colDiscount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colDiscount.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colDiscount.DataPropertyName = "GrandDiscountAmount";
            colDiscount.DisplayFormat = "0.00";
            colDiscount.DisplayName = "DISCOUNT";
            colDiscount.DisplayOrder = 4;
            colDiscount.Expression = "";
            colDiscount.ReadOnly = true;
            colDiscount.Visible = true;
            colDiscount.Width = 85;
            colDiscount.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colTaxableSubTotal._DecimalPlaces = 2;
            colTaxableSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colTaxableSubTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colTaxableSubTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colTaxableSubTotal.AllowFilter = true;
            colTaxableSubTotal.AllowSorting = true;
            colTaxableSubTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colTaxableSubTotal.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colTaxableSubTotal.DataPropertyName = "GrandTaxableSubTotal";
            colTaxableSubTotal.DisplayFormat = "0.00";
            colTaxableSubTotal.DisplayName = "TAXABLE_SUB_TOTAL";
            colTaxableSubTotal.DisplayOrder = 5;
            colTaxableSubTotal.Expression = "";
            colTaxableSubTotal.ReadOnly = true;
            colTaxableSubTotal.Visible = true;
            colTaxableSubTotal.Width = 100;
            colTaxableSubTotal.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colTax._DecimalPlaces = 2;
            colTax._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colTax._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colTax._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colTax.AllowFilter = true;
            colTax.AllowSorting = true;
            colTax.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colTax.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colTax.DataPropertyName = "GrandTaxAmount";
            colTax.DisplayFormat = "0.00";
            colTax.DisplayName = "TAX";
            colTax.DisplayOrder = 6;
            colTax.Expression = "";
            colTax.ReadOnly = true;
            colTax.Visible = true;
            colTax.Width = 75;
            colTax.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colGrandTotal._DecimalPlaces = 2;
            colGrandTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colGrandTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colGrandTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colGrandTotal.AllowFilter = true;
            colGrandTotal.AllowSorting = true;
            colGrandTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colGrandTotal.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colGrandTotal.DataPropertyName = "GrandTotal";
            colGrandTotal.DisplayFormat = "0.00";
            colGrandTotal.DisplayName = "GRAND_TOTAL";
            colGrandTotal.DisplayOrder = 7;
            colGrandTotal.Expression = "";
            colGrandTotal.ReadOnly = true;
            colGrandTotal.Visible = true;
            colGrandTotal.Width = 100;
            colGrandTotal.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPaid._DecimalPlaces = 2;
            colPaid._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colPaid._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPaid._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPaid.AllowFilter = true;
            colPaid.AllowSorting = true;
            colPaid.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPaid.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colPaid.DataPropertyName = "PaidSettled";
            colPaid.DisplayFormat = "0.00";
            colPaid.DisplayName = "PAID";
            colPaid.DisplayOrder = 8;
            colPaid.Expression = "";
            colPaid.ReadOnly = true;
            colPaid.Visible = true;
            colPaid.Width = 100;
            colPaid.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colUnpaid._DecimalPlaces = 2;
            colUnpaid._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colUnpaid._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colUnpaid._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colUnpaid.AllowFilter = true;
            colUnpaid.AllowSorting = true;
            colUnpaid.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colUnpaid.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colUnpaid.DataPropertyName = "UnpaidUnsettled";
            colUnpaid.DisplayFormat = "0.00";
            colUnpaid.DisplayName = "UNPAID";
            colUnpaid.DisplayOrder = 9;
            colUnpaid.Expression = "";
            colUnpaid.ReadOnly = true;
            colUnpaid.Visible = true;
            colUnpaid.Width = 100;
            colUnpaid.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPaymentMode._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colPaymentMode._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPaymentMode._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPaymentMode.AllowFilter = true;
            colPaymentMode.AllowSorting = true;
            colPaymentMode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colPaymentMode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colPaymentMode.DataPropertyName = "PaymentModeName";
            colPaymentMode.DisplayFormat = "";
            colPaymentMode.DisplayName = "PAYMENT_MODE";
            colPaymentMode.DisplayOrder = 10;
            colPaymentMode.Expression = "";
            colPaymentMode.ReadOnly = true;
            colPaymentMode.Visible = true;
            colPaymentMode.Width = 100;
            colPaymentMode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridSales._Columns = new ElteRio.Windows.CGridColumn[] {
                colInvoiceNumber,
                colCustomer,
                colDate,
                colSubTotal,
                colDiscount,
                colTaxableSubTotal,
                colTax,
                colGrandTotal,
                colPaid,
                colUnpaid,
                colPaymentMode};
            this.GridSales._HeadingText = "SALES";
            this.GridSales._ShowDefaultImageButton = false;
            this.GridSales._ShowDeleteButton = false;
            this.GridSales._ShowEditButton = false;
            this.GridSales._ShowNewButton = false;
            this.GridSales._ShowOkButton = false;
            this.GridSales._ShowOnlineButton = false;
            this.GridSales._ShowPrintButton = true;
            this.GridSales.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSales.IsActiveAcontrol = false;
            this.GridSales.Location = new System.Drawing.Point(0, 0);
            this.GridSales.Margin = new System.Windows.Forms.Padding(0);
            this.GridSales.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridSales.Name = "dgvSales";
            this.GridSales.Size = new System.Drawing.Size(700, 450);
            this.GridSales.TabIndex = 1;
            this.GridSales._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.dgvSales__OnGridViewLoad);
            this.GridSales._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.dgvSales__OnPageDataNeeded);
            this.GridSales._OnPrintData += new ElteRio.Windows.PrintData(this.dgvSales__OnPrintData);
            this.GridSales._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.dgvSales__OnViewButtonClicked);
            this.GridSales._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.dgvSales__OnRowDoubleClicked);
            this.GridSales._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.dgvSales__OnGridViewFilter);
            // 
            // SaleOrdersListControlEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridSales);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SaleOrdersListControlEx";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.SaleOrdersListControlEx_Load);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// In the designer this returns early, so the office cache in CClientContext is not touched
        /// at design time.
        /// </summary>
        private void SaleOrdersListControlEx_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
            {
                return;
            }

            #region Other
            if (CClientContext.Current.LinkedPOS.Cache.OrgOffices.Count > 0)
            {
                foreach (VMCacheIntItem _CacheItem in CClientContext.Current.LinkedPOS.Cache.OrgOffices)
                {
                    // Offices whose Val is zero or negative are left out of the combo.
                    if (_CacheItem.Val > 0)
                    {
                        CListBoxInt32Item _ListBoxInt32Item = new CListBoxInt32Item();
                        _ListBoxInt32Item.Text = _CacheItem.Txt;
                        _ListBoxInt32Item.Value = _CacheItem.Val;
                        _ListBoxInt32Item.Tag = _CacheItem;
                        this.cboBranches.Items.Add(_ListBoxInt32Item);
                    }
                }
                if (cboBranches.Items.Count > 0)
                {
                    // Changing the index from -1 to 0 raises SelectedIndexChanged, which stores
                    // the office and loads page one. If no office qualifies, nothing is selected
                    // and m_SelectedBranch stays null.
                    cboBranches.SelectedIndex = 0;
                }
            }
            #endregion
        }

        private void cboBranches_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when the selection is cleared or is not a CListBoxInt32Item.
            // In that case the previous office and the grid's contents are left unchanged.
            ElteRio.Windows.CListBoxInt32Item item = cboBranches.SelectedItem as ElteRio.Windows.CListBoxInt32Item;

            if (item != null)
            {
                m_SelectedBranch = item;
                // Restarts at page one because the new office can have fewer pages than the page
                // currently shown.
                GridSales.RefreshFirstPage();
            }
        }

        #region general event handlers for the "Sales" ListControl

        /// <summary>
        /// First load requests page 1 with no filter list.
        /// </summary>
        private void dgvSales__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            dgvSales__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Paging goes through the same fetch handler with the requested page number and a null
        /// filter list.
        /// </summary>
        private void dgvSales__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            dgvSales__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Fetches one page of size GridSales._RecordsPerPage. totalPages is written back through
        /// ref by the LinkedPOS call, and a null filter list is passed on as null rather than
        /// transformed.
        /// </summary>
        private void dgvSales__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMSaleOrder> _Sales = new List<VMSaleOrder>();

            // With an office selected, the request carries a one-element list holding its Value;
            // otherwise it carries an empty list.
            if (m_SelectedBranch != null)
            {
                CClientContext.Current.LinkedPOS.GetBranchRetailSaleOrdersList(new List<int> { m_SelectedBranch.Value },
                                                                ref _Sales,
                                                                filtersList == null ? null : filtersList.Transform(),
                                                                neededPageNumber,
                                                                GridSales._RecordsPerPage,
                                                                includeImages,
                                                                ref totalPages);
            }
            else
            {
                CClientContext.Current.LinkedPOS.GetBranchRetailSaleOrdersList(new List<int>(),
                                                                ref _Sales,
                                                                filtersList == null ? null : filtersList.Transform(),
                                                                neededPageNumber,
                                                                GridSales._RecordsPerPage,
                                                                includeImages,
                                                                ref totalPages);
            }

            // The grid displays whatever table is assigned here, so its columns must match the
            // DataPropertyName values set in InitializeComponent.
            dataSource = _Sales.ToDataTable(true);
        }

        private void dgvSales__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            #region Miscellenious Checks

            // Passes if the user holds either permission 0 or permission 26; otherwise a localized
            // insufficient-permissions error is shown and nothing opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.NO_EXCEPTION)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.INSUFFICIENT_PERMISSIONS.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.INSUFFICIENT_PERMISSIONS]));

                return;
            }

            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }
            #endregion

            // The previous dialog is disposed before the row's order id is checked, so a row with
            // a blank id still closes it.
            if (this.mSaleOrderDetailsDialogEx != null)
            {
                mSaleOrderDetailsDialogEx.Dispose();
                mSaleOrderDetailsDialogEx = null;
            }

            // Fills a VMSaleOrder from the row's columns to read its SaleOrderIdPK.
            VMSaleOrder _SaleOrder = new VMSaleOrder().InjectFrom<VMSaleOrder>(_RowData);
            if (!string.IsNullOrWhiteSpace(_SaleOrder.SaleOrderIdPK))
            {
                mSaleOrderDetailsDialogEx = new SaleOrderDetailsDialogEx(_SaleOrder.SaleOrderIdPK);
                // Show rather than ShowDialog, owned by the containing form, leaves the list
                // usable while the details are open.
                mSaleOrderDetailsDialogEx.Show(this.FindForm());
            }
        }

        private void dgvSales__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click goes through the same permission and row checks as the view button.
            this.dgvSales__OnViewButtonClicked(_RowIndex, _RowData);
        }

        private void dgvSales__OnPrintData(List<CFilter> filtersList)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.NO_EXCEPTION)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.INSUFFICIENT_PERMISSIONS.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.INSUFFICIENT_PERMISSIONS]));

                return;
            }
            // If no selection event has stored an office yet, the combo's current item is used.
            // With neither, printing stops without a message.
            if (this.m_SelectedBranch == null)
            {
                CListBoxInt32Item selectedBranch = this.cboBranches.SelectedItem as CListBoxInt32Item;

                if (selectedBranch != null)
                {
                    this.m_SelectedBranch = selectedBranch;
                }
            }

            if (this.m_SelectedBranch == null)
            {
                return;
            }

            this.FindForm().InvokeUIMethod(() =>
            {
                int reportType = 1;
                int orderType = -1;
                DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
                DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

                using (SalesAndReturnsReportTypeDialog salesAndReturnsReportTypeDialog = new SalesAndReturnsReportTypeDialog())
                {
                    // Cancelling the report-type dialog ends printing before the order dialog is
                    // shown.
                    if (salesAndReturnsReportTypeDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        reportType = salesAndReturnsReportTypeDialog.ReportType;
                    }
                }

                using (SalePurchaseOrdersReportDialog _SalePurchaseOrderInformationDialog = new SalePurchaseOrdersReportDialog())
                {
                    if (_SalePurchaseOrderInformationDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        List<int> branchList = new List<int>();
                        branchList.Add(this.m_SelectedBranch.Value);
                        orderType = _SalePurchaseOrderInformationDialog.OrderType;
                        fromDate = _SalePurchaseOrderInformationDialog.FromDate;
                        toDate = _SalePurchaseOrderInformationDialog.ToDate;

                        // A CreatedDate Between filter is appended unless the first filter is
                        // already on CreatedDate (compared case-insensitively). For example, with
                        // filters [AccountName] the date range is added; with [CreatedDate] the
                        // grid's own date filter is kept and the dialog dates do not reach the
                        // filtered query. Only index 0 is checked.
                        if (filtersList == null || filtersList.Count == 0 || string.Compare(filtersList[0].ColumnName, "CreatedDate", true) != 0)
                        {
                            if (filtersList == null)
                            {
                                filtersList = new List<CFilter>();
                            }

                            CFilter dateRange = new CFilter()
                            {
                                CLRDataType = typeof(DateTime).ToString(),
                                ColumnName = "CreatedDate",
                                ContentType = enGridColumnContentType.DateTime,
                                Operator = "Between"
                            };

                            // Values are added as from, then to, giving the lower and upper bounds
                            // of Between.
                            dateRange.Values.Add(fromDate);
                            dateRange.Values.Add(toDate);

                            filtersList.Add(dateRange);
                        }

                        // create report
                        DataTable orderReportData = null;

                        // Report type 0 builds the sales-and-returns data from the office, order
                        // type and dialog dates, and the filter list is not passed. Any other type
                        // uses the filtered branch sale-order list.
                        if (reportType == 0)
                        {
                            CClientContext.Current.LinkedPOS.SalesAndSaleOrdersReturnedListReportData(new List<int>() { this.m_SelectedBranch.Value },
                                                                                                    orderType,
                                                                                                    -1,
                                                                                                    -1,
                                                                                                    fromDate,
                                                                                                    toDate,
                                                                                                    ref orderReportData);
                        }
                        else
                        {
                            CClientContext.Current.LinkedPOS.GetBranchSaleOrdersListReportData(new List<int>() { this.m_SelectedBranch.Value },
                                                                                              filtersList == null ? null : filtersList.Transform(),
                                                                                              ref orderReportData);
                        }

                        // An audit entry is recorded after the report data is fetched and before
                        // the report is shown. Its description is an empty name followed by the
                        // date range in CLocale.DateFormat.
                        CClientContext.Current.LinkedPOS.AddAuditEntry
                        (
                            new VMAuditEntry()
                            {
                                AuditIdPK = Guid.NewGuid().ToString(),
                                ActionDate = CDT.GetCurrentDateTime(),
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                                AuditEntity = "BACKOFFICE",
                                Actions = "REPORT_PRINTED",
                                Description = string.Format("{0} - ({1} TO {2})", "", fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
                            }
                        );
                        // The selected office's display text is passed to the report along with
                        // the dates and report type.
                        CReportManagerEx.SaleOrdersListReport(fromDate, toDate, orderReportData, CClientGlobal.MainWindowInstance, reportType, this.m_SelectedBranch.Text);
                    }
                }
            });
        }
        #endregion

        /// <summary>
        /// Reloads the current page, keeping the page position and the selected office.
        /// </summary>
        public void RefreshListControl()
        {
            this.FindForm().InvokeUIMethod(() =>
            {
                // Any exception raised during the refresh is caught and discarded, so a failed
                // reload leaves the grid as it was without a message.
                try
                {
                    if (GridSales != null)
                    {
                        GridSales.RefreshCurrentPage();
                    }
                }
                catch
                {
                }
            });
        }
    }
}
