/*
 * Shows a paged grid of retail sale orders for the current user's offices and opens order dialogs
 * from it. The grid's load, page-change and filter events all go to one fetch method, which fills
 * the grid's DataTable and total page count by reference. Viewing a row, by button or
 * double-click, first checks permissions. It then disposes any dialogs kept from an earlier view,
 * builds a view model from the row and opens a details dialog. Confirming a return there opens a
 * return dialog with the order and items the details dialog loaded.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public class SaleOrdersListControl : UserControl
    {
        /// <summary>
        /// Dialog fields persist between views so the next view can dispose them.
        /// </summary>
        private SaleOrderReturnDialog mSaleOrderReturnDialog;
        private SaleOrderDetailsDialog mSaleOrderDetailsDialog;
        private SaleOrderExchangeDialog mSaleOrderExchangeDialog;

        #region INIT

        public SaleOrdersListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void SalesControl_Load(object sender, EventArgs e)
        {
            // Skips edition lookups while hosted in the designer, where no client context exists.
            if (this.IsDesignMode())
                return;
            // Columns are matched by exact DataPropertyName; office and sales desk columns stay
            // visible only in the full edition.
            if (GridSales._Columns != null)
                if (GridSales._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                    GridSales._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.FullEdition;
            if (GridSales._Columns != null)
                if (GridSales._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "SalesDeskName") == 0) != null)
                    GridSales._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "SalesDeskName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.FullEdition;
        }

        #endregion INIT

        #region GRID EVENTS

        private void dgvSales__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // First load asks for page 1 with no filters.
            dgvSales__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void dgvSales__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Page changes request the needed page with a null filter list.
            dgvSales__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void dgvSales__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // A null filter list passes null onward; page size comes from the grid, and results
            // arrive through the ref parameters.
            CClientContext.Current.LinkedPOS.GetRetailSaleOrdersList((CClientContext.Current.LinkedPOS.CurrentUser.Offices), filtersList?.Transform(), neededPageNumber, GridSales._RecordsPerPage, includeImages, ref totalPages, ref dataSource);
        }

        private void dgvSales__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Any permission result other than SUCCESS shows a localized access-denied message and
            // opens nothing.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDeniedException.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDeniedException]), null);
                return;
            }

            // Dialogs from the previous view are disposed before the row check, so even an invalid
            // row closes them.
            if (mSaleOrderReturnDialog != null)
            {
                mSaleOrderReturnDialog.Dispose();
                mSaleOrderReturnDialog = null;
            }
            if (mSaleOrderDetailsDialog != null)
            {
                mSaleOrderDetailsDialog.Dispose();
                mSaleOrderDetailsDialog = null;
            }
            if (mSaleOrderExchangeDialog != null)
            {
                mSaleOrderExchangeDialog.Dispose();
                mSaleOrderExchangeDialog = null;
            }

            if (!CTypeHelper.IsValid(_RowData))
                return;
            VMSaleOrder VMSaleOrder;
            VMSaleOrder = CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), _RowData);

            // A blank or whitespace order id opens no dialog.
            if (!string.IsNullOrWhiteSpace(VMSaleOrder.SaleOrderIdPK))
            {
                VMSaleOrder SaleOrder = null;
                List<VMSaleOrderItem> _SaleOrderItems = null;

                mSaleOrderDetailsDialog = new SaleOrderDetailsDialog(VMSaleOrder.SaleOrderIdPK);
                // Runs when the details dialog is confirmed; the order and items are read from the
                // dialog at that moment.
                mSaleOrderDetailsDialog.OnOKDialog += () =>
                {
                    SaleOrder = mSaleOrderDetailsDialog.SaleOrder;
                    _SaleOrderItems = mSaleOrderDetailsDialog.SaleOrderItems;
                    // The return dialog opens only when the details dialog marks the sale as a
                    // return.
                    if (mSaleOrderDetailsDialog.IsReturnSale)
                    {
                        mSaleOrderReturnDialog = new SaleOrderReturnDialog
                        {
                            SaleOrder = SaleOrder,
                            SaleOrderItems = _SaleOrderItems
                        };
                        mSaleOrderReturnDialog.Show(this.FindForm());
                    }

                };

                // Shown non-modally, owned by the containing form, so this method returns at once.
                mSaleOrderDetailsDialog.Show(this.FindForm());
            }
        }

        private void dgvSales__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            dgvSales__OnViewButtonClicked(_RowIndex, _RowData);
        }

        #endregion GRID EVENTS

        #region METHODS

        public void RefreshListControl()
        {
            // Marshals the refresh onto the form's UI thread; any exception from reloading the
            // page is swallowed.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridSales != null)
                        GridSales.RefreshCurrentPage();
                }
                catch { }
            });
        }

        #endregion METHODS

        #region DESIGNER

        private IContainer components = null;
        private GridViewPaged GridSales;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds 18 read-only columns and wires the grid events. The decimal {5,0,0,131072} has
        /// scale 2 in its flags word, so it equals 0.05; {1,0,0,0} is 1.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn colInvoiceNumber = new CGridColumn();
            CGridColumn colOrderNumber = new CGridColumn();
            CGridColumn colDeliveryOrderNumber = new CGridColumn();
            CGridColumn colExternalInvoiceNumber = new CGridColumn();
            CGridColumn colAccountName = new CGridColumn();
            CGridColumn colCreatedDate = new CGridColumn();
            CGridColumn colGrandSubTotal = new CGridColumn();
            CGridColumn colGrandDiscountAmount = new CGridColumn();
            CGridColumn colGrandTaxableSubTotal = new CGridColumn();
            CGridColumn colGrandTaxAmount = new CGridColumn();
            CGridColumn colGrandTotal = new CGridColumn();
            CGridColumn colPaidSettled = new CGridColumn();
            CGridColumn colUnpaidUnsettled = new CGridColumn();
            CGridColumn colPaymentModeName = new CGridColumn();
            CGridColumn colCreatedByName = new CGridColumn();
            CGridColumn colSalesDeskName = new CGridColumn();
            CGridColumn colSaleOrderSourceTypeName = new CGridColumn();
            CGridColumn colSaleOrderStatusName = new CGridColumn();
            this.GridSales = new GridViewPaged();
            this.SuspendLayout();
            // 
            // GridSales
            // 
            this.GridSales._ActiveRow = null;
            this.GridSales._AllowMultipleRowSelection = false;
            colInvoiceNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInvoiceNumber._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInvoiceNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInvoiceNumber.AllowFilter = true;
            colInvoiceNumber.AllowSorting = true;
            colInvoiceNumber.ContentAlign = HorizontalAlignment.Left;
            colInvoiceNumber.ContentType = enGridColumnContentType.Text;
            colInvoiceNumber.DataPropertyName = "InvoiceNumber";
            colInvoiceNumber.DisplayFormat = "";
            colInvoiceNumber.DisplayName = "INVOICE_NUMBER";
            colInvoiceNumber.DisplayOrder = 0;
            colInvoiceNumber.Expression = "";
            colInvoiceNumber.ReadOnly = true;
            colInvoiceNumber.Visible = true;
            colInvoiceNumber.Width = 100;
            colInvoiceNumber.WidthStyle = enColumnWidthStyle.Fixed;
            colOrderNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderNumber._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderNumber.AllowFilter = true;
            colOrderNumber.AllowSorting = true;
            colOrderNumber.ContentAlign = HorizontalAlignment.Left;
            colOrderNumber.ContentType = enGridColumnContentType.Number;
            colOrderNumber.DataPropertyName = "OrderNumber";
            colOrderNumber.DisplayFormat = "0";
            colOrderNumber.DisplayName = "ORDER_NUMBER";
            colOrderNumber.DisplayOrder = 1;
            colOrderNumber.Expression = "";
            colOrderNumber.ReadOnly = true;
            colOrderNumber.Visible = true;
            colOrderNumber.Width = 125;
            colOrderNumber.WidthStyle = enColumnWidthStyle.Fixed;
            colDeliveryOrderNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colDeliveryOrderNumber._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colDeliveryOrderNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colDeliveryOrderNumber.AllowFilter = true;
            colDeliveryOrderNumber.AllowSorting = true;
            colDeliveryOrderNumber.ContentAlign = HorizontalAlignment.Left;
            colDeliveryOrderNumber.ContentType = enGridColumnContentType.Text;
            colDeliveryOrderNumber.DataPropertyName = "DeliveryOrderNumber";
            colDeliveryOrderNumber.DisplayFormat = "";
            colDeliveryOrderNumber.DisplayName = "DELIVERY_ORDER_NUMBER";
            colDeliveryOrderNumber.DisplayOrder = 2;
            colDeliveryOrderNumber.Expression = "";
            colDeliveryOrderNumber.ReadOnly = true;
            colDeliveryOrderNumber.Visible = true;
            colDeliveryOrderNumber.Width = 100;
            colDeliveryOrderNumber.WidthStyle = enColumnWidthStyle.Fixed;
            colExternalInvoiceNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colExternalInvoiceNumber._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colExternalInvoiceNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colExternalInvoiceNumber.AllowFilter = true;
            colExternalInvoiceNumber.AllowSorting = true;
            colExternalInvoiceNumber.ContentAlign = HorizontalAlignment.Left;
            colExternalInvoiceNumber.ContentType = enGridColumnContentType.Text;
            colExternalInvoiceNumber.DataPropertyName = "ExternalInvoiceNumber";
            colExternalInvoiceNumber.DisplayFormat = "";
            colExternalInvoiceNumber.DisplayName = "EXTERNAL_INVOICE_NUMBER";
            colExternalInvoiceNumber.DisplayOrder = 3;
            colExternalInvoiceNumber.Expression = "";
            colExternalInvoiceNumber.ReadOnly = true;
            colExternalInvoiceNumber.Visible = true;
            colExternalInvoiceNumber.Width = 100;
            colExternalInvoiceNumber.WidthStyle = enColumnWidthStyle.Fixed;
            colAccountName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colAccountName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colAccountName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colAccountName.AllowFilter = true;
            colAccountName.AllowSorting = true;
            colAccountName.ContentAlign = HorizontalAlignment.Left;
            colAccountName.ContentType = enGridColumnContentType.Text;
            colAccountName.DataPropertyName = "AccountName";
            colAccountName.DisplayFormat = "";
            colAccountName.DisplayName = "CUSTOMER";
            colAccountName.DisplayOrder = 4;
            colAccountName.Expression = "";
            colAccountName.ReadOnly = true;
            colAccountName.Visible = true;
            colAccountName.Width = 100;
            colAccountName.WidthStyle = enColumnWidthStyle.Fixed;
            colCreatedDate._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCreatedDate._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCreatedDate._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCreatedDate.AllowFilter = true;
            colCreatedDate.AllowSorting = true;
            colCreatedDate.ContentAlign = HorizontalAlignment.Right;
            colCreatedDate.ContentType = enGridColumnContentType.DateTime;
            colCreatedDate.DataPropertyName = "CreatedDate";
            colCreatedDate.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colCreatedDate.DisplayName = "DATE";
            colCreatedDate.DisplayOrder = 5;
            colCreatedDate.Expression = "";
            colCreatedDate.ReadOnly = true;
            colCreatedDate.Visible = true;
            colCreatedDate.Width = 100;
            colCreatedDate.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandSubTotal._DecimalPlaces = 2;
            colGrandSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colGrandSubTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colGrandSubTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colGrandSubTotal.AllowFilter = true;
            colGrandSubTotal.AllowSorting = true;
            colGrandSubTotal.ContentAlign = HorizontalAlignment.Right;
            colGrandSubTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandSubTotal.DataPropertyName = "GrandSubTotal";
            colGrandSubTotal.DisplayFormat = "0.00";
            colGrandSubTotal.DisplayName = "SUB_TOTAL";
            colGrandSubTotal.DisplayOrder = 6;
            colGrandSubTotal.Expression = "";
            colGrandSubTotal.ReadOnly = true;
            colGrandSubTotal.Visible = true;
            colGrandSubTotal.Width = 100;
            colGrandSubTotal.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandDiscountAmount._DecimalPlaces = 2;
            colGrandDiscountAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colGrandDiscountAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colGrandDiscountAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colGrandDiscountAmount.AllowFilter = true;
            colGrandDiscountAmount.AllowSorting = true;
            colGrandDiscountAmount.ContentAlign = HorizontalAlignment.Right;
            colGrandDiscountAmount.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandDiscountAmount.DataPropertyName = "GrandDiscountAmount";
            colGrandDiscountAmount.DisplayFormat = "0.00";
            colGrandDiscountAmount.DisplayName = "DISCOUNT";
            colGrandDiscountAmount.DisplayOrder = 7;
            colGrandDiscountAmount.Expression = "";
            colGrandDiscountAmount.ReadOnly = true;
            colGrandDiscountAmount.Visible = true;
            colGrandDiscountAmount.Width = 85;
            colGrandDiscountAmount.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandTaxableSubTotal._DecimalPlaces = 2;
            colGrandTaxableSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colGrandTaxableSubTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colGrandTaxableSubTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colGrandTaxableSubTotal.AllowFilter = true;
            colGrandTaxableSubTotal.AllowSorting = true;
            colGrandTaxableSubTotal.ContentAlign = HorizontalAlignment.Right;
            colGrandTaxableSubTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandTaxableSubTotal.DataPropertyName = "GrandTaxableSubTotal";
            colGrandTaxableSubTotal.DisplayFormat = "0.00";
            colGrandTaxableSubTotal.DisplayName = "TAXABLE_SUB_TOTAL";
            colGrandTaxableSubTotal.DisplayOrder = 8;
            colGrandTaxableSubTotal.Expression = "";
            colGrandTaxableSubTotal.ReadOnly = true;
            colGrandTaxableSubTotal.Visible = true;
            colGrandTaxableSubTotal.Width = 100;
            colGrandTaxableSubTotal.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandTaxAmount._DecimalPlaces = 2;
            colGrandTaxAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colGrandTaxAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colGrandTaxAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colGrandTaxAmount.AllowFilter = true;
            colGrandTaxAmount.AllowSorting = true;
            colGrandTaxAmount.ContentAlign = HorizontalAlignment.Right;
            colGrandTaxAmount.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandTaxAmount.DataPropertyName = "GrandTaxAmount";
            colGrandTaxAmount.DisplayFormat = "0.00";
            colGrandTaxAmount.DisplayName = "TAX";
            colGrandTaxAmount.DisplayOrder = 9;
            colGrandTaxAmount.Expression = "";
            colGrandTaxAmount.ReadOnly = true;
            colGrandTaxAmount.Visible = true;
            colGrandTaxAmount.Width = 75;
            colGrandTaxAmount.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandTotal._DecimalPlaces = 2;
            colGrandTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colGrandTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colGrandTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colGrandTotal.AllowFilter = true;
            colGrandTotal.AllowSorting = true;
            colGrandTotal.ContentAlign = HorizontalAlignment.Right;
            colGrandTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandTotal.DataPropertyName = "GrandTotal";
            colGrandTotal.DisplayFormat = "0.00";
            colGrandTotal.DisplayName = "GRAND_TOTAL";
            colGrandTotal.DisplayOrder = 10;
            colGrandTotal.Expression = "";
            colGrandTotal.ReadOnly = true;
            colGrandTotal.Visible = true;
            colGrandTotal.Width = 100;
            colGrandTotal.WidthStyle = enColumnWidthStyle.Fixed;
            colPaidSettled._DecimalPlaces = 2;
            colPaidSettled._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colPaidSettled._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPaidSettled._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPaidSettled.AllowFilter = true;
            colPaidSettled.AllowSorting = true;
            colPaidSettled.ContentAlign = HorizontalAlignment.Right;
            colPaidSettled.ContentType = enGridColumnContentType.NumberWithDecimal;
            colPaidSettled.DataPropertyName = "PaidSettled";
            colPaidSettled.DisplayFormat = "0.00";
            colPaidSettled.DisplayName = "PAID";
            colPaidSettled.DisplayOrder = 11;
            colPaidSettled.Expression = "";
            colPaidSettled.ReadOnly = true;
            colPaidSettled.Visible = true;
            colPaidSettled.Width = 100;
            colPaidSettled.WidthStyle = enColumnWidthStyle.Fixed;
            colUnpaidUnsettled._DecimalPlaces = 2;
            colUnpaidUnsettled._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colUnpaidUnsettled._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colUnpaidUnsettled._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colUnpaidUnsettled.AllowFilter = true;
            colUnpaidUnsettled.AllowSorting = true;
            colUnpaidUnsettled.ContentAlign = HorizontalAlignment.Right;
            colUnpaidUnsettled.ContentType = enGridColumnContentType.NumberWithDecimal;
            colUnpaidUnsettled.DataPropertyName = "UnpaidUnsettled";
            colUnpaidUnsettled.DisplayFormat = "0.00";
            colUnpaidUnsettled.DisplayName = "UNPAID";
            colUnpaidUnsettled.DisplayOrder = 12;
            colUnpaidUnsettled.Expression = "";
            colUnpaidUnsettled.ReadOnly = true;
            colUnpaidUnsettled.Visible = true;
            colUnpaidUnsettled.Width = 100;
            colUnpaidUnsettled.WidthStyle = enColumnWidthStyle.Fixed;
            colPaymentModeName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colPaymentModeName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPaymentModeName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPaymentModeName.AllowFilter = true;
            colPaymentModeName.AllowSorting = true;
            colPaymentModeName.ContentAlign = HorizontalAlignment.Left;
            colPaymentModeName.ContentType = enGridColumnContentType.Text;
            colPaymentModeName.DataPropertyName = "PaymentModeName";
            colPaymentModeName.DisplayFormat = "";
            colPaymentModeName.DisplayName = "PAYMENT_MODE";
            colPaymentModeName.DisplayOrder = 13;
            colPaymentModeName.Expression = "";
            colPaymentModeName.ReadOnly = true;
            colPaymentModeName.Visible = true;
            colPaymentModeName.Width = 100;
            colPaymentModeName.WidthStyle = enColumnWidthStyle.Fixed;
            colCreatedByName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCreatedByName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCreatedByName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCreatedByName.AllowFilter = true;
            colCreatedByName.AllowSorting = true;
            colCreatedByName.ContentAlign = HorizontalAlignment.Left;
            colCreatedByName.ContentType = enGridColumnContentType.Text;
            colCreatedByName.DataPropertyName = "CreatedByName";
            colCreatedByName.DisplayFormat = "";
            colCreatedByName.DisplayName = "CREATED_BY";
            colCreatedByName.DisplayOrder = 14;
            colCreatedByName.Expression = "";
            colCreatedByName.ReadOnly = true;
            colCreatedByName.Visible = true;
            colCreatedByName.Width = 100;
            colCreatedByName.WidthStyle = enColumnWidthStyle.Fixed;
            colSalesDeskName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSalesDeskName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colSalesDeskName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSalesDeskName.AllowFilter = true;
            colSalesDeskName.AllowSorting = true;
            colSalesDeskName.ContentAlign = HorizontalAlignment.Left;
            colSalesDeskName.ContentType = enGridColumnContentType.Text;
            colSalesDeskName.DataPropertyName = "SalesDeskName";
            colSalesDeskName.DisplayFormat = "";
            colSalesDeskName.DisplayName = "SALES_DESK";
            colSalesDeskName.DisplayOrder = 15;
            colSalesDeskName.Expression = "";
            colSalesDeskName.ReadOnly = true;
            colSalesDeskName.Visible = true;
            colSalesDeskName.Width = 100;
            colSalesDeskName.WidthStyle = enColumnWidthStyle.Fixed;
            colSaleOrderSourceTypeName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSaleOrderSourceTypeName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colSaleOrderSourceTypeName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSaleOrderSourceTypeName.AllowFilter = true;
            colSaleOrderSourceTypeName.AllowSorting = true;
            colSaleOrderSourceTypeName.ContentAlign = HorizontalAlignment.Left;
            colSaleOrderSourceTypeName.ContentType = enGridColumnContentType.Text;
            colSaleOrderSourceTypeName.DataPropertyName = "SaleOrderSourceTypeName";
            colSaleOrderSourceTypeName.DisplayFormat = "";
            colSaleOrderSourceTypeName.DisplayName = "TYPE";
            colSaleOrderSourceTypeName.DisplayOrder = 16;
            colSaleOrderSourceTypeName.Expression = "";
            colSaleOrderSourceTypeName.ReadOnly = true;
            colSaleOrderSourceTypeName.Visible = true;
            colSaleOrderSourceTypeName.Width = 100;
            colSaleOrderSourceTypeName.WidthStyle = enColumnWidthStyle.Fixed;
            colSaleOrderStatusName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSaleOrderStatusName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colSaleOrderStatusName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSaleOrderStatusName.AllowFilter = true;
            colSaleOrderStatusName.AllowSorting = true;
            colSaleOrderStatusName.ContentAlign = HorizontalAlignment.Left;
            colSaleOrderStatusName.ContentType = enGridColumnContentType.Text;
            colSaleOrderStatusName.DataPropertyName = "SaleOrderStatusName";
            colSaleOrderStatusName.DisplayFormat = "";
            colSaleOrderStatusName.DisplayName = "STATUS";
            colSaleOrderStatusName.DisplayOrder = 17;
            colSaleOrderStatusName.Expression = "";
            colSaleOrderStatusName.ReadOnly = true;
            colSaleOrderStatusName.Visible = true;
            colSaleOrderStatusName.Width = 100;
            colSaleOrderStatusName.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridSales._Columns = new CGridColumn[] {
                colInvoiceNumber,
                colOrderNumber,
                colDeliveryOrderNumber,
                colExternalInvoiceNumber,
                colAccountName,
                colCreatedDate,
                colGrandSubTotal,
                colGrandDiscountAmount,
                colGrandTaxableSubTotal,
                colGrandTaxAmount,
                colGrandTotal,
                colPaidSettled,
                colUnpaidUnsettled,
                colPaymentModeName,
                colCreatedByName,
                colSalesDeskName,
                colSaleOrderSourceTypeName,
                colSaleOrderStatusName};
            this.GridSales._HeadingText = "SALES";
            this.GridSales._SelectedFilter = null;
            this.GridSales._ShowDefaultImageButton = false;
            this.GridSales._ShowDeleteButton = false;
            this.GridSales._ShowEditButton = false;
            this.GridSales._ShowNewButton = false;
            this.GridSales._ShowOkButton = false;
            this.GridSales._ShowOnlineButton = false;
            this.GridSales.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridSales.Dock = DockStyle.Fill;
            this.GridSales.IsActiveAcontrol = false;
            this.GridSales.Location = new Point(0, 0);
            this.GridSales.Margin = new Padding(0);
            this.GridSales.MinimumSize = new Size(117, 115);
            this.GridSales.Name = "GridSales";
            this.GridSales.Size = new Size(700, 450);
            this.GridSales.TabIndex = 1;
            this.GridSales._OnGridViewLoad += new GridViewPagedLoad(this.dgvSales__OnGridViewLoad);
            this.GridSales._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.dgvSales__OnPageDataNeeded);
            this.GridSales._OnGridViewFilter += new GridViewPagedFilter(this.dgvSales__OnGridViewFilter);
            this.GridSales._OnViewButtonClicked += new ViewButtonClicked(this.dgvSales__OnViewButtonClicked);
            this.GridSales._OnRowDoubleClicked += new RowDoubleClicked(this.dgvSales__OnRowDoubleClicked);
            // 
            // SaleOrdersListControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridSales);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(2);
            this.Name = "SaleOrdersListControl";
            this.Size = new Size(700, 450);
            this.Load += new EventHandler(this.SalesControl_Load);
            this.ResumeLayout(false);
        }

        #endregion DESIGNER
    }
}
