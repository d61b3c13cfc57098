/*
 * Shows a paged grid of returned purchase orders for the current user's offices and opens a
 * details dialog for the row a user picks. The grid raises load, page-needed and filter events.
 * Load and page requests both go through the filter handler with no filters, which fetches one
 * page of rows and the total page count from the LinkedPOS client context. Double-clicking a row
 * and pressing the view button share one handler, which disposes any earlier details dialog before
 * showing a new one.
 */
using System;
using ElteRio.Common;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Windows;
using System.Drawing;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public class PurchaseReturnsListControl : UserControl
    {
        /// <summary>
        /// Holds the last opened details dialog so that the next view request can dispose it first.
        /// </summary>
        private PurchaseOrderReturnDetailsDialog mPurchaseOrderReturnDetailsDialog = null;
        private IContainer components = null;
        private GridViewPaged GridPurchasesReturned;

        public PurchaseReturnsListControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
    }

        /// <summary>
        /// The first load always asks for page 1 with no filters.
        /// </summary>
        private void GridPurchasesReturned__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridPurchasesReturned__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridPurchasesReturned__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridPurchasesReturned__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridPurchasesReturned__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Filters, when given, are converted by CAppExtensionMethods.Transform. Page size
            // comes from the grid's _RecordsPerPage, and the callee fills dataSource and
            // totalPages through the ref parameters.
            CClientContext.Current.LinkedPOS.GetPurchaseOrderReturnedList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList == null ? null : CAppExtensionMethods.Transform(filtersList), neededPageNumber, GridPurchasesReturned._RecordsPerPage, includeImages, ref totalPages);
        }

        private void GridPurchasesReturned__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridPurchasesReturned__OnViewButtonClicked(_RowIndex, _RowData);
        }

        private void GridPurchasesReturned__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // A null row, or one that fails CTypeHelper.IsValid, opens nothing.
            if (_RowData == null || !CTypeHelper.IsValid(_RowData)) { return; }
            if (mPurchaseOrderReturnDetailsDialog != null)
            {
                mPurchaseOrderReturnDetailsDialog.Dispose();
                mPurchaseOrderReturnDetailsDialog = null;
            }
            // Copies the row's values into a VMPurchaseOrdersReturned so its PurchaseOrderIdPK can
            // be read.
            var returnedOrder = CValueIjector.InjectFrom<VMPurchaseOrdersReturned>(new VMPurchaseOrdersReturned(), _RowData);
            mPurchaseOrderReturnDetailsDialog = new PurchaseOrderReturnDetailsDialog(returnedOrder.PurchaseOrderIdPK);
            // The dialog is modeless and owned by the form that contains this control.
            mPurchaseOrderReturnDetailsDialog.Show(this.FindForm());
        }

        public void RefreshListControl()
        {
            // The refresh runs through InvokeUIMethod against the containing form, and any
            // exception it throws is swallowed.
            CUtility.InvokeUIMethod(this.FindForm(), delegate () {
                try
                {
                    if (GridPurchasesReturned != null) { GridPurchasesReturned.RefreshCurrentPage(); }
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
        /// Sets up seven read-only columns that can be filtered and sorted, and wires the grid's
        /// events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn cGridColumn1 = new CGridColumn();
            CGridColumn cGridColumn2 = new CGridColumn();
            CGridColumn cGridColumn3 = new CGridColumn();
            CGridColumn cGridColumn4 = new CGridColumn();
            CGridColumn cGridColumn5 = new CGridColumn();
            CGridColumn cGridColumn6 = new CGridColumn();
            CGridColumn cGridColumn7 = new CGridColumn();
            this.GridPurchasesReturned = new GridViewPaged();
            this.SuspendLayout();
            // 
            // GridPurchasesReturned
            // 
            this.GridPurchasesReturned._ActiveRow = null;
            this.GridPurchasesReturned._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = 1m;
            cGridColumn1._MaximumValue = 2147483647m;
            cGridColumn1._MinimumValue = 0m;
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = HorizontalAlignment.Left;
            cGridColumn1.ContentType = enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "PurchaseOrderNumber";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "ORDER_NUMBER";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 125;
            cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = 1m;
            cGridColumn2._MaximumValue = 2147483647m;
            cGridColumn2._MinimumValue = 0m;
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = HorizontalAlignment.Left;
            cGridColumn2.ContentType = enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "PurchasedFromAccountName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "SUPPLIER";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 200;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = 1m;
            cGridColumn3._MaximumValue = 2147483647m;
            cGridColumn3._MinimumValue = 0m;
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = HorizontalAlignment.Right;
            cGridColumn3.ContentType = enGridColumnContentType.Date;
            cGridColumn3.DataPropertyName = "CreatedOnDateTime";
            cGridColumn3.DisplayFormat = "M/d/yyyy";
            cGridColumn3.DisplayName = "CREATED_DATE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 125;
            cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = 1m;
            cGridColumn4._MaximumValue = 2147483647m;
            cGridColumn4._MinimumValue = 0m;
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = HorizontalAlignment.Right;
            cGridColumn4.ContentType = enGridColumnContentType.Number;
            cGridColumn4.DataPropertyName = "TotalQuantity";
            cGridColumn4.DisplayFormat = "0";
            cGridColumn4.DisplayName = "TOTAL_QUANTITY";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn5._DecimalPlaces = 2;
            cGridColumn5._Increment = 0.05m;
            cGridColumn5._MaximumValue = 2147483647m;
            cGridColumn5._MinimumValue = 0m;
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = HorizontalAlignment.Right;
            cGridColumn5.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn5.DataPropertyName = "GrandSubTotal";
            cGridColumn5.DisplayFormat = "0.00";
            cGridColumn5.DisplayName = "SUB_TOTAL";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = 0.05m;
            cGridColumn6._MaximumValue = 2147483647m;
            cGridColumn6._MinimumValue = 0m;
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = HorizontalAlignment.Right;
            cGridColumn6.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "GrandTaxAmount";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "TAX_VAT";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn7._DecimalPlaces = 2;
            cGridColumn7._Increment = 0.05m;
            cGridColumn7._MaximumValue = 2147483647m;
            cGridColumn7._MinimumValue = 0m;
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = HorizontalAlignment.Right;
            cGridColumn7.ContentType = enGridColumnContentType.NumberWithDecimal;
            cGridColumn7.DataPropertyName = "GrandTotal";
            cGridColumn7.DisplayFormat = "0.00";
            cGridColumn7.DisplayName = "TOTAL";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridPurchasesReturned._Columns = new CGridColumn[] {
                cGridColumn1,
                cGridColumn2,
                cGridColumn3,
                cGridColumn4,
                cGridColumn5,
                cGridColumn6,
                cGridColumn7};
            this.GridPurchasesReturned._HeadingText = "PURCHASE_RETURNS";
            this.GridPurchasesReturned._SelectedFilter = null;
            this.GridPurchasesReturned._ShowDefaultImageButton = false;
            this.GridPurchasesReturned._ShowDeleteButton = false;
            this.GridPurchasesReturned._ShowEditButton = false;
            this.GridPurchasesReturned._ShowNewButton = false;
            this.GridPurchasesReturned._ShowOkButton = false;
            this.GridPurchasesReturned._ShowOnlineButton = false;
            this.GridPurchasesReturned.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridPurchasesReturned.Dock = DockStyle.Fill;
            this.GridPurchasesReturned.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.GridPurchasesReturned.IsActiveAcontrol = false;
            this.GridPurchasesReturned.Location = new Point(0, 0);
            this.GridPurchasesReturned.Margin = new Padding(0);
            this.GridPurchasesReturned.MinimumSize = new Size(117, 115);
            this.GridPurchasesReturned.Name = "GridPurchasesReturned";
            this.GridPurchasesReturned.Size = new Size(700, 450);
            this.GridPurchasesReturned.TabIndex = 0;
            this.GridPurchasesReturned._OnGridViewLoad += new GridViewPagedLoad(this.GridPurchasesReturned__OnGridViewLoad);
            this.GridPurchasesReturned._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.GridPurchasesReturned__OnPageDataNeeded);
            this.GridPurchasesReturned._OnGridViewFilter += new GridViewPagedFilter(this.GridPurchasesReturned__OnGridViewFilter);
            this.GridPurchasesReturned._OnViewButtonClicked += new ViewButtonClicked(this.GridPurchasesReturned__OnViewButtonClicked);
            this.GridPurchasesReturned._OnRowDoubleClicked += new RowDoubleClicked(this.GridPurchasesReturned__OnRowDoubleClicked);
            // 
            // PurchaseReturnsListControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridPurchasesReturned);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "PurchaseReturnsListControl";
            this.Size = new Size(700, 450);
            this.ResumeLayout(false);
        }
    }
}
