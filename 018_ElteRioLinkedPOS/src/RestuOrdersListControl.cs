/*
 * Shows restaurant orders in a paged grid and opens their details on demand. The grid's load, page
 * and filter events all end in one method that asks the LinkedPOS client context for a page of
 * orders for the current user's offices. A view click or row double-click builds an order from the
 * row and opens a details dialog. Its OK handler can open a return dialog, and both dialogs are
 * held in fields so the next view can dispose them first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Keeps the control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class RestuOrdersListControl : UserControl
    {
        /// <summary>
        /// Details dialog from the latest view; it is disposed and cleared before another view
        /// opens one.
        /// </summary>
        private RestuOrderDetailsDialog mRestaurantSaleOrderDetailsDialog;
        /// <summary>
        /// Return dialog opened from the details dialog's OK handler; it is disposed together with
        /// the details dialog.
        /// </summary>
        private RestuOrderReturnDialog mRestaurantSaleOrderReturnDialog;
        private IContainer components;
        private GridViewPaged GridSales;

        public RestuOrdersListControl()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        private void RestaurantSaleOrdersListControl_Load(object sender, EventArgs e)
        {
            // In the designer the rest is skipped, so the edition lookup runs only at runtime.
            if (this.IsDesignMode())
                return;

            // A column whose DataPropertyName is OfficeName is shown only when the edition equals
            // Enterprice and hidden otherwise; a missing column leaves the grid unchanged.
            if (GridSales._Columns != null)
            {
                var colummn = GridSales._Columns.FirstOrDefault(x => String.Compare(x.DataPropertyName, nameof(VMRestuOrder.OfficeName)) == 0);
                if (colummn != null)
                    GridSales._Columns.FirstOrDefault(x => String.Compare(x.DataPropertyName, nameof(VMRestuOrder.OfficeName)) == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprice;
            }
            
            // Same edition rule for the SalesDeskName column.
            if (GridSales._Columns != null) {
                var colummn = GridSales._Columns.FirstOrDefault(x => String.Compare(x.DataPropertyName, nameof(VMRestuOrder.SalesDeskName)) == 0);
                if (colummn != null)
                    GridSales._Columns.FirstOrDefault(x => String.Compare(x.DataPropertyName, nameof(VMRestuOrder.SalesDeskName)) == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprice;
            }

        }

        /// <summary>
        /// The first load asks for page 1 with no filters.
        /// </summary>
        private void dgvSales__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            dgvSales__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Page requests pass null filters, so paging fetches unfiltered pages.
        /// </summary>
        private void dgvSales__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            dgvSales__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void dgvSales__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Page size comes from the grid's _RecordsPerPage, and a null filter list is passed on
            // as null. The page count and rows come back through the ref parameters.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, filtersList !=null ? filtersList.Transform() : null, neededPageNumber, GridSales._RecordsPerPage, includeImages, ref totalPages, ref dataSource);
        }

        private void dgvSales__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Old dialogs are disposed before the permission check, so even a denied view closes
            // them.
            if (mRestaurantSaleOrderDetailsDialog != null)
            {
                mRestaurantSaleOrderDetailsDialog.Dispose();
                mRestaurantSaleOrderDetailsDialog = null;
            }
            if (mRestaurantSaleOrderReturnDialog != null)
            {
                mRestaurantSaleOrderReturnDialog.Dispose();
                mRestaurantSaleOrderReturnDialog = null;
            }

            // If the permission check does not return OK, an attention message is shown and
            // nothing opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ATTENTION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ATTENTION]), null);
                return;
            }

            if (!CTypeHelper.IsValid(_RowData))
                return;
            // The row's values are copied into a new VMRestuOrder.
            VMRestuOrder restuOrder = CValueIjector.InjectFrom<VMRestuOrder>(new VMRestuOrder(), _RowData);
            List<VMRestuOrderItemSold> restuOrderItems = null;

            // An order whose id is empty or whitespace opens no dialog.
            if (!string.IsNullOrWhiteSpace(restuOrder.RestuOrderIdPK))
            {
                mRestaurantSaleOrderDetailsDialog = new RestuOrderDetailsDialog(restuOrder.RestuOrderIdPK);
                mRestaurantSaleOrderDetailsDialog.OnOKDialog += () =>
                {
                    // After OK, the return dialog opens only when IsReturnSale is set. It takes
                    // the order and items the details dialog holds, not the ones built from the
                    // row.
                    if (mRestaurantSaleOrderDetailsDialog.IsReturnSale)
                    {
                        restuOrder = mRestaurantSaleOrderDetailsDialog.RestuOrder;
                        restuOrderItems = mRestaurantSaleOrderDetailsDialog.RestuOrderItems;

                        mRestaurantSaleOrderReturnDialog = new RestuOrderReturnDialog { RestuOrder = restuOrder, RestuOrderItems = restuOrderItems };
                        mRestaurantSaleOrderReturnDialog.Show(FindForm());
                    }
                };
                mRestaurantSaleOrderDetailsDialog.Show(FindForm());
            }
        }


        private void dgvSales__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            dgvSales__OnViewButtonClicked(_RowIndex, _RowData);
        }

        /// <summary>
        /// The refresh of the current page is run through FindForm's form, and any exception from
        /// it is caught and ignored.
        /// </summary>
        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try
                {
                    GridSales?.RefreshCurrentPage();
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

        /// <summary>
        /// Builds the 18 columns in DisplayOrder 0 to 17, binds each by DataPropertyName, and wires
        /// five grid events and the Load handler to the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn colInvoiceNumber = new CGridColumn();
            CGridColumn colAccountName = new CGridColumn();
            CGridColumn colCreatedDate = new CGridColumn();
            CGridColumn colGrandSubTotal = new CGridColumn();
            CGridColumn colGrandDiscountAmount = new CGridColumn();
            CGridColumn colGrandTaxableSubTotal = new CGridColumn();
            CGridColumn colGrandTaxAmount = new CGridColumn();
            CGridColumn colDeliveryCharges = new CGridColumn();
            CGridColumn colTip = new CGridColumn();
            CGridColumn colGrandTotal = new CGridColumn();
            CGridColumn colPaidSettled = new CGridColumn();
            CGridColumn colUnpaidUnsettled = new CGridColumn();
            CGridColumn colPaymentModeName = new CGridColumn();
            CGridColumn colOrderSourceTypeName = new CGridColumn();
            CGridColumn colCreatedByName = new CGridColumn();
            CGridColumn colCompletedByName = new CGridColumn();
            CGridColumn colSalesDeskName = new CGridColumn();
            CGridColumn colRestuOrderStatusName = new CGridColumn();
            this.GridSales = new GridViewPaged();
            this.SuspendLayout();
            // 
            // GridSales
            // 
            this.GridSales._ActiveRow = null;
            this.GridSales._AllowMultipleRowSelection = false;
            colInvoiceNumber._Increment = 1m;
            colInvoiceNumber._MaximumValue = 2147483647m;
            colInvoiceNumber._MinimumValue = 0m;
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
            colAccountName._Increment = 1m;
            colAccountName._MaximumValue = 2147483647m;
            colAccountName._MinimumValue = 0m;
            colAccountName.AllowFilter = true;
            colAccountName.AllowSorting = true;
            colAccountName.ContentAlign = HorizontalAlignment.Left;
            colAccountName.ContentType = enGridColumnContentType.Text;
            colAccountName.DataPropertyName = "AccountName";
            colAccountName.DisplayFormat = "";
            colAccountName.DisplayName = "CUSTOMER";
            colAccountName.DisplayOrder = 1;
            colAccountName.Expression = "";
            colAccountName.ReadOnly = true;
            colAccountName.Visible = true;
            colAccountName.Width = 100;
            colAccountName.WidthStyle = enColumnWidthStyle.Fixed;
            colCreatedDate._Increment = 1m;
            colCreatedDate._MaximumValue = 2147483647m;
            colCreatedDate._MinimumValue = 0m;
            colCreatedDate.AllowFilter = true;
            colCreatedDate.AllowSorting = true;
            colCreatedDate.ContentAlign = HorizontalAlignment.Right;
            colCreatedDate.ContentType = enGridColumnContentType.DateTime;
            colCreatedDate.DataPropertyName = "CreatedDate";
            colCreatedDate.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colCreatedDate.DisplayName = "DATE";
            colCreatedDate.DisplayOrder = 2;
            colCreatedDate.Expression = "";
            colCreatedDate.ReadOnly = true;
            colCreatedDate.Visible = true;
            colCreatedDate.Width = 100;
            colCreatedDate.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandSubTotal._DecimalPlaces = 2;
            colGrandSubTotal._Increment = 0.05m;
            colGrandSubTotal._MaximumValue = 2147483647m;
            colGrandSubTotal._MinimumValue = 0m;
            colGrandSubTotal.AllowFilter = true;
            colGrandSubTotal.AllowSorting = true;
            colGrandSubTotal.ContentAlign = HorizontalAlignment.Right;
            colGrandSubTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandSubTotal.DataPropertyName = "GrandSubTotal";
            colGrandSubTotal.DisplayFormat = "0.00";
            colGrandSubTotal.DisplayName = "SUB_TOTAL";
            colGrandSubTotal.DisplayOrder = 3;
            colGrandSubTotal.Expression = "";
            colGrandSubTotal.ReadOnly = true;
            colGrandSubTotal.Visible = true;
            colGrandSubTotal.Width = 100;
            colGrandSubTotal.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandDiscountAmount._DecimalPlaces = 2;
            colGrandDiscountAmount._Increment = 0.05m;
            colGrandDiscountAmount._MaximumValue = 2147483647m;
            colGrandDiscountAmount._MinimumValue = 0m;
            colGrandDiscountAmount.AllowFilter = true;
            colGrandDiscountAmount.AllowSorting = true;
            colGrandDiscountAmount.ContentAlign = HorizontalAlignment.Right;
            colGrandDiscountAmount.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandDiscountAmount.DataPropertyName = "GrandDiscountAmount";
            colGrandDiscountAmount.DisplayFormat = "0.00";
            colGrandDiscountAmount.DisplayName = "DISCOUNT";
            colGrandDiscountAmount.DisplayOrder = 4;
            colGrandDiscountAmount.Expression = "";
            colGrandDiscountAmount.ReadOnly = true;
            colGrandDiscountAmount.Visible = true;
            colGrandDiscountAmount.Width = 85;
            colGrandDiscountAmount.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandTaxableSubTotal._DecimalPlaces = 2;
            colGrandTaxableSubTotal._Increment = 0.05m;
            colGrandTaxableSubTotal._MaximumValue = 2147483647m;
            colGrandTaxableSubTotal._MinimumValue = 0m;
            colGrandTaxableSubTotal.AllowFilter = true;
            colGrandTaxableSubTotal.AllowSorting = true;
            colGrandTaxableSubTotal.ContentAlign = HorizontalAlignment.Right;
            colGrandTaxableSubTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandTaxableSubTotal.DataPropertyName = "GrandTaxableSubTotal";
            colGrandTaxableSubTotal.DisplayFormat = "0.00";
            colGrandTaxableSubTotal.DisplayName = "TAXABLE_SUB_TOTAL";
            colGrandTaxableSubTotal.DisplayOrder = 5;
            colGrandTaxableSubTotal.Expression = "";
            colGrandTaxableSubTotal.ReadOnly = true;
            colGrandTaxableSubTotal.Visible = true;
            colGrandTaxableSubTotal.Width = 100;
            colGrandTaxableSubTotal.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandTaxAmount._DecimalPlaces = 2;
            colGrandTaxAmount._Increment = 0.05m;
            colGrandTaxAmount._MaximumValue = 2147483647m;
            colGrandTaxAmount._MinimumValue = 0m;
            colGrandTaxAmount.AllowFilter = true;
            colGrandTaxAmount.AllowSorting = true;
            colGrandTaxAmount.ContentAlign = HorizontalAlignment.Right;
            colGrandTaxAmount.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandTaxAmount.DataPropertyName = "GrandTaxAmount";
            colGrandTaxAmount.DisplayFormat = "0.00";
            colGrandTaxAmount.DisplayName = "TAX";
            colGrandTaxAmount.DisplayOrder = 6;
            colGrandTaxAmount.Expression = "";
            colGrandTaxAmount.ReadOnly = true;
            colGrandTaxAmount.Visible = true;
            colGrandTaxAmount.Width = 75;
            colGrandTaxAmount.WidthStyle = enColumnWidthStyle.Fixed;
            colDeliveryCharges._DecimalPlaces = 2;
            colDeliveryCharges._Increment = 0.05m;
            colDeliveryCharges._MaximumValue = 2147483647m;
            colDeliveryCharges._MinimumValue = 0m;
            colDeliveryCharges.AllowFilter = true;
            colDeliveryCharges.AllowSorting = true;
            colDeliveryCharges.ContentAlign = HorizontalAlignment.Right;
            colDeliveryCharges.ContentType = enGridColumnContentType.NumberWithDecimal;
            colDeliveryCharges.DataPropertyName = "DeliveryCharges";
            colDeliveryCharges.DisplayFormat = "0.00";
            colDeliveryCharges.DisplayName = "DELIVERY_CHARGES";
            colDeliveryCharges.DisplayOrder = 7;
            colDeliveryCharges.Expression = "";
            colDeliveryCharges.ReadOnly = true;
            colDeliveryCharges.Visible = true;
            colDeliveryCharges.Width = 100;
            colDeliveryCharges.WidthStyle = enColumnWidthStyle.Fixed;
            colTip._DecimalPlaces = 2;
            colTip._Increment = 0.05m;
            colTip._MaximumValue = 2147483647m;
            colTip._MinimumValue = 0m;
            colTip.AllowFilter = true;
            colTip.AllowSorting = true;
            colTip.ContentAlign = HorizontalAlignment.Right;
            colTip.ContentType = enGridColumnContentType.NumberWithDecimal;
            colTip.DataPropertyName = "Tip";
            colTip.DisplayFormat = "0.00";
            colTip.DisplayName = "TIP";
            colTip.DisplayOrder = 8;
            colTip.Expression = "";
            colTip.ReadOnly = true;
            colTip.Visible = true;
            colTip.Width = 100;
            colTip.WidthStyle = enColumnWidthStyle.Fixed;
            colGrandTotal._DecimalPlaces = 2;
            colGrandTotal._Increment = 0.05m;
            colGrandTotal._MaximumValue = 2147483647m;
            colGrandTotal._MinimumValue = 0m;
            colGrandTotal.AllowFilter = true;
            colGrandTotal.AllowSorting = true;
            colGrandTotal.ContentAlign = HorizontalAlignment.Right;
            colGrandTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
            colGrandTotal.DataPropertyName = "GrandTotal";
            colGrandTotal.DisplayFormat = "0.00";
            colGrandTotal.DisplayName = "GRAND_TOTAL";
            colGrandTotal.DisplayOrder = 9;
            colGrandTotal.Expression = "";
            colGrandTotal.ReadOnly = true;
            colGrandTotal.Visible = true;
            colGrandTotal.Width = 100;
            colGrandTotal.WidthStyle = enColumnWidthStyle.Fixed;
            colPaidSettled._DecimalPlaces = 2;
            colPaidSettled._Increment = 0.05m;
            colPaidSettled._MaximumValue = 2147483647m;
            colPaidSettled._MinimumValue = 0m;
            colPaidSettled.AllowFilter = true;
            colPaidSettled.AllowSorting = true;
            colPaidSettled.ContentAlign = HorizontalAlignment.Right;
            colPaidSettled.ContentType = enGridColumnContentType.NumberWithDecimal;
            colPaidSettled.DataPropertyName = "PaidSettled";
            colPaidSettled.DisplayFormat = "0.00";
            colPaidSettled.DisplayName = "PAID";
            colPaidSettled.DisplayOrder = 10;
            colPaidSettled.Expression = "";
            colPaidSettled.ReadOnly = true;
            colPaidSettled.Visible = true;
            colPaidSettled.Width = 100;
            colPaidSettled.WidthStyle = enColumnWidthStyle.Fixed;
            colUnpaidUnsettled._DecimalPlaces = 2;
            colUnpaidUnsettled._Increment = 0.05m;
            colUnpaidUnsettled._MaximumValue = 2147483647m;
            colUnpaidUnsettled._MinimumValue = 0m;
            colUnpaidUnsettled.AllowFilter = true;
            colUnpaidUnsettled.AllowSorting = true;
            colUnpaidUnsettled.ContentAlign = HorizontalAlignment.Right;
            colUnpaidUnsettled.ContentType = enGridColumnContentType.NumberWithDecimal;
            colUnpaidUnsettled.DataPropertyName = "UnpaidUnsettled";
            colUnpaidUnsettled.DisplayFormat = "0.00";
            colUnpaidUnsettled.DisplayName = "UNPAID";
            colUnpaidUnsettled.DisplayOrder = 11;
            colUnpaidUnsettled.Expression = "";
            colUnpaidUnsettled.ReadOnly = true;
            colUnpaidUnsettled.Visible = true;
            colUnpaidUnsettled.Width = 100;
            colUnpaidUnsettled.WidthStyle = enColumnWidthStyle.Fixed;
            colPaymentModeName._Increment = 1m;
            colPaymentModeName._MaximumValue = 2147483647m;
            colPaymentModeName._MinimumValue = 0m;
            colPaymentModeName.AllowFilter = true;
            colPaymentModeName.AllowSorting = true;
            colPaymentModeName.ContentAlign = HorizontalAlignment.Left;
            colPaymentModeName.ContentType = enGridColumnContentType.Text;
            colPaymentModeName.DataPropertyName = "PaymentModeName";
            colPaymentModeName.DisplayFormat = "";
            colPaymentModeName.DisplayName = "PAYMENT_MODE";
            colPaymentModeName.DisplayOrder = 12;
            colPaymentModeName.Expression = "";
            colPaymentModeName.ReadOnly = true;
            colPaymentModeName.Visible = true;
            colPaymentModeName.Width = 100;
            colPaymentModeName.WidthStyle = enColumnWidthStyle.Fixed;
            colOrderSourceTypeName._Increment = 1m;
            colOrderSourceTypeName._MaximumValue = 2147483647m;
            colOrderSourceTypeName._MinimumValue = 0m;
            colOrderSourceTypeName.AllowFilter = true;
            colOrderSourceTypeName.AllowSorting = true;
            colOrderSourceTypeName.ContentAlign = HorizontalAlignment.Left;
            colOrderSourceTypeName.ContentType = enGridColumnContentType.Text;
            colOrderSourceTypeName.DataPropertyName = "OrderSourceTypeName";
            colOrderSourceTypeName.DisplayFormat = "";
            colOrderSourceTypeName.DisplayName = "TYPE";
            colOrderSourceTypeName.DisplayOrder = 13;
            colOrderSourceTypeName.Expression = "";
            colOrderSourceTypeName.ReadOnly = true;
            colOrderSourceTypeName.Visible = true;
            colOrderSourceTypeName.Width = 100;
            colOrderSourceTypeName.WidthStyle = enColumnWidthStyle.Fixed;
            colCreatedByName._Increment = 1m;
            colCreatedByName._MaximumValue = 2147483647m;
            colCreatedByName._MinimumValue = 0m;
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
            colCompletedByName._Increment = 1m;
            colCompletedByName._MaximumValue = 2147483647m;
            colCompletedByName._MinimumValue = 0m;
            colCompletedByName.AllowFilter = true;
            colCompletedByName.AllowSorting = true;
            colCompletedByName.ContentAlign = HorizontalAlignment.Left;
            colCompletedByName.ContentType = enGridColumnContentType.Text;
            colCompletedByName.DataPropertyName = "CompletedByName";
            colCompletedByName.DisplayFormat = "";
            colCompletedByName.DisplayName = "COMPLETED_BY";
            colCompletedByName.DisplayOrder = 15;
            colCompletedByName.Expression = "";
            colCompletedByName.ReadOnly = true;
            colCompletedByName.Visible = true;
            colCompletedByName.Width = 100;
            colCompletedByName.WidthStyle = enColumnWidthStyle.Fixed;
            colSalesDeskName._Increment = 1m;
            colSalesDeskName._MaximumValue = 2147483647m;
            colSalesDeskName._MinimumValue = 0m;
            colSalesDeskName.AllowFilter = true;
            colSalesDeskName.AllowSorting = true;
            colSalesDeskName.ContentAlign = HorizontalAlignment.Left;
            colSalesDeskName.ContentType = enGridColumnContentType.Text;
            colSalesDeskName.DataPropertyName = "SalesDeskName";
            colSalesDeskName.DisplayFormat = "";
            colSalesDeskName.DisplayName = "SALES_DESK";
            colSalesDeskName.DisplayOrder = 16;
            colSalesDeskName.Expression = "";
            colSalesDeskName.ReadOnly = true;
            colSalesDeskName.Visible = true;
            colSalesDeskName.Width = 100;
            colSalesDeskName.WidthStyle = enColumnWidthStyle.Fixed;
            colRestuOrderStatusName._Increment = 1m;
            colRestuOrderStatusName._MaximumValue = 2147483647m;
            colRestuOrderStatusName._MinimumValue = 0m;
            colRestuOrderStatusName.AllowFilter = true;
            colRestuOrderStatusName.AllowSorting = true;
            colRestuOrderStatusName.ContentAlign = HorizontalAlignment.Left;
            colRestuOrderStatusName.ContentType = enGridColumnContentType.Text;
            colRestuOrderStatusName.DataPropertyName = "RestuOrderStatusName";
            colRestuOrderStatusName.DisplayFormat = "";
            colRestuOrderStatusName.DisplayName = "STATUS";
            colRestuOrderStatusName.DisplayOrder = 17;
            colRestuOrderStatusName.Expression = "";
            colRestuOrderStatusName.ReadOnly = true;
            colRestuOrderStatusName.Visible = true;
            colRestuOrderStatusName.Width = 100;
            colRestuOrderStatusName.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridSales._Columns = new CGridColumn[] {
                colInvoiceNumber,
                colAccountName,
                colCreatedDate,
                colGrandSubTotal,
                colGrandDiscountAmount,
                colGrandTaxableSubTotal,
                colGrandTaxAmount,
                colDeliveryCharges,
                colTip,
                colGrandTotal,
                colPaidSettled,
                colUnpaidUnsettled,
                colPaymentModeName,
                colOrderSourceTypeName,
                colCreatedByName,
                colCompletedByName,
                colSalesDeskName,
                colRestuOrderStatusName};
            this.GridSales._HeadingText = "RESTAURANT_SALES";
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
            // RestuOrdersListControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridSales);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(2);
            this.Name = "RestuOrdersListControl";
            this.Size = new Size(700, 450);
            this.Load += new EventHandler(this.RestaurantSaleOrdersListControl_Load);
            this.ResumeLayout(false);
        }
    }
}
